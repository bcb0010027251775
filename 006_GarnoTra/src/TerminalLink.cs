/*
 * Connection type, host and port used to reach one terminal.
 */
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    class TerminalLink
    {
        public ConnectionType Type;
        public string Host;
        public ushort Port;
    }
}
