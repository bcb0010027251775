// Stand-in for the terminal SDK's user interface: what is displayed goes to the terminal's state,
// the keys read are the ones typed at the terminal (its state); none typed ends in a timeout.
using System;

namespace Ralsalio.ValsaRen.Maci
{
    public enum UserKeyboardType { NUMERIC, ALPHANUMERIC, PASSWORD }

    public class DisplayTextOptional
    {
        public uint BackgroundColor { get; set; }
        public uint TextColor { get; set; }
        public uint FontSize { get; set; }
    }

    public class ReadKeypadOptional
    {
        public string TextLine1 { get; set; }
        public string TextLine2 { get; set; }
        public string TextLine3 { get; set; }
    }

    public class KeypadInput
    {
        internal KeypadInput(string text)
        {
            InputText = text;
        }

        public string InputText { get; }
    }

    public interface IUserInterface : IDisposable
    {
        void DisplayText(uint x, uint y, uint duration, string message, DisplayTextOptional options);
        void DisplayScreen(uint x, uint y, uint duration, string message);
        KeypadInput ReadKeypad(uint timeout_in_sec, UserKeyboardType keyboard_type, ReadKeypadOptional options);
        string ReadKey(string message, uint timeout_in_sec);
    }

    public class UserInterface : IUserInterface
    {
        private readonly Terminal m_terminal;

        internal UserInterface(Terminal terminal)
        {
            m_terminal = terminal;
        }

        public void DisplayText(uint x, uint y, uint duration, string message, DisplayTextOptional options)
        {
            TerminalState state = m_terminal.ReadState();
            state.Display = new TerminalState.DisplayedText { X = x, Y = y, Duration = duration, Message = message, Options = options };
            state.Save();
        }

        public void DisplayScreen(uint x, uint y, uint duration, string message)
        {
            DisplayText(x, y, duration, message, null);
        }

        public KeypadInput ReadKeypad(uint timeout_in_sec, UserKeyboardType keyboard_type, ReadKeypadOptional options)
        {
            return new KeypadInput(ReadKey(options.TextLine1, timeout_in_sec));
        }

        /// <summary>
        /// Takes the keys typed at the terminal.
        /// </summary>
        public string ReadKey(string message, uint timeout_in_sec)
        {
            TerminalState state = m_terminal.ReadState();
            string keys = state.KeysTyped;
            if (string.IsNullOrEmpty(keys))
            {
                throw new CommunicationTimeoutException("No key typed within " + timeout_in_sec + " s");
            }
            state.KeysTyped = null;
            state.Save();
            return keys;
        }

        public void Dispose() { }
    }
}
