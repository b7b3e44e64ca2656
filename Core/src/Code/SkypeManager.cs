using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core.DataObjects;
using System.Windows.Forms;
using Core.UI;
using Core.Interfaces;
using Core.Exceptions;
using System.Xml.Serialization;

namespace Core.Code
{
	#region Public interface

	/// <summary>
	/// This class has methods for be useful more easier at skype administration
	/// </summary>    
	public static class SkypeManager
	{

        /// <summary>
        /// Desktop accounts live under %AppData%\Skype\&lt;account&gt;\main.db.
        /// </summary>
        private const string DEF_SKYPE_FOLDER_NAME = "Skype";
        private const string DEF_SKYPE_WIN8_FOLDER_NAME = "Microsoft.SkypeApp_kzf8qxf38zg5c";
        private const string DEF_DB_FILE_NAME = "main.db";
        /// <summary>
        /// Timestamps in backup names take the form "20240101-093000"; the parser below reads this
        /// exact format at the end of the name, after a '-'.
        /// </summary>
        private const string DEF_TIMESTAMP_FORMAT = "yyyyMMdd-HHmmss";
        private const char DEF_TIMESTAMP_SEPARATOR = '-';
        private const string DEF_BACKUP_FILE_EXTENSION = ".backup";//Backup file
        /// <summary>
        /// ".backupNE" files are zips holding only messages.xml, not a copy of the database.
        /// </summary>
        private const string DEF_BACKUP_NE_FILE_EXTENSION = ".backupNE";//Backup file for only messages (restore only messages)
        private const string DEF_MESSAGES_FILE_NAME = "messages.xml";

		/// <summary>
		/// For a standard skype install, returns the skype accounts in the logged computer
		/// </summary>
		/// <returns>Skype accounts</returns>
		public static List<SkypeAccount> GetSkypeAccounts()
		{
			// Desktop accounts come first, then LocalState and RoamingState of the Windows 8 app;
			// a folder that does not exist adds nothing.
			var resultLst = new List<SkypeAccount>();

			//Skype for desktop
            string appDataFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			appDataFolder = Path.Combine(appDataFolder, SkypeManager.DEF_SKYPE_FOLDER_NAME);

			scanFolderForSkypeDb(resultLst, appDataFolder,false);

            
            //Skype for win8
            string win8Folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            win8Folder = Path.Combine(win8Folder, "Packages");
            win8Folder = Path.Combine(win8Folder, SkypeManager.DEF_SKYPE_WIN8_FOLDER_NAME);
            string localStateFolder = Path.Combine(win8Folder, "LocalState");
            scanFolderForSkypeDb(resultLst, localStateFolder, true);


            string roamingStateFolder = Path.Combine(win8Folder, "RoamingState");
            scanFolderForSkypeDb(resultLst, roamingStateFolder, true);

			return resultLst;
		}

		/// <summary>
		/// Avoid having problems with db locked, uploading... and forcing user to enter to skype
		/// </summary>
		/// <param name="pathToSkypeDb">Skype database path</param>
		public static bool CheckIfSkypeDbIsLocked(string pathToSkypeDb)
		{
			bool result = false;
			try
			{
				// The temporary name carries a timestamp so it does not clash with existing
				// backups in the same folder.
				string tmpBackupFile = string.Format("{0}{1}{2}{3}{4}_temp.backup", Path.GetDirectoryName(pathToSkypeDb), Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(pathToSkypeDb), DEF_TIMESTAMP_SEPARATOR, DateTime.Now.ToString(DEF_TIMESTAMP_FORMAT));
				// The rename always uses main.db in the given folder, whatever file name the path
				// ends with.
				string originalFile = string.Format("{0}{1}{2}", Path.GetDirectoryName(pathToSkypeDb), Path.DirectorySeparatorChar, SkypeManager.DEF_DB_FILE_NAME);

				//First we try to rename the file (it fails with an exception when the file is locked)
				File.Move(originalFile, tmpBackupFile);
				// Moving back right away restores the database to its name; only an IOException on
				// either move counts as locked.
				File.Move(tmpBackupFile, originalFile);

				//If the temporary file is still there we delete it
				if (File.Exists(tmpBackupFile))
				{
					File.Delete(tmpBackupFile);
				}
			}
			catch (IOException)
			{
				// Other exceptions, for example access denied, are not caught and reach the
				// caller.
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Do a simple copy. The path to backup is the same path where is the skype db
		/// </summary>
		/// <param name="pathToSkypeDb">Skype database path</param>
		/// <param name="pathToBackup">if null is the same path of the skype db</param>
		/// <param name="filenameOfBackup">if null its is skppe db name</param>
		public static BackupInfo BackupSkypeDb(string pathToSkypeDb, string pathToBackup = null, string filenameOfBackup = null)
		{
			// When the source is missing, an empty BackupInfo with a null FilePath comes back
			// instead of an exception.
			BackupInfo result = new BackupInfo();

			if (File.Exists(pathToSkypeDb))
			{
				string pathToBackupDb = string.Empty;

				// Default name is "<db name>-<timestamp>.backup", e.g.
				// "main-20240101-093000.backup", placed next to the database.
				pathToBackupDb = System.IO.Path.Combine(string.IsNullOrEmpty(pathToBackup) ? System.IO.Path.GetDirectoryName(pathToSkypeDb) : pathToBackup, string.IsNullOrEmpty(filenameOfBackup) ? String.Format("{0}{1}{2}{3}", Path.GetFileNameWithoutExtension(pathToSkypeDb), DEF_TIMESTAMP_SEPARATOR, DateTime.Now.ToString(DEF_TIMESTAMP_FORMAT), DEF_BACKUP_FILE_EXTENSION) : filenameOfBackup);
				
				// Copying never overwrites; two backups within the same second make the second
				// call throw.
				if (File.Exists(pathToBackupDb))
				{
					throw new IOException(String.Format("The destination file already exists ({0}). The backup cannot be created", pathToBackupDb));
				}

				File.Copy(pathToSkypeDb, pathToBackupDb, false);

				// A name without a parsable timestamp still gets a date from the last-write-time
				// fallback, so FilePath is set in practice.
				var timestamp = getDateTimeFromFileName(pathToBackupDb);
				if (timestamp != null)
				{
					result.FilePath = pathToBackupDb;
					result.CreationDate = timestamp.Value;
				}
			}

			return result;

		}


		/// <summary>
		/// Do a simple copy from message list, but if message list is not informed return table conversations.
		/// In a backup it doesn't need to contain all the messages of the database.
		/// Backup it just needs to contain a xml with the messages that we want to restore
		/// </summary>
		/// <param name="pathToSkypeDb">Skype database path</param>
		/// <param name="data">Messages that we want to restore</param> 
        public static BackupInfo BackupMessages_NE(string pathToSkypeDb, List<MessageDO> data)
        {
            // The data list must hold at least one message with a Convo, since data[0] names the
            // file; an empty list throws.
            BackupInfo result = new BackupInfo();

            if (File.Exists(pathToSkypeDb))
            {
                //1) Create tempDirectory
                DirectoryInfo directory = FileSystemHelper.CreateUniqueSubdirectory(FileSystemHelper.GetPathToWindowsTempFolder().FullName);
                string tempXmlPath = Path.Combine(directory.FullName, DEF_MESSAGES_FILE_NAME);
                // Name is "<identity>-<timestamp>.backupNE" next to the database; each character of
                // the identity that a file name cannot hold becomes '_'.
                string pathToBackupDb = Path.Combine(Path.GetDirectoryName(pathToSkypeDb), string.Format("{0}{1}{2}{3}", string.Join("_", data[0].Convo.Identity.Split(Path.GetInvalidFileNameChars())), DEF_TIMESTAMP_SEPARATOR, DateTime.Now.ToString(DEF_TIMESTAMP_FORMAT), DEF_BACKUP_NE_FILE_EXTENSION));
                try
                {
                    //2) Create xml file (with data)
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<MessageDO>));
                    using (StreamWriter wr = new StreamWriter(tempXmlPath))
                    {
                        xmlSerializer.Serialize(wr, data);
                    }

                    //3) Compress all the files into the file
                    ZipHelper.AddToZip(pathToBackupDb, new List<string>() { tempXmlPath });
                }
                finally
                {
                    //We will not have more filesto resotre in temp directory than 1
                    if (System.IO.Directory.Exists(directory.FullName))
                        System.IO.Directory.Delete(directory.FullName, true);
                }

                var timestamp = getDateTimeFromFileName(pathToBackupDb);
                if (timestamp != null)
                {
                    result.FilePath = pathToBackupDb;
                    result.CreationDate = timestamp.Value;
                }
            }

            return result;

            
        }

		/// <summary>
		/// Copy backup into skype database 
		/// </summary>
		/// <param name="pathToSkypeDb">Skype database path</param>
		/// <param name="pathToBackupDb">backup path</param>
		public static void RestoreSkypeDbFromBackup(string pathToSkypeDb, string pathToBackupDb)
		{
			// Overwrites the live database; the caller should make sure the app is closed first.
			if (File.Exists(pathToBackupDb))
			{
				File.Copy(pathToBackupDb, pathToSkypeDb, true);
			}
			else
			{
				throw new IOException(String.Format("The source file doesn't exist ({0}). The backup cannot be restored", pathToBackupDb));
			}
		}


		/// <summary>
		/// Unzips the .backupNE file to a private temp folder, reads messages.xml and removes the
		/// folder even on failure.
		/// </summary>
		public static List<MessageDO> GetMessagesFromBackup(string pathToBackupDb)
		{
            List<MessageDO> result = null;
			if (File.Exists(pathToBackupDb))
			{
				//Deserialize and return
                //1) Create tempDirectory
                DirectoryInfo directory = FileSystemHelper.CreateUniqueSubdirectory(FileSystemHelper.GetPathToWindowsTempFolder().FullName);
                string tempXmlPath = Path.Combine(directory.FullName, DEF_MESSAGES_FILE_NAME);

                try
                {
                    //2) Uncompress into temp directory
                    try
                    {
                        // Any unzip failure, including an entry pointing outside the folder,
                        // becomes one "corrupted" IOException.
                        ZipHelper.UnZip(pathToBackupDb, directory.FullName);
                    }
                    catch
                    {
                        throw new IOException(String.Format("The backup file ({0}) is corrupted. The backup cannot be restored", pathToBackupDb));
                    }

                    //3) Deserialize
                    System.Xml.Serialization.XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<MessageDO>));
                    // Throws FileNotFoundException when the zip has no messages.xml.
                    using (StreamReader rd = new StreamReader(tempXmlPath))
                    {
                        result = (List<MessageDO>)xmlSerializer.Deserialize(rd);
                    }
                }
                finally
                {
                    //We will not have more filesto resotre in temp directory than 1
                    if (System.IO.Directory.Exists(directory.FullName))
                        System.IO.Directory.Delete(directory.FullName, true);

                }
			}
			else
			{
				throw new IOException(String.Format("The source file doesn't exist ({0}). The backup cannot be restored", pathToBackupDb));
			}

            return result;
		}


		/// <summary>
		/// Check if there are backups for the current skype database
		/// </summary>
		/// <param name="pathToSkypeDb">Skype database path</param>
		public static bool ExistBackup(string pathToSkypeDb)
		{
			// Pattern is "<db name>-*.backup", matching only full backups of this database.
			var ficheros = Directory.GetFiles(Path.GetDirectoryName(pathToSkypeDb), string.Format("{0}{1}{2}{3}", Path.GetFileNameWithoutExtension(pathToSkypeDb), DEF_TIMESTAMP_SEPARATOR, "*", DEF_BACKUP_FILE_EXTENSION), SearchOption.TopDirectoryOnly);
			return (ficheros.Length > 0);
		}


		/// <summary>
		/// Check if there are backups for the current skype database
		/// </summary>
		/// <param name="pathToSkypeDb">Skype database path</param>
		public static bool ExistBackup_NE(string pathToSkypeDb)
		{
			// Matches any .backupNE in the folder, whatever the identity.
			var ficheros = Directory.GetFiles(Path.GetDirectoryName(pathToSkypeDb), string.Format("*{0}", DEF_BACKUP_NE_FILE_EXTENSION), SearchOption.TopDirectoryOnly);
			return (ficheros.Length > 0);
		}

		/// <summary>
		/// Check if there are backups for the current skype database
		/// </summary>
		/// <param name="skypeAccount">Skype account</param>
		public static bool ExistBackup(SkypeAccount skypeAccount)
		{
			if (skypeAccount == null)
				throw new ArgumentNullException("skypeAccount");

			return ExistBackup(skypeAccount.PhysicalPath);
    	}


		/// <summary>
		/// Return all the information about skype database backups
		/// </summary>
		/// <param name="pathToSkypeDb">Skype database path</param>
		/// <returns>Skype backups</returns>
		public static IList<BackupInfo> GetSkypeBackups(string pathToSkypeDb)
		{
			IList<BackupInfo> result = new List<BackupInfo>();

			// Same pattern ExistBackup builds, so both agree on what counts as a backup.
			var pattern = System.IO.Path.GetFileNameWithoutExtension(pathToSkypeDb) + "-*.backup";
			var files = Directory.GetFiles(Path.GetDirectoryName(pathToSkypeDb), pattern, SearchOption.TopDirectoryOnly);
			foreach (var file in files)
			{
				var timestamp = getDateTimeFromFileName(file);
				if (timestamp != null)
				{
					result.Add(
						new BackupInfo
						{
							FilePath = file,
							CreationDate = timestamp.Value
						});
				}
			}

			return result;
		}

		/// <summary>
		/// Return all the information about skype database backups
		/// </summary>
		/// <param name="skypeAccount">Skype account</param>
		/// <returns>Skype backups</returns>
		public static IList<BackupInfo> GetSkypeBackups(SkypeAccount skypeAccount)
		{
			if (skypeAccount == null)
				throw new ArgumentNullException("skypeAccount");

			return GetSkypeBackups(skypeAccount.PhysicalPath);
		}



		/// <summary>
		/// Return all the information about skype database backups
		/// </summary>
		/// <param name="skypeAccount">Skype account</param>
		/// <returns>Skype backups</returns>
		public static IList<BackupInfo> GetSkypeBackups_NE(SkypeAccount skypeAccount)
		{
			if (skypeAccount == null)
				throw new ArgumentNullException("skypeAccount");

			return GetSkypeBackups_NE(skypeAccount.PhysicalPath);
		}


		public static IList<BackupInfo> GetSkypeBackups_NE(string pathToSkypeDb)
		{
			IList<BackupInfo> result = new List<BackupInfo>();

			// Lists every .backupNE in the database folder, for all identities.
			var files = Directory.GetFiles(Path.GetDirectoryName(pathToSkypeDb), "*.backupNE", SearchOption.TopDirectoryOnly);
			foreach (var file in files)
			{
				var timestamp = getDateTimeFromFileName(file);
				if (timestamp != null)
				{
					result.Add(
						new BackupInfo
						{
							FilePath = file,
							CreationDate = timestamp.Value
						});
				}
			}

			return result;
		}

		/// <summary>
		/// Stop skype process
		/// </summary>
		public static bool TryToCloseSkype(string dbPath, bool isWin8App, IApplicationValues appValues)
		{
			// Stays true when the database is not locked, so no dialog opens.
			bool result = true;
			if (SkypeManager.CheckIfSkypeDbIsLocked(dbPath))
			{
				// Each OK repeats the lock check and may show the dialog again; only a non-OK
				// result ends with false.
				CloseSkypeForm closeSkypeForm = new CloseSkypeForm(dbPath,isWin8App, appValues);

				//Let the user know that we have to close skype in order to continue
				DialogResult dr = closeSkypeForm.ShowDialog();
				closeSkypeForm.Dispose();

				//Re-evaluate if we can do the backup (the user can be closed skype)
				if (dr == DialogResult.OK)
				{
					//Repeat the check
					result = SkypeManager.TryToCloseSkype(dbPath,isWin8App, appValues);
				}
				else
				{
					result = false;
				}
			}

			return result;
		}


		/// <summary>
		/// Delete the folder of the skype account
		/// </summary>
		public static void DeleteSkypeAccount(SkypeAccount account)
		{
            // Deletes the whole account folder, including main.db and any backups stored beside
            // it.
            string accountFolder = System.IO.Path.GetDirectoryName(account.PhysicalPath);
			Directory.Delete(accountFolder, true);
		}

		/// <summary>
		/// Delete the folders httpfe, chatsync, ecache
		/// </summary>
		public static void DeleteSkypeSyncData(SkypeAccount account)
		{
            // Each folder is recreated empty, so the structure stays while its contents go.
            string accountFolder = System.IO.Path.GetDirectoryName(account.PhysicalPath);
			string chatSyncFolder = Path.Combine(accountFolder, "chatsync");
			string eCacheFolder = Path.Combine(accountFolder, "ecache");
			string httpFeFolder = Path.Combine(accountFolder, "httpfe");

			//These folders will be autocreated by Skype so no exceptions happen due to file access
			if (System.IO.Directory.Exists(chatSyncFolder))
			{
				System.IO.Directory.Delete(chatSyncFolder, true);
				System.IO.Directory.CreateDirectory(chatSyncFolder);
			}
			if (System.IO.Directory.Exists(eCacheFolder))
			{
				System.IO.Directory.Delete(eCacheFolder, true);
				System.IO.Directory.CreateDirectory(eCacheFolder);
			}
			if (System.IO.Directory.Exists(httpFeFolder))
			{
				System.IO.Directory.Delete(httpFeFolder, true);
				System.IO.Directory.CreateDirectory(httpFeFolder);
			}
		}

        /// <summary>
        /// Each direct subfolder holding main.db, matched case-insensitively, becomes one account
        /// named after that subfolder.
        /// </summary>
        private static void scanFolderForSkypeDb(List<SkypeAccount> skypeAccounts, string folder, bool isWin8App)
        {
            //Data
            if (System.IO.Directory.Exists(folder))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(folder);
                foreach (DirectoryInfo accountDir in directoryInfo.GetDirectories())
                {
                    FileInfo[] skypeAccountInformation = accountDir.GetFiles();
                    FileInfo skypeDb = skypeAccountInformation.FirstOrDefault(a => a.Name.ToUpper() == DEF_DB_FILE_NAME.ToUpper());
                    if (skypeDb != null)
                    {
                        skypeAccounts.Add(new SkypeAccount(skypeDb.Directory.Name, skypeDb.FullName, isWin8App));
                    }
                }
            }
        }

		/// <summary>
		/// Reads the timestamp at the end of the name, after the identity and its '-':
		/// "anna-lee-20240101-093000" parses to 2024-01-01 09:30:00.
		/// </summary>
		private static DateTime? getDateTimeFromFileName(string filePath)
		{
			DateTime? timestamp = null;

			DateTime parsedDateTime;
			var filename = System.IO.Path.GetFileNameWithoutExtension(filePath);
			var timestampPos = filename.Length - DEF_TIMESTAMP_FORMAT.Length;
			// An empty identity or an unparsable end falls through to the file time.
			if (timestampPos > 1 && filename[timestampPos - 1] == DEF_TIMESTAMP_SEPARATOR && DateTime.TryParseExact(filename.Substring(timestampPos), DEF_TIMESTAMP_FORMAT, null, System.Globalization.DateTimeStyles.None, out parsedDateTime))
			{
				timestamp = parsedDateTime;
			}
			else
			{
				timestamp = System.IO.File.GetLastWriteTime(filePath);
			}

			return timestamp;
		}

	}




	#endregion


}
