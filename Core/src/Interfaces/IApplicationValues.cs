/*
 * Gathers the values that each application supplies as properties: URL strings, its edition and
 * name, its ApplicationEnum identity, two icons, an ActivationManager and a trial Form.
 */
using Core.DataObjects;
using Core.Enums;
using Core.Code;
using System.Drawing;
using System.Windows.Forms;

namespace Core.Interfaces
{
    public interface IApplicationValues
    {
        string AppVersionUrlParameter { get; }
        string EditionUrlParameter { get; }
        string UrlUrlParameter { get; }
        string WebSiteUrl { get; }
        string ContactUsUrl { get; }
        string OrderUrl { get; }
        string SendErrorUrl { get; }
        string FAQUrl { get; }
        string RequestFeatureUrl { get; }
        string UpdateUrl { get; }
        string RedirectUrl { get; }
        string AppEdition { get; }
        string LeaveFeedbackUrl { get; }
        ApplicationEnum Application { get; }
        string ApplicationName { get; }
        Icon AppIcon { get; }
        Image AppIcon128 { get; }
        ActivationManager ActivationManager { get; }

        Form TrialForm { get; }
        /// <summary>
        /// SelectedAccount is the only settable member, so any implementation must store the value
        /// that callers assign.
        /// </summary>
        SkypeAccount SelectedAccount { get; set; }
    }
}
