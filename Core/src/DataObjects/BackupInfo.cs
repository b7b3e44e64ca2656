using System;
using System.IO;
using System.Linq;

namespace Core.DataObjects
{
	/// <summary>
	/// Backup information
	/// </summary>
	public class BackupInfo
	{

		/// <summary>
		/// Path to the backup
		/// </summary>
		public string FilePath { get; set; }


		/// <summary>
		/// When the backup was done
		/// </summary>
		public DateTime CreationDate { get; set; }


		/// <summary>
		/// user name from backup file
		/// </summary>
		public string Identity
		{
			get
			{
				// Expects at least two '-' in the file name; otherwise Substring throws.
				var timestampPos = System.IO.Path.GetFileName(this.FilePath).LastIndexOf("-");
				var backupIdentity = System.IO.Path.GetFileName(this.FilePath).Substring(0, timestampPos);

				// Removes the date part too: "ann1-20240101-093000.backupNE" gives "ann1".
				var backupTimestampPos = backupIdentity.LastIndexOf("-");
				backupIdentity = backupIdentity.Substring(0, backupTimestampPos);

				return backupIdentity;
			}
		}

        /// <summary>
        /// Display member on allready applications
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return string.Format("Backup file. Conversation: {1}  Creation date: {0}", this.CreationDate, this.Identity);
            }
        }

		/// <summary>
		/// ToString
		/// </summary>
		public override string ToString()
		{
            return string.Format("Backup file. Creation date: {0}", this.CreationDate);
		}


	}

}
