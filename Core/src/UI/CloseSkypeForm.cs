using System.Windows.Forms;
using Core.Interfaces;

namespace Core.UI
{
    /// <summary>
    /// Asks the user to close Skype: Retry gives DialogResult.OK (the lock is checked again), Cancel gives Cancel.
    /// </summary>
    public partial class CloseSkypeForm : Form
    {
        public CloseSkypeForm(string dbPath, bool isWin8App, IApplicationValues appValues)
        {
            InitializeComponent();
            Text = appValues.ApplicationName;
            lblText.Text = string.Format("{0} is using the Skype database ({1}).\n\nPlease close it and click \"Retry\".",
                isWin8App ? "The Skype application for Windows 8" : "Skype", dbPath);
        }
    }
}
