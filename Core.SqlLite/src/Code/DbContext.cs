using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Linq;
using System.Threading;
using Core.SqlLite.Code.Commands;

namespace Core.SqlLite.Code
{
    public class DbContext
    {
        private const int DEF_ATTEMPT_TIMEOUT = 50;
        private static object _lockObject = new object();

        /// <summary>
        /// The cache is only touched under _lockObject because Dictionary is not safe for
        /// concurrent use. Entries live until CloseConnections runs or a failed call removes them.
        /// </summary>
        private static Dictionary<string, SQLiteConnection> _connectionStorage = new Dictionary<string, SQLiteConnection>();

        private const string DEF_CHECK_STRUCTURE_SCRIPT = "PRAGMA table_info({0});";

        public static DataTable ExecuteSelectCommand(string dbPath, SelectCommand cmd)
        {
            var result = new DataTable();

            lock (_lockObject)
            {
                try
                {
                    // Getting the connection is inside the try as well, so a failure to open is
                    // retried like a failed query.
                    var conn = getConnection(dbPath);
                    result = _executeSelectCommand(conn, cmd);
                }
                catch(Exception ex)
                {
                    Thread.Sleep(DEF_ATTEMPT_TIMEOUT);
                    // The dropped connection is closed and removed from the cache.
                    _removeConnectionIfExists(dbPath);
                    var conn = getConnection(dbPath);
                    result = _executeSelectCommand(conn, cmd);
                }
            }

            return result;
        }

        /// <summary>
        /// All commands are sent as one batch, on one SQLiteCommand, in list order, in one
        /// transaction, so a failed batch leaves nothing applied before it is retried.
        /// </summary>
        public static void ExecuteNonSelectCommand(string dbPath, List<BaseCommand> cmds)
        {
            lock (_lockObject)
            {
                try
                { 
                    var conn = getConnection(dbPath); 
                    _executeNonSelectCommand(conn, cmds); 
                }
                catch (Exception ex)
                {
                    Thread.Sleep(DEF_ATTEMPT_TIMEOUT); 
                    _removeConnectionIfExists(dbPath);
                    var conn = getConnection(dbPath); 
                    _executeNonSelectCommand(conn, cmds);
                }
            }

            return;
        }

        /// <summary>
        /// Wraps the command in a one-item list so that the same batching, transaction and retry
        /// path runs.
        /// </summary>
        public static void ExecuteNonSelectCommand(string dbPath, BaseCommand cmd)
        {
            lock (_lockObject)
            {
                try
                {
                    var conn = getConnection(dbPath);
                    _executeNonSelectCommand(conn, new List<BaseCommand>() { cmd });
                }
                catch (Exception ex)
                {
                    Thread.Sleep(DEF_ATTEMPT_TIMEOUT);
                    _removeConnectionIfExists(dbPath);
                    var conn = getConnection(dbPath);
                    _executeNonSelectCommand(conn, new List<BaseCommand>() { cmd });
                }
            }
            return;
        }

        public static void CloseConnections()
        {
            lock (_lockObject)
            {
                // Every cached connection is closed and disposed, and later calls open new ones on
                // demand.
                foreach (var connEntry in _connectionStorage)
                {
                    connEntry.Value.Close();
                    connEntry.Value.Dispose();
                }
                _connectionStorage.Clear();
            }
        }

        public static bool IsPossibleToOpenConnection(string pathToSkypeDb)
        {
            var result = false;

            try
            {
                lock (_lockObject)
                {
                    // This connection is never cached and is disposed at once. The lock keeps the
                    // check from running beside other database work, and any exception, including
                    // one from a bad path, yields false.
                    using (var conn = new SQLiteConnection(String.Format("Data Source={0}", pathToSkypeDb)))
                    {
                        conn.Open();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        public static HashSet<string> GetTableColumns(string dbPath, string tableName)
        {
            var result = new DataTable();
            
            lock (_lockObject)
            {
                var conn = getConnection(dbPath);
                using (var cmd = new SQLiteCommand(conn))
                {
                    // Double quotes inside the name are doubled and the whole name is quoted, so
                    // my"tbl becomes "my""tbl".
                    cmd.CommandText = string.Format(DEF_CHECK_STRUCTURE_SCRIPT, "\"" + (tableName ?? string.Empty).Replace("\"", "\"\"") + "\"");
                    using (var da = new SQLiteDataAdapter(cmd))
                    {
                        // This retry reuses the same connection and DataTable instead of
                        // reconnecting.
                        try
                        {
                            da.Fill(result);
                        }
                        catch (Exception ex)
                        {
                            Thread.Sleep(DEF_ATTEMPT_TIMEOUT);
                            da.Fill(result);
                        }
                    }
                }                
            }

            return new HashSet<string>(
                from DataRow r in result.Rows select r["name"].ToString()
                );
        }

        public static bool AreColumnsInTable(string dbPath, string tableName, string[] columnNames, HashSet<string> tableColumns = null)
        {
            // An empty cached set is treated like a missing one and read again. IsSupersetOf
            // returns true for an empty columnNames array.
            if (tableColumns == null || tableColumns.Count == 0)
            {
                tableColumns = GetTableColumns(dbPath, tableName);
            }
            
            return tableColumns.IsSupersetOf(columnNames);
        }

        private static SQLiteConnection getConnection(string pathToSkypeDb)
        {
            // Upper-casing makes the cache key case-insensitive, while the original spelling still
            // goes into the connection string. Callers must already hold _lockObject.
            var key = pathToSkypeDb.ToUpper();
            SQLiteConnection conn = null;
            if (!_connectionStorage.ContainsKey(key))
            {
                conn = new SQLiteConnection(String.Format("Data Source={0}", pathToSkypeDb));
                conn.Open();

                _connectionStorage.Add(key, conn);
            }

            return _connectionStorage[key];
        }

        private static void _removeConnectionIfExists(string path)
        {
            path = path.ToUpper();
            if (_connectionStorage.ContainsKey(path))
            {
                // Dispose also closes the connection, and removing the entry makes getConnection
                // open a fresh one.
                _connectionStorage[path].Dispose();
                _connectionStorage.Remove(path);
            }
        }

        private static void _executeNonSelectCommand(SQLiteConnection connection, List<BaseCommand> cmds)
        {
            using (var transaction = connection.BeginTransaction())
            using (var cmd = new SQLiteCommand(connection))
            {
                // Scripts are joined with semicolons into one text, such as "delete from A where
                // ...;insert into B(...) values(...);". Every command's parameters go onto the
                // same SQLiteCommand, so parameter names must differ across the batch.
                var cmdText = string.Empty;
                foreach (var bc in cmds)
                {
                    cmdText += bc.GetCommandScript() + ";";
                    cmd.Parameters.AddRange(bc.ColumnParameters.ToArray());
                    cmd.Parameters.AddRange(bc.WhereParameters.ToArray());
                }

                cmd.CommandText = cmdText;
                cmd.ExecuteNonQuery();
                transaction.Commit();
            }
        }

        private static DataTable _executeSelectCommand(SQLiteConnection connection, SelectCommand cmd)
        {
            var result = new DataTable();

            // GetCommand attaches the connection and binds column and where parameters. The
            // command and adapter are disposed here, while the connection stays open in the cache.
            using (var c = cmd.GetCommand(connection))
            {
                using (var da = new SQLiteDataAdapter(c))
                {
                    da.Fill(result);
                }
            }

            return result;
        }
    }
}
