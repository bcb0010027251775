/*
 * Reports what the connected terminal is and supports, and wraps terminal operations so that
 * callers get a flag, a string or an empty value instead of an exception in most cases. Product
 * number and upgradeability are cached in nullable fields that are cleared whenever the terminal
 * is found disconnected, and the family is built on the product number and then on the terminal
 * type. UpdateSoftware and DownloadDiagnosticFile raise the terminal timeout for their transfer
 * and then set it back to ConnectionTimeoutInMs. SDK callbacks are turned into log lines and into
 * this class's events. DisplayText and ReadKeypad go through m_maciUserInterface, so
 * CreateUserInterface has to have run first.
 */
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GarnoTra
{
    internal partial class ValsaRenDevice : IDisposable
    {
        #region Object Properties

        /// <summary>
        /// Computed once per connection and then served from m_terminalIsUpgradeable until a read
        /// sees the terminal disconnected.
        /// </summary>
        public bool IsUpgradeable
        {
            get
            {
                // Clearing the cache here means that a different terminal connected later is
                // evaluated again rather than inheriting the old answer.
                if (!m_terminalIsConnected)
                {
                    m_terminalIsUpgradeable = null;
                    return false;
                }

                // A cached true or false is returned without asking the terminal again, so
                // HasMultiFingerSensor and ProductNumber are read at most once per connection.
                if (m_terminalIsUpgradeable is { } isUpgradeable)
                {
                    return isUpgradeable;
                }

                // SIGMA_Wide_WR is upgradeable only when it carries the multi-finger sensor; the
                // RalsalioWave SP models always are, and every other product number, including an
                // unknown one, is not.
                if (ProductNumber == ProductNumbers.SIGMA_Wide_WR)
                {
                    m_terminalIsUpgradeable = HasMultiFingerSensor;
                }
                else if (ProductNumber is ProductNumbers.RalsalioWave_SP_MDPI
                         or ProductNumbers.RalsalioWave_SP_MD
                         or ProductNumbers.RalsalioWave_SP_MDPI_M)
                {
                    m_terminalIsUpgradeable = true;
                }
                else
                {
                    m_terminalIsUpgradeable = false;
                }

                // Each branch above assigns the field, so .Value cannot fail here.
                return m_terminalIsUpgradeable.Value;
            }
        }

        /// <summary>
        /// The &amp;&amp; binds tighter than the "or" pattern, so the firmware check applies only
        /// to RalsalioWave_XP_MDPI_M; the other listed models report support at any firmware version.
        /// </summary>
        public bool SupportsHardReset =>
            ProductNumber is ProductNumbers.RalsalioWave_XP_MDPI or
            ProductNumbers.RalsalioWave_XP_MD or
            ProductNumbers.VisionPass_MD or
            ProductNumbers.VisionPass_MDPI or
            ProductNumbers.VisionPass_MDPI_M or
            ProductNumbers.RalsalioWave_XP_MDPI_M &&
            (m_maciTerminal.GetMajorFirmwareVersion() > 2 ||
             (m_maciTerminal.GetMajorFirmwareVersion() == 2 && m_maciTerminal.GetMinorFirmwareVersion() >= 10));

        /// <summary>
        /// As above, the firmware condition binds only to RalsalioWave_SP_MDPI_M; MDPI and MD qualify
        /// at any firmware version. For MDPI_M, 1.2 passes and 1.1 does not.
        /// </summary>
        public bool SupportsTerminalAuthentication =>
            ProductNumber is ProductNumbers.RalsalioWave_SP_MDPI or
            ProductNumbers.RalsalioWave_SP_MD or
            ProductNumbers.RalsalioWave_SP_MDPI_M &&
            (m_maciTerminal.GetMajorFirmwareVersion() > 1 ||
             (m_maciTerminal.GetMajorFirmwareVersion() == 1 && m_maciTerminal.GetMinorFirmwareVersion() >= 2));

        /// <summary>
        /// Formatted as major.minor with no padding, for example major 2 and minor 10 give "2.10".
        /// Returns an empty string while disconnected.
        /// </summary>
        public string FirmwareVersion => m_terminalIsConnected
            ? $"{m_maciTerminal.GetMajorFirmwareVersion()}.{m_maciTerminal.GetMinorFirmwareVersion()}"
            : string.Empty;

        /// <summary>
        /// Builds a name/value list for display. The terminal's own descriptors come first, in the
        /// order the SDK returns them, followed by a fixed set of named entries. There is no
        /// connection check, so a failing SDK call throws out of this method.
        /// </summary>
        public List<TerminalInfo> GetTerminalInfo()
        {
            var informations = new List<TerminalInfo>();

            foreach (var descriptor in m_maciTerminal.GetDescriptors())
            {
                informations.Add(new TerminalInfo(descriptor, m_maciTerminal.GetDescriptorValue(descriptor)));
            }

            informations.Add(new TerminalInfo("Serial Number", m_maciTerminal.GetSerialNumber()));
            informations.Add(new TerminalInfo("Extended Serial Number", m_maciTerminal.GetExtendedSerialNumber()));
            informations.Add(new TerminalInfo("Bio Application Comment", m_maciTerminal.GetBioApplicationComment()));
            informations.Add(new TerminalInfo("Bio Application Name", m_maciTerminal.GetBioApplicationName()));
            informations.Add(new TerminalInfo("Bio Application Version", m_maciTerminal.GetBioApplicationVersion()));
            informations.Add(new TerminalInfo("Bio Sensor Product Info", m_maciTerminal.GetBioSensorProductInfo()));
            informations.Add(new TerminalInfo("Bio Sensor Sensor Info", m_maciTerminal.GetBioSensorSensorInfo()));
            informations.Add(new TerminalInfo("Bio Sensor Software Info", m_maciTerminal.GetBioSensorSoftwareInfo()));
            informations.Add(new TerminalInfo("Bio Sensor Version Info", m_maciTerminal.GetBioSensorVersionInfo()));
            informations.Add(new TerminalInfo("Contactless Version", m_maciTerminal.GetContactlessVersion()));
            // Numeric and enum values are turned into text with ToString so that every entry holds
            // a string.
            informations.Add(new TerminalInfo("Database Count", m_maciTerminal.GetDatabaseCount().ToString()));
            informations.Add(new TerminalInfo("Number of users per base", m_maciTerminal.GetMaxNumberOfUsersPerBase().ToString()));
            informations.Add(new TerminalInfo("Embedded Maci Version", m_maciTerminal.GetEmbeddedMaciVersion()));
            informations.Add(new TerminalInfo("Terminal Type", m_maciTerminal.GetTerminalType().ToString()));
            informations.Add(new TerminalInfo("Buzzer Type", m_maciTerminal.GetBuzzerType().ToString()));
            informations.Add(new TerminalInfo("Keyboard Type", m_maciTerminal.GetKeyboardType().ToString()));
            informations.Add(new TerminalInfo("Platform Type", m_maciTerminal.GetPlatformType().ToString()));
            informations.Add(new TerminalInfo("Reader Type", m_maciTerminal.GetReaderType().ToString()));
            informations.Add(new TerminalInfo("Screen Type", m_maciTerminal.GetScreenType().ToString()));
            informations.Add(new TerminalInfo("Send Buffer Size", m_maciTerminal.GetSendBufferSize().ToString()));
            informations.Add(new TerminalInfo("Receipt Buffer Size", m_maciTerminal.GetReceiptBufferSize().ToString()));

            // The first seven characters of each peripheral's text are removed before joining. A
            // name shorter than seven characters makes Remove throw ArgumentOutOfRangeException.
            var peripherals = m_maciTerminal.GetPeripherals().Select(peripheral => peripheral.ToString().Remove(0, 7));
            // Peripherals are joined with ";", so three peripherals give "a;b;c" and none give an
            // empty string.
            informations.Add(new TerminalInfo("Terminal Peripherals", string.Join(";", peripherals)));

            return informations;
        }

        /// <summary>
        /// Parsed from the "TX_PN" descriptor and cached. Returns null while disconnected, or when
        /// the descriptor cannot be parsed as a ProductNumbers value.
        /// </summary>
        public ProductNumbers? ProductNumber
        {
            get
            {
                if (!m_terminalIsConnected)
                {
                    m_terminalProductNumber = null;
                    return null;
                }

                if (m_terminalProductNumber is { } productNumber)
                {
                    return productNumber;
                }

                // A null default means a missing descriptor flows into TryParse as null, which
                // returns false rather than throwing.
                var pn_str = GetDescriptorValueOrDefault("TX_PN", null);

                // Enum.TryParse accepts a member name or a numeric string, and a numeric string
                // succeeds even if it matches no named member. When parsing fails nothing is
                // cached, so the next read tries the descriptor again.
                if (Enum.TryParse(pn_str, out ProductNumbers pn))
                {
                    m_terminalProductNumber = pn;
                }

                return m_terminalProductNumber;
            }
        }

        /// <summary>
        /// Worked out in two stages: the product number is mapped first, and the terminal type is
        /// consulted afterwards when needed. The result is cached in m_terminalFamily.
        /// </summary>
        public Family TerminalFamily
        {
            get
            {
                // Returns Unknown while disconnected, without touching the cached value.
                if (!m_terminalIsConnected)
                {
                    return Family.Unknown;
                }

                // Once set, the cache is returned as is, so the terminal-type pass below runs at
                // most once until the field is reset.
                if (m_terminalFamily is { } family)
                {
                    return family;
                }

                try
                {
                    // A null ProductNumber falls through to the default case.
                    switch (ProductNumber)
                    {
                        case ProductNumbers.ValsaRen_120_D:
                        case ProductNumbers.ValsaRen_100:
                        case ProductNumbers.ValsaRen_110_HID:
                            m_terminalFamily = Family.MA_100_Series;
                            break;

                        case ProductNumbers.ValsaRen_J_Dual:
                        case ProductNumbers.ValsaRen_J_Bio:
                            m_terminalFamily = Family.MA_J_Series;
                            break;

                        case ProductNumbers.ValsaRen_VP_Dual:
                        case ProductNumbers.ValsaRen_VP_Bio:
                            m_terminalFamily = Family.MA_VP_Series;
                            break;

                        case ProductNumbers.ValsaRen_520:
                        case ProductNumbers.ValsaRen_500:
                        case ProductNumbers.ValsaRen_521:
                        case ProductNumbers.Outdoor_ValsaRen_521_D:
                        case ProductNumbers.Outdoor_ValsaRen_520_D:
                        case ProductNumbers.ValsaRen_521_Plus_D:
                        case ProductNumbers.ValsaRen_520_Plus_D:
                        case ProductNumbers.ValsaRen_500_Plus:
                            m_terminalFamily = Family.MA_500_Series;
                            break;

                        default:
                            // This relies on the numeric order of ProductNumbers: any value at or
                            // above SIGMA_Wide counts as SIGMA. A null product number makes the
                            // lifted comparison false, so it maps to Unknown.
                            m_terminalFamily = ProductNumber >= ProductNumbers.SIGMA_Wide ? Family.MA_SIGMA_Series : Family.Unknown;
                            break;
                    }
                }
                catch (ArgumentException)
                {
                    // An ArgumentException raised while the product number is obtained or switched
                    // on also leaves the family Unknown, which then gets the terminal-type
                    // fallback below.
                    m_terminalFamily = Family.Unknown;
                }


                // The terminal type overrides the product-number result when that result is
                // Unknown, or when a SIGMA terminal runs in legacy Ralsalio mode and must be handled
                // as its emulated family.
                if (m_terminalFamily == Family.Unknown ||
                    IsSigmaInLegacyRalsalioMode)
                {
                    // The terminal type is queried from the SDK every time this fallback runs.
                    switch (m_maciTerminal.GetTerminalType())
                    {
                        case TerminalType.Sigma100Fp4:
                        case TerminalType.Sigma110Miso:
                        case TerminalType.Sigma120Tft:
                        case TerminalType.Sigma120FlatTft:
                            m_terminalFamily = Family.MA_100_Series;
                            break;
                        case TerminalType.MA500:
                        case TerminalType.Sigma520:
                        case TerminalType.Sigma521:
                            m_terminalFamily = Family.MA_500_Series;
                            break;
                        case TerminalType.Sigma:
                            m_terminalFamily = Family.MA_SIGMA_Series;
                            break;
                        default:
                            // Unlisted terminal types are classified by their numeric code. For
                            // example, code 250 gives FirstGeneration, while 199 or 322 gives
                            // Unknown; both bounds are inclusive.
                            m_terminalFamily = (int)m_maciTerminal.GetTerminalType() is >= 200 and <= 321
                                ? Family.FirstGeneration
                                : Family.Unknown;
                            break;
                    }
                }

                // Every path above assigns m_terminalFamily, so .Value is always available here.
                return m_terminalFamily.Value;
            }
        }

        #endregion

        #region Public methods

        #region Generic functions

        /// <summary>
        /// Ping the terminal.
        /// </summary>
        /// <returns>Result of test (true->success, false->problem)</returns>
        public bool Ping(bool silent = false)
        {
            // An echo check: the reply has to match the request in length and in every byte. The
            // silent flag only suppresses the error and success logs, so mismatch warnings are
            // logged either way.
            try
            {
                byte[] pingRequest = Tools.UTF8StringToByteArray("ping");
                byte[] pingReply = m_maciTerminal.Ping(pingRequest);

                // The length is compared first, so the byte loop below never indexes past the end
                // of the reply.
                if (pingRequest.Length != pingReply.Length)
                {
                    WriteLog(LogLevel.WARNING, $"Reply to ping ({pingRequest.Length} bytes) was not the same as request ({pingReply.Length}).");
                    return false;
                }
                else
                {
                    for (int i = 0; i < pingRequest.Length; i++)
                    {
                        // The loop stops at the first differing byte and reports its index.
                        if (pingRequest[i] != pingReply[i])
                        {
                            WriteLog(LogLevel.WARNING, $"Reply to ping was different than request from byte {i}.");
                            return false;
                        }
                    }
                }
            }
            catch (OperationTimeoutException e)
            {
                if (!silent)
                {
                    WriteLog(LogLevel.ERROR, $"Timeout occurred before receiving the response : {e.Message}");
                }
                return false;
            }
            catch (Exception e)
            {
                if (!silent)
                {
                    WriteLog(LogLevel.ERROR, $"Failure occurred : {e.Message}");
                }
                return false;
            }

            if (!silent)
            {
                WriteLog(LogLevel.INFO, "Ping successful.");
            }

            return true;
        }

        /// <summary>
        /// Reboot the terminal.
        /// </summary>
        /// <returns>Result of test (true->success, false->problem)</returns>
        public bool Reboot()
        {
            // Success here means only that the reboot request did not throw; the method does not
            // wait for the terminal to come back.
            try
            {
                m_maciTerminal.Reboot();
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.ERROR, $"Failure occurred : {e.Message}");
                return false;
            }
            WriteLog(LogLevel.INFO, "Terminal rebooting...");

            return true;
        }

        /// <summary>
        /// Cancel the current operation.
        /// </summary>
        /// <returns></returns>
        public bool CancelOperation()
        {
            try
            {
                // Protocol errors are logged as invalid data rather than with their message. Any
                // other exception is logged with its message, and false is returned in both cases.
                m_maciTerminal.CancelOperation();
            }
            catch (TerminalProtocolException)
            {
                WriteLog(LogLevel.ERROR, "Received invalid data.");
                return false;
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.ERROR, $"Failure occurred : {e.Message}");
                return false;
            }
            WriteLog(LogLevel.INFO, "Operation canceled.");
            return true;
        }

        /// <summary>
        /// Functions to Update the software, .mfx legacy files.
        /// </summary>
        /// <returns>Result of test (true->success, false->problem)</returns>
        public bool UpdateSoftware(string filename, FirmwareFileFormat fw_format, bool reboot)
        {
            // Only assigned inside the try, but every catch returns, so it is definitely set when
            // the status check below runs.
            StatusSet uploadStatus;
            try
            {
                // The progress callback stays registered after the update, while the finally block
                // clears the commit callback.
                m_maciTerminal.SetProgressCallback(OnProgressEventCallback);
                m_maciTerminal.SetCommitCallback(OnCommitEventCallback);

                WriteLog(LogLevel.INFO, "Terminal upgrading...");

                if (fw_format == FirmwareFileFormat.SENSOR_FIRMWARE_FILE_FORMAT)
                {
                    m_maciTerminal.SetTimeoutInMs(0); //since commit event callback is not implemented
                }
                else
                {
                    //Makes sure the timeout is at least 2 minutes
                    m_maciTerminal.SetTimeoutInMs(Math.Max(ConnectionTimeoutInMs, (uint)TimeSpan.FromMinutes(2).TotalMilliseconds));
                }

                var file = new ByteVector(filename);
                uploadStatus = m_maciTerminal.UpdateSoftware(file, fw_format, reboot);
            }
            catch (MaciException e)
            {
                WriteLog(LogLevel.ERROR, $"Exception in MACI process : {e.Message}");
                return false;
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.ERROR, $"Generic Exception in process : {e.Message}");
                return false;
            }
            finally
            {
                // The connection timeout is restored whether or not the update succeeded.
                m_maciTerminal.SetTimeoutInMs(ConnectionTimeoutInMs);
                m_maciTerminal.SetCommitCallback(null);
            }

            // A global status of 0 is treated as success. Any other value is logged, along with
            // whether the status carries any warnings or errors.
            if (0 == uploadStatus.GetGlobalStatus())
            {
                WriteLog(LogLevel.INFO, "Terminal successfully upgraded.");
            }
            else
            {
                WriteLog(LogLevel.ERROR, $"UpdateSoftware failed with status {uploadStatus.GetGlobalStatus()}");
                // HasNext only tells whether at least one entry exists, so the log reports
                // presence rather than the individual warnings or errors.
                if (uploadStatus.WarningsIterator().HasNext())
                {
                    WriteLog(LogLevel.WARNING, "- At least one WARNING was raised.");
                }
                if (uploadStatus.ErrorsIterator().HasNext())
                {
                    WriteLog(LogLevel.ERROR, "- At least one ERROR was raised.");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Download diagnostic file
        /// </summary>
        /// <returns>Result of test (true->success, false->problem)</returns>
        public bool DownloadDiagnosticFile()
        {
            // Stays false unless the download and the save both finish without an exception.
            bool result = false;
            try
            {
                // The request names no file and asks for the DIAGNOSTIC_INFO type. DownloadFile
                // returns the details that carry the data.
                IFileDetails diagnosticFile = new Ma5gFileDetails(string.Empty, FileType.DIAGNOSTIC_INFO, FileSubType.UNKNOWN_SUB_TYPE, FileAction.NOTHING);

                // Increase throughput timeout
                if (ConnectionTimeoutInMs < DIAGNOSTIC_TIMEOUT_MILLISECONDS)
                {
                    m_maciTerminal.SetTimeoutInMs(DIAGNOSTIC_TIMEOUT_MILLISECONDS);
                }

                // Transfer the diagnostic file
                diagnosticFile = m_maciTerminal.DownloadFile(diagnosticFile as FileDetails);

                // Save diagnostic file on the PC
                Tools.SaveFile(diagnosticFile.GetData(),
                    $"DiagFile_{GetDescriptorValueOrDefault("TX_SN", string.Empty)}_{DateTime.Now:yyyy-MM-dd}.bin",
                    "Save terminal diagnostic file", "bin", "Encrypted Diagnostic Files|*.bin|All Files (*.*)|*.*");

                result = true;
            }
            catch (Exception ex)
            {
                // All exceptions are caught here, which guarantees that the timeout restore below
                // is reached on both paths.
                WriteLog(ex, "An error occurred while saving the record set.");
            }

            // Restore previous timeout
            m_maciTerminal.SetTimeoutInMs(ConnectionTimeoutInMs);

            return result;
        }

        /// <summary>
        /// Functions to reset the settings of the terminal.
        /// </summary>
        /// <returns>Result of test (true->success, false->problem)</returns>
        public bool FactoryReset(FactoryResetSettings[] settings)
        {
            try
            {
                // Argument errors are caught first and reported as parameters this terminal does
                // not accept, using the SDK's GetMessage. Everything else falls to the general
                // handler.
                m_maciTerminal.FactoryReset(settings);
            }
            catch (MaciArgumentException e)
            {
                WriteLog(LogLevel.ERROR, $"Invalid parameter for this terminal : {e.GetMessage()}");
                return false;
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.ERROR, $"Failure occurred : {e.Message}");
                return false;
            }
            WriteLog(LogLevel.INFO, "Settings reset to factory defaults.");
            return true;
        }

        /// <summary>
        /// Functions to make a hard reset of the terminal.
        /// </summary>
        /// <returns>Result of test (true->success, false->problem)</returns>
        public bool HardReset(bool keep_ethernet)
        {
            try
            {
                m_maciTerminal.HardReset(keep_ethernet);
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.ERROR, $"Failure occurred : {e.Message}");
                return false;
            }
            // The terminal call is the same for both values; only the log text differs, telling
            // the user whether the network configuration was kept.
            if (keep_ethernet)
            {
                WriteLog(LogLevel.INFO, "Terminal hard reset, except for the network configuration. Reboot is in progress.");
            }
            else
            {
                WriteLog(LogLevel.INFO, "Terminal fully hard reset, you should disconnect now. Reboot is in progress.");
            }
            return true;
        }

        /// <summary>
        /// Function to fetch the license and features supported by the terminal.
        /// </summary>
        /// <returns>List of licenses and features of the terminal</returns>
        public string[] GetLicenses()
        {
            // Returned empty when retrieval fails, so a caller cannot tell a failure apart from a
            // terminal with no licenses.
            string[] licenses = Array.Empty<string>();

            try
            {
                licenses = m_maciTerminal.GetLicenses();
                WriteLog(LogLevel.INFO, "Licenses informations retrieved successufully");

                return licenses;
            }
            catch (MaciException e)
            {
                WriteLog(LogLevel.ERROR, "Exception in MACI process : {0}", e.Message);
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.ERROR, "Generic Exception in process : {0}", e.Message);
            }

            return licenses;
        }

        /// <summary>
        /// Function to add license and features in the terminal.
        /// </summary>
        /// <returns></returns>
        public void AddLicenses(string filename)
        {
            // The file is read and sent as raw bytes. The method returns nothing, so failures are
            // reported only through the log.
            try
            {
                byte[] license = Tools.ReadBinaryFile(filename);
                m_maciTerminal.AddLicenses(license);
                WriteLog(LogLevel.INFO, "Licenses successfully added");
            }
            catch (MaciException e)
            {
                WriteLog(LogLevel.ERROR, "Exception in MACI process : {0}", e.Message);
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.ERROR, "Generic Exception in process : {0}", e.Message);
            }
        }

        /// <summary>
        /// Function to proof authenticity of the terminal.
        /// </summary>
        /// <returns></returns>
        public byte[] AuthenticateTerminal(byte[] challenge)
        {
            // The challenge bytes are wrapped in AuthenticityParameters and the terminal's reply
            // data is returned as is.
            try
            {
                AuthenticityParameters terminal_challenge = new AuthenticityParameters(new ByteVector(challenge));
                var terminal_reply = m_maciTerminal.AuthenticateTerminal(terminal_challenge);

                WriteLog(LogLevel.VERBOSE, "Terminal answered to the challenge.");
                return terminal_reply.GetData();
            }
            catch (TerminalException e)
            {
                WriteLog(LogLevel.ERROR, "The terminal was unable to process the authentication challenge.", e.Message);
            }
            catch (MaciException e)
            {
                WriteLog(LogLevel.ERROR, "A MACI error occurred while trying check authenticity.", e.Message);
            }
            return Array.Empty<byte>();
        }

        /// <summary>
        /// Functions to load TLS certificates.
        /// </summary>
        /// <returns></returns>
        public bool LoadTLSCertificates(string terminal_certificate_path, string host_ca_path, uint tls_profile)
        {
            try
            {
                m_maciTerminal.LoadSSLCertificates(terminal_certificate_path, host_ca_path, tls_profile);
                // Recorded only after the SDK call succeeds. The record keeps just the file name
                // without its directory, for example "term.pem" from a full path, together with
                // the SSL_COMPONENT type and a subtype derived from tls_profile.
                _lastUploadedCertificate = new Ma5gFileDetails();
                _lastUploadedCertificate.SetName(Path.GetFileName(terminal_certificate_path));
                _lastUploadedCertificate.SetFileType(FileType.SSL_COMPONENT);
                _lastUploadedCertificate.SetSubType(Tools.ToFileSubType(tls_profile));
            }
            catch (MaciException e)
            {
                WriteLog(LogLevel.ERROR, $"Exception in MACI process : {e.Message}");
                return false;
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.ERROR, $"Generic Exception in process : {e.Message}");
                return false;
            }
            return true;
        }

        #endregion

        #region MACI callback

        /// <summary>
        /// Maci USB Event
        /// </summary>
        public class UsbEventArgs : EventArgs
        {
            public string UsbEventMessage;
        }

        /// <summary>
        /// Carries the text form of a USB system event, raised by OnSystemEventCallback.
        /// </summary>
        public class SystemEventArgs : EventArgs
        {
            public string SystemEventMessage;
        }

        /// <summary>
        /// Maci Log write Event
        /// </summary>
        public class WriteLogEventArgs : EventArgs
        {
            /// <summary>
            /// Filled by log writes so that subscribers receive the level, the text and a display
            /// colour.
            /// </summary>
            public LogLevel Level;
            public string Text;
            public Color Color;
        }
        /// <summary>
        /// Maci Login Capture Status Event
        /// </summary>
        public class CaptureStatusEventArgs : EventArgs
        {
            public string PositionMessage;
        }
        /// <summary>
        /// MAci Login Capture Progress
        /// </summary>
        public class CaptureProgressEventArgs : EventArgs
        {
            public int FingerIndex;
            public int CaptureIndex;
        }
        /// <summary>
        /// MAci Login Capture Quality
        /// </summary>
        public class CaptureQualityEventArgs : EventArgs
        {
            public int Quality;
        }
        /// <summary>
        /// MAci Login Capture Image
        /// </summary>
        public class CaptureImageEventArgs : EventArgs
        {
            /// <summary>
            /// The raw image bytes together with the metadata needed to interpret them: size,
            /// compression, resolution and bit depth.
            /// </summary>
            public byte[] Data;
            public int Width;
            public int Height;
            public ImageCompressionAlgorithm CompressionAlgorithm;
            public int HorizontalResolution;
            public int VerticalResolution;
            public int BitDepth;
        }
        /// <summary>
        /// MAci Login Capture Consolidatation
        /// </summary>
        public class CaptureConsolidationEventArgs : EventArgs
        {
            public BioDataIdentifier FingerId;
            public ConsolidationStatus Status;
        }
        /// <summary>
        /// UpdateSoftware commit
        /// </summary>
        public class CommitEventArgs : EventArgs
        {
            public string CommitMessage;
        }

        /// <summary>
        /// Every USB device event is logged at DEBUG and then forwarded as text. The
        /// null-conditional Invoke makes this a no-op when nothing is subscribed.
        /// </summary>
        private void OnUsbEventCallback(UsbDeviceEvent status)
        {
            WriteLog(LogLevel.DEBUG, $"USB Event Status: {status}");

            UsbEvent?.Invoke(this, new UsbEventArgs()
            {
                UsbEventMessage = status.ToString()
            });
        }

        private void OnSystemEventCallback(UsbSystemEvent status)
        {
            WriteLog(LogLevel.DEBUG, $"System Event Status: {status}");

            SystemEvent?.Invoke(this, new SystemEventArgs()
            {
                SystemEventMessage = status.ToString()
            });
        }

        private void OnProgressEventCallback(ProgressMessage progress)
        {
            // Logs progress as a percentage with one decimal; for example, Progress 512 of Total
            // 2048 gives "25.0%". The 100.0 literal makes the division floating point.
            WriteLog(LogLevel.DEBUG, $"Upload progress: {(progress.Progress * 100.0) / progress.Total:f1}%");
        }

        private void OnCommitEventCallback(CommitMessage status)
        {
            WriteLog(LogLevel.DEBUG, $"Commit progress: {status.ProgressPercentage}%");
            // An error is logged only when the message carries an error code and that code is
            // nonzero. The percentage is logged regardless.
            if (status.HasErrorCode() && status.ErrorCode != 0)
            {
                WriteLog(LogLevel.ERROR, $"Commit error code: {status.ErrorCode}");
            }

            CommitEvent?.Invoke(this, new CommitEventArgs()
            {
                CommitMessage = ((object)status).ToString()
            });
        }

        /// <summary>
        /// When a keylog file path is set, lines are buffered in m_tlsKeylog; otherwise they go to
        /// the DEBUG log, with null logged as an empty string.
        /// </summary>
        private void OnTlsKeylogEventCallback(string tls_keylog)
        {
            if (!string.IsNullOrEmpty(m_tlsKeylogFile))
            {
                m_tlsKeylog.AppendLine(tls_keylog);
            }
            else
            {
                WriteLog(LogLevel.DEBUG, tls_keylog ?? "");
            }
        }

        #endregion

        #region Utils

        /// <summary>
        /// Works like a comparer: the result is negative, zero or positive for a terminal firmware
        /// below, equal to or above the given version. It is the difference at the first part that
        /// differs. For example, a terminal at 2.10 gives 2 for (2, 8) and -1 for (3). Returns
        /// int.MinValue when disconnected.
        /// </summary>
        public int CompareFirmwareVersion(uint major, uint minor = 0, int revision = -1)
        {
            if (!IsConnected)
            {
                return int.MinValue;
            }

            var ma_major = m_maciTerminal.GetMajorFirmwareVersion();
            if (ma_major != major)
            {
                // The uint values are cast to int before subtracting, so a lower terminal version
                // gives a negative result instead of wrapping around.
                return (int)ma_major - (int)major;
            }

            var ma_minor = m_maciTerminal.GetMinorFirmwareVersion();
            if (ma_minor != minor)
            {
                // minor defaults to 0, so calling with only major 2 against firmware 2.10 returns
                // 10, not 0.
                return (int) ma_minor - (int) minor;
            }

            if (revision < 0)
            {
                return 0; //not concerned by comparing with revision
            }

            try
            {
                // The revision is the third dot-separated field of FW_VERSION, cut at the first
                // space. For example, "2.10.5 abc" gives "5", which compared with revision 3
                // returns 2.
                var fw_version = GetDescriptorValueOrDefault("FW_VERSION", string.Empty).Split('.')[2].Split(' ')[0];
                if (int.TryParse(fw_version, out var ma_revision))
                {
                    return ma_revision - revision;
                }

                // A revision that is not numeric counts as 0, so the result is -revision. A
                // version with fewer than three fields is treated the same way through the catch
                // below.
                return -revision;
            }
            catch (IndexOutOfRangeException)
            {
                return -revision;
            }
        }

        /// <summary>
        /// Returns NonSecure when the SDK raises a MaciException. Other exceptions propagate.
        /// </summary>
        public SecurityState GetTerminalSecurityState()
        {
            try
            {
                var security_state = m_maciTerminal.GetTerminalSecurityState();
                return security_state.GetSecurityState();
            }
            catch (MaciException e)
            {
                WriteLog(e, "A MACI error occurred while trying to get the current terminal security state.");
                return SecurityState.NonSecure;
            }
        }

        /// <summary>
        /// Returns true once the SDK accepts the new state. Only MaciException is turned into
        /// false.
        /// </summary>
        public bool SetTerminalSecurityState(SecurityState state)
        {
            try
            {
                var security_state = new TerminalSecurityState(state);
                m_maciTerminal.SetTerminalSecurityState(security_state);
                return true;
            }
            catch (MaciException e)
            {
                WriteLog(e, "A MACI error occurred while trying to get the current terminal security state.");
                return false;
            }
        }

        #endregion

        #region UserInterface Methods

        /// <summary>
        /// Listens and creates events to user action
        /// </summary>
        /// <returns>The operation success</returns>
        public bool CreateUserInterface()
        {
            try
            {
                // ??= creates the interface only the first time. Later calls reuse the existing
                // one and still log and return true.
                m_maciUserInterface ??= m_maciTerminal.CreateUserInterface();

                WriteLog(LogLevel.VERBOSE, "UserInterface created.");
                return true;
            }
            catch (MaciException e)
            {
                WriteLog(e, "A MACI error occurred while creating the UserInterface.");
            }
            catch (Exception e)
            {
                WriteLog(e, "An error occurred while creating the UserInterface.");
            }

            return false;
        }

        /// <summary>
        /// Deletes the UserInterface
        /// </summary>
        public void DeleteUserInterface()
        {
            // Does nothing when no interface exists. The field is passed by ref so that the helper
            // can change the field itself.
            if (m_maciUserInterface != null)
            {
                Tools.DisposeAndReset(ref m_maciUserInterface);
                WriteLog(LogLevel.VERBOSE, "UserInterface deleted.");
            }
        }

        /// <summary>
        /// Displays text on the terminal screen
        /// </summary>
        /// <param name="horizontalPixelOffset">Horizontal pixel offset of the requested screen in the background</param>
        /// <param name="verticalPixelOffset">Vertical pixel offset of the requested screen in the background</param>
        /// <param name="displayDuration">Display duration in seconds</param>
        /// <param name="message">Message to display</param>
        /// <param name="bg_color">Background color</param>
        /// <param name="text_color">Text color</param>
        /// <param name="font_size">Font size</param>
        public void DisplayText(uint horizontalPixelOffset, uint verticalPixelOffset, uint displayDuration, string message, uint? bg_color, uint? text_color, uint? font_size)
        {
            // Declared outside the try so that the catch can name which SDK call was rejected.
            bool optionsUsed = false;

            try
            {
                var formattingOptions = new DisplayTextOptional();
                if (bg_color.HasValue)
                {
                    formattingOptions.BackgroundColor = bg_color.Value;
                    optionsUsed = true;
                }
                if (text_color.HasValue)
                {
                    formattingOptions.TextColor = text_color.Value;
                    optionsUsed = true;
                }
                if (font_size.HasValue)
                {
                    formattingOptions.FontSize = font_size.Value;
                    optionsUsed = true;
                }

                // Any formatting value selects DisplayText with options, so passing only a font
                // size of 24 still takes this branch. With no values at all, the plain
                // DisplayScreen call is used.
                if (optionsUsed)
                {
                    // If CreateUserInterface has not run, m_maciUserInterface is null. The
                    // resulting NullReferenceException is caught by the general handler below and
                    // only logged.
                    m_maciUserInterface.DisplayText(horizontalPixelOffset, verticalPixelOffset, displayDuration, message, formattingOptions);
                }
                else
                {
                    m_maciUserInterface.DisplayScreen(horizontalPixelOffset, verticalPixelOffset, displayDuration, message);
                }
            }
            catch (TerminalException e)
            {
                var function_name = optionsUsed ? "DisplayText" : "DisplayScreen";
                WriteLog(e, $"The terminal rejected the {function_name}.");
            }
            catch (CommunicationTimeoutException e)
            {
                WriteLog(e, "Communication with the terminal timed out during display screen.");
            }
            catch (MaciException e)
            {
                WriteLog(e, "A MACI error occurred during display screen.");
            }
            catch (Exception e)
            {
                WriteLog(e, "An error occurred during display screen.");
            }
        }

        /// <summary>
        /// Reads user input on the keypad.
        /// </summary>
        /// <param name="timeout_in_sec">Delay before actions timeout in seconds</param>
        /// <param name="keyboard_type">Type of keyboard to display</param>
        /// <param name="line1">First text line</param>
        /// <param name="line2">Second text line</param>
        /// <param name="line3">Third text line</param>
        /// <returns>The operation success</returns>
        public string ReadKeypad(uint timeout_in_sec, UserKeyboardType? keyboard_type, string line1, string line2, string line3)
        {
            // Returns the entered text, or an empty string on any caught failure, which a caller
            // cannot tell apart from empty input.
            try
            {
                string keyInput;
                // With a keyboard type, all three text lines are passed through ReadKeypad.
                // Without one, ReadKey is used and line2 and line3 are ignored.
                if (keyboard_type.HasValue)
                {
                    ReadKeypadOptional text_input_formatting_options = new()
                    {
                        TextLine1 = line1,
                        TextLine2 = line2,
                        TextLine3 = line3
                    };

                    keyInput = m_maciUserInterface.ReadKeypad(timeout_in_sec, keyboard_type.Value, text_input_formatting_options).InputText;
                }
                else
                {
                    keyInput = m_maciUserInterface.ReadKey(line1, timeout_in_sec);
                }

                // The entered text is written to the INFO log verbatim.
                WriteLog(LogLevel.INFO, "Input entered by User " + keyInput + " ");
                return keyInput;
            }
            catch (TerminalException e)
            {
                WriteLog(e, "The terminal rejected the parameter of the user input request.");
            }
            catch (CommunicationTimeoutException e)
            {
                WriteLog(e, "Communication with the terminal timed out during reading user input.");
            }
            catch (MaciException e)
            {
                WriteLog(e, "A MACI error occurred during reading user input.");
            }
            catch (Exception e)
            {
                WriteLog(e, "An error occurred during reading user input.");
            }

            return string.Empty;
        }

        #endregion

        #endregion
    }
}
