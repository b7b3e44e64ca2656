/*
 * Supplies the application's fixed settings (page addresses, edition, name, icons) through one
 * shared instance exposed as IApplicationValues, plus a lazily created trial form and a settable
 * selected account. Every page address is built by appending a path to WebSiteUrl, so changing
 * that base moves all of them together, and FAQUrl is the base itself. ActivationManager is not
 * stored here but fetched from the factory on every read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Code;
using Core.DataObjects;
using Core.Enums;
using Core.Interfaces;
using DeleteSkypeHistory.Properties;
using DeleteSkypeHistory.UIElements;

namespace DeleteSkypeHistory.BusinessObjects
{
    public class ApplicationValues : IApplicationValues
    {
        #region Static Objects

        /// <summary>
        /// Created when the class is first used, but the constructor is public, so other instances
        /// can exist and would hold their own TrialForm and SelectedAccount.
        /// </summary>
        private static ApplicationValues _appValues = new ApplicationValues();

        public static IApplicationValues Instance
        {
            get
            {
                return _appValues;
            }
        }

        #endregion

        #region Methods

        public String AppVersionUrlParameter
        {
            get { return @"v"; }
        }

        public String EditionUrlParameter
        {
            // Returned as a full key=value pair, unlike the version and url parameters beside it,
            // which return only a parameter name.
            get { return @"e=se"; }
        }

        public String UrlUrlParameter
        {
            get { return @"u"; }
        }


        public string WebSiteUrl
        {
            get { return @"http://vendor.example/"; }
        }

        public string ContactUsUrl
        {
            get { return WebSiteUrl + @"contact.php"; }
        }

        public string OrderUrl
        {
            get { return WebSiteUrl + @"order.php"; }
        }

        public string FAQUrl
        {
            get { return WebSiteUrl; }
        }

        public string SendErrorUrl
        {
            get { return WebSiteUrl + @"senderror.php"; }
        }

        public string RedirectUrl
        {
            get { return WebSiteUrl + @"redirect.php"; }
        }

        public string AppEdition
        {
            get { return @"Standard Edition"; }
        }

        public String RequestFeatureUrl
        {
            get { return WebSiteUrl + @"RequestFeature.php"; }
        }

        public string LeaveFeedbackUrl
        {
            get { return WebSiteUrl + @"LeaveFeedback.php"; }
        }

        #endregion

        public string UpdateUrl
        {
            get { return WebSiteUrl + @"Updater/updater-se/updater.xml"; }
        }

        public ApplicationEnum Application
        {
            get { return ApplicationEnum.DeleteSkypeHistory_StandardEdition; }
        }

        public string ApplicationName
        {
            get { return @"Delete Skype History"; }
        }

        public Icon AppIcon
        {
            get { return Resources.MainIcon; }
        }

        public Image AppIcon128
        {
            get { return Resources.MainIcon_128x128; }
        }

        public ActivationManager ActivationManager
        {
            // Calls the factory on each read, so whether callers share one manager is decided by
            // the factory, not here.
            get { return ActivationManagerFactory.GetActivatonManager(); }
        }

        private Form _trialForm;

        public Form TrialForm
        {
            get
            {
                // Built on the first read and then reused, so every later caller of this instance
                // gets the same form object.
                if (_trialForm == null)
                {
                    _trialForm = new FormTrialVersion();
                }
                return _trialForm;
            }
        }

        /// <summary>
        /// Shared, settable state that nothing in this class clears.
        /// </summary>
        public SkypeAccount SelectedAccount { get; set; }
    }
}
