/*
 * Reads and writes terminal configuration through the device's MACI configuration proxy. It covers
 * raw key/value parameters, secure-connection settings, date and time, IP, mobile and Wi-Fi
 * settings, and the database proxy. GetConfiguration and SetConfiguration are the base for the
 * secure-connection methods: these fill a dictionary with the keys to read, call GetConfiguration,
 * then parse strings out of the dictionary it returns. Most methods choose keys or settings by
 * m_terminalAppProtocol, using MA2G keys for the legacy protocol and MA5G keys for Thrift. Most
 * failures are logged through WriteLog and reported as false, null, an empty result or a default
 * value rather than thrown.
 */
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GarnoTra
{
    internal partial class ValsaRenDevice : IDisposable
    {
        /// <summary>
        /// Get all configuration
        /// </summary>
        /// <returns>Terminal configuration as a dictionary of (key, value)</returns>
        public IDictionary<string, string> GetAllConfiguration()
        {
            // The dictionary is created before the try so that a timeout, a MACI exception or a
            // non-OK global status all return it empty; keys are added only after the whole
            // retrieval has succeeded.
            IDictionary<string, string> dicoResult = new Dictionary<string, string>();
            try
            {
                Parameter[] configResult;
                // configResult is read only when the global status is OK; on any other status it
                // is not touched.
                IStatusSet statusSet = m_maciConfigProxy.RetrieveAllRegistryKeys(out configResult);

                // Any global status other than STATUS_OK returns an empty dictionary, with no
                // partial result.
                if (statusSet.GetGlobalStatus() != StatusValue.STATUS_OK)
                {
                    WriteLog(LogLevel.ERROR, string.Format("Error {0} happened when retrieving registry keys.", statusSet.GetGlobalStatus()));
                    // Each status in the error iterator is logged with its identifier and value;
                    // none of them stops the loop.
                    IStatusSetIterator it = statusSet.ErrorsIterator();
                    while (it.HasNext())
                    {
                        IStatus statusSetItem = it.Next();
                        WriteLog(LogLevel.ERROR, string.Format("error {1} occurred with key {0}.", statusSetItem.GetIdentifier(), statusSetItem.GetValue()));
                    }
                }
                else
                {
                    // Each parameter becomes one entry, keyed by GetKey, with GetValue as its
                    // value.
                    foreach (IParameter config in configResult)
                    {
                        dicoResult.Add(config.GetKey(), config.GetValue());
                    }
                }
            }
            catch (CommunicationTimeoutException)
            {
                // Timeouts are caught apart from other MACI exceptions and log only a message,
                // without the exception; both paths return the empty dictionary.
                WriteLog(LogLevel.ERROR, "Connection timed out during configuration retrieval.");
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "Issue happened during configuration retrieval.");
            }

            return dicoResult;
        }

        /// <summary>
        /// Get selected parameters configuration
        /// </summary>
        /// <param name="dico">Configuration parameter names and values. Values will be ignored for Get operation.</param>
        /// <returns>True if configuration has been properly retrieved</returns>
        public bool GetConfiguration(ref IDictionary<string, string> dico)
        {
            bool bReturn = false;
            // Only names go into the set: each Parameter is built from the key alone, so the
            // caller's placeholder values (string.Empty in the callers below) are never sent.
            ParameterSet setParameters = new ParameterSet();
            foreach (string key in dico.Keys)
            {
                // Empty keys are skipped with a warning, so they are absent from the returned
                // dictionary; for example, keys "" and "A" yield at most an entry for "A".
                if (string.IsNullOrEmpty(key))
                {
                    WriteLog(LogLevel.WARNING, "Configuration key with empty name not supported.");
                    continue;
                }
                Parameter param = new Parameter(key);
                setParameters.Add(param);
            }
            // No try/catch surrounds this call, so exceptions from the proxy reach the caller,
            // unlike in GetAllConfiguration and SetConfiguration.
            IStatusSet setRetrieved = m_maciConfigProxy.RetrieveParameterSet(setParameters);
            if (setRetrieved.GetGlobalStatus() != StatusValue.STATUS_OK)
            {
                WriteLog(LogLevel.ERROR, string.Format("Error {0} during parameters retrieval.", setRetrieved.GetGlobalStatus()));
                IStatusSetIterator it = setRetrieved.ErrorsIterator();
                while (it.HasNext())
                {
                    IStatus statusSetItem = it.Next();
                    WriteLog(LogLevel.ERROR, string.Format("Error {1} occurred with key {0}.", statusSetItem.GetIdentifier(), statusSetItem.GetValue()));
                }
            }
            else
            {
                // On success the caller's reference is replaced by a new dictionary rather than
                // updated in place, so any other reference to the old dictionary keeps its
                // placeholder values. On failure dico is left as it was.
                dico = new Dictionary<string, string>();
                // Values are read back from the same Parameter objects that were passed to
                // RetrieveParameterSet, not from the returned status set.
                IParameterSetIterator it = setParameters.Iterator();
                while (it.HasNext())
                {
                    IParameter param = it.Next();
                    dico.Add(param.GetKey(), param.GetValue());
                }
                // True is set only here, after the new dictionary is complete.
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// Set specific configuration parameters
        /// </summary>
        /// <param name="dico">Configuration parameters names and values.</param>
        /// <returns>False in case of error.</returns>
        public bool SetConfiguration(IDictionary<string, string> dico)
        {
            // Returns true only when the proxy reports STATUS_OK; any caught exception or non-OK
            // status yields false after logging.
            bool bResult = false;
            ParameterSet setParameters = new ParameterSet();
            // The projection just copies each key/value pair; empty keys are dropped with a
            // warning before anything is sent.
            foreach (var row in dico.Select(row => new { Key = row.Key, Value = row.Value }))
            {
                if (string.IsNullOrEmpty(row.Key))
                {
                    WriteLog(LogLevel.WARNING, "Configuration key with empty name not supported.");
                    continue;
                }
                setParameters.Add(new Parameter(row.Key, row.Value));
            }

            try
            {
                // When m_maciConfigProxy is null, a proxy is created from m_maciTerminal for this
                // call only; it is held in the local variable, so the field stays null.
                IConfigProxy configProxy = m_maciConfigProxy;
                if (configProxy == null)
                    configProxy = m_maciTerminal.CreateConfigProxy();
                // All parameters go in one SendParameterSet call; the global status decides the
                // result, and per-key errors are only logged.
                IStatusSet dictionarySetReport = configProxy.SendParameterSet(setParameters);
                if (dictionarySetReport.GetGlobalStatus() != StatusValue.STATUS_OK)
                {
                    WriteLog(LogLevel.ERROR, string.Format("Error {0} during parameters setting.", dictionarySetReport.GetGlobalStatus()));
                    IStatusSetIterator it = dictionarySetReport.ErrorsIterator();
                    while (it.HasNext())
                    {
                        IStatus statusSetItem = it.Next();
                        WriteLog(LogLevel.ERROR, string.Format("Error {1} occurred with key {0}.", statusSetItem.GetIdentifier(), statusSetItem.GetValue()));
                    }
                }
                else
                {
                    WriteLog(LogLevel.VERBOSE, "Configuration set successfully.");
                    bResult = true;
                }
            }
            catch (CommunicationTimeoutException ex)
            {
                // Exceptions are caught from the most specific to the most general, and any of
                // them yields false.
                WriteLog(ex, "Communication timed out during configuration of the terminal.");
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "A MACI error occurred during configuration of the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred during configuration of the terminal.");
            }

            return bResult;
        }

        #region Secure connection

        /// <summary>
        /// Get current profile settings.
        /// </summary>
        /// <returns>The secure profile ID if it is configured on terminal - otherwise 0</returns>
        public uint GetSecureClientConnectionProfileId()
        {
            // Stays 0 when the read fails, and uint.TryParse also sets it to 0 when the value is
            // not a number, so 0 covers both profile 0 and an unreadable value.
            uint profileId = 0;

            string sCurrentProfileIdKey;
            IDictionary<string, string> dicoConf = new Dictionary<string, string>();
            // Any protocol other than Thrift reads the MA2G remote profile key; Thrift reads the
            // MA5G profile key.
            if (m_terminalAppProtocol != ApplicationProtocol.ThriftProtocol)
                sCurrentProfileIdKey = MA2G_REMOTE_PROFILE_ID;
            else
                sCurrentProfileIdKey = MA5G_PROFILE_ID;
            // The empty value is only a placeholder; GetConfiguration sends just the key name.
            dicoConf.Add(sCurrentProfileIdKey, string.Empty);
            if (this.GetConfiguration(ref dicoConf))
            {
                string sValueFromTerminal;
                // If the key is missing, sValueFromTerminal is null and TryParse fails, leaving 0.
                dicoConf.TryGetValue(sCurrentProfileIdKey, out sValueFromTerminal);
                uint.TryParse(sValueFromTerminal, out profileId);
            }

            return profileId;
        }

        /// <summary>
        /// Get legacy device connection configuration
        /// </summary>
        /// <param name="is_ca_enabled">Is third file password available</param>
        /// <param name="is_password_modifiable">Is connection password modifiable (certificates not included)</param>
        /// <param name="is_tcp_enabled">Is TCP/IP enabled</param>
        /// <param name="is_tls_enabled">Is TLS enabled</param>
        /// <returns>False in case of error.</returns>
        public bool GetLegacyConnectionConfigurationStatus(out bool is_ca_enabled, out bool is_password_modifiable, out bool is_tcp_enabled, out bool is_tls_enabled)
        {
            // setting some boolean to false
            is_ca_enabled = false;
            // All outputs start false so every early return leaves defined values; outputs set
            // before a failure keep what they had reached, e.g. is_tcp_enabled after a failed SSL
            // read.
            is_password_modifiable = false;
            is_tcp_enabled = false;
            is_tls_enabled = false;

            // The three remote keys are read in every mode; the profile version keys are added
            // only outside the legacy mode.
            IDictionary<string, string> dicoConf = new Dictionary<string, string>()
                                                    {
                                                        { MA2G_REMOTE_TCP_ENABLED, string.Empty},
                                                        { MA2G_REMOTE_SSL_ENABLED, string.Empty},
                                                        { MA2G_REMOTE_PROFILE_ID, string.Empty}
                                                    };
            // Outside legacy mode is_ca_enabled is set true before any key is read, so it stays
            // true even when the method later returns false.
            if (!this.IsSigmaInLegacyRalsalioMode)
            {
                is_ca_enabled = true;

                // we don't test password modifiability

                // the active profile version must also be read
                dicoConf.Add(MA2G_PROFILE0_VERSION, string.Empty);
                dicoConf.Add(MA2G_PROFILE1_VERSION, string.Empty);
            }
            // One GetConfiguration call fetches all requested keys; if it fails nothing is parsed
            // and every output except is_ca_enabled stays false.
            if (!this.GetConfiguration(ref dicoConf))
            {
                WriteLog(LogLevel.VERBOSE, "Unable to read MA2G configuration.");
                return false;
            }

            #region is_tcp_enabled
            string sValueFromTerminal;
            // A missing key or a value that Tools.BooleanTryParse rejects both make the method
            // return false; otherwise is_tcp_enabled takes the parsed value.
            if (!dicoConf.TryGetValue(MA2G_REMOTE_TCP_ENABLED, out sValueFromTerminal) || !Tools.BooleanTryParse(sValueFromTerminal, out is_tcp_enabled))
            {
                WriteLog(LogLevel.VERBOSE, String.Format("Unable to read key {0}.", MA2G_REMOTE_TCP_ENABLED));
                return false;
            }
            #endregion // is_tcp_enabled
            #region is_tls_enabled
            bool is_ssl_enabled;
            // The SSL flag goes to a local because TLS is reported differently per mode: in legacy
            // mode it maps straight to is_tls_enabled, otherwise the active profile decides.
            if (!dicoConf.TryGetValue(MA2G_REMOTE_SSL_ENABLED, out sValueFromTerminal) || !Tools.BooleanTryParse(sValueFromTerminal, out is_ssl_enabled))
            {
                WriteLog(LogLevel.VERBOSE, String.Format("Unable to read key {0}.", MA2G_REMOTE_SSL_ENABLED));
                return false;
            }
            if (is_ssl_enabled)
            {
                // In legacy mode an enabled SSL flag alone makes both TLS and password
                // modifiability true; when SSL is disabled, in either mode, both stay false.
                if (this.IsSigmaInLegacyRalsalioMode)
                {
                    is_tls_enabled = true;
                    is_password_modifiable = true;
                }
                else
                {
                    uint uiCurrentProfileId;
                    // The profile id is needed, and must parse, only when SSL is enabled outside
                    // legacy mode.
                    if (!dicoConf.TryGetValue(MA2G_REMOTE_PROFILE_ID, out sValueFromTerminal) || !uint.TryParse(sValueFromTerminal, out uiCurrentProfileId))
                    {
                        WriteLog(LogLevel.VERBOSE, String.Format("Unable to read key {0}.", MA2G_REMOTE_PROFILE_ID));
                        return false;
                    }
                    // Profile 0 selects the profile 0 version key; any other id, such as 1 or 7,
                    // selects the profile 1 key.
                    string sKeyVersion = (uiCurrentProfileId == 0) ? MA2G_PROFILE0_VERSION : MA2G_PROFILE1_VERSION;
                    if (!dicoConf.TryGetValue(sKeyVersion, out sValueFromTerminal))
                    {
                        WriteLog(LogLevel.VERBOSE, String.Format("Unable to read key {0}.", sKeyVersion));
                        return false;
                    }
                    // TLS counts as enabled only when the profile version equals MA2G_ENABLE_TLSV1
                    // exactly; is_password_modifiable stays false on this path.
                    is_tls_enabled = (sValueFromTerminal == MA2G_ENABLE_TLSV1);
                }
            }
            #endregion // is_tls_enabled

            return true;
        }

        /// <summary>
        /// Check if device connection configuration is secure.
        /// </summary>
        /// <param name="is_proxy_ready">True if configuration proxy is available and the device configuration is ready to be retrieved</param>
        /// <param name="is_ca_enabled">Is third file password available</param>
        /// <param name="is_password_modifiable">Is connection password modifiable (certificates not included)</param>
        /// <param name="is_tcp_enabled">Is TCP/IP enabled</param>
        /// <param name="is_tls_enabled">Is TLS enabled</param>
        /// <returns>False in case of error.</returns>
        public bool GetThriftConnectionConfigurationStatus(out bool is_proxy_ready, out bool is_ca_enabled, out bool is_password_modifiable, out bool is_tcp_enabled, out bool is_tls_enabled)
        {
            // setting some boolean to false by default
            is_ca_enabled = false;
            // is_ca_enabled is never set true in this method, so it is false on every return.
            is_tcp_enabled = false;
            is_tls_enabled = false;
            // Without the key management system the proxy is reported as not ready, but the method
            // still returns true, so the caller sees a successful call with every flag false.
            if (m_maciKeyManagementSystem == null)
            {
                is_password_modifiable = false;
                is_proxy_ready = false;
                return true;
            }

            // With the key management system present, password modifiability is reported true
            // before any key is read, and it stays true even if a read below fails.
            is_password_modifiable = true;
            is_proxy_ready = true;

            // Both port keys are read along with the flags so that the TCP flag can be corrected
            // below.
            IDictionary<string, string> dicoConf = new Dictionary<string, string>()
                                                    {
                                                        { MA5G_TCP_COMM, string.Empty},
                                                        { MA5G_SECURE_MODE, string.Empty},
                                                        { MA5G_PRIMARY_PORT, string.Empty},
                                                        { MA5G_SECONDARY_PORT, string.Empty},
                                                    };
            if (!this.GetConfiguration(ref dicoConf))
            {
                WriteLog(LogLevel.VERBOSE, "Unable to read MA5G configuration.");
                return false;
            }

            // comparisons
            string sValueFromTerminal;
            #region is_tcp_enabled
            // Tools.BooleanTryParse writes straight into the out parameter; a missing or
            // unparsable value makes the method return false.
            if (!dicoConf.TryGetValue(MA5G_TCP_COMM, out sValueFromTerminal) || !Tools.BooleanTryParse(sValueFromTerminal, out is_tcp_enabled))
            {
                WriteLog(LogLevel.VERBOSE, String.Format("Unable to read key {0}.", MA5G_TCP_COMM));
                return false;
            }
            #endregion // is_tcp_enabled
            #region is_tls_enabled
            if (!dicoConf.TryGetValue(MA5G_SECURE_MODE, out sValueFromTerminal) || !Tools.BooleanTryParse(sValueFromTerminal, out is_tls_enabled))
            {
                WriteLog(LogLevel.VERBOSE, String.Format("Unable to read key {0}.", MA5G_SECURE_MODE));
                return false;
            }
            #endregion // is_tls_enabled
            #region is_tcp_enabled/is_tls_enabled correction
            UInt16 u16PrimaryPort;
            // Ports must parse as UInt16, so a non-number or a value outside 0 to 65535 fails the
            // whole method, even though the TCP and TLS flags are already set.
            if (!dicoConf.TryGetValue(MA5G_PRIMARY_PORT, out sValueFromTerminal) || !UInt16.TryParse(sValueFromTerminal, out u16PrimaryPort))
            {
                WriteLog(LogLevel.VERBOSE, String.Format("Unable to read key {0}.", MA5G_PRIMARY_PORT));
                return false;
            }
            UInt16 u16SecondaryPort;
            if (!dicoConf.TryGetValue(MA5G_SECONDARY_PORT, out sValueFromTerminal) || !UInt16.TryParse(sValueFromTerminal, out u16SecondaryPort))
            {
                WriteLog(LogLevel.VERBOSE, String.Format("Unable to read key {0}.", MA5G_SECONDARY_PORT));
                return false;
            }
            // Equal ports, for example 11011 on both keys, force is_tcp_enabled to false whatever
            // the TCP flag said; is_tls_enabled keeps the value read.
            if (u16PrimaryPort == u16SecondaryPort)
            {
                // In case of doubt, secondary port has prioroty => TCP is disabled
                is_tcp_enabled = false;
            }
            #endregion // is_tcp_enabled/is_tls_enabled correction

            return true;
        }

        /// <summary>
        /// Check if device connection configuration is secure.
        /// </summary>
        /// <param name="is_proxy_ready">True if configuration proxy is available and the device configuration is ready to be retrieved</param>
        /// <param name="is_ca_enabled">Is third file password available</param>
        /// <param name="is_password_modifiable">Is connection password modifiable (certificates not included)</param>
        /// <param name="is_tcp_enabled">Is TCP/IP enabled</param>
        /// <param name="is_tls_enabled">Is TLS enabled</param>
        /// <returns>False in case of error.</returns>
        public bool GetConnectionConfigurationStatus(out bool is_proxy_ready, out bool is_ca_enabled, out bool is_password_modifiable, out bool is_tcp_enabled, out bool is_tls_enabled)
        {
            // A disconnected device or a missing configuration proxy is not treated as an error:
            // every flag is false and the result is true, so callers must check is_proxy_ready.
            if (!this.IsConnected || (m_maciConfigProxy == null))
            {
                is_proxy_ready = false;

                is_ca_enabled = false;
                is_password_modifiable = false;
                is_tcp_enabled = false;
                is_tls_enabled = false;
                return true;
            }
            is_proxy_ready = true;

            #region specific protocols API use cases

            // Every protocol other than Thrift uses the MA2G keys; the Thrift path may set
            // is_proxy_ready back to false when the key management system is missing.
            if (m_terminalAppProtocol != ApplicationProtocol.ThriftProtocol)
            {
                return this.GetLegacyConnectionConfigurationStatus(out is_ca_enabled, out is_password_modifiable, out is_tcp_enabled, out is_tls_enabled);
            }
            return this.GetThriftConnectionConfigurationStatus(out is_proxy_ready, out is_ca_enabled, out is_password_modifiable, out is_tcp_enabled, out is_tls_enabled);

            #endregion // specific protocols API use cases
        }

        /// <summary>
        /// Configure current connection channel to be secure.
        /// If secure connection is available, a secure channel is created and configured, and
        /// all further traffic will be secured for next use of the terminal.
        /// </summary>
        /// <returns>False in case of error</returns>
        public bool EnableSecureConnection()
        {
            // Read first because the MA2G branch picks the profile 0 or profile 1 keys from it; a
            // failed read yields 0 and so selects profile 0.
            uint secClientProfileId = this.GetSecureClientConnectionProfileId();

            // isMa2G tests equality with the legacy protocol, while the status methods above test
            // inequality with Thrift; here MA2G keys are used only for the legacy protocol.
            bool isMa2G = m_terminalAppProtocol == ApplicationProtocol.LegacyRalsalioProtocol;
            string sCurrentPortKey = (isMa2G) ? MA2G_REMOTE_TCP_PORT : MA5G_PRIMARY_PORT;
            // Used only in the success log message; it becomes "TLSv1.0" when profile settings are
            // written.
            string termVersion = "TLSv1.x";

            IDictionary<string, string> dicoConf = new Dictionary<string, string>()
                                                    {
                                                        { sCurrentPortKey, string.Empty}
                                                    };

            string sTcpPortStringValueFromTerminal;
            UInt16 u16TcpPortValueFromTerminal;
            // The current port must be readable and must parse as UInt16; otherwise nothing is
            // written and the result is false.
            if (!this.GetConfiguration(ref dicoConf)
                || !dicoConf.TryGetValue(sCurrentPortKey, out sTcpPortStringValueFromTerminal)
                || !UInt16.TryParse(sTcpPortStringValueFromTerminal, out u16TcpPortValueFromTerminal))
            {
                return false;
            }
            UInt16 u16SecurePort;
            // The secure port always differs from the current one: a current port of 11010 or 8000
            // gives 11011, and 11011 gives 11010. sTcpPortStringValueFromTerminal is reused to
            // hold the new port as text.
            if (u16TcpPortValueFromTerminal != 11011)
            {
                u16SecurePort = 11011;
                sTcpPortStringValueFromTerminal = u16SecurePort.ToString();
            }
            else
            {
                u16SecurePort = 11010;
                sTcpPortStringValueFromTerminal = u16SecurePort.ToString();
            }

            // let's finalize the choices
            dicoConf.Clear();

            // The dictionary was cleared above, so it now carries only values to write. The MA2G
            // branch enables TCP and SSL and writes the new port to the SSL port key.
            if (isMa2G)
            {
                dicoConf.Add(MA2G_REMOTE_TCP_ENABLED, ENABLED);
                dicoConf.Add(MA2G_REMOTE_SSL_PORT, sTcpPortStringValueFromTerminal);
                dicoConf.Add(MA2G_REMOTE_SSL_ENABLED, ENABLED);

                // we don't set peer authentication if we are in legacy mode
                if (!IsSigmaInLegacyRalsalioMode)
                {
                    termVersion = "TLSv1.0";  // TLSv1.0
                    // Only profile ids 0 and 1 have keys; any other id returns false before
                    // SetConfiguration is called, so nothing changes on the terminal.
                    switch (secClientProfileId)
                    {
                        case 0:
                            dicoConf.Add(MA2G_PROFILE0_NAME, MA2G_SERVER_PROFILE_NAME);
                            dicoConf.Add(MA2G_PROFILE0_CERT, MA2G_OWN_CERTIFICATE);
                            dicoConf.Add(MA2G_PROFILE0_CA, MA2G_PEER_CA);
                            dicoConf.Add(MA2G_PROFILE0_VERSION, MA2G_ENABLE_TLSV1);
                            break;
                        case 1:
                            dicoConf.Add(MA2G_PROFILE1_NAME, MA2G_SERVER_PROFILE_NAME);
                            dicoConf.Add(MA2G_PROFILE1_CERT, MA2G_OWN_CERTIFICATE);
                            dicoConf.Add(MA2G_PROFILE1_CA, MA2G_PEER_CA);
                            dicoConf.Add(MA2G_PROFILE1_VERSION, MA2G_ENABLE_TLSV1);
                            break;
                        default:
                            return false;
                    }
                    // Peer authentication and session cache are enabled only together with a
                    // profile, never in legacy mode.
                    dicoConf.Add(MA2G_REMOTE_PEER_AUTH, ENABLED);
                    dicoConf.Add(MA2G_REMOTE_SESSION_CACHE, ENABLED);
                }
            }
            else
            {
                // For the Thrift protocol only the TCP and secure-mode flags are written.
                dicoConf.Add(MA5G_TCP_COMM, ENABLED);
                dicoConf.Add(MA5G_SECURE_MODE, ENABLED);
            }
            // A failure reported by SetConfiguration is returned as false and success is not logged.
            if (!SetConfiguration(dicoConf))
            {
                return false;
            }

            // Logged only after SetConfiguration returned true; the port shown is the newly chosen
            // secure port.
            WriteLog(LogLevel.INFO, String.Format("{0} connection configured on port {1}.", termVersion, sTcpPortStringValueFromTerminal));
            return true;
        }

        /// <summary>
        /// Configure device connection to shut down unsecured connections.
        /// This method requires user to be connected using a secure channel.
        /// </summary>
        /// <returns>False in case of error</returns>
        public bool DisableUnsecuredConnection()
        {
            // Refuses when the current connection is not secure, because plain TCP would be turned
            // off while in use; nothing is written in that case.
            if (!this.IsConnectionSecure)
            {
                WriteLog(LogLevel.ERROR, "Cannot disable unsecure connection while using it.");
                return false;
            }

            IDictionary<string, string> dicoConf = new Dictionary<string, string>();
            // Only the plain TCP enable flag is written as DISABLED; the SSL settings are left
            // untouched.
            if (m_terminalAppProtocol == ApplicationProtocol.LegacyRalsalioProtocol)
            {
                dicoConf.Add(MA2G_REMOTE_TCP_ENABLED, DISABLED);
            }
            else
            {
                dicoConf.Add(MA5G_TCP_COMM, DISABLED);
            }

            return SetConfiguration(dicoConf);
        }
        #endregion // Secure connection

        #region Date and Time

        public string[] GetPredefinedTimeZoneList()
        {
            // Starts empty so that the legacy protocol and a MACI exception both return a
            // zero-length array rather than null.
            string[] result = new string[0];
            if (this.m_terminalAppProtocol != ApplicationProtocol.LegacyRalsalioProtocol)
            {
                try
                {
                    // Only non-legacy protocols ask the proxy for the list.
                    result = m_maciConfigProxy.RetrievePredefinedTimeZoneList();
                }
                catch (MaciException ex)
                {
                    WriteLog(LogLevel.ERROR, "Exception in MACI process : {0}", ex.Message);
                }
            }
            return result;
        }

        public bool SetDateTime(string timezone)
        {
            // Holds the time zone text for the final log message only; it is overwritten with a
            // label when the argument is not sent.
            string containsTimeZone = timezone;

            // Create the settings
            DateTimeSettings settings = new DateTimeSettings();

            /* Set date and time */
            DateTime now = DateTime.Now;
            // The host's local clock at this moment is sent, formatted with ISO8601_DATETIME.
            string datewithoutTimeZone = now.ToString(ISO8601_DATETIME);
            settings.SetDateTime(datewithoutTimeZone);
            switch (this.m_terminalAppProtocol)
            {
                case ApplicationProtocol.LegacyRalsalioProtocol:
                    {
                        // Refer to MACI - MA2G - MACI40_00001
                        settings.SetHourDisplayFormat(TimeHourDisplayFormat.TwentyFour);
                        settings.SetTimeDisplayFormat(TimeDisplayFormat.Time24hWithSeconds);
                        settings.SetDateDisplayFormat(DateDisplayFormat.YearFirst); // Year on 4 bytes
                        // The timezone argument is ignored for the legacy protocol, and the log
                        // reports "local".
                        containsTimeZone = "local";

                        break;
                    }
                case ApplicationProtocol.ThriftProtocol:
                // Every protocol other than legacy, including any value not listed, takes this
                // branch.
                default:
                    {
                        // Display formats are set only for terminals with a screen; otherwise no
                        // format is sent.
                        if (this.HasScreen == true)
                        {
                            // Refer to MACI - MA5G - MACI50_00001
                            settings.SetHourDisplayFormat(TimeHourDisplayFormat.TwentyFour);
                            settings.SetTimeDisplayFormat(TimeDisplayFormat.Time24hWithoutSeconds);
                            settings.SetDateDisplayFormat(DateDisplayFormat.EuropeanDateFormat);
                        }

                        // timeZone not implemented in Legacy protocol
                        if (!String.IsNullOrWhiteSpace(timezone))
                        {
                            // A non-blank zone name is sent as a predefined zone with daylight
                            // saving observed; GetPredefinedTimeZoneList returns the names a
                            // terminal offers.
                            IPredefinedTimeZoneSettings timeZoneSettings = new PredefinedTimeZoneSettings();
                            timeZoneSettings.SetPredefinedTimeZone(timezone);
                            timeZoneSettings.SetObserveDaylightSavingTime(true);
                            settings.SetTimeZone(timeZoneSettings as TimeZoneSettings);
                        }
                        else
                        {
                            // A blank name sends no time zone, so the terminal keeps the one it
                            // has active.
                            containsTimeZone = "current terminal activated";
                        }


                        break;
                    }
            }


            try
            {
                // Date, formats and zone are sent in one update; the result is true only when it
                // does not throw.
                m_maciConfigProxy.UpdateLocalDateTimeSettings(settings);
                WriteLog(LogLevel.INFO, string.Format("Terminal date and time set to {0} with {1} TimeZone", now.ToString("yyyy-MM-dd HH:mm:ss"), containsTimeZone));
                return true;
            }
            catch (CommunicationTimeoutException ex)
            {
                WriteLog(ex, "Communication timed out during configuration of the terminal.");
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "A MACI error occurred during configuration of the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred during configuration of the terminal.");
            }
            return false;
        }

        #endregion // Date and Time

        #region Network Settings

        public IpChannel[] GetIPChannels()
        {
            // Channels are listed in a fixed order, Ethernet, Wi-Fi, then Mobile, each at most
            // once.
            List<IpChannel> availableChannels = new List<IpChannel>(3);
            var peripherals = m_maciTerminal.GetPeripherals();
            // Ethernet is listed for every Thrift terminal even when the peripheral list lacks it;
            // other protocols need the Ethernet peripheral.
            if (peripherals.Contains(TerminalPeripheral.Ethernet) || ApplicationProtocol.ThriftProtocol == this.m_terminalAppProtocol)
            {
                availableChannels.Add(IpChannel.Ethernet);
            }

            if (peripherals.Contains(TerminalPeripheral.WifiClient))
            {
                availableChannels.Add(IpChannel.Wifi);
            }

            if (peripherals.Contains(TerminalPeripheral.GprsClient))
            {
                availableChannels.Add(IpChannel.Mobile);
            }

            return availableChannels.ToArray();
        }

        public IIpSettings[] RetrieveIpSettings()
        {
            List<IIpSettings> result_list = new List<IIpSettings>(6);
            // All IPv4 settings come first in the result, then all IPv6 settings.
            IpVersion[] ipVersions = new IpVersion[] { IpVersion.IPv4, IpVersion.IP_VERSION_6 };
            foreach (IpVersion ipv in ipVersions)
            {
                // Channels are read again for each IP version, so the peripherals are queried
                // twice per call.
                IpChannel[] ipChannels = this.GetIPChannels();
                foreach (IpChannel channel in ipChannels)
                {
                    // A failure on one channel and version pair is logged and skipped, so the
                    // array can be shorter, e.g. 5 entries instead of 6 for three channels when
                    // one IPv6 read fails.
                    try
                    {
                        // Each call asks for the settings of one channel and version pair.
                        IIpSettings settings = m_maciConfigProxy.RetrieveIpSettings(channel, ipv);
                        result_list.Add(settings);
                    }
                    catch (CommunicationTimeoutException ex)
                    {
                        WriteLog(ex, "Communication timed out during IP settings retrieval.");
                    }
                    catch (MaciException ex)
                    {
                        WriteLog(ex, "A MACI error occurred during IP settings retrieval.");
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex, "An error occurred during IP settings retrieval.");
                    }
                }
            }
            return result_list.ToArray();
        }

        /// <summary>
        /// An IPv4 prefix length becomes a dotted mask; any other version returns the prefix length
        /// as text.
        /// </summary>
        public string ToNetMaskOrPrefix(IpVersion ipv, uint prefix_length)
        {
            if (IpVersion.IPv4 == ipv)
            {
                // Kept signed so the loop stops once it drops to zero or below.
                int remaining_bits = (int)prefix_length;
                byte[] netmask = new byte[4];
                for (int ii = 0; (ii < 4) && (0 < remaining_bits); remaining_bits -= 8, ++ii)
                {
                    if (8 <= remaining_bits)
                    {
                        netmask[ii] = 255;
                    }
                    else
                    {
                        // For a partial byte, 2 << (7 - remaining_bits) equals 2 to the power (8 -
                        // remaining_bits); with 4 bits left, 2 << 3 = 16 and 256 - 16 = 240, so
                        // prefix 20 gives 255, 255, 240, 0.
                        UInt32 val = (UInt32)(256 - (2 << (8 - remaining_bits - 1)));
                        netmask[ii] = (byte)val;
                    }
                }
                return string.Join(".", netmask);
            }
            else
            {
                return prefix_length.ToString();
            }
        }

        public bool UpdateIpSettings(IpChannel channel, IpVersion ipv, bool dhcp, string host, uint prefix_length, string gateway, string[] dns)
        {
            // An Undetermined channel sends nothing and returns false with a critical log.
            if (IpChannel.Undetermined != channel)
            {
                IpSettings settings = new IpSettings();
                settings.SetIpChannel(channel);
                // IP_VERSION_NONE falls back to IPv4, and ipv is updated so the mask conversion
                // and the log below also use IPv4.
                if (IpVersion.IP_VERSION_NONE != ipv)
                {
                    settings.SetIpVersion(ipv);
                }
                else
                {
                    WriteLog(LogLevel.WARNING, "Could not determine IP version. Assuming IPv4");
                    ipv = IpVersion.IPv4;
                    settings.SetIpVersion(ipv);
                }
                settings.SetIsDhcpMode(dhcp);
                // In static mode host is sent as the IP address; in DHCP mode the same argument is
                // sent as the host name. A blank host, a zero prefix length or a blank gateway
                // leaves that setting unset.
                if (!dhcp)
                {
                    if (!String.IsNullOrWhiteSpace(host))
                    {
                        settings.SetIpAddress(host);
                    }
                    if (0 < prefix_length)
                    {
                        string netmaskOrPrefix = this.ToNetMaskOrPrefix(ipv, prefix_length);
                        settings.SetNetMaskOrPrefixLength(netmaskOrPrefix);
                    }
                    if (!String.IsNullOrWhiteSpace(gateway))
                    {
                        settings.SetGatewayAddress(gateway);
                    }
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(host))
                    {
                        settings.SetHostName(host);
                    }
                }
                // Only the first two entries are used, as the preferred and alternate DNS, and any
                // further entries are ignored; DNS is sent in both DHCP and static mode.
                if ((null != dns) && (0 < dns.Length))
                {
                    settings.SetPreferredDnsAddress(dns[0]);
                    if (1 < dns.Length)
                    {
                        settings.SetAlternateDnsAddress(dns[1]);
                    }
                }

                try
                {
                    // Returns true only when the update does not throw; the log shows the host
                    // argument whether it was used as an address or as a name.
                    this.m_maciConfigProxy.UpdateIpSettings(settings);
                    WriteLog(LogLevel.INFO, string.Format("{0} configuration set as host {1} in {2}.", channel, host, ipv));
                    return true;
                }
                catch (CommunicationTimeoutException ex)
                {
                    WriteLog(ex, "Communication timed out during configuration of the terminal.");
                }
                catch (MaciException ex)
                {
                    WriteLog(ex, "A MACI error occurred during configuration of the terminal.");
                }
                catch (Exception ex)
                {
                    WriteLog(ex, "An error occurred during configuration of the terminal.");
                }
            }
            else
            {
                WriteLog(LogLevel.CRITICAL, "IP channel not set. This should not have happened!");
            }
            return false;
        }
        #endregion // Network Settings

        #region Mobile Settings

        public IMobileNetworkSettings RetrieveMobileNetworkSettings()
        {
            // The peripheral query sits outside the try, so its exceptions reach the caller.
            TerminalPeripheral[] peripherals = m_maciTerminal.GetPeripherals();
            // Without a GPRS peripheral no request is made and null is returned; null also follows
            // any logged failure.
            if (peripherals.Contains(TerminalPeripheral.GprsClient))
            {
                try
                {
                    return this.m_maciConfigProxy.RetrieveMobileNetworkSettings();
                }
                catch (CommunicationTimeoutException ex)
                {
                    WriteLog(ex, "Communication timed out during mobile network settings retrieval.");
                }
                catch (MaciException ex)
                {
                    WriteLog(ex, "A MACI error occurred during mobile network settings retrieval.");
                }
                catch (Exception ex)
                {
                    WriteLog(ex, "An error occurred during mobile network settings retrieval.");
                }
            }
            return null;
        }

        public bool UpdateMobileNetworkSettings(string apn, string username, string pin_code, string access_number)
        {
            MobileNetworkSettings settings = new MobileNetworkSettings();
            // APN and user name are sent when non-empty, even if they hold only whitespace; PIN
            // and access number must contain non-whitespace text. Arguments that are not sent are
            // left unset in the request.
            if (!String.IsNullOrEmpty(apn)) settings.SetAccessPointName(apn);
            if (!String.IsNullOrEmpty(username)) settings.SetUsername(username);
            if (!String.IsNullOrWhiteSpace(pin_code)) settings.SetPinCode(pin_code);
            if (!String.IsNullOrWhiteSpace(access_number)) settings.SetAccessNumber(access_number);

            try
            {
                // True only when the update does not throw.
                this.m_maciConfigProxy.UpdateMobileNetworkSettings(settings);
                return true;
            }
            catch (CommunicationTimeoutException ex)
            {
                WriteLog(ex, "Communication timed out during configuration of the terminal.");
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "A MACI error occurred during configuration of the terminal.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred during configuration of the terminal.");
            }

            // The result is false when the update threw, so callers can detect a failure here.
            return false;
        }
        #endregion // Mobile Settings

        #region WiFi Settings

        public IWifiSettings RetrieveWifiSettings()
        {
            TerminalPeripheral[] peripherals = m_maciTerminal.GetPeripherals();
            // Without a Wi-Fi client peripheral no request is made and null is returned, as after
            // any caught exception.
            if (peripherals.Contains(TerminalPeripheral.WifiClient))
            {
                try
                {
                    return this.m_maciConfigProxy.RetrieveWifiSettings();
                }
                catch (CommunicationTimeoutException ex)
                {
                    WriteLog(ex, "Communication timed out during mobile network settings retrieval.");
                }
                catch (MaciException ex)
                {
                    WriteLog(ex, "A MACI error occurred during mobile network settings retrieval.");
                }
                catch (Exception ex)
                {
                    WriteLog(ex, "An error occurred during mobile network settings retrieval.");
                }
            }
            return null;
        }
        #endregion // WiFi Settings
        public bool CreateDatabaseProxy(out bool databaseExists)
        {
            try
            {
                // The proxy is created once and reused on later calls, while the record set and
                // format below are rebuilt on every call.
                if (m_maciDatabaseProxy == null)
                {
                    m_maciDatabaseProxy = m_maciTerminal.CreateDatabaseProxy(DEFAULT_DATABASE_ID);
                    WriteLog(LogLevel.VERBOSE, "DatabaseProxy created.");
                }

                // databaseExists reflects IsValid on the proxy; when it is false, the format is
                // not fetched and no user counts are logged.
                databaseExists = m_maciDatabaseProxy.IsValid();
                // The old record set goes through Tools.DisposeAndReset before a new empty one is
                // stored.
                Tools.DisposeAndReset(ref m_databaseRecordSet);
                m_databaseRecordSet = new RecordSet();

                Tools.DisposeAndReset(ref m_databaseFormat);
                if (databaseExists)
                {
                    m_databaseFormat = m_maciDatabaseProxy.GetFormat();
                    // Reset here only when the database exists, and only the legacy loop below can
                    // set it true, so for other protocols it stays false.
                    m_databaseHasPrivateFields = false;

                    UsersDetailedStatus usersStatus = m_maciDatabaseProxy.GetUsersDetailedStatus();

                    UInt32 totalUsers = usersStatus.GetAllUsersDbSize();
                    UInt32 totalCapacity = usersStatus.GetAllUsersDbCapacity();
                    UInt32 totalFree = usersStatus.GetAllUsersDbFree();
                    WriteLog(LogLevel.VERBOSE, "All User Database contains {0}/{1} users. Free User Records = {2}.", totalUsers, totalCapacity, totalFree);

                    // Non-legacy protocols log counts for each user list; the legacy protocol
                    // scans the field list instead.
                    if (m_terminalAppProtocol != ApplicationProtocol.LegacyRalsalioProtocol)
                    {
                        // If the status object is not the MA5G type, the as-cast gives null and
                        // only a message is logged; the method still returns true.
                        Ma5gUsersDetailedStatus usersStatus5G = usersStatus as Ma5gUsersDetailedStatus;

                        if (usersStatus5G != null)
                        {
                            UInt32 totalEnrolled = usersStatus5G.GetEnrolledUsersDbSize();
                            UInt32 enrollCapacity = usersStatus5G.GetEnrolledDbCapacity();
                            UInt32 enrollFree = usersStatus5G.GetEnrolledUsersDbFree();
                            UInt32 totalWhiteList = usersStatus5G.GetWhiteListUsersDbSize();
                            UInt32 whiteListCapacity = usersStatus5G.GetWhiteListUsersDbCapacity();
                            UInt32 whiteListFree = usersStatus5G.GetWhiteListUsersDbFree();
                            UInt32 totalVips = usersStatus5G.GetVipUsersDbSize();
                            UInt32 vipCapacity = usersStatus5G.GetVipUsersDbCapacity();
                            UInt32 vipFree = usersStatus5G.GetVipUsersDbFree();

                            WriteLog(LogLevel.INFO, "Enroll User Database contains {0}/{1} users. Free Enroll User Records = {2}.", totalEnrolled, enrollCapacity, enrollFree);
                            WriteLog(LogLevel.VERBOSE, "WhiteList User Database contains {0}/{1} users. Free WhiteList User Records = {2}.", totalWhiteList, whiteListCapacity, whiteListFree);
                            WriteLog(LogLevel.VERBOSE, "VIP User Database contains {0}/{1} users. Free VIP Users Records = {2}.", totalVips, vipCapacity, vipFree);
                        }
                        else
                        {
                            WriteLog(LogLevel.INFO, "Database not Found.");
                        }
                    }
                    else
                    {
                        // Legacy protocol case
                        System.Text.StringBuilder sbFields = new System.Text.StringBuilder("Database fields:");
                        // The int count is compared with the UInt32 index by promoting both to
                        // long, so the loop runs GetFieldsCount times.
                        int dbLength = (int)m_databaseFormat.GetFieldsCount();
                        for (UInt32 i = 0; i != dbLength; i++)
                        {
                            DatabaseField field = m_databaseFormat.GetField(i);
                            // Once any field is private, the flag stays true for the rest of the
                            // scan.
                            m_databaseHasPrivateFields = m_databaseHasPrivateFields || field.IsPrivate();
                            sbFields.AppendFormat("\n    {0} {1,-30}\t{2} bytes", field.IsPrivate() ? "private" : "public", field.GetName(), field.GetSize());
                            // Each field is released right after its name, size and privacy have
                            // been logged.
                            Tools.DisposeAndReset(ref field);
                        }
                        WriteLog(LogLevel.DEBUG, sbFields.ToString());
                    }
                }
                return true;
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "A MACI error occurred while creating DatabaseProxy.");
            }
            catch (Exception ex)
            {
                WriteLog(ex, "An error occurred while creating DatabaseProxy.");
            }
            // Reached only after an exception, which can come before IsValid assigned the out
            // value, so it is assigned false here.
            databaseExists = false;
            return false;
        }
    }
}
