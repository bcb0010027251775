// Stand-in for the sync client Zumero.ZumeroClient: syncs the local SQLite file with the server's
// database file, which lies on this machine in the folder server_url names.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLite;

namespace Zumero
{
    public static class ZumeroClient
    {
        public delegate void callback_progress_handler(int cancellation_token, int phase, long bytes_so_far, long bytes_total);

        private class TableInfo
        {
            public string name { get; set; }
            public string sql { get; set; }
        }

        private class ColumnInfo
        {
            public string name { get; set; }
        }

        /// <summary>
        /// Uploads the local rows changed since the last sync to the server's tables, then downloads
        /// the server's rows into the local file (creating the tables it lacks); a row replaces the
        /// one with its primary key. The state of the last sync is kept beside the local file.
        /// Phases: 1 preparing, 2 uploading, 3 waiting for the response, 4 downloading, 5 applying.
        /// </summary>
        public static void Sync(string dbfile, string cipher_key, string server_url, string remote_dbfile, string auth_scheme, string user, string password, callback_progress_handler progress)
        {
            string serverFile = Path.Combine(server_url, remote_dbfile);
            if (!File.Exists(serverFile))
            {
                throw new IOException("No database " + remote_dbfile + " at " + server_url);
            }
            progress?.Invoke(0, 1, 0, 0);
            using (var local = new SQLiteConnection(new SQLiteConnectionString(dbfile, true, key: cipher_key)))
            {
                local.Execute("ATTACH DATABASE ? AS server KEY ''", serverFile);
                local.Execute("ATTACH DATABASE ? AS synced KEY ?", dbfile + ".synced", cipher_key ?? "");
                List<TableInfo> serverTables = Tables(local, "server");
                List<string> localTables = Tables(local, "main").Select(t => t.name).ToList();
                List<string> syncedTables = Tables(local, "synced").Select(t => t.name).ToList();

                progress?.Invoke(0, 2, 0, 0);
                local.RunInTransaction(() =>
                {
                    foreach (TableInfo table in serverTables.Where(t => localTables.Contains(t.name)))
                    {
                        Copy(local, table.name, "main", "server", syncedTables.Contains(table.name));
                    }
                });

                progress?.Invoke(0, 3, 0, 0);
                long total = new FileInfo(serverFile).Length;
                progress?.Invoke(0, 4, total, total);

                progress?.Invoke(0, 5, total, total);
                local.RunInTransaction(() =>
                {
                    foreach (TableInfo table in serverTables)
                    {
                        if (!localTables.Contains(table.name))
                        {
                            local.Execute(table.sql);
                        }
                        Copy(local, table.name, "server", "main", false);
                        local.Execute("DROP TABLE IF EXISTS synced.[" + table.name + "]");
                        local.Execute("CREATE TABLE synced.[" + table.name + "] AS SELECT * FROM main.[" + table.name + "]");
                    }
                });
                local.Execute("DETACH DATABASE server");
                local.Execute("DETACH DATABASE synced");
            }
        }

        private static List<TableInfo> Tables(SQLiteConnection connection, string schema)
        {
            return connection.Query<TableInfo>("SELECT name, sql FROM " + schema + ".sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'");
        }

        /// <summary>
        /// Copies the columns both sides have (only the rows that differ from the last sync when
        /// changedOnly); INSERT OR REPLACE keys the rows by primary key.
        /// </summary>
        private static void Copy(SQLiteConnection connection, string table, string from, string to, bool changedOnly)
        {
            var toColumns = connection.Query<ColumnInfo>("SELECT name FROM pragma_table_info(?, ?)", table, to).Select(c => c.name);
            var columns = string.Join(", ", connection.Query<ColumnInfo>("SELECT name FROM pragma_table_info(?, ?)", table, from)
                .Select(c => c.name).Intersect(toColumns).Select(c => "[" + c + "]"));
            connection.Execute("INSERT OR REPLACE INTO " + to + ".[" + table + "] (" + columns + ") SELECT " + columns + " FROM " + from + ".[" + table + "]"
                + (changedOnly ? " EXCEPT SELECT " + columns + " FROM synced.[" + table + "]" : ""));
        }
    }
}
