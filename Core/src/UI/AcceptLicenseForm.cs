using System.Windows.Forms;
using Core.Interfaces;

namespace Core.UI
{
    /// <summary>
    /// Shows the licence agreement: Accept gives DialogResult.Yes, Decline DialogResult.No.
    /// </summary>
    public partial class AcceptLicenseForm : Form
    {
        public AcceptLicenseForm(string licenseText, IApplicationValues appValues)
        {
            InitializeComponent();
            Text = appValues.ApplicationName + " - License agreement";
            Icon = appValues.AppIcon;
            tbLicense.Text = licenseText;
        }
    }
}
