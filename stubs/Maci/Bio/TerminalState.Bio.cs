// Stand-in for what a person does at the terminal's fingerprint sensor: state in the terminal's file.
namespace Ralsalio.ValsaRen.Maci
{
    public partial class TerminalState
    {
        /// <summary>
        /// The finger on the sensor (any text names a finger; null or empty: no finger). Fingers
        /// presented one after another are comma-separated; each capture takes the first.
        /// </summary>
        public string Finger { get; set; }

        /// <summary>
        /// Set by a cancel sent to the terminal; the running capture ends with OPERATION_CANCELED.
        /// </summary>
        public bool BioCancelRequested { get; set; }
    }
}
