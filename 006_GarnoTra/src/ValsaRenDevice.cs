/*
 * Wraps one terminal connection and the proxy objects that hang off it, such as configuration,
 * database, user interface, external links, encoder, logs, biometrics, key management and
 * schedules. Each proxy is held in its own field, and Dispose releases all of them. The biometric
 * part creates the BioManager from the terminal, sets its callbacks to match the sensor the device
 * reports, and runs acquisitions. Each acquisition checks its arguments, applies biometric
 * parameters and turns the device status into a LocalRecord or null. Failures become log output
 * through the WriteLog overloads, which raise WriteLogEvent. CreateBioManager must succeed before
 * Acquire or AcquireRecord, because both use the BioManager field directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Text;
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    /// <summary>
    /// Wrapper class used to simplify access to the Ralsalio.ValsaRen.Maci objects.
    /// </summary>     
    internal partial class ValsaRenDevice : IDisposable
    {
        #region Maci Proxies Management

        #region ConfigProxy Management

        /// <summary>
        /// Configuration proxy handle. Dispose releases it through DeleteConfigProxy.
        /// </summary>
        private IConfigProxy m_maciConfigProxy;

        /// <summary>
        /// Configuration values are passed as strings, so on/off flags are the text "0" and "1"
        /// rather than booleans.
        /// </summary>
        private const string DISABLED = "0";
        private const string ENABLED = "1";
        /// <summary>
        /// MA2G settings are addressed by slash-separated paths, while the MA5G keys further down
        /// use dotted names. Use each key only with the family its prefix names.
        /// </summary>
        private const string MA2G_REMOTE_TCP_PORT = "/adm/remote management TCP/port";
        private const string MA2G_REMOTE_TCP_ENABLED = "/adm/remote management TCP/enabled";
        private const string MA2G_REMOTE_SSL_PORT = "/adm/remote management SSL/port";
        private const string MA2G_REMOTE_SSL_ENABLED = "/adm/remote management SSL/enabled";
        private const string MA2G_REMOTE_PROFILE_ID = "/adm/remote management SSL/profile id";
        private const string MA2G_REMOTE_PEER_AUTH = "/adm/remote management SSL/peer authentication enabled";
        private const string MA2G_REMOTE_SESSION_CACHE = "/adm/remote management SSL/session cache enabled";
        private const string MA2G_PROFILE0_NAME = "/sslprofile/profile0/name";
        private const string MA2G_PROFILE1_NAME = "/sslprofile/profile1/name";
        private const string MA2G_SERVER_PROFILE_NAME = "SSL_SRV";
        private const string MA2G_PROFILE0_CERT = "/sslprofile/profile0/own certificate";
        private const string MA2G_PROFILE1_CERT = "/sslprofile/profile1/own certificate";
        private const string MA2G_OWN_CERTIFICATE = "MA.p12";
        private const string MA2G_PROFILE0_CA = "/sslprofile/profile0/ca peer certificates";
        private const string MA2G_PROFILE1_CA = "/sslprofile/profile1/ca peer certificates";
        /// <summary>
        /// The value includes a trailing semicolon exactly as written, so keep it when comparing or
        /// building this setting.
        /// </summary>
        private const string MA2G_PEER_CA = "CA_HOST.crt;";
        private const string MA2G_PROFILE0_VERSION = "/sslprofile/profile0/protocole version";
        private const string MA2G_PROFILE1_VERSION = "/sslprofile/profile1/protocole version";
        private const string MA2G_ENABLE_TLSV1 = "3";
        private const string MA5G_TCP_COMM = "comm_channels_state.TCP";
        private const string MA5G_PROFILE_ID = "in_channel.profile_id";
        private const string MA5G_PRIMARY_PORT = "in_channel.primary_port";
        private const string MA5G_SECONDARY_PORT = "in_channel.secondary_port";
        private const string MA5G_SECURE_MODE = "in_channel.SSL_conn_mode";

        #endregion

        #region DatabaseProxy Management

        private IDatabaseProxy m_maciDatabaseProxy;

        /// <summary>
        /// Database number 0.
        /// </summary>
        private const uint DEFAULT_DATABASE_ID = 0u;
        /// <summary>
        /// MA2G field size constants. Identifiers and names have maximums of 24 and 20. The
        /// administrator and time mask lengths are public so callers can use them too.
        /// </summary>
        private const int MA2G_IDENTIFIER_MAX_LENGTH = 24;
        public const int MA2G_ADMINISTRATOR_LENGTH = 3;
        public const int MA2G_TIMEMASK_LENGTH = 84;
        private const int MA2G_NAMES_MAX_LENGTH = 20;
        /// <summary>
        /// The same first and last name fields use different identifiers per family: lower-case
        /// words for MA5G and upper-case codes for MA2G.
        /// </summary>
        public const string MA5G_FIRST_NAME_IDENTIFIER = "first_name";
        public const string MA5G_LAST_NAME_IDENTIFIER = "name";
        public const string MA2G_LAST_NAME_IDENTIFIER = "NAME";
        public const string MA2G_FIRST_NAME_IDENTIFIER = "FNAME";
        public const string MA2G_TIMEMASK_IDENTIFIER = "TMSK";
        public const string MA2G_ADMINISTRATOR_IDENTIFIER = "ADMIN";

        /// <summary>
        /// Current database record set and format, plus two more format objects kept alongside
        /// them.
        /// </summary>
        private IRecordSet m_databaseRecordSet;
        private IDatabaseFormat m_databaseFormat;
        private IDatabaseFormat m_databaseFormatDefault500;
        private IDatabaseFormat m_databaseFormatDefault100;
        private bool m_databaseHasPrivateFields;

        #endregion

        #region UserInterface Management

        private IUserInterface m_maciUserInterface;

        /// <summary>
        /// At 8 bits per pixel a grayscale image has 256 possible levels per pixel.
        /// </summary>
        private const int GRAYSCALE_DEPTH_IN_BITS_PER_PIXEL = 8;

        #endregion

        #region ExternalLinks Management

        private IExternalLinks m_maciExternalLinks;

        #endregion

        #region Encoder Management

        private IEncoder m_maciEncoder;

        /// <summary>
        /// Created with the object rather than on demand, so it exists before any encoder call.
        /// Dispose releases it together with the terminal.
        /// </summary>
        private ICardProfileSet m_encoderCardProfileSet = new CardProfileSet();

        private IDesfireApplication m_encoderDesfireApp;
        private IDesfireProfile m_encoderDesfireProfile;

        private const uint APPLICATION_MASTER_KEY_SETTINGS = 15u;
        private const uint CARD_KEY_SETTINGS = 15u;
        /// <summary>
        /// The special-parameter values 1, 2, 16 and 32 are separate single bits, so they can be
        /// combined with bitwise OR. For example, no card format on write plus no PICC
        /// diversification gives 1 | 16 = 17.
        /// </summary>
        private const uint SPECIAL_PARAMETERS_NO_CARD_FORMAT_ON_WRITE = 1u;
        private const uint SPECIAL_PARAMETERS_NO_KEY_ROTATION_ON_READ = 2u;
        private const uint SPECIAL_PARAMETERS_NO_PICC_DIVERSIFICATION = 16u;
        private const uint SPECIAL_PARAMETERS_NO_APP_DIVERSIFICATION = 32u;
        /// <summary>
        /// MA5G names these three key roles with indexes 0, 1 and 2. The MA2G constants below use
        /// different values for the same roles, one set for AES and one for 3DES.
        /// </summary>
        private const uint MA5G_DESFIRE_MASTER_KEY_PICC = 0u;
        private const uint MA5G_DESFIRE_MASTER_KEY_APP = 1u;
        private const uint MA5G_DESFIRE_FILE_READ_KEY = 2u;
        private const uint MA2G_DESFIRE_AES_MASTER_KEY_PICC = 262402u;
        private const uint MA2G_DESFIRE_AES_MASTER_KEY_APP = 262404u;
        private const uint MA2G_DESFIRE_AES_FILE_READ_KEY = 262406u;
        private const uint MA2G_DESFIRE_3DES_MASTER_KEY_PICC = 131330u;
        private const uint MA2G_DESFIRE_3DES_MASTER_KEY_APP = 131332u;
        private const uint MA2G_DESFIRE_3DES_FILE_READ_KEY = 131334u;

        #endregion

        #region LogProxy Management

        private ILogProxy m_maciLogProxy;

        /// <summary>
        /// Public limit of 8000 on MA2G log lines.
        /// </summary>
        public const int MA2G_MAX_LOG_LINES = 8000;

        #endregion

        #region BioManager Management

        private IBioManager m_maciBioManager;

        #endregion

        #region KeyManagementSystem

        private IKeyManagementSystem m_maciKeyManagementSystem;

        /// <summary>
        /// One list per key type handled through the key management system.
        /// </summary>
        private IList<ContactlessDesfireKey> m_kmsDesfireKeys;
        private IList<ContactlessMifareKey> m_kmsMifareKeys;
        private IList<ContactlessIclassKey> m_kmsIclassKeys;
        private IList<ContactlessSeosKey> m_kmsSeosKeys;
        private IList<RsaKey> m_kmsRsaKeys;
        private IList<AesKey> m_kmsAesKeys;

        #endregion

        #region ScheduleManager

        private IScheduleManager m_maciScheduleManager;

        #endregion

        #endregion
        #region Disposed/Reset

        /// <summary>
        /// Becomes true during the first Dispose call, so later calls skip all cleanup.
        /// </summary>
        private bool m_disposedValue;

        #endregion
        #region Terminal Instance Management

        public const string MA2G_DEFAULT_CERTIFICATE_PASSPHRASE = "<ma2g-certificate-passphrase>";
        public const string MA5G_DEFAULT_CERTIFICATE_PASSPHRASE = "<ma5g-certificate-passphrase>";
        /// <summary>
        /// Default unsecured and secured ports are consecutive: 11010 and 11011.
        /// </summary>
        public const ushort DEFAULT_UNSECURE_PORT = 11010;
        public const ushort DEFAULT_SECURE_PORT = 11011;

        /// <summary>
        /// In a .NET custom format 'T' is not a specifier, so it is copied literally. This gives a
        /// 15-character, 24-hour stamp with no separators. The field is readonly per instance, not
        /// a const.
        /// </summary>
        public readonly string ISO8601_DATETIME = "yyyyMMddTHHmmss";

        /// <summary>
        /// The nullable capability fields can hold an unknown state that is distinct from false. A
        /// check written as "== true" treats unknown the same as false.
        /// </summary>
        private bool m_terminalIsConnected;
        private bool m_terminalIsSecure;
        private bool m_terminalIsSigmaLegacy;
        private bool? m_terminalHasWaveSensor;
        private bool? m_terminalHasVPSensor;
        private bool? m_terminalHasVisionPassSensor;
        private bool? m_terminalHasScreen;
        private bool? m_terminalHasSpeaker;
        private bool? m_terminalIsUpgradeable;
        private ProductNumbers? m_terminalProductNumber;
        private Family? m_terminalFamily;

        private ITerminal      m_maciTerminal;
        private IUsbConnectionParameters m_maciUsb;
        private ApplicationProtocol      m_terminalAppProtocol;

        private Ma5gFileDetails _lastUploadedCertificate;
        private string m_tlsKeylogFile;
        /// <summary>
        /// Created with the object so text can be appended without first checking for null.
        /// </summary>
        private StringBuilder m_tlsKeylog = new StringBuilder();
        private uint m_connectionTimeout;

        /// <summary>
        /// 120000 milliseconds is two minutes.
        /// </summary>
        private const int DIAGNOSTIC_TIMEOUT_MILLISECONDS = 120000;

        #endregion

        /// <summary>
        /// Resets the connection state first, then sets up the default database formats, so a new
        /// instance starts disconnected with formats ready.
        /// </summary>
        public ValsaRenDevice()
        {
            ResetConnection();
            InitializeDefaultDatabaseFormats();
        }

        /// <summary>
        /// Standard dispose pattern. Managed resources are released only when disposing is true,
        /// and the flag stops a second call from disposing anything twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposedValue)
            {
                if (disposing)
                {
                    // Proxies go first and the terminal goes last, because at least the BioManager
                    // is created from the terminal.
                    DeleteConfigProxy();
                    DeleteDatabaseProxy();
                    DeleteUserInterface();
                    DeleteExternalLinks();
                    DeleteEncoder();
                    DeleteLogProxy();
                    DeleteBioManager();
                    DeleteKeyManagementSystem();
                    DeleteScheduleManager();
                    
                    // DisposeAndReset takes each field by reference, so the helper receives the
                    // field itself and not a copy of the handle.
                    Tools.DisposeAndReset(ref m_encoderCardProfileSet);
                    Tools.DisposeAndReset(ref m_maciTerminal);
                }

                // Set whether or not disposing was true, so a later call does nothing either way.
                m_disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Ne changez pas ce code. Placez le code de nettoyage dans la méthode 'Dispose(bool disposing)'
            Dispose(disposing: true);
            // No finalizer work remains after explicit disposal, so the runtime is told to skip
            // it.
            GC.SuppressFinalize(this);
        }
        #region Events

        #region Log Events

        /// <summary>
        /// The only output channel for log messages. With no subscribers, every message is silently
        /// dropped.
        /// </summary>
        public event EventHandler<WriteLogEventArgs> WriteLogEvent;

        /// <summary>
        /// Every WriteLog overload ends here. The handler is copied to a local first, so an
        /// unsubscribe between the null check and the call cannot leave a null delegate.
        /// </summary>
        private void WriteLog(LogLevel level, Color color, string text)
        {
            EventHandler<WriteLogEventArgs> handler = WriteLogEvent;
            if (handler != null)
            {
                WriteLogEventArgs eventArgs = new WriteLogEventArgs() { Level = level, Text = text, Color = color };
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Color.Empty means no particular colour was requested.
        /// </summary>
        private void WriteLog(LogLevel level, string text)
        {
            WriteLog(level, Color.Empty, text);
        }

        private void WriteLog(LogLevel level, string format, params object[] args)
        {
            WriteLog(level, Color.Empty, format, args);
        }

        /// <summary>
        /// Formats with the invariant culture, so numbers in log text look the same on every
        /// machine. A format string with mismatched placeholders makes string.Format throw here.
        /// </summary>
        private void WriteLog(LogLevel level, Color color, string format, params object[] args)
        {
            string text = string.Format(CultureInfo.InvariantCulture, format, args);
            WriteLog(level, color, text);
        }

        /// <summary>
        /// Exception logging defaults to ERROR level.
        /// </summary>
        private void WriteLog(Exception ex, string message)
        {
            WriteLog(LogLevel.ERROR, ex, message);
        }

        /// <summary>
        /// Logs the caller's message at the given level, then details at DEBUG in this order:
        /// exception type, then error code and identifier for terminal exceptions, then each Data
        /// entry, then the exception's own message.
        /// </summary>
        private void WriteLog(LogLevel level, Exception ex, string message)
        {
            WriteLog(level, message);
            WriteLog(LogLevel.DEBUG, "Exception Type = {0}", ex.GetType().Name);

            // Only TerminalException and types derived from it carry an error code and identifier.
            // Other exceptions skip these two lines.
            TerminalException terminalException = ex as TerminalException;
            if (terminalException != null)
            {
                WriteLog(LogLevel.DEBUG, "Error Code = {0}", terminalException.GetErrorCode());
                WriteLog(LogLevel.DEBUG, "Identifier = '{0}'", terminalException.GetIdentifier());
            }

            // Data is a non-generic IDictionary, so entries are read as DictionaryEntry. An empty
            // dictionary adds no lines.
            foreach (DictionaryEntry entry in ex.Data)
            {
                WriteLog(LogLevel.DEBUG, "Exception Data[{0}] = {1}", entry.Key, entry.Value);
            }

            WriteLog(LogLevel.DEBUG, "Exception Message = {0}", ex.Message);
        }

        private void WriteLog(Exception ex, string format, params object[] args)
        {
            WriteLog(LogLevel.ERROR, ex, format, args);
        }

        /// <summary>
        /// Formats once with the invariant culture, then passes the plain text on, so braces in the
        /// result are not treated as format items again.
        /// </summary>
        private void WriteLog(LogLevel level, Exception ex, string format, params object[] args)
        {
            string message = string.Format(CultureInfo.InvariantCulture, format, args);
            WriteLog(level, ex, message);
        }

        #endregion

        #region Capture Events

        /// <summary>
        /// Public capture events for status, progress, quality, image and consolidation.
        /// </summary>
        public event EventHandler<CaptureStatusEventArgs> CaptureStatusEvent;
        public event EventHandler<CaptureProgressEventArgs> CaptureProgressEvent;
        public event EventHandler<CaptureQualityEventArgs> CaptureQualityEvent;
        public event EventHandler<CaptureImageEventArgs> CaptureImageEvent;
        public event EventHandler<CaptureConsolidationEventArgs> CaptureConsolidationEvent;

        #endregion

        #endregion
        #region BioManager
        #region BioManager Handling
        /// <summary>
        /// Returns true once the BioManager exists and its callbacks are set. Returns false after
        /// logging any exception, including the case where m_maciTerminal is null. Calling it again
        /// reuses the existing manager but sets its callbacks again.
        /// </summary>
        public bool CreateBioManager()
        {
            try
            {
                // Create the BioManager if it doesn't already exist
                if (m_maciBioManager == null)
                {
                    m_maciBioManager = m_maciTerminal.CreateBioManager();
                    WriteLog(LogLevel.VERBOSE, "BioManager created.");
                }
                
                // Set all necessary BioManager's callbacks
                WriteLog(LogLevel.VERBOSE, "Setting callbacks...");
                // Finger and enrollment callbacks are set for every sensor type.
                m_maciBioManager.SetFingerCallback(OnMaciBioEventCallback);
                m_maciBioManager.SetEnrollmentCallback(OnMaciEnrollmentCallback);
                
                // Multi-finger or VisionPass sensors get the single biometry callback. All other
                // sensors get separate image and quality callbacks.
                if (HasMultiFingerSensor == true || HasVisionPassSensor == true)
                {
                    m_maciBioManager.SetBiometryCallback(OnMaciBiometryCallback);
                }
                else
                {
                    m_maciBioManager.SetImageCallback(OnMaciImageCallback);
                    // In this branch the VisionPass check was not true. The quality callback is
                    // added only when it compares equal to false, not when it is unknown.
                    if (HasVisionPassSensor == false)
                    {
                        m_maciBioManager.SetQualityCallback(OnMaciQualityCallback);
                    }
                }
                
                WriteLog(LogLevel.VERBOSE, "... Callbacks set.");
                return true;
            }
            catch (MaciException maciException)
            {
                WriteLog(maciException, "A MACI error occurred while creating the BioManager.");
            }
            catch (Exception exception)
            {
                WriteLog(exception, "An error occurred while creating the BioManager.");
            }
            return false;
        }

        /// <summary>
        /// Does nothing if no BioManager exists, so calling it twice, or before CreateBioManager,
        /// is harmless.
        /// </summary>
        public void DeleteBioManager()
        {
            if (m_maciBioManager != null)
            {
                Tools.DisposeAndReset(ref m_maciBioManager);
                WriteLog(LogLevel.VERBOSE, "BioManager deleted.");
            }
        }
        #endregion
        #region Acquisition
        /// <summary>
        /// Captures biometry and returns it as a LocalRecord, or returns null after logging any
        /// invalid argument, unusable status or exception. The checks reject negative values before
        /// they are cast to uint for the device call. For example, timeoutSeconds -1 would
        /// otherwise become 4294967295.
        /// </summary>
        public LocalRecord Acquire(int templateCount, BioDataFormat biometricFormat, int templateSize, bool enableConsolidation, int timeoutSeconds, BioParameters bioParams)
        {
            // Size 0 is rejected here, before the format switch, so it is refused even for formats
            // that would later force the size to 1.
            if (templateSize == 0)
            {
                // If one wishes to export templates, one needs to provide a non-zero template size
                WriteLog(LogLevel.ERROR, "You must specify a non-zero template size to perform an acquisition with template export.");
                return null;
            }
            
            if (templateSize < 0)
            {
                // Template size may not be negative at any rate
                WriteLog(LogLevel.ERROR, "Template size may not be negative.");
                return null;
            }
            
            if (templateCount < 0)
            {
                // Template count may not be negative
                WriteLog(LogLevel.ERROR, "Template count may not be negative.");
                return null;
            }
            
            if (timeoutSeconds < 0)
            {
                // Timeout may not be negative, either
                WriteLog(LogLevel.ERROR, "Timeout may not be negative.");
                return null;
            }

            // The two ISO formats keep the caller's size, Unknown is refused, and any other format
            // is sent with size 1. For example, size 512 with a non-ISO format reaches the device
            // as 1.
            switch (biometricFormat)
            {
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMR:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMC_CS:
                {
                    break; // All is well.
                }
                case BioDataFormat.Unknown:
                {
                    WriteLog(LogLevel.ERROR, "You must specify a template format to perform an acquisition with template export.");
                    return null;
                }
                default:
                {
                    // Template size must be 1 for any other format.
                    templateSize = 1;
                    break;
                }
            }
            
            // Catch clauses run from narrower to broader exception types. C# rejects a catch
            // placed after one for its base type, so reordering them can break the build.
            try
            {
                // Parameters are applied before the capture so that this acquisition uses them.
                SetBioParameters(bioParams);

                // Consolidation selects CONSOLIDATED; otherwise NOT_CONSOLIDATED is used.
                EnrollmentType enrollmentType = enableConsolidation == true ? EnrollmentType.CONSOLIDATED : EnrollmentType.NOT_CONSOLIDATED;
                
                // The using block disposes the result after the record has been converted,
                // whichever status branch returns.
                using (AcquisitionResult acquisitionResult = m_maciBioManager.Acquire(biometricFormat, (uint) templateSize, (uint) templateCount, enrollmentType, (uint) timeoutSeconds))
                {
                    BiometricStatus biometricStatus = acquisitionResult.GetStatus();

                    Record record = acquisitionResult.GetRecord();
                
                    switch (biometricStatus)
                    {
                        case BiometricStatus.OK:
                        {
                            // Everything went fine.
                            WriteLog(LogLevel.VERBOSE, "The user biometry has been acquired successfully.");
                            WriteLog(LogLevel.VERBOSE, string.Format("Record contains {0} biometries:", record.GetBioDataListSize()));
                            // The list size is read again on each pass. Each BioData is disposed
                            // right after its line is logged.
                            for (uint i = 0; i < record.GetBioDataListSize(); ++i)
                            {
                                using (BioData bioData = record.GetBioData(i))
                                {
                                    BioDataFormat format = bioData.GetFormat();
                                    int length = bioData.GetData().Length;
                                    uint quality = bioData.GetQuality();
                                    BioDataType biodatatype = bioData.GetBioDataType();
                                    WriteLog(LogLevel.VERBOSE, string.Format("    {0} found with a {1} template of size {2} and quality = {3}", biodatatype, format, length, quality));
                                }
                            }
                            // OK and WARNING_VERIFICATION_INCONSISTENT are the only statuses that
                            // return a record. All other statuses fall through to null.
                            return LocalRecord.FromMaciRecord(acquisitionResult.GetRecord());
                        }
                        case BiometricStatus.WARNING_VERIFICATION_INCONSISTENT:
                        {
                            WriteLog(LogLevel.VERBOSE, "The user has tried to enroll the same finger multiple times.");
                            return LocalRecord.FromMaciRecord(acquisitionResult.GetRecord());
                        }
                        // These statuses only log and then break out, so the method returns null.
                        case BiometricStatus.WARNING_IDENTIFICATION_INCONSISTENT:
                        {
                            WriteLog(LogLevel.VERBOSE, "The user has used a different finger for each capture.");
                            break;
                        }
                        case BiometricStatus.FFD:
                        {
                            WriteLog(LogLevel.VERBOSE, "Biometry quality is too low to be acquired.");
                            break;
                        }
                        case BiometricStatus.RALSALIO_FINGER_TOO_MOIST:
                        {
                            WriteLog(LogLevel.VERBOSE, "Finger is too moist to be acquired.");
                            break;
                        }
                        case BiometricStatus.RALSALIO_FAKE_FINGER:
                        {
                            WriteLog(LogLevel.VERBOSE, "Fake biometry was detected.");
                            break;
                        }
                        default:
                        {
                            WriteLog(LogLevel.WARNING, string.Format("Acquisition failed with status = {0}", biometricStatus));
                            break;
                        }
                    }
                    return null;
                }
            }
            catch (BiometricException biometricException)
            {
                // A cancellation is logged as one line with its code. Other biometric errors get
                // the full exception detail.
                if (biometricException.GetErrorCode() == StatusValue.STC_REQUEST_CANCELLED)
                {
                    WriteLog(LogLevel.ERROR, string.Format("Command was cancelled by operator: {0}", biometricException.GetErrorCode()));
                }
                else
                {
                    WriteLog(biometricException, "A biometric operation failed occurred during acquisition.");
                }
            }
            catch (OperationTimeoutException)
            {
                WriteLog(LogLevel.ERROR, "The terminal did not capture any biometry within the allotted time.");
            }
            catch (TerminalProtocolException)
            {
                WriteLog(LogLevel.ERROR, "Received invalid data.");
            }
            catch (TerminalException terminalException)
            {
                WriteLog(terminalException, "The terminal returned an error during acquisition");
            }
            catch (CommunicationTimeoutException communicationTimeoutException)
            {
                WriteLog(communicationTimeoutException, "Communication with the terminal timed out during acquisition.");
            }
            catch (MaciException maciException)
            {
                WriteLog(maciException, "A MACI error occurred during acquisition.");
            }
            catch (Exception exception)
            {
                WriteLog(exception, "An error occurred during acquisition.");
            }
            return null;
        }

        /// <summary>
        /// Captures one sample per identifier into a record built here, which the device fills in
        /// place, and returns it converted to LocalRecord or null. There is no template count: the
        /// number of identifiers sets how many samples are requested. Argument checks and the
        /// format rule match Acquire.
        /// </summary>
        public LocalRecord AcquireRecord(BioDataIdentifier[] identifiers, BioDataFormat biometricFormat, int templateSize, bool enableConsolidation, int timeoutSeconds, BioParameters bioParams)
        {
            if (templateSize == 0)
            {
                // If one wishes to export templates, one needs to provide a non-zero template size
                WriteLog(LogLevel.ERROR, "You must specify a non-zero template size to perform an acquisition with template export.");
                return null;
            }
            
            if (templateSize < 0)
            {
                // Template size may not be negative at any rate
                WriteLog(LogLevel.ERROR, "Template size may not be negative.");
                return null;
            }
            
            if (timeoutSeconds < 0)
            {
                // Timeout may not be negative, either
                WriteLog(LogLevel.ERROR, "Timeout may not be negative.");
                return null;
            }

            switch (biometricFormat)
            {
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMR:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMC_CS:
                {
                    break; // All is well.
                }
                case BioDataFormat.Unknown:
                {
                    WriteLog(LogLevel.ERROR, "You must specify a template format to perform an acquisition with template export.");
                    return null;
                }
                default:
                {
                    // Template size must be 1 for any other format.
                    templateSize = 1;
                    break;
                }
            }

            try
            {
                // recordIn is both input and output. The device call fills it, and it stays alive
                // until the using block ends.
                using (Record recordIn = new Record())
                {
                    foreach (BioDataIdentifier identifier in identifiers)
                    {
                        // Each entry starts with empty data, the MA_SAMPLE type, the requested
                        // format and its identifier. This tells the device which finger to capture
                        // for each slot. An empty identifiers array sends a record with no
                        // entries.
                        recordIn.AddBioData(new BioData(new ByteVector(), BioDataType.MA_SAMPLE, biometricFormat, identifier));
                    }

                    SetBioParameters(bioParams);

                    EnrollmentType enrollmentType = enableConsolidation == true ? EnrollmentType.CONSOLIDATED : EnrollmentType.NOT_CONSOLIDATED;

                    // Unlike Acquire, this call returns only a status, and the captured data is
                    // read back from recordIn.
                    BiometricStatus biometricStatus = m_maciBioManager.AcquireRecord(recordIn, biometricFormat, (uint) templateSize, enrollmentType, (uint) timeoutSeconds);

                    switch (biometricStatus)
                    {
                        case BiometricStatus.OK:
                        {
                            // Everything went fine.
                            WriteLog(LogLevel.INFO, "The user biometry has been acquired successfully.");
                            WriteLog(LogLevel.VERBOSE, string.Format("Record contains {0} biometries:", recordIn.GetBioDataListSize()));
                            for (uint i = 0; i < recordIn.GetBioDataListSize(); ++i)
                            {
                                using (BioData bioData = recordIn.GetBioData(i))
                                {
                                    BioDataIdentifier identifier = bioData.GetIdentifier();
                                    // Drops the first 18 characters of the identifier's name to
                                    // keep a shorter finger label for the log.
                                    string fingerText = identifier.ToString().Substring(18);
                                    BioDataFormat format = bioData.GetFormat();
                                    int length = bioData.GetData().Length;
                                    uint quality = bioData.GetQuality();
                                    WriteLog(LogLevel.VERBOSE, string.Format("    {0} found with a {1} template of size {2} and quality = {3}", fingerText, format, length, quality));
                                }
                            }
                            // The conversion happens inside the using block, while recordIn has
                            // not yet been disposed.
                            return LocalRecord.FromMaciRecord(recordIn);
                        }
                        case BiometricStatus.WARNING_VERIFICATION_INCONSISTENT:
                        {
                            WriteLog(LogLevel.VERBOSE, "User tried to enroll the same finger twice.");
                            return LocalRecord.FromMaciRecord(recordIn);
                        }
                        case BiometricStatus.WARNING_IDENTIFICATION_INCONSISTENT:
                        {
                            WriteLog(LogLevel.VERBOSE, "User seems to have used a different finger for each capture.");
                            break;
                        }
                        case BiometricStatus.FFD:
                        {
                            WriteLog(LogLevel.VERBOSE, "Biometry quality is too low to be acquired.");
                            break;
                        }
                        case BiometricStatus.RALSALIO_FINGER_TOO_MOIST:
                        {
                            WriteLog(LogLevel.VERBOSE, "Finger is too moist to be acquired.");
                            break;
                        }
                        case BiometricStatus.RALSALIO_FAKE_FINGER:
                        {
                            WriteLog(LogLevel.VERBOSE, "Fake biometry was detected.");
                            break;
                        }
                        default:
                        {
                            WriteLog(LogLevel.WARNING, string.Format("Record acquisition failed with status = {0}", biometricStatus));
                            break;
                        }
                    }
                    // Every status except OK and WARNING_VERIFICATION_INCONSISTENT ends here with
                    // null.
                    return null;
                }
            }
            catch (BiometricException biometricException)
            {
                if (biometricException.GetErrorCode() == StatusValue.STC_REQUEST_CANCELLED)
                {
                    WriteLog(LogLevel.ERROR, string.Format("Command was cancelled by operator: {0}", biometricException.GetErrorCode()));
                }
                else
                {
                    WriteLog(biometricException, "A biometric operation failed occurred during record acquisition.");
                }
            }
            catch (OperationTimeoutException)
            {
                WriteLog(LogLevel.ERROR, "The terminal did not capture any biometry within the allotted time.");
            }
            catch (TerminalProtocolException)
            {
                WriteLog(LogLevel.ERROR, "Received invalid data.");
            }
            catch (TerminalException terminalException)
            {
                WriteLog(terminalException, "The terminal returned an error during record acquisition");
            }
            catch (CommunicationTimeoutException communicationTimeoutException)
            {
                WriteLog(communicationTimeoutException, "Communication with the terminal timed out during record acquisition.");
            }
            catch (Exception exception)
            {
                // The general handler adds the exception type to the message before logging the
                // details.
                WriteLog(exception, string.Format("An error occurred during record acquisition: {0}.", exception.GetType()));
            }
            return null;
        }
        #endregion
        #endregion
    }
}
