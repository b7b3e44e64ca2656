/*
 * Tests Core's file, web, version, assembly-loading and timestamp helpers with xUnit. The file
 * tests run against a Sandbox that builds a sample profile under a temporary root. Each test
 * arranges files or inputs and calls one SkypeManager, WebHelper, UpdaterInfo, LoadAssemblyHelper
 * or SqlLiteDataConverter entry point. It then asserts on the returned values or on the files left
 * behind. The version test reads the running version from a separate AppDomain through the
 * MarshalByRefObject VersionCheck.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core.Code;
using Core.DataObjects;
using Core.SqlLite.Code;
using Xunit;

namespace DeleteSkypeHistory.Tests
{
    /// <summary>
    /// The jobs of Core on files in a temporary folder.
    /// </summary>
    public class CoreTests
    {
        [Fact]
        public void GetSkypeAccounts_FindsDesktopAndWindows8Accounts()
        {
            using (var box = new Sandbox())
            {
                box.MakeProfile();
                // A profile folder without a database must not be listed; the expected list holds
                // only the sample profile and the two app folders.
                Directory.CreateDirectory(Path.Combine(box.Root, "config", "Skype", "no-db"));
                var win8 = Path.Combine(box.Root, "data", "Packages", "Microsoft.SkypeApp_kzf8qxf38zg5c");
                Directory.CreateDirectory(Path.Combine(win8, "LocalState", "local.user"));
                // The test expects this upper-case MAIN.DB to count as a database, alongside the
                // lower-case main.db below.
                File.WriteAllText(Path.Combine(win8, "LocalState", "local.user", "MAIN.DB"), "");
                Directory.CreateDirectory(Path.Combine(win8, "RoamingState", "roaming.user"));
                File.WriteAllText(Path.Combine(win8, "RoamingState", "roaming.user", "main.db"), "");

                var accounts = SkypeManager.GetSkypeAccounts();

                // Desktop accounts show by login name, and app accounts show with a Win8App prefix
                // plus their folder name, in that order.
                Assert.Equal(new[] { "sample.owner", "Win8App: local.user", "Win8App: roaming.user" }, accounts.Select(a => a.ToString()));
                // The desktop account's PhysicalPath is main.db inside the profile folder.
                Assert.Equal(Path.Combine(box.ProfileFolder, "main.db"), accounts[0].PhysicalPath);
            }
        }

        [Fact]
        public void FullBackup_IsListedAndRestored()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                // A fresh profile has no backup, which is the case where the first wizard step
                // disables Restore.
                Assert.False(SkypeManager.ExistBackup(account));

                var backup = SkypeManager.BackupSkypeDb(account.PhysicalPath);
                Assert.True(SkypeManager.ExistBackup(account));
                var listed = SkypeManager.GetSkypeBackups(account).Single();
                Assert.Equal(backup.FilePath, listed.FilePath);
                // Compared within a one-minute tolerance, because the backup was made moments
                // earlier.
                Assert.Equal(DateTime.Now, listed.CreationDate, TimeSpan.FromMinutes(1));

                File.WriteAllText(account.PhysicalPath, "changed");
                // Restore puts the backup's bytes back over the changed database.
                SkypeManager.RestoreSkypeDbFromBackup(account.PhysicalPath, backup.FilePath);
                Assert.Equal(File.ReadAllBytes(backup.FilePath), File.ReadAllBytes(account.PhysicalPath));

                // A second backup in the same second would overwrite the first.
                Assert.Throws<IOException>(() => SkypeManager.BackupSkypeDb(account.PhysicalPath, null, Path.GetFileName(backup.FilePath)));
                // A missing backup file surfaces as IOException.
                Assert.Throws<IOException>(() => SkypeManager.RestoreSkypeDbFromBackup(account.PhysicalPath, backup.FilePath + ".missing"));
                // Backing up a missing database does not throw; it returns an object whose
                // FilePath is null.
                Assert.Null(SkypeManager.BackupSkypeDb(account.PhysicalPath + ".missing").FilePath);

                // A name without a timestamp is dated by the file's last write time.
                var manual = SkypeManager.BackupSkypeDb(account.PhysicalPath, null, "main-manual.backup");
                File.SetLastWriteTime(manual.FilePath, new DateTime(2024, 1, 2, 3, 4, 5));
                // The listed CreationDate equals the write time set above, to the second.
                Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), SkypeManager.GetSkypeBackups(account).Single(a => a.FilePath == manual.FilePath).CreationDate);
            }
        }

        [Fact]
        public void MessagesBackup_RoundTripsTheMessages()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                // The third argument is the identity that the backup listing reports back.
                var convo = new ConversationDO(1, Sandbox.Login, "anna-lee", "Anna Lee", 1);
                var messages = new List<MessageDO> { new MessageDO(4, convo, "alice.smith", "Alice", 1700000000, "Hi"), new MessageDO(5, convo, Sandbox.Login, "Me", 1700000060, "Hello") };

                var backup = SkypeManager.BackupMessages_NE(account.PhysicalPath, messages);

                // Messages backups are checked and listed through the _NE methods, apart from the
                // full backups above.
                Assert.True(SkypeManager.ExistBackup_NE(account.PhysicalPath));
                var listed = SkypeManager.GetSkypeBackups_NE(account).Single();
                Assert.Equal(backup.FilePath, listed.FilePath);
                Assert.Equal(DateTime.Now, backup.CreationDate, TimeSpan.FromMinutes(1));
                Assert.Equal(backup.CreationDate, listed.CreationDate);
                Assert.Equal("anna-lee", listed.Identity);
                // DisplayMember names the conversation by its identity.
                Assert.Contains("Conversation: anna-lee", listed.DisplayMember);

                var read = SkypeManager.GetMessagesFromBackup(backup.FilePath);
                Assert.Equal(new[] { "Hi", "Hello" }, read.Select(a => a.Message));
                Assert.All(read, a => Assert.Equal("anna-lee", a.Convo.Identity));
                // Timestamps survive the round trip unchanged as raw seconds.
                Assert.Equal(new long[] { 1700000000, 1700000060 }, read.Select(a => a.TimeStamp));

                // A group chat's identity holds '/', which no file name can.
                var group = new ConversationDO(2, Sandbox.Login, "#sample.owner/$alice.smith;1f2e", "Weekend plans", 2);
                var groupBackup = SkypeManager.BackupMessages_NE(account.PhysicalPath, new List<MessageDO> { new MessageDO(7, group, "alice.smith", "Alice", 1700000120, "Plans?") });
                // Even with '/' in the identity, the backup lands directly in the profile folder
                // rather than in a subfolder.
                Assert.Equal(box.ProfileFolder, Path.GetDirectoryName(groupBackup.FilePath));
                Assert.Equal("Plans?", SkypeManager.GetMessagesFromBackup(groupBackup.FilePath).Single().Message);

                // Overwriting the backup with plain text makes it unreadable as a zip archive, and
                // the read is expected to report corruption through IOException.
                File.WriteAllText(backup.FilePath, "not a zip");
                var error = Assert.Throws<IOException>(() => SkypeManager.GetMessagesFromBackup(backup.FilePath));
                Assert.Contains("corrupted", error.Message);
            }
        }

        [Fact]
        public void AccountCleanup_DeletesAccountAndEmptiesSyncFolders()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                // Each of the three sync folders gets one file, so an empty folder afterwards
                // proves it was cleared.
                foreach (var folder in new[] { "chatsync", "ecache", "httpfe" })
                {
                    Directory.CreateDirectory(Path.Combine(box.ProfileFolder, folder));
                    File.WriteAllText(Path.Combine(box.ProfileFolder, folder, "data"), "x");
                }

                SkypeManager.DeleteSkypeSyncData(account);
                // The folders are emptied but kept, and the database itself stays.
                Assert.All(new[] { "chatsync", "ecache", "httpfe" }, f => Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(box.ProfileFolder, f))));
                Assert.True(File.Exists(account.PhysicalPath));

                // Deleting the account removes the whole profile folder.
                SkypeManager.DeleteSkypeAccount(account);
                Assert.False(Directory.Exists(box.ProfileFolder));
            }
        }

        [Fact]
        public void CheckIfSkypeDbIsLocked_FalseForAFreeFile()
        {
            using (var box = new Sandbox())
            {
                var account = box.MakeProfile();
                // A database that nothing holds open is reported as unlocked.
                Assert.False(SkypeManager.CheckIfSkypeDbIsLocked(account.PhysicalPath));
                // The lock check must leave no extra files behind; only config.xml and main.db
                // remain.
                Assert.Equal(new[] { "config.xml", "main.db" }, Directory.GetFiles(box.ProfileFolder).Select(Path.GetFileName).OrderBy(a => a));
            }
        }

        [Fact]
        public void TryAddParam_BuildsQueriesWithinTheLengthLimit()
        {
            var web = WebHelper.Instance;
            // The first parameter is joined with '?'.
            Assert.Equal("http://h/p?v=1.0", web.TryAddParam("http://h/p", "v", "1.0"));
            // When the url already has a query, '&' is used, and an empty value adds the name
            // alone, so a ready 'e=se' pair passes through as is.
            Assert.Equal("http://h/p?v=1&e=se", web.TryAddParam("http://h/p?v=1", "e=se", ""));
            // Characters that would break the query are replaced: '&' by '_amp;', '<' by '_lt;'
            // and '?' by '_'.
            Assert.Equal("http://h/p?m=a_amp;b_lt;c_", web.TryAddParam("http://h/p", "m", "a&b<c?"));
            // The url is 9 + 1981 = 1990 characters long. Adding '?m=' and nine characters gives
            // 2002, which is accepted. Ten characters would give 2003, and the url comes back
            // unchanged.
            var url = "http://h/" + new string('x', 1981);
            Assert.Equal(url, web.TryAddParam(url, "m", new string('y', 10)));
            Assert.Equal(url + "?m=" + new string('y', 9), web.TryAddParam(url, "m", new string('y', 9)));
        }

        /// <summary>
        /// Created inside the second AppDomain and called across it, which needs
        /// MarshalByRefObject; the string and bool arrays cross the boundary by value.
        /// </summary>
        public class VersionCheck : MarshalByRefObject
        {
            public string Current() { return System.Windows.Forms.Application.ProductVersion; }

            public bool[] IsGreater(string[] versions)
            {
                // Each string is used both to build the UpdaterInfo and as the argument, so the
                // result shows how it compares with the running ProductVersion.
                return versions.Select(a => new UpdaterInfo("u", "a", a).IsVersionGreaterThanCurrent(a)).ToArray();
            }
        }

        [Fact]
        public void IsVersionGreaterThanCurrent_ComparesWithTheRunningVersion()
        {
            // In a domain without the test host as entry assembly the running version is a plain x.x.x.x, as the program's is.
            var domain = AppDomain.CreateDomain("version", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var check = (VersionCheck)domain.CreateInstanceAndUnwrap(typeof(VersionCheck).Assembly.FullName, typeof(VersionCheck).FullName);
                // Split into four integers, which assumes the x.x.x.x form described above.
                var current = check.Current().Split('.').Select(int.Parse).ToArray();
                Assert.Equal(new[] { true, true, false, false, false },
                    check.IsGreater(new[]
                    {
                        string.Join(".", current.Take(3)) + "." + (current[3] + 1),
                        (current[0] + 1) + ".0",
                        string.Join(".", current),
                        string.Join(".", current.Take(3)) + ".x",
                        null,
                    }));
            }
            finally
            {
                // Unloading in finally drops the domain even when an assertion fails.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void AssemblyResolve_LoadsSqliteFromTheNativeFolder()
        {
            // The program may be started from any folder; Native lies beside it.
            var previous = Environment.CurrentDirectory;
            var native = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Native");
            // The folder follows the process bitness: 64 when pointers are 8 bytes, else 32.
            var folder = Path.Combine(native, "v4_5", IntPtr.Size == 8 ? "64" : "32");
            Directory.CreateDirectory(folder);
            // The library copied here is what the resolver has to find.
            File.Copy(typeof(System.Data.SQLite.SQLiteConnection).Assembly.Location, Path.Combine(folder, "System.Data.SQLite.dll"));
            try
            {
                // Moving the working directory away shows the resolver looks beside the
                // application base, not in the current folder.
                Environment.CurrentDirectory = Path.GetTempPath();
                // Only the simple name before the comma is expected to matter; an unrelated name
                // resolves to null.
                var loaded = LoadAssemblyHelper.CurrentDomain_AssemblyResolve(null, new ResolveEventArgs("System.Data.SQLite, Version=2.0.4.0"));
                Assert.Equal("System.Data.SQLite", loaded.GetName().Name);
                Assert.Null(LoadAssemblyHelper.CurrentDomain_AssemblyResolve(null, new ResolveEventArgs("Other.Library")));
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                // The created Native folder is removed, so later tests start without it.
                Directory.Delete(native, true);
            }
        }

        [Fact]
        public void TimestampConverter_RoundTripsAndKeepsOpenEnds()
        {
            var local = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Local);
            var stamp = SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(local);
            // The stamp is whole seconds since the Unix epoch in UTC, with any fraction cut off by
            // the cast.
            Assert.Equal((long)(local.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds, stamp);
            // Round-trips exactly here because the local value has no fractional seconds.
            Assert.Equal(local, SqlLiteDataConverter.ConvertGlobalTimestampToLocalDate(stamp));
            // MinValue and MaxValue, used as open range ends elsewhere, convert without throwing:
            // one gives a negative stamp, the other a later one.
            Assert.True(SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(DateTime.MinValue) < 0);
            Assert.True(SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(DateTime.MaxValue) > stamp);
        }
    }
}
