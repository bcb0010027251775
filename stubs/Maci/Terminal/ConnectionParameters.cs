// Stand-in for the terminal SDK's connection parameters: they name the simulated terminal to connect to.
using System;
using System.IO;
using System.Linq;

namespace Ralsalio.ValsaRen.Maci
{
    public abstract class ConnectionParameters : IDisposable
    {
        /// <summary>
        /// Name of the terminal's state file; one simulated terminal per connection.
        /// </summary>
        internal abstract string StateName { get; }

        /// <summary>
        /// The host the connection goes to; null for a link that needs no network.
        /// </summary>
        internal virtual string Host => null;

        /// <summary>
        /// Throws ConnectionFailedException when the terminal does not listen on this connection.
        /// </summary>
        internal virtual void Admit(TerminalState state) { }

        public void Dispose() { }
    }

    public class TcpConnectionParameters : ConnectionParameters
    {
        private readonly string m_host;
        private readonly int m_port;

        public TcpConnectionParameters(string host, int port)
        {
            m_host = host;
            m_port = port;
        }

        internal override string StateName => m_host + "_" + m_port;

        internal override string Host => m_host;

        internal override void Admit(TerminalState state)
        {
            if (!state.IsTcpEnabled)
            {
                throw new ConnectionFailedException("The terminal's TCP port is disabled");
            }
        }
    }

    /// <summary>
    /// A terminal's TLS port is its plain TCP port + 1 (11010 and 11011): both reach the terminal
    /// named after the plain port.
    /// </summary>
    public class SslConnectionParameters : ConnectionParameters
    {
        private readonly string m_host;
        private readonly int m_port;

        public SslConnectionParameters(string host, int port, string client_certificate_path, string client_certificate_password, string terminal_ca_path)
        {
            m_host = host;
            m_port = port;
            ClientCertificatePath = client_certificate_path;
        }

        internal string ClientCertificatePath { get; }

        internal override string StateName => m_host + "_" + (m_port - 1);

        internal override string Host => m_host;

        internal override void Admit(TerminalState state)
        {
            if (!state.IsTlsEnabled || state.Certificates.Count == 0)
            {
                throw new ConnectionFailedException("The terminal's secure connection is not enabled");
            }
            if (!File.Exists(ClientCertificatePath))
            {
                throw new ConnectionFailedException("No client certificate " + ClientCertificatePath);
            }
        }
    }

    public class FactoryTlsConnectionParameters : SslConnectionParameters
    {
        public FactoryTlsConnectionParameters(string host, int port) : base(host, port, null, null, null) { }

        internal override void Admit(TerminalState state) { }
    }

    public class SerialConnectionParameters : ConnectionParameters
    {
        private readonly string m_port;

        public SerialConnectionParameters(string port)
        {
            m_port = port;
        }

        internal override string StateName => "serial_" + m_port;
    }

    public interface IUsbConnectionParameters
    {
        string[] Enumerate();
        void SetSerialNumber(string serial_number);
        void SetUsbEventCallback(UsbEventCallback callback);
        void SetSystemEventCallback(SystemEventCallback callback);
    }

    /// <summary>
    /// The USB terminals plugged in are the state files named usb_&lt;serial number&gt;.
    /// </summary>
    public class UsbConnectionParameters : ConnectionParameters, IUsbConnectionParameters
    {
        private const string PREFIX = "usb_";
        private string m_serialNumber;

        public string[] Enumerate()
        {
            if (!Directory.Exists(TerminalState.Folder))
            {
                return new string[0];
            }
            return Directory.GetFiles(TerminalState.Folder, PREFIX + "*.json")
                .Select(path => Path.GetFileNameWithoutExtension(path).Substring(PREFIX.Length))
                .ToArray();
        }

        public void SetSerialNumber(string serial_number)
        {
            m_serialNumber = serial_number;
        }

        public void SetUsbEventCallback(UsbEventCallback callback) { }

        public void SetSystemEventCallback(SystemEventCallback callback) { }

        internal override string StateName => PREFIX + m_serialNumber;
    }

    public enum ApplicationProtocol
    {
        LegacyRalsalioProtocol,
        ThriftProtocol,
        APP_PROTOCOL_COMMON,
        MSO,
        APP_PROTOCOL_WIEGAND,
        DefaultSsl,
        DATABASE_ACCESS,
        RalsalioTabletWeb
    }
}
