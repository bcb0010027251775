// Stand-in for the terminal SDK's configuration types.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ralsalio.ValsaRen.Maci
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum IpVersion { IP_VERSION_NONE, IPv4, IP_VERSION_6 }
    [JsonConverter(typeof(StringEnumConverter))]
    public enum IpChannel { Undetermined, Ethernet, Wifi, Mobile }

    public enum TimeHourDisplayFormat { TwentyFour }
    public enum TimeDisplayFormat { Time24hWithSeconds, Time24hWithoutSeconds }
    public enum DateDisplayFormat { EuropeanDateFormat, YearFirst }

    public enum StatusValue
    {
        STATUS_OK = 0,
        STATUS_WARNING,
        STATUS_ERROR,
        STATUS_SENSOR_TIMEOUT,
        STATUS_IDENTICAL_FINGERS,
        STATUS_BIOMETRICAL_CONDITION_NOT_FULFILLED,
        STC_REQUEST_CANCELLED,
        MAQ_IDENTIFIER_NOT_FOUND_ERROR,
        MAQ_PARTIAL_RECORD_RETRIEVED
    }

    public interface IStatus
    {
        string GetIdentifier();
        StatusValue GetValue();
    }

    public interface IStatusSetIterator
    {
        bool HasNext();
        IStatus Next();
    }

    public interface IStatusSet : IDisposable
    {
        StatusValue GetGlobalStatus();
        IStatusSetIterator ErrorsIterator();
        IStatusSetIterator WarningsIterator();
    }

    /// <summary>
    /// The task statuses of one operation; its global status is the first error, else OK.
    /// </summary>
    public class StatusSet : IStatusSet
    {
        private class TaskStatus : IStatus
        {
            internal string Identifier;
            internal StatusValue Value;

            public string GetIdentifier() { return Identifier; }
            public StatusValue GetValue() { return Value; }
        }

        private class Iterator : IStatusSetIterator
        {
            private readonly List<TaskStatus> m_items;
            private int m_index;

            internal Iterator(List<TaskStatus> items) { m_items = items; }

            public bool HasNext() { return m_index < m_items.Count; }
            public IStatus Next() { return m_items[m_index++]; }
        }

        private readonly List<TaskStatus> m_errors = new List<TaskStatus>();
        private readonly List<TaskStatus> m_warnings = new List<TaskStatus>();

        internal void AddError(string identifier, StatusValue value)
        {
            m_errors.Add(new TaskStatus { Identifier = identifier, Value = value });
        }

        internal void AddWarning(string identifier, StatusValue value)
        {
            m_warnings.Add(new TaskStatus { Identifier = identifier, Value = value });
        }

        public StatusValue GetGlobalStatus()
        {
            return m_errors.Count > 0 ? StatusValue.STATUS_ERROR : StatusValue.STATUS_OK;
        }

        public IStatusSetIterator ErrorsIterator() { return new Iterator(m_errors); }
        public IStatusSetIterator WarningsIterator() { return new Iterator(m_warnings); }
        public void Dispose() { }
    }

    public interface IParameter
    {
        string GetKey();
        string GetValue();
    }

    public class Parameter : IParameter
    {
        private readonly string m_key;
        private string m_value;

        public Parameter(string key) : this(key, null) { }

        public Parameter(string key, string value)
        {
            m_key = key;
            m_value = value;
        }

        public string GetKey() { return m_key; }
        public string GetValue() { return m_value; }
        internal void SetValue(string value) { m_value = value; }
    }

    public interface IParameterSetIterator
    {
        bool HasNext();
        IParameter Next();
    }

    public class ParameterSet
    {
        private class ParameterIterator : IParameterSetIterator
        {
            private readonly List<Parameter> m_items;
            private int m_index;

            internal ParameterIterator(List<Parameter> items) { m_items = items; }

            public bool HasNext() { return m_index < m_items.Count; }
            public IParameter Next() { return m_items[m_index++]; }
        }

        internal readonly List<Parameter> Items = new List<Parameter>();

        public void Add(Parameter parameter) { Items.Add(parameter); }
        public IParameterSetIterator Iterator() { return new ParameterIterator(Items); }
    }

    public class IpRange { }

    public interface IIpSettings
    {
        IpChannel GetIpChannel();
        IpVersion GetIpVersion();
        bool GetIsDhcpMode();
        string GetIpAddress();
        string GetNetMaskOrPrefixLength();
        string GetGatewayAddress();
        string GetHostName();
        string GetPreferredDnsAddress();
        string GetAlternateDnsAddress();
    }

    public class IpSettings : IIpSettings
    {
        public IpChannel Channel { get; set; }
        public IpVersion Version { get; set; }
        public bool Dhcp { get; set; }
        public string IpAddress { get; set; } = "";
        public string NetMaskOrPrefixLength { get; set; } = "";
        public string GatewayAddress { get; set; } = "";
        public string HostName { get; set; } = "";
        public string PreferredDnsAddress { get; set; } = "";
        public string AlternateDnsAddress { get; set; } = "";

        public IpChannel GetIpChannel() { return Channel; }
        public void SetIpChannel(IpChannel value) { Channel = value; }
        public IpVersion GetIpVersion() { return Version; }
        public void SetIpVersion(IpVersion value) { Version = value; }
        public bool GetIsDhcpMode() { return Dhcp; }
        public void SetIsDhcpMode(bool value) { Dhcp = value; }
        public string GetIpAddress() { return IpAddress; }
        public void SetIpAddress(string value) { IpAddress = value; }
        public string GetNetMaskOrPrefixLength() { return NetMaskOrPrefixLength; }
        public void SetNetMaskOrPrefixLength(string value) { NetMaskOrPrefixLength = value; }
        public string GetGatewayAddress() { return GatewayAddress; }
        public void SetGatewayAddress(string value) { GatewayAddress = value; }
        public string GetHostName() { return HostName; }
        public void SetHostName(string value) { HostName = value; }
        public string GetPreferredDnsAddress() { return PreferredDnsAddress; }
        public void SetPreferredDnsAddress(string value) { PreferredDnsAddress = value; }
        public string GetAlternateDnsAddress() { return AlternateDnsAddress; }
        public void SetAlternateDnsAddress(string value) { AlternateDnsAddress = value; }
    }

    public interface IWifiSettings
    {
    }

    public class WifiSettings : IWifiSettings
    {
    }

    public interface IMobileNetworkSettings
    {
        string GetAccessPointName();
        string GetUsername();
        string GetPinCode();
        string GetAccessNumber();
    }

    public class MobileNetworkSettings : IMobileNetworkSettings
    {
        public string AccessPointName { get; set; } = "";
        public string Username { get; set; } = "";
        public string PinCode { get; set; } = "";
        public string AccessNumber { get; set; } = "";

        public string GetAccessPointName() { return AccessPointName; }
        public void SetAccessPointName(string value) { AccessPointName = value; }
        public string GetUsername() { return Username; }
        public void SetUsername(string value) { Username = value; }
        public string GetPinCode() { return PinCode; }
        public void SetPinCode(string value) { PinCode = value; }
        public string GetAccessNumber() { return AccessNumber; }
        public void SetAccessNumber(string value) { AccessNumber = value; }
    }

    public class TimeZoneSettings
    {
        public string PredefinedTimeZone { get; set; }
        public bool ObserveDaylightSavingTime { get; set; }
    }

    public interface IPredefinedTimeZoneSettings
    {
        void SetPredefinedTimeZone(string time_zone);
        void SetObserveDaylightSavingTime(bool observe);
    }

    public class PredefinedTimeZoneSettings : TimeZoneSettings, IPredefinedTimeZoneSettings
    {
        public void SetPredefinedTimeZone(string time_zone) { PredefinedTimeZone = time_zone; }
        public void SetObserveDaylightSavingTime(bool observe) { ObserveDaylightSavingTime = observe; }
    }

    /// <summary>
    /// Date and time as the terminal keeps them: an ISO 8601 date-time without offset
    /// (yyyyMMddTHHmmss), the display formats and the time zone (null: keep the terminal's).
    /// </summary>
    public class DateTimeSettings : IDisposable
    {
        internal const string FORMAT = "yyyyMMddTHHmmss";

        public string DateTime { get; set; }
        public TimeHourDisplayFormat HourDisplayFormat { get; set; }
        public TimeDisplayFormat TimeDisplayFormat { get; set; }
        public DateDisplayFormat DateDisplayFormat { get; set; }
        public TimeZoneSettings TimeZone { get; set; }

        public void SetDateTime(string value) { DateTime = value; }
        public void SetHourDisplayFormat(TimeHourDisplayFormat value) { HourDisplayFormat = value; }
        public void SetTimeDisplayFormat(TimeDisplayFormat value) { TimeDisplayFormat = value; }
        public void SetDateDisplayFormat(DateDisplayFormat value) { DateDisplayFormat = value; }
        public void SetTimeZone(TimeZoneSettings value) { TimeZone = value; }
        public void Dispose() { }
    }

    public class SerialCommunicationSettings { }
    public class VideoPhoneParameters { }
    public class ConfigurationEvent { }
    public class DisplayConfigOptional { }
    public class RelayConfigOptional { }
    public class ScreenConfigOptional { }
    public class SoundConfigOptional { }
}
