using System;
using System.IO;

namespace Core.Code
{
    public static class FileSystemHelper
    {
        public static DirectoryInfo GetPathToWindowsTempFolder()
        {
            return new DirectoryInfo(Path.GetTempPath());
        }

        /// <summary>
        /// Creates a new folder with a unique name inside the parent folder.
        /// </summary>
        public static DirectoryInfo CreateUniqueSubdirectory(string parentFolder)
        {
            return Directory.CreateDirectory(Path.Combine(parentFolder, Guid.NewGuid().ToString("N")));
        }
    }
}
