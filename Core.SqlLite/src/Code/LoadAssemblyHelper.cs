/*
 * Resolves System.Data.SQLite from a folder chosen by runtime version and process bitness whenever
 * the runtime asks an AssemblyResolve handler for it. The folder is built under Native in the base
 * directory, and the handler loads System.Data.SQLite.dll from there with Assembly.LoadFrom.
 */
using System;
using System.IO;
using System.Reflection;
using Core.Code;

namespace Core.SqlLite.Code
{
    public static class LoadAssemblyHelper
    {
        private const string DEF_SQL_LITE_ASSEMBLY_NAME = "System.Data.SQLite";

        public static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly result = null;
            // Only this simple name is matched; other names, its resources among them, return null
            // and are left to other resolvers.
            if (new AssemblyName(args.Name).Name == DEF_SQL_LITE_ASSEMBLY_NAME)
            {
                var path = GetSqlLiteAssemblyPath();
                result = Assembly.LoadFrom(path);
            }
            
            return result;
        }

        private static string GetSqlLiteAssemblyFolderPath()
        {
            // Relative to the executable's folder, whatever the current directory.
            var nativeFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Native");

            var net = Environment.Version;
            // Environment.Version reports the CLR version, so major 2 covers .NET 2.0 to 3.5 and
            // major 4 covers 4.x; any other major adds no version folder.
            switch (net.Major)
            {
                case 2:
                    nativeFolder = Path.Combine(nativeFolder, "v3_5");
                    break;
                case 4:
                    nativeFolder = Path.Combine(nativeFolder,
                                            DotNetVersionHelper.IsDotNetVersion4_5() ? "v4_5" : "v4_0");
                    break;
            }

            // IntPtr.Size is 8 in a 64-bit process, so CLR 4 with 4.5 present in a 64-bit process
            // gives Native\v4_5\64\System.Data.SQLite.dll.
            if (IntPtr.Size == 8)
            {
                nativeFolder = Path.Combine(nativeFolder, "64");
            }
            else
            {
                nativeFolder = Path.Combine(nativeFolder, "32");
            }

            return nativeFolder;
        }

        private static string GetSqlLiteAssemblyPath()
        {
            return Path.Combine(GetSqlLiteAssemblyFolderPath(), "System.Data.SQLite.dll");
        }
    }
}
