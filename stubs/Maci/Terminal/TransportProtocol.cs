// Stand-in for the terminal SDK's transport protocols.
namespace Ralsalio.ValsaRen.Maci
{
    public enum TransportProtocol
    {
        TCPIP
    }
}
