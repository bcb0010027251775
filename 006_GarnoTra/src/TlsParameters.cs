/*
 * Certificate paths, client certificate password and a TLS key-log file path.
 */
namespace GarnoTra
{
    class TlsParameters
    {
        public string TerminalCertAuthPath;
        public string ClientCertPath;
        public string ClientCertPassword;
        public string TlsKeylogFile;
    }
}
