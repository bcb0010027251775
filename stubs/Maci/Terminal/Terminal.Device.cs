// Stand-in for the terminal SDK's Terminal members of the terminal itself: information, ping,
// reboot, firmware, files, resets, licences, authentication, security state, and the proxies of
// the configuration family.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Ralsalio.ValsaRen.Maci
{
    public enum BuzzerType { NONE, BUZZER }
    public enum KeyboardType { NONE, NUMERIC }
    public enum PlatformType { MA2G, MA5G }
    public enum ReaderType { NONE, CONTACTLESS }
    public enum ScreenType { NONE, COLOR }

    public partial interface ITerminal
    {
        string[] GetDescriptors();
        string GetDescriptorValue(string name);
        string GetSerialNumber();
        string GetExtendedSerialNumber();
        string GetBioApplicationComment();
        string GetBioApplicationName();
        string GetBioApplicationVersion();
        string GetBioSensorProductInfo();
        string GetBioSensorSensorInfo();
        string GetBioSensorSoftwareInfo();
        string GetBioSensorVersionInfo();
        string GetContactlessVersion();
        string GetEmbeddedMaciVersion();
        uint GetMajorFirmwareVersion();
        uint GetMinorFirmwareVersion();
        uint GetDatabaseCount();
        uint GetMaxNumberOfUsersPerBase();
        TerminalType GetTerminalType();
        BuzzerType GetBuzzerType();
        KeyboardType GetKeyboardType();
        PlatformType GetPlatformType();
        ReaderType GetReaderType();
        ScreenType GetScreenType();
        uint GetSendBufferSize();
        uint GetReceiptBufferSize();
        TerminalPeripheral[] GetPeripherals();
        byte[] Ping(byte[] data);
        void Reboot();
        void SetProgressCallback(ProgressCallback callback);
        void SetCommitCallback(CommitCallback callback);
        void SetTlsKeylogCallback(TlsKeylogCallback callback);
        StatusSet UpdateSoftware(ByteVector file, FirmwareFileFormat format, bool reboot);
        FileDetails DownloadFile(FileDetails file);
        void CommitFile(FileDetails file, bool reboot);
        void CancelFile(FileDetails file);
        void FactoryReset(FactoryResetSettings[] settings);
        void HardReset(bool keep_ethernet);
        string[] GetLicenses();
        void AddLicenses(byte[] licenses);
        IAuthenticityParameters AuthenticateTerminal(AuthenticityParameters challenge);
        void LoadSSLCertificates(string terminal_certificate_path, string host_ca_path, uint tls_profile);
        TerminalSecurityState GetTerminalSecurityState();
        void SetTerminalSecurityState(TerminalSecurityState state);
        IConfigProxy CreateConfigProxy();
        IExternalLinks CreateExternalLinks();
        IScheduleManager CreateScheduleManager();
        IUserInterface CreateUserInterface();
    }

    public partial class Terminal : ITerminal
    {
        private const int FIRMWARE_CHUNK = 4096;

        private ProgressCallback m_progress;
        private CommitCallback m_commit;
        private TlsKeylogCallback m_tlsKeylog;

        public string[] GetDescriptors() { return ReadState().Descriptors.Keys.ToArray(); }

        public string GetDescriptorValue(string name)
        {
            if (!ReadState().Descriptors.TryGetValue(name, out string value))
            {
                throw new MaciArgumentException("Unknown descriptor " + name);
            }
            return value;
        }

        public string GetSerialNumber() { return GetDescriptorValue("TX_SN"); }
        public string GetExtendedSerialNumber() { return GetDescriptorValue("TX_EXT_SN"); }
        public string GetBioApplicationComment() { return GetDescriptorValue("BIO_APP_COMMENT"); }
        public string GetBioApplicationName() { return GetDescriptorValue("BIO_APP_NAME"); }
        public string GetBioApplicationVersion() { return GetDescriptorValue("BIO_APP_VERSION"); }
        public string GetBioSensorProductInfo() { return GetDescriptorValue("SENSOR_PRODUCT"); }
        public string GetBioSensorSensorInfo() { return GetDescriptorValue("SENSOR_INFO"); }
        public string GetBioSensorSoftwareInfo() { return GetDescriptorValue("SENSOR_SOFTWARE"); }
        public string GetBioSensorVersionInfo() { return GetDescriptorValue("SENSOR_VERSION"); }
        public string GetContactlessVersion() { return GetDescriptorValue("CONTACTLESS_VERSION"); }
        public string GetEmbeddedMaciVersion() { return GetDescriptorValue("MACI_VERSION"); }

        /// <summary>
        /// Major and minor number of FW_VERSION ("2.10.5 ..." gives 2 and 10).
        /// </summary>
        public uint GetMajorFirmwareVersion() { return FirmwareVersionPart(0); }
        public uint GetMinorFirmwareVersion() { return FirmwareVersionPart(1); }

        private uint FirmwareVersionPart(int index)
        {
            string[] parts = GetDescriptorValue("FW_VERSION").Split(' ')[0].Split('.');
            return index < parts.Length && uint.TryParse(parts[index], out uint value) ? value : 0;
        }

        public uint GetDatabaseCount() { return (uint)ReadState().Databases.Count; }
        public uint GetMaxNumberOfUsersPerBase() { return ReadState().MaxNumberOfUsersPerBase; }
        public TerminalType GetTerminalType() { return ReadState().TerminalType; }

        public BuzzerType GetBuzzerType()
        {
            return ReadState().Peripherals.Contains(TerminalPeripheral.CAP_SPEAKER) ? BuzzerType.BUZZER : BuzzerType.NONE;
        }

        public KeyboardType GetKeyboardType()
        {
            return ReadState().Peripherals.Contains(TerminalPeripheral.CAP_DISPLAY) ? KeyboardType.NUMERIC : KeyboardType.NONE;
        }

        public PlatformType GetPlatformType()
        {
            return ReadState().TerminalClass == TerminalClass.MA_5G ? PlatformType.MA5G : PlatformType.MA2G;
        }

        public ReaderType GetReaderType()
        {
            return GetContactlessVersion().Length == 0 ? ReaderType.NONE : ReaderType.CONTACTLESS;
        }

        public ScreenType GetScreenType()
        {
            return ReadState().Peripherals.Contains(TerminalPeripheral.CAP_DISPLAY) ? ScreenType.COLOR : ScreenType.NONE;
        }

        public uint GetSendBufferSize() { return FIRMWARE_CHUNK; }
        public uint GetReceiptBufferSize() { return FIRMWARE_CHUNK; }
        public TerminalPeripheral[] GetPeripherals() { return ReadState().Peripherals.ToArray(); }

        public byte[] Ping(byte[] data)
        {
            ReadState();
            return (byte[])data.Clone();
        }

        public void Reboot()
        {
            TerminalState state = ReadState();
            state.RebootCount++;
            state.Save();
        }

        public void SetProgressCallback(ProgressCallback callback) { m_progress = callback; }
        public void SetCommitCallback(CommitCallback callback) { m_commit = callback; }
        public void SetTlsKeylogCallback(TlsKeylogCallback callback) { m_tlsKeylog = callback; }

        /// <summary>
        /// Loads the firmware in chunks (progress), then commits it (commit 100%); a file of the
        /// other generation's format ends in an error status.
        /// </summary>
        public StatusSet UpdateSoftware(ByteVector file, FirmwareFileFormat format, bool reboot)
        {
            TerminalState state = ReadState();
            StatusSet status = new StatusSet();
            bool ma5g = state.TerminalClass == TerminalClass.MA_5G;
            if (format == (ma5g ? FirmwareFileFormat.MA2G_FIRMWARE_FILE_FORMAT : FirmwareFileFormat.MA5G_FIRMWARE_FILE_FORMAT))
            {
                status.AddError(format.ToString(), StatusValue.STATUS_ERROR);
                return status;
            }
            byte[] data = file.Data;
            for (long sent = 0; sent < data.Length; )
            {
                sent = Math.Min(sent + FIRMWARE_CHUNK, data.Length);
                m_progress?.Invoke(new ProgressMessage(sent, data.Length));
            }
            m_commit?.Invoke(new CommitMessage(100));
            state.FirmwareHash = Hex.Of(SHA256.Create().ComputeHash(data));
            if (reboot)
            {
                state.RebootCount++;
            }
            state.Save();
            return status;
        }

        /// <summary>
        /// The diagnostic file is the terminal's descriptors and counters as text.
        /// </summary>
        public FileDetails DownloadFile(FileDetails file)
        {
            if (file.GetFileType() != FileType.DIAGNOSTIC_INFO)
            {
                throw new MaciArgumentException("No file " + file.GetFileType() + " to download");
            }
            TerminalState state = ReadState();
            StringBuilder text = new StringBuilder();
            foreach (var descriptor in state.Descriptors)
            {
                text.AppendLine(descriptor.Key + "=" + descriptor.Value);
            }
            text.AppendLine("REBOOTS=" + state.RebootCount);
            text.AppendLine("FIRMWARE=" + state.FirmwareHash);
            file.SetData(Encoding.UTF8.GetBytes(text.ToString()));
            return file;
        }

        public void CommitFile(FileDetails file, bool reboot)
        {
            TerminalState state = ReadState();
            if (state.PendingCertificate == null || state.PendingCertificate != file.GetName())
            {
                throw new MaciArgumentException("No file " + file.GetName() + " waits for its commit");
            }
            state.Certificates[state.PendingProfile] = state.PendingCertificate;
            state.PendingCertificate = null;
            state.Save();
        }

        public void CancelFile(FileDetails file)
        {
            TerminalState state = ReadState();
            state.PendingCertificate = null;
            state.Save();
        }

        /// <summary>
        /// Puts back the factory value of each part chosen.
        /// </summary>
        public void FactoryReset(FactoryResetSettings[] settings)
        {
            TerminalState state = ReadState();
            TerminalState factory = new TerminalState();
            foreach (FactoryResetSettings setting in settings)
            {
                switch (setting)
                {
                    case FactoryResetSettings.FACTORY_CONFIGURATION_PARAMETERS: state.RegistryKeys = factory.RegistryKeys; break;
                    case FactoryResetSettings.FACTORY_DATE_TIME: state.DateTimeSettings = factory.DateTimeSettings; break;
                    case FactoryResetSettings.FACTORY_ETHERNET: state.IpSettings = factory.IpSettings; break;
                    case FactoryResetSettings.FACTORY_WIFI: state.WifiSettings = factory.WifiSettings; break;
                    case FactoryResetSettings.FACTORY_MOBILE_NETWORK_SETTINGS: state.MobileNetworkSettings = factory.MobileNetworkSettings; break;
                    case FactoryResetSettings.FACTORY_ACCESS_SCHEDULES: state.AccessSchedules = factory.AccessSchedules; break;
                    case FactoryResetSettings.FACTORY_SSL_COMPONENTS: state.Certificates = factory.Certificates; break;
                    case FactoryResetSettings.FACTORY_USER_DB: state.Databases = factory.Databases; break;
                    case FactoryResetSettings.FACTORY_LOGS: state.Logs = factory.Logs; break;
                    case FactoryResetSettings.FACTORY_CRYPTO_KEYS: state.Keys = factory.Keys; break;
                    case FactoryResetSettings.FACTORY_PASSPHRASES: state.Passphrases = factory.Passphrases; break;
                    case FactoryResetSettings.FACTORY_PASSWORDS: state.Passwords = factory.Passwords; break;
                    default: break; // a part the simulated terminal keeps nothing of
                }
            }
            state.Save();
        }

        /// <summary>
        /// Brings the whole terminal back to its factory state, keeping what the device is (its
        /// descriptors, type and peripherals) and its IP settings if asked, and reboots it.
        /// </summary>
        public void HardReset(bool keep_ethernet)
        {
            TerminalState state = ReadState();
            TerminalState factory = new TerminalState { FilePath = state.FilePath, RebootCount = state.RebootCount + 1 };
            factory.Descriptors = state.Descriptors;
            factory.TerminalType = state.TerminalType;
            factory.Peripherals = state.Peripherals;
            if (keep_ethernet)
            {
                factory.IpSettings = state.IpSettings;
            }
            factory.Save();
        }

        public string[] GetLicenses() { return ReadState().Licenses.ToArray(); }

        /// <summary>
        /// A licence file holds one licence a line.
        /// </summary>
        public void AddLicenses(byte[] licenses)
        {
            TerminalState state = ReadState();
            string[] lines = Encoding.UTF8.GetString(licenses).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
            {
                throw new MaciArgumentException("The licence file holds no licence");
            }
            state.Licenses.AddRange(lines.Select(line => line.Trim()).Except(state.Licenses));
            state.Save();
        }

        public IAuthenticityParameters AuthenticateTerminal(AuthenticityParameters challenge)
        {
            if (challenge.GetData() == null || challenge.GetData().Length == 0)
            {
                throw new TerminalException("Empty authentication challenge");
            }
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(ReadState().AuthenticationKey)))
            {
                return new AuthenticityParameters(new ByteVector(hmac.ComputeHash(challenge.GetData())));
            }
        }

        /// <summary>
        /// Loads the terminal certificate of a TLS profile (and the host CA if given); while TLS is
        /// on, the new certificate waits for its commit.
        /// </summary>
        public void LoadSSLCertificates(string terminal_certificate_path, string host_ca_path, uint tls_profile)
        {
            foreach (string path in new[] { terminal_certificate_path, host_ca_path }.Where(p => !string.IsNullOrEmpty(p)))
            {
                if (!File.Exists(path))
                {
                    throw new MaciArgumentException("No certificate file " + path);
                }
            }
            TerminalState state = ReadState();
            string name = Path.GetFileName(terminal_certificate_path);
            if (state.IsTlsEnabled)
            {
                state.PendingCertificate = name;
                state.PendingProfile = tls_profile;
            }
            else
            {
                state.Certificates[tls_profile] = name;
            }
            state.Save();
        }

        public TerminalSecurityState GetTerminalSecurityState()
        {
            return new TerminalSecurityState(ReadState().SecurityState);
        }

        public void SetTerminalSecurityState(TerminalSecurityState security_state)
        {
            TerminalState state = ReadState();
            state.SecurityState = security_state.GetSecurityState();
            state.Save();
        }

        public IConfigProxy CreateConfigProxy()
        {
            ReadState();
            return new ConfigProxy(this);
        }

        public IExternalLinks CreateExternalLinks()
        {
            ReadState();
            return new ExternalLinks(this);
        }

        public IScheduleManager CreateScheduleManager()
        {
            ReadState();
            return new ScheduleManager(this);
        }

        public IUserInterface CreateUserInterface()
        {
            ReadState();
            return new UserInterface(this);
        }

        private static string RandomHex(int length)
        {
            byte[] bytes = new byte[length];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return Hex.Of(bytes);
        }
    }
}
