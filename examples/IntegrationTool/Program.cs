// The shortest start of the Device Integration Tool: registers this PC, opens the local database,
// connects to the terminal and runs the tool's cycle, printing what each step returned.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Application;
using Application.Database;
using Domain;
using Domain.DatabaseModels;
using Domain.DTOs;
using Domain.DTOs.BiometricFormats;
using Domain.Helpers;
using log4net.Config;
using Ralsalio.ValsaRen.Maci;

namespace IntegrationTool
{
    public static class Program
    {
        /// <summary>
        /// IntegrationTool [ID ADDRESS] [STEP ARGS...]: with ID and ADDRESS registers them, without
        /// them uses the registration saved before. STEP is one of: config [KEY...],
        /// set KEY=VALUE..., password ID OLD NEW, add-record ID FIRST LAST, remove-record ID,
        /// record ID, add-user FIRST LAST.
        /// </summary>
        public static async Task<int> Main(string[] args)
        {
            // BasicConfigurator adds a console appender to the entry assembly's log4net
            // repository, so log output from the steps below appears next to the printed results.
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(Assembly.GetEntryAssembly()));
            // An unset SYNC_AUTH_URL keeps the built-in Constants.URL. This runs before any
            // service below is created.
            Constants.URL = Environment.GetEnvironmentVariable("SYNC_AUTH_URL") ?? Constants.URL;

            // GetDatabasePath creates the folder that the identifier file is saved in.
            Console.WriteLine("Local database: " + DatabaseHelper.GetDatabasePath());
            var registration = new RegistrationService();
            // Registration happens only with two or more arguments whose first is not a step name.
            // For example, "config KEY" uses the saved registration rather than registering ID
            // "config" at ADDRESS "KEY".
            bool registered = args.Length >= 2 && !IsStep(args[0]) ? registration.RegisterDevice(args[0], args[1]) : registration.isPCRegistered();
            Console.WriteLine("Registered: " + registered);
            if (!registered)
            {
                Console.WriteLine("This PC is not registered.");
                // Exit code 1 is returned before the database or terminal is touched.
                return 1;
            }
            // Everything from the first step name on. When no step is given this is empty, and
            // only the cycle above runs.
            string[] step = args.SkipWhile(a => !IsStep(a)).ToArray();

            var database = new DatabaseManager(registration);
            var connection = new TerminalConnection();
            Console.WriteLine("Connected to terminal " + Constants.DEFAULT_CONNECTION_PARAMS.NetworkAddress + ": " + connection.ConnectToTerminal(Constants.DEFAULT_CONNECTION_PARAMS));

            var devices = new DeviceDatabaseManager(connection, database);
            var sync = new DatabaseSyncHelper(devices, database);
            Console.WriteLine("Sync: " + await sync.PrepareForSync());
            DeviceModel device = await database.GetDeviceModel();
            Console.WriteLine("Device model: " + (device == null ? "none" : "device " + device.device_id + ", location " + device.location_id + ", config " + device.config_settings));
            // A null id list prints as an empty list instead of making string.Join throw.
            Console.WriteLine("User ids on terminal: " + string.Join(", ", devices.RetrieveAllUserIDs() ?? new string[0]));
            Console.WriteLine("Users on terminal: " + string.Join(", ", devices.GetAllUsersOnDevice().Select(r => r.Identifier + " " + r.FirstName + " " + r.LastName)));

            await new LogManager(devices, database, connection).SyncLogs();
            Console.WriteLine("Logs processed; signed in: " + string.Join(", ", (await new UsersManager(database).GetSignedInUsers()).Select(u => u.user_id + " " + u.FullName + " since " + u.login_date)));
            Console.WriteLine("Upload sync: " + sync.StartBackgroundSync());

            // With no step, FirstOrDefault gives null, no case matches and the tool returns 0.
            switch (step.FirstOrDefault())
            {
                case "config":
                    var config = new ConfigurationManager(connection);
                    Dictionary<string, string> values = step.Length > 1 ? config.GetConfiguration(step.Skip(1).ToList()) : config.GetAllConfiguration();
                    Console.WriteLine("Configuration values: " + values.Count);
                    Print(values);
                    break;
                case "set":
                    // Splitting into at most two parts keeps any later '=' in the value, so
                    // "a=b=c" sets a to "b=c". An argument without '=' leaves kv[1] out of range
                    // and throws IndexOutOfRangeException.
                    var updates = step.Skip(1).Select(s => s.Split(new[] { '=' }, 2)).Select(kv => new ConfigurationValuesDTO { ConfigParameter = kv[0], Value = kv[1] }).ToList();
                    Console.WriteLine("Configuration updated: " + new ConfigurationManager(connection).UpdateConfiguration(updates));
                    break;
                case "password":
                    var keys = new KeyManagement();
                    Console.WriteLine("Key management: " + keys.CreateKeyManagement());
                    // uint.Parse throws FormatException when ID is not a non-negative whole
                    // number. Fewer than three arguments after "password" throw
                    // IndexOutOfRangeException.
                    Console.WriteLine("Password changed: " + keys.ChangePassword(uint.Parse(step[1]), step[2], step[3]));
                    break;
                case "add-record":
                    // The face is Tools.URI_BASE64_STRING followed by the Base64 of the UTF-8 text
                    // FIRST + "-face". For example, first name "Ann" encodes "Ann-face".
                    var record = new DeviceRecordDTO(step[1], step[2], step[3]) { Face = new Face(Tools.URI_BASE64_STRING + Convert.ToBase64String(Encoding.UTF8.GetBytes(step[2] + "-face")), BioDataFormat.MA_FFD_IMAGE_V2) };
                    Console.WriteLine("Record added: " + devices.AddRecord(record));
                    break;
                case "remove-record":
                    Console.WriteLine("Record removed: " + devices.RemoveRecord(step[1]));
                    break;
                case "record":
                    DeviceRecordDTO found = devices.GetRecord(step[1]);
                    Console.WriteLine(found == null ? "No record " + step[1] : "Record " + found.Identifier + ": " + found.FirstName + " " + found.LastName + ", face " + found.FaceURI);
                    break;
                case "add-user":
                    var user = new UserTable { first_name = step[1], last_name = step[2], is_active = true, supplier_id = Constants.supplier_id, user_type_id = Constants.user_type_id, visit_type_id = Constants.visit_type_id, trade_id = Constants.trade_id };
                    Console.WriteLine("Added user: " + await new UsersManager(database).AddUserAndGetId(user, device.location_id));
                    break;
            }
            return 0;
        }

        private static bool IsStep(string arg)
        {
            // Step names are matched exactly and case-sensitively. The first argument equal to one
            // of them starts the step.
            return new[] { "config", "set", "password", "add-record", "remove-record", "record", "add-user" }.Contains(arg);
        }

        private static void Print(Dictionary<string, string> values)
        {
            foreach (var pair in values)
            {
                Console.WriteLine(pair.Key + " = " + pair.Value);
            }
        }
    }
}
