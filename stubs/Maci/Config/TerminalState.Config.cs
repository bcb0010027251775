// Stand-in for the terminal's configuration: registry keys, date and time, network settings and
// access schedules, with their factory defaults.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public partial class TerminalState
    {
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public Dictionary<string, string> RegistryKeys { get; set; } = new Dictionary<string, string>
        {
            { "/adm/remote management TCP/port", "11010" },
            { "/adm/remote management TCP/enabled", "1" },
            { "/adm/remote management SSL/port", "11011" },
            { "/adm/remote management SSL/enabled", "0" },
            { "/adm/remote management SSL/profile id", "0" },
            { "/adm/remote management SSL/peer authentication enabled", "0" },
            { "/adm/remote management SSL/session cache enabled", "0" },
            { "/sslprofile/profile0/name", "" },
            { "/sslprofile/profile1/name", "" },
            { "/sslprofile/profile0/own certificate", "" },
            { "/sslprofile/profile1/own certificate", "" },
            { "/sslprofile/profile0/ca peer certificates", "" },
            { "/sslprofile/profile1/ca peer certificates", "" },
            { "/sslprofile/profile0/protocole version", "0" },
            { "/sslprofile/profile1/protocole version", "0" },
            { "comm_channels_state.TCP", "1" },
            { "in_channel.profile_id", "0" },
            { "in_channel.primary_port", "11010" },
            { "in_channel.secondary_port", "11011" },
            { "in_channel.SSL_conn_mode", "0" },
        };

        public DateTimeSettings DateTimeSettings { get; set; } = new DateTimeSettings
        {
            DateTime = "20260101T000000",
            TimeZone = new TimeZoneSettings { PredefinedTimeZone = "UTC" }
        };

        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public string[] PredefinedTimeZones { get; set; } = { "UTC", "Europe/London", "Europe/Paris", "America/New_York", "Asia/Tokyo" };

        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<IpSettings> IpSettings { get; set; } = new List<IpSettings>
        {
            new IpSettings { Channel = IpChannel.Ethernet, Version = IpVersion.IPv4, Dhcp = true },
            new IpSettings { Channel = IpChannel.Ethernet, Version = IpVersion.IP_VERSION_6, Dhcp = true },
        };

        public MobileNetworkSettings MobileNetworkSettings { get; set; } = new MobileNetworkSettings();

        public WifiSettings WifiSettings { get; set; } = new WifiSettings();

        /// <summary>
        /// The plain TCP port listens unless one of its keys turned it off (0).
        /// </summary>
        [JsonIgnore]
        internal bool IsTcpEnabled => KeyIsOn("comm_channels_state.TCP", true) && KeyIsOn("/adm/remote management TCP/enabled", true);

        /// <summary>
        /// The TLS port listens once one of its keys turned it on.
        /// </summary>
        [JsonIgnore]
        internal bool IsTlsEnabled => KeyIsOn("in_channel.SSL_conn_mode", false) || KeyIsOn("/adm/remote management SSL/enabled", false);

        private bool KeyIsOn(string key, bool absent)
        {
            return RegistryKeys.TryGetValue(key, out string value) ? value != "0" : absent;
        }

        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public Dictionary<uint, AccessSchedule> AccessSchedules { get; set; } = new Dictionary<uint, AccessSchedule>();
    }
}
