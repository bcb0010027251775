/*
 * Wraps a MACI terminal object with key, log, schedule and connection operations, turning most
 * library failures into log messages and a false, null or partial result instead of an exception.
 * The connection methods fill shared state (m_maciTerminal, the connected, secure and legacy
 * flags, the chosen application protocol), and later calls read that state to pick criteria
 * formats or refuse requests. Log and schedule helpers are created lazily from the terminal and
 * must exist before their operations run; ResetConnection releases every helper, clears the flags
 * and cached capabilities, and installs a fresh unconnected Terminal. Capability properties cache
 * one peripheral query per connection and drop the cache once disconnected.
 */
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace GarnoTra
{
    internal partial class ValsaRenDevice : IDisposable
    {
        #region Key Management System
        /// <summary>
        /// An empty array logs that nothing was requested and returns false without calling the key
        /// management system; types must not be null, because Length is read outside the try block.
        /// </summary>
        public bool ResetContactlessKeys(ContactlessKeysType[] types)
        {
            if (0 != types.Length)
            {
                try
                {
                    // If m_maciKeyManagementSystem has not been created, the resulting exception
                    // is caught by the generic handler and false is returned.
                    m_maciKeyManagementSystem.ResetContactlessKeys(types);
                    WriteLog(LogLevel.INFO, "Contactless keys reset to default values.");
                    return true;
                }
                catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
                catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }
            }
            else
            {
                WriteLog(LogLevel.INFO, "No Contactless Key reset requested.");
            }

            return false;
        }

        /// <summary>
        /// Only a non-null, non-empty key reaches MACI; a null or zero-length key logs a warning
        /// and returns false.
        /// </summary>
        public bool SetTerminalKey(byte[] key)
        {
            try
            {
                if (null != key && 0 < key.Length)
                {
                    m_maciKeyManagementSystem.SetTerminalKey(key);
                    WriteLog(LogLevel.INFO, "Terminal Key updated successfully.");
                    return true;
                }

                WriteLog(LogLevel.WARNING, "Cannot load empty terminal key.");
            }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }
            return false;
        }

        /// <summary>
        /// The catch clauses run from the most specific type down to Exception, so argument errors
        /// from the MACI call get their own messages; moving a base type above a derived one would
        /// not compile.
        /// </summary>
        public bool ChangePassphrase(PassphraseId passphrase_id, string passphrase)
        {
            try
            {
                m_maciKeyManagementSystem.ChangePassphrase(passphrase_id, passphrase);
                WriteLog(LogLevel.VERBOSE, string.Format("Passphrase for {0} modified.", passphrase_id));
                return true;
            }
            catch (ArgumentOutOfRangeException) { WriteLog(LogLevel.ERROR, "Invalid passphrase identifier."); }
            catch (ArgumentNullException) { WriteLog(LogLevel.ERROR, "Null passphrase not authorized."); }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }

            return false;
        }

        /// <summary>
        /// Same handling as ChangePassphrase, except that there is no null passphrase to reject.
        /// </summary>
        public bool ResetPassphrase(PassphraseId passphrase_id)
        {
            try
            {
                m_maciKeyManagementSystem.ResetPassphrase(passphrase_id);
                WriteLog(LogLevel.VERBOSE, string.Format("Passphrase for {0} reset.", passphrase_id));
                return true;
            }
            catch (ArgumentOutOfRangeException) { WriteLog(LogLevel.ERROR, "Invalid passphrase identifier."); }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }

            return false;
        }
        #endregion

        #region Log Management

        /// <summary>
        /// Returns true without creating anything when a proxy already exists, so repeated calls
        /// reuse the same proxy; false only when creation throws.
        /// </summary>
        public bool CreateLogProxy()
        {
            try
            {
                if (null == m_maciLogProxy)
                {
                    m_maciLogProxy = m_maciTerminal.CreateLogProxy();
                    WriteLog(LogLevel.VERBOSE, "LogProxy created.");
                }
                return true;
            }
            catch (MaciException ex) { WriteLog(ex, "A MACI error occurred while creating the LogProxy."); }
            catch (Exception ex) { WriteLog(ex, "An error occurred while creating the LogProxy."); }

            return false;
        }

        /// <summary>
        /// Does nothing when no proxy exists; ResetConnection calls it as part of tearing down a
        /// connection.
        /// </summary>
        public void DeleteLogProxy()
        {
            if (null != m_maciLogProxy)
            {
                Tools.DisposeAndReset(ref m_maciLogProxy);
                WriteLog(LogLevel.VERBOSE, "LogProxy deleted.");
            }
        }

        /// <summary>
        /// Builds criteria in the SIGMA or legacy format, requests every available field on SIGMA
        /// (legacy gets an empty field list), then walks the iterator and converts each usable
        /// entry. Entries gathered before a failure stay in the returned list, so callers can
        /// receive a partial, never null, result. m_maciLogProxy must have been created by
        /// CreateLogProxy first.
        /// </summary>
        public IList<LocalLogEntry> RetrieveLogs(LocalLogFilterCriteria criteria)
        {
            IList<LocalLogEntry> entries = new List<LocalLogEntry>();
            try
            {
                // The using block disposes the converted criteria; the as-cast gives null when the
                // ICriteria is not a Criteria instance.
                using (ICriteria c = IsSigmaSeries ? criteria.ToSigmaCriteria() : criteria.ToLegacyCriteria())
                {
                    string[] fields = IsSigmaSeries ? m_maciLogProxy.GetAvailableLogFields() : new string[] { };
                    using (ILogInterpreter interpreter = m_maciLogProxy.RetrieveLogs(c as Criteria, fields))
                    using (ILogIterator iterator = interpreter.Iterator())
                    {
                        // min starts at the largest value and max at zero, so min <= max holds
                        // only once at least one ID has parsed. Example: IDs "7", "3" and "12"
                        // give min 3 and max 12; if no ID parses, min stays above max and the
                        // range message is skipped.
                        ulong minLogId = ulong.MaxValue;
                        ulong maxLogId = 0;
                        bool unknownLogEntryReceived = false;
                        while (iterator.HasNext())
                        {
                            using (ILogEntry entry = iterator.Next())
                            {
                                // Entries of unknown type are left out of the result, and the flag
                                // limits the warning to the first such entry per call.
                                if (EntryType.UNKNOWN_ENTRY_TYPE == entry.GetLogEntryType())
                                {
                                    if (!unknownLogEntryReceived)
                                    {
                                        WriteLog(LogLevel.WARNING, "Retrieved log entry with unknown type. This should not happen.");
                                        unknownLogEntryReceived = true;
                                    }
                                    continue;
                                }

                                LocalLogEntry entry_sanitized = LocalLogEntry.FromMaciLogEntry(entry);
                                entries.Add(entry_sanitized);
                                // An entry whose Id is not a number is still returned but does not
                                // take part in the range.
                                if (ulong.TryParse(entry_sanitized.Id, out ulong logId))
                                {
                                    minLogId = Math.Min(minLogId, logId);
                                    maxLogId = Math.Max(maxLogId, logId);
                                }
                            }
                        }

                        if (minLogId <= maxLogId)
                        {
                            WriteLog(LogLevel.INFO, "Retrieved logs with unique identifiers ranging from {0} to {1}.", minLogId, maxLogId);
                        }
                    }
                }
                WriteLog(LogLevel.VERBOSE, "Logs retrieved.");
            }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, "Exception in MACI process : {0}", ex.Message); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, "Generic Exception in process : {0}", ex.Message); }

            return entries;
        }

        /// <summary>
        /// Reports log capacity details according to the terminal class of the returned
        /// information. A class that disagrees with IsSigmaSeries only adds a warning and is still
        /// reported. If the as-cast yields null because the object lacks the expected interface,
        /// the null dereference is caught by the generic handler.
        /// </summary>
        public void RetrieveLogInformation(LocalLogFilterCriteria criteria)
        {
            try
            {
                using (ICriteria c = IsSigmaSeries ? criteria.ToSigmaCriteria() : criteria.ToLegacyCriteria())
                using (ILogInformation logInfo = m_maciLogProxy.RetrieveLogInformation(c as Criteria))
                {
                    TerminalClass terminalClass = logInfo.GetLogInformationType();
                    switch (terminalClass)
                    {
                        case TerminalClass.MA_2G:
                            if (IsSigmaSeries)
                            {
                                WriteLog(LogLevel.WARNING, "MA2G LogInformation received from a MA SIGMA. This should not happen.");
                            }
                            IMa2gLogInformation ma2gLogInfo = logInfo as IMa2gLogInformation;
                            WriteLog(LogLevel.ALWAYS, "There are {0} lines of Bio Events available. Current line index is {1}.", ma2gLogInfo.GetBioEventsNumberOfLines(), ma2gLogInfo.GetCurrentLineIndex());
                            break;
                        case TerminalClass.MA_5G:
                            if (!IsSigmaSeries)
                            {
                                WriteLog(LogLevel.WARNING, "MA SIGMA LogInformation received from a MA2G. This should not happen.");
                            }
                            IMa5gLogInformation ma5gLogInfo = logInfo as IMa5gLogInformation;
                            WriteLog(LogLevel.ALWAYS, "There are {0} stored log entries out of {1}.", ma5gLogInfo.GetSize(), ma5gLogInfo.GetCapacity());
                            break;
                        case TerminalClass.UNKNOWN:
                        default:
                            WriteLog(LogLevel.ERROR, "Retrieved log information for a terminal of an unknown type. This should not happen.");
                            break;
                    }
                    WriteLog(LogLevel.VERBOSE, "Log informations retrieved.");
                }
            }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, "Exception in MACI process : {0}", ex.Message); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, "Generic Exception in process : {0}", ex.Message); }
        }

        /// <summary>
        /// TerminalException is caught before MaciException so it gets its own firmware-support
        /// message.
        /// </summary>
        public void MarkLogsRead(LocalLogFilterCriteria criteria)
        {
            try
            {
                using (ICriteria c = IsSigmaSeries ? criteria.ToSigmaCriteria() : criteria.ToLegacyCriteria())
                {
                    m_maciLogProxy.MarkAsRead(c as Criteria);
                }
                WriteLog(LogLevel.VERBOSE, "Selected log marked read.");
            }
            catch (TerminalException ex) { WriteLog(LogLevel.ERROR, string.Format("Terminal exception happened, check that firmware supports this command (>= 4.5) : {0}", ex.Message)); }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }
        }

        /// <summary>
        /// Line count and offset only produce a warning; the erase still runs with the whole
        /// criteria, so the selection can be wider than the same criteria returns from
        /// RetrieveLogs.
        /// </summary>
        public void DeleteFilteredLogs(LocalLogFilterCriteria criteria)
        {
            try
            {
                if (0 != criteria.LineCount || 0 != criteria.LineOffset)
                {
                    WriteLog(LogLevel.WARNING, "Please note that terminals do not take into account the number of lines and offset parameters when deleting logs.");
                }

                using (ICriteria c = IsSigmaSeries ? criteria.ToSigmaCriteria() : criteria.ToLegacyCriteria())
                {
                    m_maciLogProxy.EraseLog(c as Criteria);
                }
                WriteLog(LogLevel.VERBOSE, "Selected log deleted.");
            }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }
        }

        /// <summary>
        /// Calls EraseLog with no criteria, which removes the logs without any filter.
        /// </summary>
        public void DeleteAllLogs()
        {
            try
            {
                m_maciLogProxy.EraseLog();
            }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }
            WriteLog(LogLevel.VERBOSE, "Logs deleted.");
        }
        #endregion

        #region ScheduleManager Management

        /// <summary>
        /// Mirrors CreateLogProxy: an existing manager is kept and true is returned; false only
        /// when creation throws.
        /// </summary>
        public bool CreateScheduleManager()
        {
            try
            {
                if (null == m_maciScheduleManager)
                {
                    m_maciScheduleManager = m_maciTerminal.CreateScheduleManager();
                    WriteLog(LogLevel.VERBOSE, "ScheduleManager created.");
                }
                return true;
            }
            catch (MaciException ex) { WriteLog(ex, "A MACI error occurred while creating the ScheduleManager."); }
            catch (Exception ex) { WriteLog(ex, "An error occurred while creating the ScheduleManager."); }

            return false;
        }

        /// <summary>
        /// Does nothing when no manager exists; also called by ResetConnection.
        /// </summary>
        public void DeleteScheduleManager()
        {
            if (null != m_maciScheduleManager)
            {
                Tools.DisposeAndReset(ref m_maciScheduleManager);
                WriteLog(LogLevel.VERBOSE, "ScheduleManager deleted.");
            }
        }
        
        /// <summary>
        /// The single index is wrapped in a one-element array for the MACI call; a
        /// MaciArgumentException gets its own message before the broader MACI handler.
        /// </summary>
        public bool DeleteAccessSchedule(uint id)
        {
            try
            {
                m_maciScheduleManager.DeleteAccessSchedule(new uint[] { id });
                return true;
            }
            catch (MaciArgumentException) { WriteLog(LogLevel.ERROR, "Selected AccessSchedule cannot be deleted"); }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }

            return false;
        }


        /// <summary>
        /// Requests a single index and takes element 0; an empty result raises
        /// IndexOutOfRangeException, which is logged and turned into null. A failed cast to
        /// IWeekSchedule ends in the generic handler, so every failure path returns null.
        /// </summary>
        public LocalAccessSchedule RetrieveAccessSchedule(uint id)
        {
            try
            {
                IAccessSchedule as0 = m_maciScheduleManager.RetrieveAccessScheduleByIndex(new uint[] { id })[0];
                return new LocalAccessSchedule(as0.GetScheduleName())
                {
                    WeekDays = { TimeRanges = ((IWeekSchedule)as0).GetDaySchedule(ScheduleDay.THURSDAY) },
                    Saturday = { TimeRanges = ((IWeekSchedule)as0).GetDaySchedule(ScheduleDay.SATURDAY) },
                    Sunday = { TimeRanges = ((IWeekSchedule)as0).GetDaySchedule(ScheduleDay.SUNDAY) },
                };
            }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (IndexOutOfRangeException) { WriteLog(LogLevel.ERROR, "No AccessSchedule were retrieved."); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }

            return null;
        }

        /// <summary>
        /// The schedule object is built before the try block, so a null las or a failure while
        /// filling days reaches the caller instead of being logged.
        /// </summary>
        public bool StoreAccessSchedule(uint id, LocalAccessSchedule las)
        {
            IAccessSchedule access_schedule = new AccessSchedule();
            access_schedule.SetScheduleIndex(id);
            access_schedule.SetScheduleName(las.Name);
            var week_day_schedule = (IWeekSchedule)access_schedule;
            var weekdays = las.WeekDays.TimeRanges;
            // Relies on MONDAY through FRIDAY being consecutive ascending enum values; each of
            // those five days gets the same weekday ranges, while Saturday and Sunday take their
            // own.
            for (ScheduleDay day = ScheduleDay.MONDAY; day <= ScheduleDay.FRIDAY; ++day)
            {
                week_day_schedule.SetDaySchedule(day, weekdays);
            }
            week_day_schedule.SetDaySchedule(ScheduleDay.SATURDAY, las.Saturday.TimeRanges);
            week_day_schedule.SetDaySchedule(ScheduleDay.SUNDAY, las.Sunday.TimeRanges);

            try
            {
                // The object is stored as a one-element array; the as-cast is non-null here
                // because it was created as an AccessSchedule.
                m_maciScheduleManager.StoreAccessSchedule(new AccessSchedule[] { access_schedule as AccessSchedule });
                return true;
            }
            catch (MaciException ex) { WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message)); }
            catch (Exception ex) { WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message)); }

            return false;
        }
        #endregion

        #region Connection Management

        public event EventHandler<UsbEventArgs> UsbEvent;

        public event EventHandler<SystemEventArgs> SystemEvent;

        public event EventHandler<CommitEventArgs> CommitEvent;

        /// <summary>
        /// With a terminal present, the setter pushes the value first and updates the cache only if
        /// that call succeeds, so a MaciException keeps the previous value. Without a terminal,
        /// only the cache is updated, and Connect later applies it.
        /// </summary>
        public uint ConnectionTimeoutInMs
        {
            set
            {
                if (null != m_maciTerminal)
                {
                    try
                    {
                        m_maciTerminal.SetTimeoutInMs(value);
                        m_connectionTimeout = value;
                    }
                    catch (MaciException ex) { WriteLog(ex, "Failed to set the terminal timeout."); }
                }
                else
                {
                    m_connectionTimeout = value;
                }
            }

            get
            {
                // Whenever a terminal exists, the getter replaces the cache with the terminal's
                // own value; it has no catch, so a failure here reaches the caller.
                if (null != m_maciTerminal)
                {
                    m_connectionTimeout = m_maciTerminal.GetTimeoutInMs();
                }

                return m_connectionTimeout;
            }
        }

        /// <summary>
        /// Stores a new UsbConnectionParameters in m_maciUsb; Connect's USB case reuses that
        /// object, so enumeration has to run before a USB connection.
        /// </summary>
        public string[] EnumerateUsbDevice()
        {
            m_maciUsb = new UsbConnectionParameters();
            return m_maciUsb.Enumerate();
        }

        /// <summary>
        /// Builds connection parameters for the link type and returns false for an unknown type
        /// before touching the terminal. tls is read for every link type, so it must be non-null.
        /// The connected, secure and protocol fields are written only after the connection
        /// succeeds, so a failed attempt leaves the previous state in place.
        /// </summary>
        public bool Connect(TerminalLink link, ApplicationProtocol termGeneration, TlsParameters tls)
        {
            ConnectionParameters connectionParams;
            switch (link.Type)
            {
                case ConnectionType.TCP: connectionParams = new TcpConnectionParameters(link.Host, link.Port); break;
                case ConnectionType.TLS: connectionParams = new SslConnectionParameters(link.Host, link.Port, tls.ClientCertPath, tls.ClientCertPassword, tls.TerminalCertAuthPath); break;
                case ConnectionType.FactoryTls: connectionParams = new FactoryTlsConnectionParameters(link.Host, link.Port); break;
                case ConnectionType.Serial: connectionParams = new SerialConnectionParameters(link.Host); break;
                case ConnectionType.USB:
                    // This USB setup runs outside the try block, so m_maciUsb has to be set by
                    // EnumerateUsbDevice first, otherwise the exception reaches the caller.
                    m_maciUsb.SetSerialNumber(link.Host);
                    m_maciUsb.SetUsbEventCallback(OnUsbEventCallback);
                    m_maciUsb.SetSystemEventCallback(OnSystemEventCallback);
                    connectionParams = m_maciUsb as ConnectionParameters;
                    break;
                default:
                    WriteLog(LogLevel.ERROR, "Unknown method of connection.");
                    return false;
            }

            try
            {
                // The keylog callback is registered only when a keylog file is given; the path is
                // kept for FlushTlsKeyLog.
                if (null != tls.TlsKeylogFile)
                {
                    m_tlsKeylogFile = tls.TlsKeylogFile;
                    m_maciTerminal.SetTlsKeylogCallback(OnTlsKeylogEventCallback);
                }

                m_maciTerminal.Connect(connectionParams, termGeneration);
                // Applies the timeout read through ConnectionTimeoutInMs to the newly opened
                // connection.
                m_maciTerminal.SetTimeoutInMs(ConnectionTimeoutInMs);
                m_terminalIsSigmaLegacy = ApplicationProtocol.LegacyRalsalioProtocol == termGeneration && "0.0.0.0" == m_maciTerminal.GetContactlessVersion();
            }
            catch (LicenceException)
            {
                WriteLog(LogLevel.ERROR, "A MACI license is needed to use this application.");
                WriteLog(LogLevel.DEBUG, "Please check that maci-core.dll version number is 6.1.6 or later.");
                return false;
            }
            catch (ConnectionFailedException ex) { WriteLog(ex, "Failed to connect to the terminal."); return false; }
            catch (MaciException ex) { WriteLog(ex, "A MACI error occurred while trying to connect to the terminal."); return false; }
            catch (Exception ex) { WriteLog(ex, "An error occurred while trying to connect to the terminal."); return false; }

            m_terminalAppProtocol = termGeneration;
            m_terminalIsConnected = true;
            // Only TLS and FactoryTls links count as secure; TCP, serial and USB links do not.
            m_terminalIsSecure = ConnectionType.TLS == link.Type || ConnectionType.FactoryTls == link.Type;
            WriteLog(LogLevel.INFO, "Successfully connected.");
            return true;
        }

        /// <summary>
        /// Writes out the text buffered in m_tlsKeylog: appended to the keylog file when a path is
        /// set, otherwise, or when the write fails, sent to the verbose log. The buffer and the
        /// path are cleared on every path, so a later connection must supply the file again.
        /// </summary>
        private void FlushTlsKeyLog()
        {
            string buffer = m_tlsKeylog.ToString();

            if (!string.IsNullOrEmpty(m_tlsKeylogFile))
            {
                try
                {
                    // FileMode.Append creates the file if needed and keeps earlier contents, so
                    // successive flushes add to one file.
                    using (FileStream outStream = new FileStream(m_tlsKeylogFile, FileMode.Append, FileAccess.Write))
                    using (StreamWriter writer = new StreamWriter(outStream))
                    {
                        writer.Write(buffer);
                    }
                }
                catch (Exception ex)
                {
                    WriteLog(LogLevel.ERROR, "Failed to write to ${env:SSLKEYLOGFILE} = \"" + m_tlsKeylogFile + "\" : " + ex.Message);
                    WriteLog(LogLevel.VERBOSE, buffer);
                }
            }
            else
            {
                WriteLog(LogLevel.VERBOSE, buffer);
            }
            m_tlsKeylog.Clear();
            m_tlsKeylogFile = null;
        }

        /// <summary>
        /// Releases every helper built on the current terminal, clears the connection flags and
        /// cached capabilities, then disposes the terminal and installs a fresh unconnected one, so
        /// m_maciTerminal is non-null afterwards. m_terminalAppProtocol is left unchanged.
        /// </summary>
        public void ResetConnection()
        {
            DeleteConfigProxy();
            DeleteDatabaseProxy();
            DeleteUserInterface();
            DeleteExternalLinks();
            DeleteEncoder();
            DeleteLogProxy();
            DeleteBioManager();
            DeleteKeyManagementSystem();
            DeleteScheduleManager();
            m_terminalIsConnected = false;
            m_terminalIsSecure = false;
            m_terminalIsSigmaLegacy = false;
            // For these nullable caches default means null, which makes each capability property
            // query the terminal again after the next connection.
            m_terminalHasWaveSensor = default;
            m_terminalHasVPSensor = default;
            m_terminalHasVisionPassSensor = default;
            m_terminalHasScreen = default;
            m_terminalHasSpeaker = default;
            m_terminalProductNumber = default;
            m_terminalIsUpgradeable = default;
            m_terminalFamily = default;
            m_databaseHasPrivateFields = false;
            // Helpers are released above, before the terminal they were created from is disposed
            // here.
            m_maciTerminal?.Dispose();
            m_maciTerminal = new Terminal();
            FlushTlsKeyLog();
            WriteLog(LogLevel.VERBOSE, "Connection reset.");
        }

        /// <summary>
        /// Loads certificates, enables secure mode, then reboots and waits 7 s followed by up to 8
        /// pings one second apart. The result is true once certificates and enabling succeed,
        /// whether or not a ping answered, so the terminal may still be starting when this returns.
        /// </summary>
        public bool ActivateSecureConnectionLegacy(string terminalCertPath, string clientAuthorityPath)
        {
            if (!LoadTLSCertificates(terminalCertPath, clientAuthorityPath, GetSecureClientConnectionProfileId()))
            {
                WriteLog(LogLevel.ERROR, "Failed to load certificates in terminal.");
                return false;
            }

            if (!EnableSecureConnection())
            {
                WriteLog(LogLevel.ERROR, "Failed to enable secured communication.");
                return false;
            }

            Reboot();
            WriteLog(LogLevel.WARNING, "Please wait while terminal is rebooting...");
            Thread.Sleep(7000);
            for (int i = 0; i < 8; i++)
            {
                if (Ping(true))
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            return true;
        }

        /// <summary>
        /// The passphrase for the secure-client profile is set before the terminal certificate is
        /// loaded with an empty client authority path. When the connection is already secure,
        /// enabling is skipped; unlike the legacy path, no reboot follows.
        /// </summary>
        public bool ActivateSecureConnectionThrift(string terminalCertPath, string passphrase)
        {
            PassphraseId passphraseId = Tools.ToPassphraseId(GetSecureClientConnectionProfileId());
            if (!ChangePassphrase(passphraseId, passphrase))
            {
                WriteLog(LogLevel.ERROR, "Failed to set the passphrase for the certificate.");
                return false;
            }

            if (!LoadTLSCertificates(terminalCertPath, string.Empty, GetSecureClientConnectionProfileId()))
            {
                WriteLog(LogLevel.ERROR, "Failed to load terminal certificate.");
                return false;
            }
            if (IsConnectionSecure)
            {
                return true;
            }
            if (!EnableSecureConnection())
            {
                WriteLog(LogLevel.ERROR, "Failed to enable secured communication.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The date and time are set before the protocol decides which activation path runs.
        /// </summary>
        public bool ActivateSecureConnection(string terminalCertPath, string clientAuthorityPath, string passphrase)
        {
            SetDateTime(null);
            if (ApplicationProtocol.ThriftProtocol == m_terminalAppProtocol)
            {
                return ActivateSecureConnectionThrift(terminalCertPath, passphrase);
            }
            else
            {
                // A SIGMA running the Ralsalio legacy protocol cannot accept certificates, so the
                // request is refused before anything is sent.
                if (IsSigmaInLegacyRalsalioMode)
                {
                    WriteLog(LogLevel.ERROR, "Cannot load certificates in a ValsaRen® SIGMA in Ralsalio Legacy mode.");
                    return false;
                }
                return ActivateSecureConnectionLegacy(terminalCertPath, clientAuthorityPath);
            }
        }

        /// <summary>
        /// Opens a second TLS connection on a separate Terminal so the current one stays usable
        /// until the new one succeeds, then resets state and adopts the new terminal. Returns the
        /// port used, or 0 on any failure; _lastUploadedCertificate is cleared in every case.
        /// </summary>
        public ushort ReconnectTLS(TerminalLink link, TlsParameters tls)
        {
            // Unsecured case: the port becomes 11011 unless the link already uses 11011, then
            // 11010. Example: link port 11010 gives 11011, and link port 11011 gives 11010. When
            // already secure, the link's own port is kept below.
            ushort portRequest = 11011 != link.Port ? (ushort)11011 : (ushort)11010;

            bool isSecured = IsConnectionSecure;
            if (isSecured)
            {
                portRequest = link.Port;
            }

            try
            {
                ITerminal tmp = new Terminal();
                ConnectionParameters connectionParams = new SslConnectionParameters(link.Host, portRequest, tls.ClientCertPath, tls.ClientCertPassword, tls.TerminalCertAuthPath);
                if (null != tls.TlsKeylogFile)
                {
                    m_tlsKeylogFile = tls.TlsKeylogFile;
                    tmp.SetTlsKeylogCallback(OnTlsKeylogEventCallback);
                }

                tmp.Connect(connectionParams, m_terminalAppProtocol);
                if (isSecured)
                {
                    // On an already secure link, the pending certificate is committed over the new
                    // connection; if connecting fails, the handler below cancels it on the old
                    // connection.
                    tmp.CommitFile(_lastUploadedCertificate, false);
                }
                WriteLog(LogLevel.INFO, "Successfully connected.");
                // ResetConnection disposes the old terminal and flushes the TLS keylog, and the
                // adopted terminal is then marked connected and secure. The application protocol
                // carries over, because ResetConnection leaves it in place.
                ResetConnection();
                m_maciTerminal = tmp;
                m_terminalIsConnected = true;
                m_terminalIsSecure = true;
            }
            catch (ConnectionFailedException ex) { WriteLog(ex, "Failed to securely connect to the terminal."); if (isSecured) { m_maciTerminal.CancelFile(_lastUploadedCertificate); } return 0; }
            catch (MaciException ex) { WriteLog(ex, "A MACI error occurred while trying to securely connect to the terminal."); return 0; }
            catch (Exception ex) { WriteLog(ex, "An error occurred while trying to securely connect to the terminal."); return 0; }
            finally { _lastUploadedCertificate = null; }

            return portRequest;
        }
        #endregion

        /// <summary>
        /// Returns default_value when no terminal exists or the name is not among the descriptors,
        /// otherwise the terminal's value. The descriptor list is fetched again on every call.
        /// </summary>
        public string GetDescriptorValueOrDefault(string name, string default_value)
        {
            if (null == m_maciTerminal)
            {
                return default_value;
            }
            if (!m_maciTerminal.GetDescriptors().Contains(name))
            {
                return default_value;
            }
            return m_maciTerminal.GetDescriptorValue(name);
        }

        public bool IsConnected => m_terminalIsConnected;

        /// <summary>
        /// Both this and the legacy flag are gated by the connected flag, so they read false after
        /// a disconnect even before ResetConnection clears them.
        /// </summary>
        public bool IsConnectionSecure => m_terminalIsConnected && m_terminalIsSecure;

        public bool IsSigmaInLegacyRalsalioMode => m_terminalIsConnected && m_terminalIsSigmaLegacy;

        /// <summary>
        /// Known families map directly; any other family, including an unrecognised one, falls back
        /// to the protocol, with Thrift counted as SIGMA. The log methods use this to choose
        /// between SIGMA and legacy criteria.
        /// </summary>
        public bool IsSigmaSeries
        {
            get
            {
                switch (TerminalFamily)
                {
                    case Family.MA_SIGMA_Series:
                        return true;
                    case Family.FirstGeneration:
                    case Family.MA_100_Series:
                    case Family.MA_J_Series:
                    case Family.MA_VP_Series:
                    case Family.MA_500_Series:
                        return false;
                    default:
                        return ApplicationProtocol.ThriftProtocol == m_terminalAppProtocol;
                }
            }
        }

        /// <summary>
        /// Returns false and drops the cached answer while disconnected. Once connected, the first
        /// call queries the peripheral list and later calls reuse the cached answer until
        /// disconnection or ResetConnection clears it.
        /// </summary>
        public bool HasFingerVeinPrintSensor
        {
            get
            {
                if (!m_terminalIsConnected)
                {
                    m_terminalHasVPSensor = null;
                    return false;
                }

                if (m_terminalHasVPSensor.HasValue)
                {
                    return m_terminalHasVPSensor.Value;
                }

                // The getter has no catch, so a failure to list peripherals reaches the caller and
                // leaves the cache empty.
                m_terminalHasVPSensor = m_maciTerminal.GetPeripherals().Contains(TerminalPeripheral.CAP_FINGERVEIN);
                return m_terminalHasVPSensor.Value;
            }
        }

        /// <summary>
        /// Same caching as HasFingerVeinPrintSensor, using the multi-finger capability and the
        /// m_terminalHasWaveSensor cache.
        /// </summary>
        public bool HasMultiFingerSensor
        {
            get
            {
                if (!m_terminalIsConnected)
                {
                    m_terminalHasWaveSensor = null;
                    return false;
                }

                if (m_terminalHasWaveSensor.HasValue)
                {
                    return m_terminalHasWaveSensor.Value;
                }

                m_terminalHasWaveSensor = m_maciTerminal.GetPeripherals().Contains(TerminalPeripheral.CAP_MULTIFINGER);
                return m_terminalHasWaveSensor.Value;
            }
        }

        /// <summary>
        /// Same caching pattern, using the camera capability.
        /// </summary>
        public bool HasVisionPassSensor
        {
            get
            {
                if (!m_terminalIsConnected)
                {
                    m_terminalHasVisionPassSensor = null;
                    return false;
                }

                if (m_terminalHasVisionPassSensor.HasValue)
                {
                    return m_terminalHasVisionPassSensor.Value;
                }

                m_terminalHasVisionPassSensor = m_maciTerminal.GetPeripherals().Contains(TerminalPeripheral.CAP_MORPHOSMART_CAMERA);
                return m_terminalHasVisionPassSensor.Value;
            }
        }

        /// <summary>
        /// Same caching pattern, using the display capability.
        /// </summary>
        public bool HasScreen
        {
            get
            {
                if (!m_terminalIsConnected)
                {
                    m_terminalHasScreen = null;
                    return false;
                }

                if (m_terminalHasScreen.HasValue)
                {
                    return m_terminalHasScreen.Value;
                }

                m_terminalHasScreen = m_maciTerminal.GetPeripherals().Contains(TerminalPeripheral.CAP_DISPLAY);
                return m_terminalHasScreen.Value;
            }
        }

        /// <summary>
        /// Same caching pattern, using the speaker capability.
        /// </summary>
        public bool HasSpeaker
        {
            get
            {
                if (!m_terminalIsConnected)
                {
                    m_terminalHasSpeaker = null;
                    return false;
                }

                if (m_terminalHasSpeaker.HasValue)
                {
                    return m_terminalHasSpeaker.Value;
                }

                m_terminalHasSpeaker = m_maciTerminal.GetPeripherals().Contains(TerminalPeripheral.CAP_SPEAKER);
                return m_terminalHasSpeaker.Value;
            }
        }
    }
}
