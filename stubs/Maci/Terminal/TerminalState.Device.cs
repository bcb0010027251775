// Stand-in for the terminal's own state: product information, licences, security state,
// authentication key, firmware, certificates, reboots, with their factory defaults.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public partial class TerminalState
    {
        /// <summary>
        /// The terminal's descriptors (name and value); the information getters read them. Those
        /// a file names replace the factory ones.
        /// </summary>
        public Dictionary<string, string> Descriptors { get; set; } = new Dictionary<string, string>
        {
            { "TX_SN", "1A2B3C4D" },
            { "TX_EXT_SN", "1A2B3C4D-0001" },
            { "TX_PN", "293645471" },
            { "FW_VERSION", "2.10.5 standin" },
            { "PRODUCT_NAME", "ValsaRen stand-in" },
            { "BIO_APP_NAME", "Bio" },
            { "BIO_APP_VERSION", "1.0" },
            { "BIO_APP_COMMENT", "" },
            { "SENSOR_PRODUCT", "Sensor" },
            { "SENSOR_INFO", "" },
            { "SENSOR_SOFTWARE", "1.0" },
            { "SENSOR_VERSION", "1.0" },
            { "CONTACTLESS_VERSION", "1.0.0" },
            { "MACI_VERSION", "6.1.6" },
        };

        public TerminalType TerminalType { get; set; } = TerminalType.MA5G;

        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<TerminalPeripheral> Peripherals { get; set; } = new List<TerminalPeripheral>
        {
            TerminalPeripheral.Ethernet, TerminalPeripheral.CAP_DISPLAY, TerminalPeripheral.CAP_SPEAKER
        };

        public uint MaxNumberOfUsersPerBase { get; set; } = 1000;

        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<string> Licenses { get; set; } = new List<string>();

        public SecurityState SecurityState { get; set; } = SecurityState.STANDARD;

        /// <summary>
        /// The terminal's secret: an authentication reply is the HMAC-SHA256 of the challenge with it.
        /// </summary>
        public string AuthenticationKey { get; set; } = "standin-terminal-key";

        /// <summary>
        /// SHA-256 (hex) of the firmware loaded last.
        /// </summary>
        public string FirmwareHash { get; set; }

        public int RebootCount { get; set; }

        /// <summary>
        /// Certificates loaded (profile to file name), and the one waiting for its commit.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public Dictionary<uint, string> Certificates { get; set; } = new Dictionary<uint, string>();

        public string PendingCertificate { get; set; }
        public uint PendingProfile { get; set; }
    }
}
