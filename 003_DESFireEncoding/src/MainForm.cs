/*
 * Runs three card operations (encode, read, delete) against a terminal reached by address and
 * port, and logs their progress in a rich text box. Each button handler disables all three action
 * buttons, copies control values into locals on the UI thread, runs the matching worker on a
 * thread-pool task, and re-enables the buttons in its finally block. Each worker builds a new
 * MATerminal, routes its OutputMessage events to the output box, calls SetKeys before the card
 * operation, and catches any exception and writes it out as text. Every message goes through
 * AppendToOutputBox, which runs the append on the UI thread.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DESFireEncoding.Properties;

namespace DESFireEncoding
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // The designer sets only the 2G buttons from settings, so setting each 5G button to
            // the opposite value leaves one button of each pair selected even when the stored
            // setting is false.
            ReaderIsMA5G.Checked = !ReaderIsMA2G.Checked;
            EncoderIsMA5G.Checked = !EncoderIsMA2G.Checked;
        }

        private async void EncodeCardButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling all three buttons keeps a second operation from starting while this
                // one runs in the background, and the finally block turns them back on even if
                // reading a control or the task throws.
                ReadCardButton.Enabled = false;
                EncodeCardButton.Enabled = false;
                DeleteCardButton.Enabled = false;

                // Controls are read here on the UI thread because the worker runs on another
                // thread. The port box is limited to 1024–65535, so the cast to ushort keeps the
                // value.
                var address = EncoderAddress.Text;
                var port = (ushort)EncoderPort.Value;
                var type = EncoderIsMA2G.Checked ? TerminalType.MA2G : TerminalType.MA5G;
                var cardKeyHex = CardKey.Text;
                var appKeyHex = AppKey.Text;
                var readKeyHex = ReadKey.Text;
                var userId = UserId.Text;
                var userName = UserName.Text;

                // EncodeCard catches its own exceptions, so this await normally completes without
                // throwing.
                await Task.Run(() => EncodeCard(address, port, type, cardKeyHex, appKeyHex, readKeyHex, userId, userName));
            }
            finally
            {
                ReadCardButton.Enabled = true;
                EncodeCardButton.Enabled = true;
                DeleteCardButton.Enabled = true;
            }
        }

        private void EncodeCard(string address, ushort port, TerminalType type, string cardKeyHex, string appKeyHex, string readKeyHex, string userId, string userName)
        {
            // A fresh terminal is built for each operation, so address, port or type edits made
            // between clicks apply to the next click.
            var terminal = new MATerminal(address, port, type);
            terminal.OutputMessage += (sender, e) => AppendToOutputBox(e.Type, e.Text, e.NewLine);

            try
            {
                WriteLine("Updating terminal keys.");
                // If SetKeys throws, the card call after it is skipped and the catch below reports
                // failure; the read and delete workers keep the same order.
                terminal.SetKeys(cardKeyHex, appKeyHex, readKeyHex);
                WriteLine("Encoding card.");
                terminal.EncodeCard(userId, userName);
                WriteLine("The card has been successfully encoded.", OutputType.Info);
            }
            catch (Exception exc)
            {
                // The exception text is written without a trailing newline because FormatException
                // already ends each line with AppendLine.
                WriteException(exc);
                WriteLine("The card has not been encoded.", OutputType.Error);
            }
        }

        private async void ReadCardButton_Click(object sender, EventArgs e)
        {
            try
            {
                ReadCardButton.Enabled = false;
                EncodeCardButton.Enabled = false;
                DeleteCardButton.Enabled = false;

                // Reading uses the Reader group's address, port and terminal type, and passes only
                // the keys, with no user fields.
                var address = ReaderAddress.Text;
                var port = (ushort)ReaderPort.Value;
                var type = ReaderIsMA2G.Checked ? TerminalType.MA2G : TerminalType.MA5G;
                var cardKeyHex = CardKey.Text;
                var appKeyHex = AppKey.Text;
                var readKeyHex = ReadKey.Text;

                await Task.Run(() => ReadCard(address, port, type, cardKeyHex, appKeyHex, readKeyHex));
            }
            finally
            {
                ReadCardButton.Enabled = true;
                EncodeCardButton.Enabled = true;
                DeleteCardButton.Enabled = true;
            }
        }

        private void ReadCard(string address, ushort port, TerminalType type, string cardKeyHex, string appKeyHex, string readKeyHex)
        {
            var terminal = new MATerminal(address, port, type);
            terminal.OutputMessage += (sender, e) => AppendToOutputBox(e.Type, e.Text, e.NewLine);

            try
            {
                WriteLine("Updating terminal keys.");
                terminal.SetKeys(cardKeyHex, appKeyHex, readKeyHex);
                WriteLine("Reading card.");
                terminal.ReadCard();
                WriteLine("The card has been successfully read.", OutputType.Info);
            }
            catch (Exception exc)
            {
                WriteException(exc);
                WriteLine("The card has not been read.", OutputType.Error);
            }
        }

        private async void DeleteCardButton_Click(object sender, EventArgs e)
        {
            try
            {
                ReadCardButton.Enabled = false;
                EncodeCardButton.Enabled = false;
                DeleteCardButton.Enabled = false;

                // Deleting uses the Encoder group's address, port and terminal type, not the
                // Reader's.
                var address = EncoderAddress.Text;
                var port = (ushort)EncoderPort.Value;
                var type = EncoderIsMA2G.Checked ? TerminalType.MA2G : TerminalType.MA5G;
                var cardKeyHex = CardKey.Text;
                var appKeyHex = AppKey.Text;
                var readKeyHex = ReadKey.Text;

                await Task.Run(() => DeleteCard(address, port, type, cardKeyHex, appKeyHex, readKeyHex));
            }
            finally
            {
                ReadCardButton.Enabled = true;
                EncodeCardButton.Enabled = true;
                DeleteCardButton.Enabled = true;
            }
        }

        private void DeleteCard(string address, ushort port, TerminalType type, string cardKeyHex, string appKeyHex, string readKeyHex)
        {
            var terminal = new MATerminal(address, port, type);
            terminal.OutputMessage += (sender, e) => AppendToOutputBox(e.Type, e.Text, e.NewLine);

            try
            {
                WriteLine("Updating terminal keys.");
                terminal.SetKeys(cardKeyHex, appKeyHex, readKeyHex);
                WriteLine("Deleting card.");
                terminal.DeleteCard();
                WriteLine("The card has been successfully deleted.", OutputType.Info);
            }
            catch (Exception exc)
            {
                WriteException(exc);
                WriteLine("The card has not been deleted.", OutputType.Error);
            }
        }

        private void ClearOutputButton_Click(object sender, EventArgs e)
        {
            OutputBox.Clear();
        }

        private void Write(string text, OutputType type = OutputType.Default)
        {
            AppendToOutputBox(type, text, false);
        }

        private void WriteLine(string text, OutputType type = OutputType.Default)
        {
            AppendToOutputBox(type, text, true);
        }

        /// <summary>
        /// Picks a color and font for the output type, then appends the text. A type not listed
        /// keeps the box's own color and font. Error adds bold to the current font, and Data
        /// switches to Courier New at the same size and style.
        /// </summary>
        private void AppendToOutputBox(OutputType type, string text, bool newLine)
        {
            var color = OutputBox.ForeColor;
            var font = OutputBox.Font;
            switch (type)
            {
                case OutputType.Default:
                    color = OutputBox.ForeColor;
                    break;
                case OutputType.Info:
                    color = Color.DarkBlue;
                    break;
                case OutputType.Warning:
                    color = Color.OrangeRed;
                    break;
                case OutputType.Error:
                    color = Color.Red;
                    font = new Font(font, FontStyle.Bold);
                    break;
                case OutputType.Exception:
                    color = Color.DarkRed;
                    break;
                case OutputType.Data:
                    color = Color.Black;
                    font = new Font("Courier New", font.Size, font.Style);
                    break;
            }

            Action act = () =>
            {
                OutputBox.AppendText(text, color, font);
                if (newLine)
                {
                    OutputBox.AppendText("\n");
                }
                OutputBox.ScrollToCaret();
            };
            // Control.Invoke runs the action synchronously on the UI thread, so a worker waits
            // until its text is appended and messages appear in call order. When called from the
            // UI thread, the action runs directly.
            OutputBox.Invoke(act);
        }

        private void WriteException(Exception exc)
        {
            var msg = FormatException(exc);
            Write(msg, OutputType.Exception);
        }

        /// <summary>
        /// Writes the type name, message, HRESULT, each Data entry and the stack trace, then
        /// recurses into InnerException with an "Inner " prefix. A chain of two exceptions
        /// therefore yields two blocks, the second starting "Inner Exception". A null argument
        /// returns an empty string, which ends the recursion.
        /// </summary>
        private static string FormatException(Exception exc)
        {
            if (exc == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            sb.AppendLine("Exception " + exc.GetType().Name);
            sb.AppendLine(exc.Message ?? "");
            // X08 prints HResult as eight uppercase hex digits in two's complement; for example
            // -2146233088 prints as 0x80131500.
            sb.AppendLine($"HRESULT = 0x{exc.HResult:X08}");
            foreach (var k in exc.Data.Keys)
            {
                sb.AppendLine($"{k}\t{exc.Data[k]}");
            }
            // StackTrace is null for an exception that was never thrown, and AppendLine(null) then
            // adds only a newline.
            sb.AppendLine(exc.StackTrace);

            if (exc.InnerException != null)
            {
                sb.Append("Inner ");
                sb.Append(FormatException(exc.InnerException));
            }

            return sb.ToString();
        }
    }
}
