/*
 * Holds process-wide settings as static members: fixed codes for transports, protocols and log
 * actions, plus mutable fields such as the terminal, proxies, local database and device details
 * that other code assigns and reads. Nothing here sets those reference fields, so they stay null
 * until something else assigns them.
 */
using Domain.DatabaseModels;
using Domain.DTOs;
using log4net;
using Ralsalio.ValsaRen.Maci;
using SQLite;
using System.Reflection;

namespace Domain
{
    public static class Constants
    {
        public const string NETWORK_PORT = "11010";

        public static Terminal TerminalConnection;
        public static ILogProxy LogProxy;
        public static IDatabaseProxy DatabaseProxy;
        public static IConfigProxy ConfigProxy;
        public static SQLiteAsyncConnection LocalDatabase;

        public static string NETWORK_ADDRESS = "";
        public static bool TERMINAL_CONNECTED = false;
        /// <summary>
        /// GetCurrentMethod runs inside the static initializer, whose declaring type is Constants,
        /// so the logger is named after this class.
        /// </summary>
        public static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const int TCP_CONNECTION_TYPE = 0;
        public const int TLS_CONNECTION_TYPE = 1;
        public const int SERIAL_CONNECTION_TYPE = 2;

        public const int SIGMA_PROTOCOL = 0;
        public const int MA2G_PROTOCOL = 1;
        public const int MA5G_PROTOCOL = 2;

        public const string LOG_ACTION_SUCCESS = "LOG_ACTION_USER_CONTROL_SUCCESSFUL";
        public const string ACTION_PASS = "ACTION_PASS";

        public const string LOG_ACTION_USER_CHANGED = "LOG_ACTION_USER_MODIFICATION_COMPLETED";

        public static string DatabaseEncryptionKey;

        public static DeviceModel DEVICE_DETAILS;
        public static SyncParamsDTO DEVICE_SYNC_DETAILS;

        /// <summary>
        /// Static initializers run in textual order, so NETWORK_ADDRESS already holds its initial
        /// value when it is copied here rather than null; later assignments to NETWORK_ADDRESS do
        /// not change this object.
        /// </summary>
        public static ConnectionDTO DEFAULT_CONNECTION_PARAMS = new ConnectionDTO
        {
            ApplicationProtocol = SIGMA_PROTOCOL,
            ConnectionType = TCP_CONNECTION_TYPE,
            NetworkAddress = NETWORK_ADDRESS,
            NetworkPort = NETWORK_PORT
        };

        public static int location_id = 3075;
        public static string EncyrptionKey = "<ENCRYPTION_KEY>";
        public static string URL = "https://webservices-staging.example/";
        public static int visit_type_id = 201;
        public static int supplier_id = 6222;
        public static int user_type_id = 118;
        public static int trade_id = 810;

    }
}
