/*
 * Holds the user's choices for one run: the operation, the account, the conversations chosen for
 * deletion, backup options and an optional time range. Assigning SkypeLogin an account that
 * differs in login name or app type resets the operation, the deletion list, the backup flag and
 * the backup to restore, so choices made for one account do not carry over to another.
 */
using System;
using System.Collections.Generic;
using Core.DataObjects;
using DeleteSkypeHistory.Enums;

namespace DeleteSkypeHistory.DataObjects
{
    public class DataStorage
    {
        private OperationType _operation = OperationType.DeleteSelected;
        public OperationType Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        private SkypeAccount _skypeLogin;
        public SkypeAccount SkypeLogin
        {
            get { return _skypeLogin; }
            set
            {
                // The setter reads value.LoginName, so a null value throws; an account with the
                // same name and flag changes nothing and keeps the old object. CreatedBackup and
                // the time range are not reset.
                if (_skypeLogin == null || _skypeLogin.LoginName != value.LoginName || _skypeLogin.IsWin8App != value.IsWin8App)
                {
                    _operation = OperationType.DeleteSelected;
                    _skypeLogin = value;
                    // Cleared in place, so a list already taken from ContactsToDelete sees it
                    // empty.
                    _contactsToDelete.Clear();
                    _createBackup = true;
                    BackupToRestore = null;
                }
            }
        }        

        private List<ConversationDO> _contactsToDelete = new List<ConversationDO>();
        public List<ConversationDO> ContactsToDelete { get { return _contactsToDelete; } }

        public BackupInfo BackupToRestore { get; set; }
        
        private bool _createBackup = true;
        public bool CreateBackup
        {
            get { return _createBackup; }
            set { _createBackup = value; }
        }

        public BackupInfo CreatedBackup { get; set; }


        /// <summary>
        /// Defaults to the hour before creation: created at 14:30 gives 13:30 to 14:30. Each field
        /// reads the clock on its own.
        /// </summary>
        private DateTime _startTime = DateTime.Now.AddHours(-1);

        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        private DateTime _endTime = DateTime.Now;

        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        private bool _filterByTimeRange;

        public bool FilterByTimeRange
        {
            get { return _filterByTimeRange; }
            set { _filterByTimeRange = value; }
        }
    }
}
