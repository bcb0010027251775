// Stand-in for the terminal SDK's terminal-level types: terminal types,
// peripherals, security state, file details and the callbacks of long operations.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ralsalio.ValsaRen.Maci
{
    public enum TransportProtocol
    {
        TCPIP,
        TLS,
        SERIAL,
        USB
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum TerminalType
    {
        Unknown = 0,
        Sigma = 200,
        MA500 = 210,
        Sigma520 = 220,
        Sigma521 = 221,
        Sigma100Fp4 = 330,
        Sigma110Miso = 331,
        Sigma120Tft = 332,
        Sigma120FlatTft = 333,
        MA5G = 500
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum TerminalPeripheral
    {
        Ethernet,
        WifiClient,
        GprsClient,
        CAP_DISPLAY,
        CAP_SPEAKER,
        CAP_FINGERVEIN,
        CAP_MULTIFINGER,
        CAP_MORPHOSMART_CAMERA
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum SecurityState
    {
        NonSecure,
        STANDARD,
        CONFIDENTIAL
    }

    public class TerminalSecurityState : IDisposable
    {
        private readonly SecurityState m_state;

        public TerminalSecurityState(SecurityState state)
        {
            m_state = state;
        }

        public SecurityState GetSecurityState()
        {
            return m_state;
        }

        public void Dispose() { }
    }

    public class AuthenticityParameters : IAuthenticityParameters
    {
        private readonly byte[] m_data;

        public AuthenticityParameters(ByteVector data)
        {
            m_data = data.Data;
        }

        public byte[] GetData()
        {
            return m_data;
        }

        public void SetData(byte[] data)
        {
            throw new NotSupportedException();
        }

        public void Dispose() { }
    }

    public interface IFileDetails : IDisposable
    {
        string GetName();
        byte[] GetData();
    }

    public class FileDetails : IFileDetails
    {
        private string m_name;
        private FileType m_type;
        private FileSubType m_subType;
        private byte[] m_data = new byte[0];

        public FileDetails() { }

        public FileDetails(string name, FileType type, FileSubType sub_type, FileAction action)
        {
            m_name = name;
            m_type = type;
            m_subType = sub_type;
        }

        public string GetName() { return m_name; }
        public void SetName(string name) { m_name = name; }
        public FileType GetFileType() { return m_type; }
        public void SetFileType(FileType type) { m_type = type; }
        public void SetSubType(FileSubType sub_type) { m_subType = sub_type; }
        public byte[] GetData() { return m_data; }
        internal void SetData(byte[] data) { m_data = data; }

        public void Dispose() { }
    }

    public class Ma5gFileDetails : FileDetails
    {
        public Ma5gFileDetails() { }

        public Ma5gFileDetails(string name, FileType type, FileSubType sub_type, FileAction action)
            : base(name, type, sub_type, action) { }
    }

    public class ProgressMessage
    {
        public ProgressMessage(long progress, long total)
        {
            Progress = progress;
            Total = total;
        }

        public long Progress { get; }
        public long Total { get; }
    }

    public class CommitMessage : ICommitMessage
    {
        public CommitMessage(short progress_percentage)
        {
            ProgressPercentage = progress_percentage;
        }

        public short ProgressPercentage { get; }
        public bool HasErrorCode() { return false; }
        public short ErrorCode => 0;

        public override string ToString()
        {
            return ProgressPercentage + "%";
        }

        public void Dispose() { }
    }

    public delegate void ProgressCallback(ProgressMessage progress);
    public delegate void CommitCallback(CommitMessage status);
    public delegate void TlsKeylogCallback(string tls_keylog);
    public delegate void UsbEventCallback(UsbDeviceEvent status);
    public delegate void SystemEventCallback(UsbSystemEvent status);

    public enum UsbDeviceEvent
    {
        DEVICE_ARRIVAL,
        DEVICE_REMOVAL
    }

    public enum UsbSystemEvent
    {
        SYSTEM_SUSPEND,
        SYSTEM_RESUME
    }
}
