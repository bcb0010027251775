using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Application;
using Application.Database;
using Domain;
using Domain.DatabaseModels;
using Domain.Enums;
using Domain.Helpers;
using SQLite;
using SyncAuthServer;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The Device Integration Tool as its start runs it: registration against the GetSyncAuth
    /// stand-in, the encrypted local database, and the sync with the server's database file.
    /// One process holds one local database, so these tests share it and run in order.
    /// </summary>
    [Collection("IntegrationTool")]
    public class IntegrationToolTests
    {
        private static readonly string Root = Path.Combine(TerminalFile.Folder, "integration-tool");
        private static readonly string ServerFolder = Path.Combine(Root, "server");
        private static readonly string ServerFile = Path.Combine(ServerFolder, "site-t.sqlite");
        private static readonly AuthServer Server;

        static IntegrationToolTests()
        {
            Directory.CreateDirectory(ServerFolder);
            // On Unix, .NET takes the local application data folder from XDG_DATA_HOME. This keeps
            // anything kept there inside Root/pc for the test run.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Root, "pc")).FullName);
            File.WriteAllText(Path.Combine(ServerFolder, "devices.json"),
                "{ \"SITE-T\": { \"sync_un\": \"site-t\", \"sync_pw\": \"pw\", \"sync_dbfile\": \"site-t.sqlite\" } }");
            // A free port, as other test runs on this machine may serve at the same time.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server must start before the inserts below, because its constructor creates
            // site-t.sqlite from schema.sql and the tables do not exist until then.
            Server = new AuthServer(ServerFolder, port);
            using (var server = new SQLiteConnection(ServerFile))
            {
                server.Execute("INSERT INTO tblDevices (device_id, client_id, location_id, config_settings, device_model_id) VALUES (?, ?, ?, ?, ?)", 7, 1, 3075, "cfg", 2);
                // The sync puts the model's global settings in front of the device's own, so
                // "global-" and "cfg" give "global-cfg".
                server.Execute("INSERT INTO tblDeviceConfig (client_id, device_model_id, global_config_settings) VALUES (?, ?, ?)", 1, 2, "global-");
                server.Execute("INSERT INTO tblSuppliers (supplier_id, supplier_name, is_active) VALUES (?, ?, ?)", 6222, "Acme", 1);
                foreach (var (id, first, last, token) in new[] { (1, "Ann", "Smith", "QU5O"), (2, "Bob", "Jones", "Qk9C") })
                {
                    server.Execute("INSERT INTO tblUsers (user_id, first_name, last_name) VALUES (?, ?, ?)", id, first, last);
                    server.Execute("INSERT INTO tblUserLocations (user_location_id, user_id, location_id) VALUES (?, ?, ?)", id, id, 3075);
                    server.Execute("INSERT INTO tblUserTokens (user_token_id, user_id, token_type_id, token_data) VALUES (?, ?, ?, ?)", id, id, 55, Tools.URI_BASE64_STRING + token);
                }
            }
            Constants.URL = "http://127.0.0.1:" + port + "/";
        }

        internal static RegistrationService Register()
        {
            DatabaseHelper.GetDatabasePath();
            var registration = new RegistrationService();
            Assert.True(registration.RegisterDevice("SITE-T", "127.0.0.1"));
            return registration;
        }

        [Fact]
        public void RegisterDevice_SavesTheSyncParametersAndIsPCRegisteredRegistersAgain()
        {
            Register();
            Assert.Equal("site-t", Constants.DEVICE_SYNC_DETAILS.sync_un);
            Assert.Equal(ServerFolder, Constants.DEVICE_SYNC_DETAILS.sync_ws);
            Assert.Equal("site-t.sqlite", Constants.DEVICE_SYNC_DETAILS.sync_dbfile);

            Constants.DEVICE_SYNC_DETAILS = null;
            Constants.DEFAULT_CONNECTION_PARAMS.NetworkAddress = "";
            Assert.True(new RegistrationService().isPCRegistered());
            Assert.Equal("site-t", Constants.DEVICE_SYNC_DETAILS.sync_un);
            Assert.Equal("127.0.0.1", Constants.DEFAULT_CONNECTION_PARAMS.NetworkAddress);
        }

        [Fact]
        public void RegisterDevice_UnknownIdIsRefused()
        {
            Assert.False(new RegistrationService().RegisterDevice("NO-SUCH-ID", "127.0.0.1"));
            Assert.Null(new RegistrationService().GetDeviceCredentials("NO-SUCH-ID"));
        }

        [Fact]
        public void IdentifierFile_IsEncryptedAndCountsOnlyForThisPC()
        {
            var registration = Register();
            string path = DatabaseHelper.GetIdentifierPath();
            string stored = File.ReadAllText(path);
            Assert.DoesNotContain("site-t", stored);
            string[] identifier = registration.GetIdentifier();
            Assert.Equal("site-t", identifier[0]);
            Assert.Equal("127.0.0.1", identifier[2]);

            // A second field other than this PC's makes the file count as unregistered. A file
            // with a single field gives null from GetIdentifier.
            File.WriteAllText(path, AESCrypt.Encrypt("site-t,AABBCCDDEEFF,127.0.0.1"));
            Assert.False(new RegistrationService().isPCRegistered());
            File.WriteAllText(path, AESCrypt.Encrypt("site-t"));
            Assert.Null(registration.GetIdentifier());
            // This rewrites a valid identifier file for the tests that follow.
            Register();
        }

        [Fact]
        public void AESCrypt_RoundTripsAndDerivesTheDatabaseKey()
        {
            string text = "{\"sync_un\":\"site-t\",\"note\":\"ünïcode, commas\"}";
            string encrypted = AESCrypt.Encrypt(text);
            Assert.NotEqual(text, encrypted);
            Assert.Equal(text, AESCrypt.Decrypt(encrypted));
            // Input that is not base64 decrypts to the empty string instead of throwing.
            Assert.Equal("", AESCrypt.Decrypt("not base64"));

            // The key is the lowercase hex MD5 of the fixed prefix followed by sync_un, always 32
            // characters.
            string expected = string.Concat(MD5.HashData(Encoding.UTF8.GetBytes("SALT_PLACEHOLDERsite-t")).Select(b => b.ToString("x2")));
            Assert.Equal(expected, AESCrypt.GetEncryptionKey("site-t"));
            Assert.NotEqual(AESCrypt.GetEncryptionKey("site-t"), AESCrypt.GetEncryptionKey("site-u"));
        }

        internal static DatabaseManager OpenDatabase()
        {
            return new DatabaseManager(Register());
        }

        [Fact]
        public void DatabaseManager_OpensTheLocalDatabaseWithTheKeyOfSyncUn()
        {
            OpenDatabase();
            Assert.Equal(AESCrypt.GetEncryptionKey("site-t"), Constants.DatabaseEncryptionKey);
            Constants.LocalDatabase.ExecuteAsync("CREATE TABLE IF NOT EXISTS probe (a INTEGER)").Wait();

            string path = DatabaseHelper.GetDatabasePath();
            // An unencrypted SQLite file starts with "SQLite format 3", so its absence shows the
            // file is encrypted.
            Assert.NotEqual("SQLite format 3", Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 15));
            using (var wrongKey = new SQLiteConnection(new SQLiteConnectionString(path, true, key: "wrong")))
            {
                // A wrong key shows only on the first query, not when the connection opens.
                Assert.Throws<SQLiteException>(() => wrongKey.ExecuteScalar<int>("SELECT count(*) FROM sqlite_master"));
            }
        }

        [Fact]
        public void Sync_DownloadsTheServersRowsAndRefreshesTheDeviceModel()
        {
            var database = OpenDatabase();
            var sync = new DatabaseSyncHelper(null, database);
            Assert.Equal(SyncResultStatus.CompletedOnSuccess, sync.StartBackgroundSync());

            DeviceModel device = database.GetDeviceModel().Result;
            Assert.Equal(7, device.device_id);
            Assert.Equal("global-cfg", device.config_settings);
            Assert.Equal(7, Constants.DEVICE_DETAILS.device_id);
        }

        [Fact]
        public void Sync_CopiesRowsBothWaysByPrimaryKey()
        {
            var database = OpenDatabase();
            var sync = new DatabaseSyncHelper(null, database);
            Assert.Equal(SyncResultStatus.CompletedOnSuccess, sync.StartBackgroundSync());
            Constants.LocalDatabase.ExecuteAsync("INSERT OR REPLACE INTO tblUsers (user_id, first_name) VALUES (?, ?)", 50, "Local").Wait();
            using (var server = new SQLiteConnection(ServerFile))
            {
                server.Execute("INSERT OR REPLACE INTO tblUsers (user_id, first_name) VALUES (?, ?)", 60, "Server");
                server.Execute("UPDATE tblUsers SET last_name = ? WHERE user_id = ?", "Smith-Jones", 1);
            }

            Assert.Equal(SyncResultStatus.CompletedOnSuccess, sync.StartBackgroundSync());

            using (var server = new SQLiteConnection(ServerFile))
            {
                Assert.Equal("Local", server.ExecuteScalar<string>("SELECT first_name FROM tblUsers WHERE user_id = ?", 50));
            }
            var local = Constants.LocalDatabase;
            Assert.Equal("Server", local.ExecuteScalarAsync<string>("SELECT first_name FROM tblUsers WHERE user_id = ?", 60).Result);
            Assert.Equal("Smith-Jones", local.ExecuteScalarAsync<string>("SELECT last_name FROM tblUsers WHERE user_id = ?", 1).Result);
            // The server's change to user 1 updates the local row in place, matched by primary
            // key, instead of adding a second row.
            Assert.Equal(1, local.ExecuteScalarAsync<int>("SELECT count(*) FROM tblUsers WHERE user_id = ?", 1).Result);
        }

        [Fact]
        public void Sync_WithoutTheServersDatabaseStopsOnError()
        {
            var sync = new DatabaseSyncHelper(null, OpenDatabase());
            // This changes the shared sync details. The next test's Register sets them again.
            Constants.DEVICE_SYNC_DETAILS.sync_dbfile = "missing.sqlite";
            Assert.Equal(SyncResultStatus.StopOnError, sync.StartBackgroundSync());
        }
    }
}
