using System;

namespace DESFireEncoding
{
    public enum TerminalType
    {
        MA2G,
        MA5G
    }

    public enum OutputType
    {
        Default,
        Info,
        Warning,
        Error,
        Exception,
        Data
    }

    public class OutputEventArgs : EventArgs
    {
        public OutputType Type { get; set; }
        public string Text { get; set; }
        public bool NewLine { get; set; }
    }

    interface ITerminalEncoder
    {
        void SetKeys(string cardKeyHex, string appKeyHex, string readKeyHex);
        void ReadCard();
        void EncodeCard(string userId, string userName);
        void DeleteCard();
    }

    interface ITerminalOutput
    {
        /// <summary>
        /// This is a settable delegate property rather than an event, so assigning it replaces
        /// every handler set before.
        /// </summary>
        EventHandler<OutputEventArgs> OutputMessage { get; set; }
    }
}
