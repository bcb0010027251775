// Stand-in for the terminal SDK's configuration types.
namespace Ralsalio.ValsaRen.Maci
{
    public enum IpVersion { }
    public enum IpChannel { }

    public class StatusSet { }
    public class ParameterSet { }
    public class Parameter { }
    public class IpRange { }
    public class IpSettings { }
    public class WifiSettings { }
    public class MobileNetworkSettings { }
    public class DateTimeSettings { }
    public class SerialCommunicationSettings { }
    public class VideoPhoneParameters { }
    public class ConfigurationEvent { }
    public class DisplayConfigOptional { }
    public class RelayConfigOptional { }
    public class ScreenConfigOptional { }
    public class SoundConfigOptional { }

    public interface IWeekSchedule { }
}
