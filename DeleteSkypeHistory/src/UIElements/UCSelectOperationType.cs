/*
 * Lets the user pick a chat account and an operation as a wizard step. InitializeControl loads
 * both choices from the shared DataStorage, and UpdateDataStorage writes them back. The account
 * list comes from SkypeManager.GetSkypeAccounts. Each account change re-runs updateRestoreChoice,
 * which enables Restore only when SkypeManager.ExistBackup reports a backup and otherwise moves
 * the choice to DeleteSelected. CanPressNext blocks the step while no account is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Core.Code;
using Core.DataObjects;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Enums;
using DeleteSkypeHistory.Interfaces;

namespace DeleteSkypeHistory.UIElements
{
    /// <summary>
    /// Step 1: the Skype account and the operation.
    /// </summary>
    public partial class UCSelectOperationType : UserControl, IWizardControl
    {
        public UCSelectOperationType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when nothing is selected, for example when the account list is empty.
        /// </summary>
        private SkypeAccount SelectedAccount
        {
            get { return cbAccounts.SelectedItem as SkypeAccount; }
        }

        #region IWizardControl Members

        public void InitializeControl(DataStorage data)
        {
            List<SkypeAccount> accounts = SkypeManager.GetSkypeAccounts();
            cbAccounts.DataSource = accounts;
            // With no accounts, data.SkypeLogin keeps its old value and SelectedAccount stays
            // null, so CanPressNext later shows its warning.
            if (accounts.Count > 0)
            {
                // Keeps the account chosen before, else the first one.
                cbAccounts.SelectedItem = data.SkypeLogin == null ? accounts[0] :
                    accounts.Find(a => a.LoginName == data.SkypeLogin.LoginName && a.IsWin8App == data.SkypeLogin.IsWin8App) ?? accounts[0];
                // Written back at once, so the storage holds the account actually shown even when
                // the stored one was not found and the first account was taken instead.
                data.SkypeLogin = SelectedAccount;
            }

            // Exactly one button ends up checked only when data.Operation is one of these three
            // values.
            rbDeleteSelected.Checked = data.Operation == OperationType.DeleteSelected;
            rbDeleteAll.Checked = data.Operation == OperationType.DeleteAll;
            rbRestore.Checked = data.Operation == OperationType.Restore;
            // Runs after the buttons are set, so a stored Restore choice drops to DeleteSelected
            // when the selected account has no backup.
            updateRestoreChoice();
        }

        public void ActivateControl()
        {
            Visible = true;
        }

        public void DeactivateControl()
        {
            Visible = false;
        }

        public DataStorage UpdateDataStorage(DataStorage data)
        {
            // With no account, the stored account is left as it was and only the operation is
            // written.
            if (SelectedAccount != null)
            {
                // The account goes first, since a new account resets the operation.
                data.SkypeLogin = SelectedAccount;
                // Kept on ApplicationValues.Instance as well as in data.
                ApplicationValues.Instance.SelectedAccount = SelectedAccount;
            }
            // Restore wins over DeleteAll, and DeleteSelected is the fallback when neither is
            // checked.
            data.Operation = rbRestore.Checked ? OperationType.Restore : rbDeleteAll.Checked ? OperationType.DeleteAll : OperationType.DeleteSelected;

            return data;
        }

        public bool CanPressNext(DataStorage data)
        {
            // Returns false only when no account is selected, after warning the user with the
            // message below.
            if (SelectedAccount == null)
            {
                MessageBox.Show(this, "No Skype accounts is found on your computer.\nPlease check that Skype is installed and you logged-in to it before", ApplicationValues.Instance.ApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        #endregion

        private void cbAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateRestoreChoice();
        }

        /// <summary>
        /// Restore is offered only while the account has a backup.
        /// </summary>
        private void updateRestoreChoice()
        {
            // The backup check runs on every account change, so switching to an account without
            // backups disables Restore.
            rbRestore.Enabled = SelectedAccount != null && SkypeManager.ExistBackup(SelectedAccount);
            // A checked but disabled Restore would still be read by UpdateDataStorage, so the
            // choice moves to DeleteSelected.
            if (!rbRestore.Enabled && rbRestore.Checked)
            {
                rbDeleteSelected.Checked = true;
            }
        }
    }
}
