/*
 * Packs files into a new zip archive and unpacks one into a folder; SkypeManager uses both to
 * write and read the messages XML of a message backup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace Core.Code
{
    public static class ZipHelper
    {
        public static void UnZip(string pathToZip, string destinationFolder)
        {
            // The trailing separator stops a sibling folder such as "temp2" from passing the
            // prefix check for "temp".
            string baseFolder = Path.GetFullPath(string.IsNullOrEmpty(destinationFolder) ? "." : destinationFolder);
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFolder += Path.DirectorySeparatorChar;
            }

            using (ZipFile zip = ZipFile.Read(pathToZip))
            {
                foreach (ZipEntry e in zip)
                {
                    string targetPath = Path.GetFullPath(Path.Combine(baseFolder, e.FileName));
                    // An entry whose resolved path leaves the folder, such as "..\x", ends
                    // extraction with an IOException; entries before it stay extracted.
                    if (!targetPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException(string.Format("The entry ({0}) points outside the destination folder", e.FileName));
                    }
                    e.Extract(destinationFolder, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        public static void AddToZip(string pathToZipFile, List<string> filesToAdd)
        {
            using (Ionic.Zip.ZipFile updateZip = new Ionic.Zip.ZipFile())
            {
                foreach (string file in filesToAdd)
                {
                    // An empty directory path puts each file at the archive root under its bare
                    // name.
                    updateZip.AddFile(file, "");
                }

                updateZip.Save(pathToZipFile);
            }
        }
    }
}
