// Stand-in for the terminal SDK's ConfigProxy: reads and writes the configuration kept in the
// terminal's state (registry keys, date and time, network settings).
using System;
using System.Globalization;
using System.Linq;

namespace Ralsalio.ValsaRen.Maci
{
    public class ConfigProxy : IConfigProxy
    {
        private readonly Terminal m_terminal;

        internal ConfigProxy(Terminal terminal)
        {
            m_terminal = terminal;
        }

        public StatusSet RetrieveAllRegistryKeys(out Parameter[] parameters)
        {
            parameters = m_terminal.ReadState().RegistryKeys.Select(key => new Parameter(key.Key, key.Value)).ToArray();
            return new StatusSet();
        }

        /// <summary>
        /// Fills the value of each parameter; an unknown key gets its error status.
        /// </summary>
        public StatusSet RetrieveParameterSet(ParameterSet @set)
        {
            TerminalState state = m_terminal.ReadState();
            StatusSet status = new StatusSet();
            foreach (Parameter parameter in @set.Items)
            {
                if (state.RegistryKeys.TryGetValue(parameter.GetKey(), out string value))
                {
                    parameter.SetValue(value);
                }
                else
                {
                    status.AddError(parameter.GetKey(), StatusValue.MAQ_IDENTIFIER_NOT_FOUND_ERROR);
                }
            }
            return status;
        }

        /// <summary>
        /// Writes the keys the terminal has; an unknown key gets its error status and is not
        /// written.
        /// </summary>
        public StatusSet SendParameterSet(ParameterSet @set)
        {
            TerminalState state = m_terminal.ReadState();
            StatusSet status = new StatusSet();
            foreach (Parameter parameter in @set.Items)
            {
                if (state.RegistryKeys.ContainsKey(parameter.GetKey()))
                {
                    state.RegistryKeys[parameter.GetKey()] = parameter.GetValue();
                }
                else
                {
                    status.AddError(parameter.GetKey(), StatusValue.MAQ_IDENTIFIER_NOT_FOUND_ERROR);
                }
            }
            state.Save();
            return status;
        }

        /// <summary>
        /// Sets the date and time; settings without a time zone keep the terminal's.
        /// </summary>
        public void UpdateLocalDateTimeSettings(DateTimeSettings value)
        {
            TerminalState state = m_terminal.ReadState();
            if (!DateTime.TryParseExact(value.DateTime, DateTimeSettings.FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            {
                throw new MaciArgumentException("Invalid date and time: " + value.DateTime);
            }
            if (value.TimeZone == null)
            {
                value.TimeZone = state.DateTimeSettings.TimeZone;
            }
            else if (!state.PredefinedTimeZones.Contains(value.TimeZone.PredefinedTimeZone))
            {
                throw new MaciArgumentException("Unknown time zone: " + value.TimeZone.PredefinedTimeZone);
            }
            state.DateTimeSettings = value;
            state.Save();
        }

        public string[] RetrievePredefinedTimeZoneList()
        {
            return m_terminal.ReadState().PredefinedTimeZones;
        }

        public IpSettings RetrieveIpSettings(IpChannel channel, IpVersion version)
        {
            IpSettings settings = m_terminal.ReadState().IpSettings.FirstOrDefault(s => s.Channel == channel && s.Version == version);
            if (settings == null)
            {
                throw new MaciArgumentException("No " + version + " settings on channel " + channel);
            }
            return settings;
        }

        public void UpdateIpSettings(IpSettings value)
        {
            TerminalState state = m_terminal.ReadState();
            state.IpSettings.RemoveAll(s => s.Channel == value.Channel && s.Version == value.Version);
            state.IpSettings.Add(value);
            state.Save();
        }

        public MobileNetworkSettings RetrieveMobileNetworkSettings()
        {
            return m_terminal.ReadState().MobileNetworkSettings;
        }

        public void UpdateMobileNetworkSettings(MobileNetworkSettings value)
        {
            TerminalState state = m_terminal.ReadState();
            state.MobileNetworkSettings = value;
            state.Save();
        }

        public WifiSettings RetrieveWifiSettings()
        {
            return m_terminal.ReadState().WifiSettings;
        }

        public void Dispose() { }

        public DateTimeSettings RetrieveLocalDateTimeSettings() { throw new NotSupportedException(); }
        public void AddAuthorizedIp(string value) { throw new NotSupportedException(); }
        public void AddAuthorizedIpRanges(IpRange value) { throw new NotSupportedException(); }
        public void DeleteAuthorizedIp(string value) { throw new NotSupportedException(); }
        public void DeleteAuthorizedIpRanges(IpRange value) { throw new NotSupportedException(); }
        public void LoadVideoPhoneConfiguration(VideoPhoneParameters[] video_phone_conf) { throw new NotSupportedException(); }
        public StatusSet RetrieveAllRegistryKeys(ParameterSet parameter_set) { throw new NotSupportedException(); }
        public IpRange[] RetrieveAuthorizedIpRanges(IpVersion value) { throw new NotSupportedException(); }
        public string[] RetrieveAuthorizedIps(IpVersion value) { throw new NotSupportedException(); }
        public ConfigurationEvent[] RetrieveConfigurationEvents(LogAction[] value) { throw new NotSupportedException(); }
        public StatusSet RetrieveParameterSet(ref Parameter[] parameters) { throw new NotSupportedException(); }
        public byte[] RetrieveRegistryFile(string filename) { throw new NotSupportedException(); }
        public byte[] RetrieveRegistryFileDescription(string filename) { throw new NotSupportedException(); }
        public SerialCommunicationSettings RetrieveSerialCommunicationSettings() { throw new NotSupportedException(); }
        public VideoPhoneParameters[] RetrieveVideoPhoneConfiguration() { throw new NotSupportedException(); }
        public WifiSettings[] ScanWifiNetworks() { throw new NotSupportedException(); }
        public StatusSet SendParameterSet(Parameter[] parameters) { throw new NotSupportedException(); }
        public void UpdateConfigurationEvents(ConfigurationEvent[] value) { throw new NotSupportedException(); }
        public void UpdateSerialCommunicationSettings(SerialCommunicationSettings value) { throw new NotSupportedException(); }
        public void UpdateWifiSettings(WifiSettings value) { throw new NotSupportedException(); }
        public void AddAuthorizedIpRange(IpRange value) { throw new NotSupportedException(); }
        public void DeleteAuthorizedIpRange(IpRange value) { throw new NotSupportedException(); }
    }
}
