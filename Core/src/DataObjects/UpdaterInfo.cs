using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Core.DataObjects
{
    /// <summary>
    /// Informacion basica del updater
    /// </summary>
    public class UpdaterInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="urlToUpdater">url donde se encuentra el updater</param>
        /// <param name="urlToApplication">url donde se encuentra la aplicacion</param> 
        /// <param name="version">version en formato x.x.x.x</param>
        public UpdaterInfo(string urlToUpdater, string urlToApplication, string version)
        {
            this.UrlToApplication = urlToApplication;
            this.UrlToUpdater = urlToUpdater;
            this.Version = version;
        }

        /// <summary>
        /// URL to the updater
        /// </summary>
        public string UrlToUpdater { get; private set; }


        /// <summary>
        /// URL to the application
        /// </summary>
        public string UrlToApplication { get; private set; }


        /// <summary>
        /// Version
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Compare version informed with current version
        /// </summary>
        /// <param name="version">version informed</param>
        /// <returns>true if the informed version is newer, false if not</returns>
        public bool IsVersionGreaterThanCurrent(string version)
        {
            // Every dot-separated part of both this value and the argument must parse as an int,
            // otherwise the catch below leaves the result false.
            string appVersion = Application.ProductVersion;
            bool result = false;
            try
            {
                List<string> versionParts = version.Split('.').ToList();
                List<int> numbers = versionParts.ConvertAll(a => int.Parse(a));

                List<string> currentVersionParts = appVersion.Split('.').ToList();
                List<int> currentVersionNumbers = currentVersionParts.ConvertAll(a => int.Parse(a));
                for (int i = 0; i < Math.Min(currentVersionNumbers.Count, numbers.Count); i++)
                {
                    if (currentVersionNumbers[i] < numbers[i])
                    {
                        result = true;//We have a new version
                        break;//Ok we can finish the loop, we don't need to compare more numbers
                    }
                    else if (currentVersionNumbers[i] > numbers[i])
                    {
                        //We don't have a new version
                        break;//Ok we can finish the loop, we don't need to compare more numbers
                    }
                }
            }
            catch (Exception)
            {
            }
            // Also false for equal versions, null input and any parse failure.
            return result;
        }
    }
}
