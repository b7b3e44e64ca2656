using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core.Enums;

namespace Core.Code
{
    /// <summary>
    /// Stores the settings of each application as "name=value" lines in one file under ApplicationData.
    /// </summary>
    public static class SurveyHelper
    {
        private const char DEF_SEPARATOR = '=';

        /// <summary>
        /// Returns the stored value of the parameter, or null when it was never set.
        /// </summary>
        public static string IsSetConfigParameter(ApplicationEnum application, string name)
        {
            var path = getConfigFilePath(application);
            if (!File.Exists(path))
                return null;

            return File.ReadAllLines(path)
                .Where(a => a.StartsWith(name + DEF_SEPARATOR))
                .Select(a => a.Substring(name.Length + 1))
                .FirstOrDefault();
        }

        public static void SetConfigParameter(ApplicationEnum application, string name, string value)
        {
            var path = getConfigFilePath(application);
            var lines = File.Exists(path) ? File.ReadAllLines(path).Where(a => !a.StartsWith(name + DEF_SEPARATOR)).ToList() : new List<string>();
            lines.Add(name + DEF_SEPARATOR + value);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }

        private static string getConfigFilePath(ApplicationEnum application)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), application + ".config");
        }
    }
}
