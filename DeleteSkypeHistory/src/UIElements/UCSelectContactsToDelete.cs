/*
 * Shows a wizard page where the user picks which one-to-one Skype conversations to clear.
 * InitializeControl loads the account's conversations behind a busy indicator and keeps them both
 * as objects and as display strings. The list bound to lbContactsToDelete is the single record of
 * what is chosen: the arrow buttons, the double-click and the filter each rebuild it or the
 * available list from it. UpdateDataStorage then maps the chosen strings back to conversation
 * objects. InitializeControl must run before any other member, because every later step casts that
 * DataSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Core.UI;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using Core.DataObjects;
using Core.SqlLite.DbBL;
using DeleteSkypeHistory.Interfaces;


namespace DeleteSkypeHistory.UIElements
{
    public partial class UCSelectContactsToDelete : UserControl, IWizardControl
    {
        /// <summary>
        /// Loaded conversation objects, kept so the chosen display strings can be mapped back to
        /// them when the page is left.
        /// </summary>
        private List<ConversationDO> _contacts;
        /// <summary>
        /// Display strings for _contacts; all moving, filtering and matching between the two lists
        /// compares these strings.
        /// </summary>
        private List<string> _contactsStrings;

        public UCSelectContactsToDelete()
        {
            InitializeComponent();
        }

        #region IWizardControl Members

        public void InitializeControl(DataStorage data)
        {
            OperationDelegate op = GetSkypeContacts;
            // The delegate gets SkypeLogin as its argument, and its result is cast straight to a
            // list, so GetSkypeContacts must return a List<ConversationDO>.
            _contacts = (List<ConversationDO>)BusyIndicatorForm.ExecuteActionAsync(op, data.SkypeLogin);
            _contactsStrings = this._contacts.ConvertAll(a => a.FullNamePlusIdentity);
            tbSkypeName.Text = data.SkypeLogin == null ? string.Empty : data.SkypeLogin.ToString();

            // The chosen list is bound before updateContactsList runs, since that method reads it
            // to leave chosen contacts out of the available list.
            List<string> list = data.ContactsToDelete.ConvertAll(a => a.FullNamePlusIdentity).OrderBy(a => a).ToList();
            setSelectedContactList(list);
            updateContactsList();
        }

        public void ActivateControl()
        {
            Visible = true;
        }

        public void DeactivateControl()
        {
            Visible = false;
        }

        /// <summary>
        /// Update Data Storage before moving to next page
        /// </summary>
        /// <param name="data"></param>
        /// <returns>return data paramiter</returns>        
        public DataStorage UpdateDataStorage(DataStorage data)
        {
            List<string> contactsToDelete = (List<string>)lbContactsToDelete.DataSource;

            // update ContactsToDelete
            data.ContactsToDelete.Clear();
            // Every loaded conversation whose display string is in the chosen list is copied, so
            // two conversations with the same string would both be added.
            data.ContactsToDelete.AddRange(_contacts.FindAll(a => contactsToDelete.Contains(a.FullNamePlusIdentity)));

            return data;
        }

        /// <summary>
        /// return true if we can move to the next page
        /// </summary>
        /// <param name="data"></param>
        public bool CanPressNext(DataStorage data)
        {
            List<string> contactsToDelete = (List<string>)lbContactsToDelete.DataSource;
            

            // An empty chosen list keeps the wizard on this page.
            if (contactsToDelete.Count == 0)
            {
                MessageBox.Show("Please select one or more contacts to delete your communication history with them", "Delete Skype History",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        #endregion

        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            updateContactsList();
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if (!ActivationManagerFactory.GetActivatonManager().IsActivated())
            {
                // For example, one contact already chosen plus one more selected gives 2, which
                // hits the trial limit; choosing a first single contact does not.
                if ((lbContactsToDelete.Items.Count + lbAllContacts.SelectedItems.Count) > 1)
                {
                    FormMessageBox.Show(ApplicationValues.Instance, "You have reached a limitation of the Trial version:\n" +
                        "   ° delete a part of Skype history for either 1 or all contacts at once.\n\n" +
                        "Please register your license to unlock all features.", null, true);
                    // Activation is checked again after the message, so the move goes ahead only
                    // if it now reports activated.
                    if (!ActivationManagerFactory.GetActivatonManager().IsActivated())
                    {
                        return;
                    }
                }
            }

            List<string> contactsToDelete = new List<string>();
            // A new list is built and bound instead of changing the bound one.
            contactsToDelete.AddRange((List<string>)lbContactsToDelete.DataSource);
            for (int i = 0; i < lbAllContacts.SelectedItems.Count; i++)
            {
                contactsToDelete.Add(lbAllContacts.SelectedItems[i].ToString());
            }
            contactsToDelete = contactsToDelete.OrderBy(a => a).ToList();

            setSelectedContactList(contactsToDelete);            
            updateContactsList();
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            List<string> contactsToDelete = new List<string>();
            contactsToDelete.AddRange((List<string>)lbContactsToDelete.DataSource);
            for (int i = 0; i < lbContactsToDelete.SelectedItems.Count; i++)
            {
                // Each selected string removes its first match from the copy.
                contactsToDelete.Remove(lbContactsToDelete.SelectedItems[i].ToString());
            }
            contactsToDelete = contactsToDelete.OrderBy(a => a).ToList();

            setSelectedContactList(contactsToDelete);
            updateContactsList();
        }

        private void lbAllContacts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Reuses the right-button path, including the trial check.
            btnRight_Click(sender, e);
        }

        private object GetSkypeContacts(object skypeAccount)
        {
            return ConversationsBL.GetOneToOneConversations(skypeAccount as SkypeAccount);
        }

        private void updateContactsList()
        {
            List<string> selectedContacts = (List<string>)lbContactsToDelete.DataSource;
            // Available contacts are all strings not already chosen.
            List<string> contacts = this._contactsStrings.FindAll(a => !selectedContacts.Contains(a));
            if (!string.IsNullOrEmpty(tbFilter.Text))
            {
                // The match is a case-insensitive substring test, so "bo" matches "Bob Smith".
                contacts = contacts.FindAll(a => a.ToUpper().Contains(tbFilter.Text.ToUpper()));
            }
            contacts = contacts.OrderBy(a => a).ToList();

            lbAllContacts.DataSource = contacts;
            // With nothing left to add, the right button is disabled.
            btnRight.Enabled = contacts.Count > 0;
        }

        private void setSelectedContactList(List<string> data)
        {
            lbContactsToDelete.DataSource = data;
            // The left button is enabled only while something is chosen.
            btnLeft.Enabled = data.Count > 0;
        }
    }
}
