using System.Linq;

namespace Core.DataObjects
{
	/// <summary>
	/// Skype account information
	/// </summary>
	public class SkypeAccount
	{
        /// <summary>
        /// Cosntructor
        /// </summary>
		public SkypeAccount(string loginName, string physicalPath, bool isWin8App)
		{
			this.LoginName = loginName;
			this.PhysicalPath = physicalPath;
            this.IsWin8App = isWin8App;
		}

        /// <summary>
        /// Login skype name
        /// </summary>
		public string LoginName { get; private set; }


        /// <summary>
        /// Path where is the file main.db
        /// </summary>
		public string PhysicalPath { get; private set; }


        /// <summary>
        /// is from win8 app or skype desktop app
        /// </summary>
        public bool IsWin8App { get; private set; }

		/// <summary>
		/// Override  method
		/// </summary>
		public override string ToString()
		{
            // Prefix tells apart an account found in both the desktop and the Windows 8 folders.
            return (this.IsWin8App ? "Win8App: " : string.Empty) + this.LoginName;
		}

	}
}
