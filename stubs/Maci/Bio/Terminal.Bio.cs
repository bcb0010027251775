// Stand-in for the terminal SDK's Terminal members that the biometric side uses.
namespace Ralsalio.ValsaRen.Maci
{
    public partial interface ITerminal
    {
        void FastConnect(ConnectionParameters parameters, ApplicationProtocol protocol);

        void CancelOperation();

        BioManager CreateBioManager();
    }

    public partial class Terminal : ITerminal
    {
        /// <summary>
        /// A connection for short commands sent while another connection is busy (a cancel).
        /// </summary>
        public void FastConnect(ConnectionParameters parameters, ApplicationProtocol protocol)
        {
            Connect(parameters, protocol);
        }

        /// <summary>
        /// Ends the operation the terminal is running; a capture ends with OPERATION_CANCELED.
        /// </summary>
        public void CancelOperation()
        {
            TerminalState state = ReadState();
            state.BioCancelRequested = true;
            state.Save();
        }

        public BioManager CreateBioManager()
        {
            ReadState();
            return new BioManager(this);
        }
    }
}
