/*
 * Drives the tool's terminal jobs end to end. Each test opens the shared local database, which is
 * synced once per test run, and connects to a simulated terminal on its own port so that terminal
 * state never crosses tests. Database() must come before any DeviceDatabaseManager or LogManager
 * is built, because their checks read Constants.LocalDatabase and the location the sync stored.
 * Connect resets the connection state held in Constants and rewrites the default connection port.
 * Later bare TerminalConnection objects therefore reach the last port connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Application;
using Application.Database;
using Domain;
using Domain.DatabaseModels;
using Domain.DTOs;
using Domain.DTOs.BiometricFormats;
using Domain.Enums;
using Domain.Helpers;
using Newtonsoft.Json.Linq;
using Ralsalio.ValsaRen.Maci;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The Device Integration Tool's terminal jobs, each against a simulated terminal of its own on
    /// 127.0.0.1, with the local database synced from the server stand-in (device 7 at location
    /// 3075; users 1 and 2 with face tokens).
    /// </summary>
    [Collection("IntegrationTool")]
    public class IntegrationToolTerminalTests
    {
        /// <summary>
        /// The database that completed the one sync; it stays null until the first Database() call,
        /// so the sync runs at most once per test process.
        /// </summary>
        private static DatabaseManager synced;

        private static DatabaseManager Database()
        {
            // A fresh handle is opened on every call, but only the first call syncs it; later
            // tests read the rows that sync wrote.
            DatabaseManager database = IntegrationToolTests.OpenDatabase();
            if (synced == null)
            {
                Assert.Equal(SyncResultStatus.CompletedOnSuccess, new DatabaseSyncHelper(null, database).StartBackgroundSync());
                synced = database;
            }
            // Every test that depends on the sync relies on the device row naming location 3075,
            // so a failed or partial sync fails here instead of inside the test.
            Assert.Equal(3075, database.GetDeviceModel().Result.location_id);
            return database;
        }

        private static TerminalConnection Connect(int port)
        {
            // Constants holds connection flags and proxies shared by every test, so they are
            // cleared to stop one test's terminal connection from being reused by the next.
            Constants.TERMINAL_CONNECTED = false;
            Constants.DatabaseProxy = null;
            Constants.LogProxy = null;
            Constants.ConfigProxy = null;
            // The port is written into the shared default parameters, not a copy, so it persists
            // after this call and is also used by TerminalConnection objects built later without
            // parameters.
            Constants.DEFAULT_CONNECTION_PARAMS.NetworkPort = port.ToString();
            var connection = new TerminalConnection();
            Assert.True(connection.ConnectToTerminal(Constants.DEFAULT_CONNECTION_PARAMS));
            return connection;
        }

        private static DeviceRecordDTO User(string id, string firstName)
        {
            // Each user's face token is the base64 URI prefix plus base64 of "<firstName>-face",
            // so different names give different faces and a test can tell which face ended up on
            // the terminal.
            string face = Tools.URI_BASE64_STRING + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(firstName + "-face"));
            return new DeviceRecordDTO(id, firstName, "Test") { Face = new Face(face, BioDataFormat.MA_FFD_IMAGE_V2) };
        }

        private static void Logs(int port, params string[] entries)
        {
            // Replaces the terminal's log list: each entry is "date action userId [status]", split
            // on spaces; Ids run from 1, and a missing fourth word becomes ACTION_PASS, so "… 93
            // ACTION_FAIL" marks a failed attempt.
            TerminalFile.Edit("127.0.0.1", port, state => state["Logs"] = new JArray(entries.Select(e => e.Split(' ')).Select((e, i) => new JObject
            {
                ["Id"] = i + 1, ["Date"] = e[0], ["Action"] = e[1], ["UserId"] = e[2], ["Status"] = e.Length > 3 ? e[3] : "ACTION_PASS"
            })));
        }

        [Fact]
        public void ConnectToTerminal_ConnectsAtTheRegisteredAddressOnly()
        {
            Database();
            Connect(25010);
            Assert.True(Constants.TERMINAL_CONNECTED);
            // Same port as the default but a different host; the connection must be refused
            // because only the registered address is accepted.
            var elsewhere = new ConnectionDTO { NetworkAddress = "terminal.invalid", NetworkPort = "11010" };
            Assert.False(new TerminalConnection().ConnectToTerminal(elsewhere));
        }

        [Fact]
        public void PrepareForSync_PushesTheLocationsUsersWithTokensOnce()
        {
            var database = Database();
            var devices = new DeviceDatabaseManager(Connect(25011), database);
            // PrepareForSync pushes users 1 and 2 of location 3075, with their face tokens, onto
            // an empty terminal.
            Assert.Equal(SyncResultStatus.CompletedOnSuccess, new DatabaseSyncHelper(devices, database).PrepareForSync().Result);

            Dictionary<string, DeviceRecordDTO> onTerminal = devices.GetAllUsersOnDevice().ToDictionary(r => r.Identifier);
            Assert.Equal("Ann", onTerminal["1"].FirstName);
            Assert.Equal(Tools.URI_BASE64_STRING + "Qk9C", onTerminal["2"].FaceURI);
            // Right after the push nothing differs from the local data, so the update returns no
            // records.
            Assert.Empty(devices.UpdateTerminalWithExistingUsers().Result);

            Assert.True(devices.RemoveRecord("1"));
            Assert.True(devices.AddRecord(User("1", "Ann")));
            Assert.Equal(new[] { "1" }, devices.UpdateTerminalWithExistingUsers().Result.Select(r => r.Identifier));
            Assert.Equal(onTerminal["1"].FaceURI, devices.GetRecord("1").FaceURI);
        }

        [Fact]
        public void AddRecord_GetRecord_RemoveRecord_KeepTheTerminalsUsers()
        {
            var devices = new DeviceDatabaseManager(Connect(25012), Database());
            Assert.True(devices.AddRecord(User("500", "Ida")));
            // Batch add of two users on top of the single add, so the terminal holds 500, 501 and
            // 502.
            Assert.True(devices.AddMultipleUserRecords(new List<DeviceRecordDTO> { User("501", "Jo"), User("502", "Kim") }));

            Assert.Equal(new[] { "500", "501", "502" }, devices.RetrieveAllUserIDs().OrderBy(id => id));
            DeviceRecordDTO record = devices.GetRecord("501");
            Assert.Equal("Jo", record.FirstName);
            Assert.Equal(User("501", "Jo").FaceURI, record.FaceURI);

            Assert.True(devices.RemoveRecord("500"));
            Assert.Null(devices.GetRecord("500"));
            // The batch repeats 501, which is already on the terminal, so it fails; 503 must not
            // appear afterwards either, so the whole batch is left out.
            Assert.False(devices.AddMultipleUserRecords(new List<DeviceRecordDTO> { User("503", "Lu"), User("501", "Jo") }));
            Assert.Equal(new[] { "501", "502" }, devices.RetrieveAllUserIDs().OrderBy(id => id));
        }

        [Fact]
        public void UpdateDeviceUserIds_RekeysTheRecordOfAUserWithATempId()
        {
            var devices = new DeviceDatabaseManager(Connect(25013), Database());
            // Creates local user 70 whose temp id is 9070, the id the terminal still knows the
            // user by.
            Constants.LocalDatabase.ExecuteAsync("INSERT OR REPLACE INTO tblUsers (user_id, first_name, temp_user_id) VALUES (?, ?, ?)", 70, "Gus", 9070).Wait();
            Assert.True(devices.AddRecord(User("9070", "Gus")));

            // The terminal record 9070 is rekeyed to 70 and keeps its face, and the temp id is
            // cleared locally, so no row with a temp id remains.
            devices.UpdateDeviceUserIds().Wait();

            Assert.Equal(new[] { "70" }, devices.RetrieveAllUserIDs());
            Assert.Equal(User("9070", "Gus").FaceURI, devices.GetRecord("70").FaceURI);
            Assert.Equal(0, Constants.LocalDatabase.ExecuteScalarAsync<int>("SELECT count(*) FROM tblUsers WHERE temp_user_id IS NOT NULL").Result);
        }

        [Fact]
        public void SyncLogs_SavesModifiedUsersTokensSignsInAndErasesTheLogs()
        {
            var database = Database();
            var connection = Connect(25014);
            var devices = new DeviceDatabaseManager(connection, database);
            // A successful sign-in for user 84 at 08:00 on 1 March; user 83 is only added as a
            // record, with no log line.
            Logs(25014, "20260301T080000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 84");
            Assert.True(devices.AddRecord(User("83", "Eve")));

            new LogManager(devices, database, connection).SyncLogs().Wait();

            var local = Constants.LocalDatabase;
            // Token type 55 holds the face URI, so the stored token must equal Eve's generated
            // face.
            Assert.Equal(User("83", "Eve").FaceURI, local.ExecuteScalarAsync<string>("SELECT token_data FROM tblUserTokens WHERE user_id = ? AND token_type_id = ?", 83, 55).Result);
            // The compact log date 20260301T080000 is stored as "2026-03-01 08:00:00", with no
            // logoff, so 84 counts as signed in.
            Assert.Equal("2026-03-01 08:00:00", local.ExecuteScalarAsync<string>("SELECT login_date FROM tblTimeLogs WHERE user_id = ? AND logoff_date IS NULL", 84).Result);
            // After a complete sync the terminal's log list is emptied.
            Assert.Empty((JArray)TerminalFile.Read("127.0.0.1", 25014)["Logs"]);
        }

        [Fact]
        public void SyncLogs_KeepsTheLogsWhenAModifiedUsersTokenCannotBeSaved()
        {
            var database = Database();
            var connection = Connect(25020);
            // User 85 has a modification log but no record on this terminal, so its token cannot
            // be read and saved; both entries, including 86's sign-in, must stay on the terminal.
            Logs(25020, "20260302T080000 LOG_ACTION_USER_MODIFICATION_COMPLETED 85", "20260302T081000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 86");

            new LogManager(new DeviceDatabaseManager(connection, database), database, connection).SyncLogs().Wait();

            Assert.Equal(2, ((JArray)TerminalFile.Read("127.0.0.1", 25020)["Logs"]).Count);
        }

        [Fact]
        public void SyncLogs_PairsSignInsAndSignOutsInDateOrder()
        {
            var database = Database();
            var connection = Connect(25015);
            // User 92 already has an open sign-in at 06:00 in the database, so the terminal's
            // 17:00 event must close it and not open a new one.
            database.InsertTimeLog(new TimeLogsModel { user_id = 92, location_id = 3075, login_date = "2026-02-01 06:00:00" }).Wait();
            // The entries of 91 are out of order (12:00, 08:00, 13:00); sorted by date they give
            // 08:00 in, 12:00 out, 13:00 in. User 93's only event failed, so no time log is
            // written for 93.
            Logs(25015, "20260201T120000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 91", "20260201T080000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 91",
                "20260201T130000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 91", "20260201T170000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 92",
                "20260201T170500 LOG_ACTION_USER_CONTROL_SUCCESSFUL 93 ACTION_FAIL");

            new LogManager(new DeviceDatabaseManager(connection, database), database, connection).SyncLogs().Wait();

            List<TimeLogsModel> logs = Constants.LocalDatabase.QueryAsync<TimeLogsModel>("SELECT * FROM tblTimeLogs WHERE user_id IN (?, ?, ?) ORDER BY user_id, login_date", 91, 92, 93).Result;
            // Trace of the expected rows: 91 pairs 08:00 with 12:00 and leaves 13:00 open (empty
            // logoff); 92's 06:00 row gets 17:00 as its logoff.
            Assert.Equal(new[] { "91 2026-02-01 08:00:00 2026-02-01 12:00:00", "91 2026-02-01 13:00:00 ", "92 2026-02-01 06:00:00 2026-02-01 17:00:00" },
                logs.Select(l => l.user_id + " " + l.login_date + " " + l.logoff_date));
        }

        [Fact]
        public void RetrieveLogs_NormalisesDatesAndStopsAtAMalformedOne()
        {
            var database = Database();
            var connection = Connect(25016);
            // The middle entry's date "2026" cannot be parsed; reading stops there, so entry 9
            // after it is dropped along with it.
            Logs(25016, "20260131T083000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 7", "2026 LOG_ACTION_USER_CONTROL_SUCCESSFUL 8",
                "20260131T090000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 9");

            List<LocalLogEntry> logs = new LogManager(new DeviceDatabaseManager(connection, database), database, connection).RetrieveLogs(new LocalLogFilterCriteria());

            LocalLogEntry entry = Assert.Single(logs);
            // 20260131T083000 is rewritten as "2026-01-31 08:30:00", and the terminal's success
            // action maps to Constants.LOG_ACTION_SUCCESS.
            Assert.Equal("2026-01-31 08:30:00", entry.Date);
            Assert.Equal("7", entry.UserId);
            Assert.Equal(Constants.LOG_ACTION_SUCCESS, entry.Action);
        }

        [Fact]
        public void DeviceRecordDTO_RoundTripsThroughAMaciRecord()
        {
            // Non-ASCII names check that the text survives the conversion both ways.
            DeviceRecordDTO user = User("42", "Zoë");
            user.LastName = "Ünal";
            user.UserData["PIN_code"] = "1234";
            user.UserData["white_list_flag"] = "1";
            user.UserData["schedule_nb"] = "3";
            user.UserData["job_code_list"] = "700";
            user.UserData["ADMIN"] = "True";
            user.UserData["additional_data"] = "0A0B";
            user.UserData["site_badge"] = Tools.URI_BASE64_STRING + "AQI=";

            using (var record = user.ToMaciRecord())
            {
                DeviceRecordDTO back = DeviceRecordDTO.FromMaciRecord(record);
                Assert.Equal(new[] { "42", "Zoë", "Ünal", user.FaceURI }, new[] { back.Identifier, back.FirstName, back.LastName, back.FaceURI });
                // Every field comes back unchanged except white_list_flag, which goes in as "1"
                // and comes back as "True".
                Assert.Equal(new[] { "1234", "True", "3", "700", "True", "0A0B", Tools.URI_BASE64_STRING + "AQI=" },
                    new[] { "PIN_code", "white_list_flag", "schedule_nb", "job_code_list", "ADMIN", "additional_data", "site_badge" }.Select(k => back.UserData[k]));
            }
        }

        [Fact]
        public void ConfigurationManager_ReadsAndWritesRegistryKeys()
        {
            var config = new ConfigurationManager(Connect(25017));
            // The simulated terminal starts with primary port 11010 in its registry.
            Assert.Equal("11010", config.GetAllConfiguration()["in_channel.primary_port"]);

            Assert.True(config.UpdateConfiguration(new List<ConfigurationValuesDTO> { new ConfigurationValuesDTO { ConfigParameter = "in_channel.primary_port", Value = "11012" } }));
            Assert.Equal("11012", config.GetConfiguration(new List<string> { "in_channel.primary_port" })["in_channel.primary_port"]);

            // A single unknown key among the requested ones empties the whole result instead of
            // dropping only that key.
            Assert.Empty(config.GetConfiguration(new List<string> { "in_channel.primary_port", "no.such.key" }));
            Assert.False(config.UpdateConfiguration(new List<ConfigurationValuesDTO> { new ConfigurationValuesDTO { ConfigParameter = "no.such.key", Value = "1" } }));
        }

        [Fact]
        public void Managers_WorkOnTheTerminalTheyConnectThemselves()
        {
            var database = Database();
            // Connecting sets the shared default port to 25019; the flags and proxies are then
            // cleared so each manager has to connect again by itself through that port.
            Connect(25019);
            Constants.TERMINAL_CONNECTED = false;
            Constants.LogProxy = null;
            Constants.ConfigProxy = null;
            Assert.Equal("11010", new ConfigurationManager(new TerminalConnection()).GetAllConfiguration()["in_channel.primary_port"]);

            Constants.TERMINAL_CONNECTED = false;
            // The connection flag is cleared again so the log manager's own connection reads the
            // log just written.
            Logs(25019, "20240131T083000 LOG_ACTION_USER_CONTROL_SUCCESSFUL 1");
            var connection = new TerminalConnection();
            Assert.Single(new LogManager(new DeviceDatabaseManager(connection, database), database, connection).RetrieveLogs(new LocalLogFilterCriteria()));
        }

        [Fact]
        public void KeyManagement_ChangesThePasswordOnlyWithTheOldOne()
        {
            Connect(25018);
            var keys = new KeyManagement();
            Assert.True(keys.CreateKeyManagement());
            // The key management starts with an empty password, so "" is the old password for the
            // first change.
            Assert.True(keys.ChangePassword(0, "", "first"));
            // A wrong old password is refused and changes nothing, so "first" is still the
            // password on the next line.
            Assert.False(keys.ChangePassword(0, "wrong", "second"));
            Assert.True(keys.ChangePassword(0, "first", "second"));
        }

        [Fact]
        public void UsersManager_AddsAUserAtTheLocationAndListsTheSignedInOnes()
        {
            var database = Database();
            var users = new UsersManager(database);
            int id = users.AddUserAndGetId(new UserTable { first_name = "Dee", last_name = "Green", supplier_id = Constants.supplier_id, is_active = true }, 3075).Result;

            Assert.True(id > 0);
            // A newly added user's temp_user_id is set to its own id.
            Assert.Equal(id, Constants.LocalDatabase.ExecuteScalarAsync<int>("SELECT temp_user_id FROM tblUsers WHERE user_id = ?", id).Result);
            Assert.Equal(1, Constants.LocalDatabase.ExecuteScalarAsync<int>("SELECT count(*) FROM tblUserLocations WHERE user_id = ? AND location_id = ?", id, 3075).Result);

            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A sign-in stamped with the current time, so the user is signed in and cannot yet be
            // over time.
            database.InsertTimeLog(new TimeLogsModel { user_id = id, supplier_id = Constants.supplier_id, location_id = 3075, login_date = now }).Wait();
            OperativeDetailModel signedIn = users.GetSignedInUsers().Result.Single(u => u.user_id == id);
            Assert.Equal("Dee Green", signedIn.FullName);
            Assert.False(signedIn.is_over_time);
        }
    }
}
