// Stand-in for the terminal SDK's connection parameters: they name the simulated terminal to connect to.
namespace Ralsalio.ValsaRen.Maci
{
    public abstract class ConnectionParameters
    {
        /// <summary>
        /// Name of the terminal's state file; one simulated terminal per connection.
        /// </summary>
        internal abstract string StateName { get; }

        /// <summary>
        /// The host the connection goes to; null for a link that needs no network.
        /// </summary>
        internal virtual string Host => null;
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
    }

    public enum ApplicationProtocol
    {
    }
}
