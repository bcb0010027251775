// Stand-in for the terminal SDK's Terminal: a connection to a simulated terminal (TerminalState).
// Only loopback hosts connect; each part of the stand-in adds its members in its own partial file.
using System;
using System.Net;

namespace Ralsalio.ValsaRen.Maci
{
    public partial class Terminal : IDisposable
    {
        private string m_stateName;
        private int m_timeoutInMs = 10000;

        public void Connect(ConnectionParameters parameters, ApplicationProtocol protocol)
        {
            string host = parameters.Host;
            if (host != null && !IsLoopback(host))
            {
                throw new ConnectionFailedException("Unable to connect to " + host);
            }
            TerminalState.Load(parameters.StateName);
            m_stateName = parameters.StateName;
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

        public void SetTimeoutInMs(int timeout)
        {
            m_timeoutInMs = timeout;
        }

        public int GetTimeoutInMs()
        {
            return m_timeoutInMs;
        }

        public void Dispose()
        {
            m_stateName = null;
        }
    }
}
