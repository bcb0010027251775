/*
 * Connection settings: transport and protocol codes from Constants, address, port.
 */
namespace Domain.DTOs
{
    public class ConnectionDTO
    {
        public int ConnectionType { get; set; }
        public int ApplicationProtocol { get; set; }
        public string NetworkAddress { get; set; }
        public string NetworkPort { get; set; }
    }
}
