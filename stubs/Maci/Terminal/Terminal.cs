// Stand-in for the terminal SDK's Terminal: a connection to a simulated terminal (TerminalState).
// Only loopback hosts connect; each part of the stand-in adds its members in its own partial file.
using System;
using System.Net;

namespace Ralsalio.ValsaRen.Maci
{
    public partial class Terminal : IDisposable
    {
        private string m_stateName;
        private uint m_timeoutInMs = 10000;

        internal ApplicationProtocol Protocol { get; private set; }

        public void Connect(ConnectionParameters parameters, ApplicationProtocol protocol)
        {
            string host = parameters.Host;
            if (host != null && !IsLoopback(host))
            {
                throw new ConnectionFailedException("Unable to connect to " + host);
            }
            parameters.Admit(TerminalState.Load(parameters.StateName));
            m_stateName = parameters.StateName;
            Protocol = protocol;
            if (parameters is SslConnectionParameters)
            {
                m_tlsKeylog?.Invoke("CLIENT_RANDOM " + RandomHex(32) + " " + RandomHex(48));
            }
        }

        internal static bool IsLoopback(string host)
        {
            return string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || (IPAddress.TryParse(host, out IPAddress address) && IPAddress.IsLoopback(address));
        }

        /// <summary>
        /// The terminal's state as its file holds it now; a change is kept by its Save().
        /// </summary>
        internal TerminalState ReadState()
        {
            if (m_stateName == null)
            {
                throw new CommunicationException("The terminal is not connected");
            }
            return TerminalState.Load(m_stateName);
        }

        public void SetTimeoutInMs(uint timeout)
        {
            m_timeoutInMs = timeout;
        }

        public uint GetTimeoutInMs()
        {
            return m_timeoutInMs;
        }

        public void Dispose()
        {
            m_stateName = null;
        }
    }
}
