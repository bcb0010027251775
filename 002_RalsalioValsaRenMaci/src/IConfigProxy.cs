using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Changes made here go to the terminal itself; authorized IP changes can cut off the client's
    /// own access.
    /// </summary>
    [ComVisible(true), Guid("4A1A573D-742E-4628-A835-FF90E102BE35")]
    public interface IConfigProxy : IDisposable
    {
        /// <summary>
        /// Adds an IP address to the list of authorized IP address.
        /// </summary>
        /// <param name="value">the IP address to be added</param>
        [DispId(1610743808)]
        void AddAuthorizedIp(string value);
        /// <summary>
        /// Adds a contiguous IP address range to the list of authorized IP address.
        /// </summary>
        /// <param name="value">the IP range</param>
        [DispId(1610743809)]
        [Obsolete("IConfigProxy.AddAuthorizedIpRanges has been deprecated. Please use IConfigProxy.AddAuthorizedIpRange instead.")]
        void AddAuthorizedIpRanges(IpRange value);
        /// <summary>
        /// Deletes an IP address from the list of authorized IP address.
        /// </summary>
        /// <param name="value">the IP address to be deleted</param>
        [DispId(1610743810)]
        void DeleteAuthorizedIp(string value);
        /// <summary>
        /// Deletes a contiguous IP address range from the list of authorized IP address.
        /// </summary>
        /// <param name="value">the IP range</param>
        [DispId(1610743811)]
        [Obsolete("IConfigProxy.DeleteAuthorizedIpRanges has been deprecated. Please use IConfigProxy.DeleteAuthorizedIpRange instead.")]
        void DeleteAuthorizedIpRanges(IpRange value);
        /// <summary>
        /// Updates the configuration of the videophone on the device.
        /// </summary>
        /// <param name="video_phone_conf">table of structures containing the video phone configuration to updates</param>
        [DispId(1610743812)]
        void LoadVideoPhoneConfiguration(VideoPhoneParameters[] video_phone_conf);
        /// <summary>
        /// Reads all the registry keys.
        /// </summary>
        /// <param name="parameter_set">the set of parameters (BASIC/ADVANCED/ALL)</param>
        /// <returns>An object containing a list of TaskStatus and a global error status</returns>
        [DispId(1610743813)]
        StatusSet RetrieveAllRegistryKeys(ParameterSet parameter_set);
        /// <summary>
        /// Reads all the registry keys.
        /// </summary>
        /// <param name="parameters">contains a list Parameter</param>
        /// <returns>Returns an integer that represent a global error status\n
        /// RALSALIO_OK: Operation succeed\n
        /// RALSALIO_TIMEOUT: Needs more time to perform the operation. Check print_task_status() for more information.\n
        /// RALSALIO_NOT_SUPPORTED: Operation is not supported.\n
        /// RALSALIO_NOT_IMPLEMENTED: Operation must be implemented for CTerminal-derived classes.\n
        /// RALSALIO_REJECT: Operation failed. Check print_task_status() for more information.\n
        /// Check print_task_status() for more information.</returns>
        [DispId(1610743837)]
        StatusSet RetrieveAllRegistryKeys(out Parameter[] parameters);
        /// <summary>
        /// Reads the list of authorized IP address ranges for a given version.
        /// </summary>
        /// <param name="value">the IP version (IPv4/IPv6)</param>
        /// <returns>List of authorized IP for a given version</returns>
        [DispId(1610743814)]
        IpRange[] RetrieveAuthorizedIpRanges(IpVersion value);
        /// <summary>
        /// Retrieve the status of list of authorized IP addresses.
        /// </summary>
        /// <param name="value">the ip version (IPv4/IPv6)</param>
        /// <returns>list of authorized IP addresses for a given version</returns>
        [DispId(1610743815)]
        string[] RetrieveAuthorizedIps(IpVersion value);
        /// <summary>
        /// Reads the configuration events.
        /// </summary>
        /// <param name="value">bitfield to select events (see MA_LOG_ACTIONS)</param>
        /// <returns>table of structure containing the status of ConfigurationEvents</returns>
        [DispId(1610743816)]
        ConfigurationEvent[] RetrieveConfigurationEvents(LogAction[] value);
        /// <summary>
        /// Reads the IP settings.
        /// </summary>
        /// <param name="channel">the channel (NET1/NET2/WIFI)</param>
        /// <param name="version">the IP version (IPv4/IPv6)</param>
        /// <returns>an structure containing the IP settings for the channel and version</returns>
        [DispId(1610743817)]
        IpSettings RetrieveIpSettings(IpChannel channel, IpVersion version);
        /// <summary>
        /// Reads the status of local time and time zone settings.
        /// </summary>
        /// <returns>a structure cotaining the TZ config</returns>
        [DispId(1610743818)]
        DateTimeSettings RetrieveLocalDateTimeSettings();
        /// <summary>
        /// Reads some registry keys.
        /// </summary>
        /// <param name="set">the set of parameters (BASIC/ADVANCED)</param>
        /// <returns>Returns an integer that represent a global error status\n
        /// RALSALIO_OK: Operation succeed\n
        /// RALSALIO_TIMEOUT: Needs more time to perform the operation. Check print_task_status() for more information.\n
        /// RALSALIO_NOT_SUPPORTED: Operation is not supported.\n
        /// RALSALIO_NOT_IMPLEMENTED: Operation must be implemented for CTerminal-derived classes.\n
        /// RALSALIO_REJECT: Operation failed. Check print_task_status() for more information.\n
        /// Check print_task_status() for more information.</returns>
        [DispId(1610743819)]
        StatusSet RetrieveParameterSet(ParameterSet @set);
        /// <summary>
        /// Reads some registry keys.
        /// </summary>
        /// <param name="parameters">contains a list Parameter</param>
        /// <returns>Returns an integer that represent a global error status<br/>
        /// RALSALIO_OK: Operation succeed<br/>
        /// RALSALIO_TIMEOUT: Needs more time to perform the operation. Check print_task_status() for more information.<br/>
        /// RALSALIO_NOT_SUPPORTED: Operation is not supported.<br/>
        /// RALSALIO_NOT_IMPLEMENTED: Operation must be implemented for CTerminal-derived classes.<br/>
        /// RALSALIO_REJECT: Operation failed. Check print_task_status() for more information.<br/>
        /// Check print_task_status() for more information.</returns>
        [DispId(1610743839)]
        StatusSet RetrieveParameterSet(ref Parameter[] parameters);
        /// <summary>
        /// Reads the status of standard time zone from the device list.
        /// </summary>
        /// <returns>a structure cotaining the timezone info</returns>
        [DispId(1610743820)]
        string[] RetrievePredefinedTimeZoneList();
        /// <summary>
        /// Reads a registry file content.
        /// </summary>
        /// <param name="filename">the file name</param>
        /// <returns>Returns the registry file content as a byte array</returns>
        [DispId(1610743821)]
        byte[] RetrieveRegistryFile(string filename);
        /// <summary>
        /// Reads the description of a registry file.
        /// </summary>
        /// <param name="filename">the file name</param>
        /// <returns>Returns the description of the registry file as a byte array</returns>
        [DispId(1610743822)]
        byte[] RetrieveRegistryFileDescription(string filename);
        /// <summary>
        /// Reads the status of serial communication settings.
        /// </summary>
        /// <returns>an structure containing the serial communication settings</returns>
        [DispId(1610743823)]
        SerialCommunicationSettings RetrieveSerialCommunicationSettings();
        /// <summary>
        /// Reads the configuration of the videophone on the device.
        /// </summary>
        /// <returns>table of structure containing the video phone configuration</returns>
        [DispId(1610743824)]
        VideoPhoneParameters[] RetrieveVideoPhoneConfiguration();
        /// <summary>
        /// Retrieves the status of Wi-Fi settings.
        /// </summary>
        /// <returns>an structure cotaining the Wi-Fi settings</returns>
        [DispId(1610743825)]
        WifiSettings RetrieveWifiSettings();
        /// <summary>
        /// Scans for Wi-Fi networks.
        /// </summary>
        /// <returns>list of structures cotaining the Wi-Fi settings</returns>
        [DispId(1610743826)]
        WifiSettings[] ScanWifiNetworks();
        /// <summary>
        /// Writes some registry keys.
        /// </summary>
        /// <param name="set">the set of parameters (BASIC/ADVANCED)</param>
        /// <returns>Returns an integer that represent a global error status<br/>
        /// RALSALIO_OK: Operation succeed<br/>
        /// RALSALIO_TIMEOUT: Needs more time to perform the operation. Check print_task_status() for more information.<br/>
        /// RALSALIO_NOT_SUPPORTED: Operation is not supported.<br/>
        /// RALSALIO_NOT_IMPLEMENTED: Operation must be implemented for CTerminal-derived classes.<br/>
        /// RALSALIO_REJECT: Operation failed. Check print_task_status() for more information.<br/>
        /// Check print_task_status() for more information.</returns>
        [DispId(1610743827)]
        StatusSet SendParameterSet(ParameterSet @set);
        /// <summary>
        /// Writes some registry keys.
        /// </summary>
        /// <param name="parameters">contains a list Parameter</param>
        /// <returns>Returns an integer that represent a global error status\n
        /// RALSALIO_OK: Operation succeed\n
        /// RALSALIO_TIMEOUT: Needs more time to perform the operation. Check print_task_status() for more information.\n
        /// RALSALIO_NOT_SUPPORTED: Operation is not supported.\n
        /// RALSALIO_NOT_IMPLEMENTED: Operation must be implemented for CTerminal-derived classes.\n
        /// RALSALIO_REJECT: Operation failed. Check print_task_status() for more information.\n
        /// Check print_task_status() for more information.</returns>
        [DispId(1610743838)]
        StatusSet SendParameterSet(Parameter[] parameters);
        /// <summary>
        /// Updates the list of retrieved the configuration events.
        /// </summary>
        /// <param name="value">table of structure containing the log events to update</param>
        [DispId(1610743828)]
        void UpdateConfigurationEvents(ConfigurationEvent[] value);
        /// <summary>
        /// Sets IP settings.
        /// </summary>
        /// <param name="value">the structure containing the IP settings to set</param>
        [DispId(1610743829)]
        void UpdateIpSettings(IpSettings value);
        /// <summary>
        /// Set the local time and time zone settings.
        /// </summary>
        /// <param name="value">the structure containing the TZ config</param>
        [DispId(1610743830)]
        void UpdateLocalDateTimeSettings(DateTimeSettings value);
        /// <summary>
        /// Updates the serial communication settings.
        /// </summary>
        /// <param name="value">the structure containing the serial communication settings to set</param>
        [DispId(1610743831)]
        void UpdateSerialCommunicationSettings(SerialCommunicationSettings value);
        // Wifi/3G related method
        /// <summary>
        /// Sets Wi-Fi settings.
        /// </summary>
        /// <param name="value">the structure containing the Wi-Fi settings to set</param>
        [DispId(1610743832)]
        void UpdateWifiSettings(WifiSettings value);
        /// <summary>
        /// Adds a contiguous IP address range to the list of authorized IP address.
        /// </summary>
        /// <param name="value">the IP range</param>
        [DispId(1610743833)]
        void AddAuthorizedIpRange(IpRange value);
        /// <summary>
        /// Deletes a contiguous IP address range from the list of authorized IP address.
        /// </summary>
        /// <param name="value">the IP range</param>
        [DispId(1610743834)]
        void DeleteAuthorizedIpRange(IpRange value);
        /// <summary>
        /// Get the Mobile network settings
        /// </summary>
        /// <returns>the structure containing the mobile network settings</returns>
        [DispId(1610743835)]
        MobileNetworkSettings RetrieveMobileNetworkSettings();
        /// <summary>
        /// Sets the mobile network settings.
        /// </summary>
        /// <param name="value">the structure containing mobile network settings</param>
        [DispId(1610743836)]
        void UpdateMobileNetworkSettings(MobileNetworkSettings value);
    }
}
