/*
 * Appends timestamped, level-colored lines to a WinForms RichTextBox from any thread. WriteLine
 * drops null text and any level above CurrentLogLevel, marshals to the control's thread when
 * needed, then appends the line in the given color or in a per-level default. Clear is marshaled
 * the same way. A logger built with a null control does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarnoTra
{
    internal class RichLogger
    {
        private readonly RichTextBox targetControl;
        public LogLevel CurrentLogLevel { get; set; }
        public RichLogger(RichTextBox richTextBox)
        {
            targetControl = richTextBox;
            CurrentLogLevel = LogLevel.DEBUG;
        }

        public void WriteLine(LogLevel level, string text, Color color)
        {
            if (targetControl == null)
                return;

            // Verify log level
            if (level > CurrentLogLevel)
                return;

            if (text == null)
                return;

            if (targetControl.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the call; there the method repeats all
                // its checks and then appends.
                targetControl.Invoke(new Action(delegate ()
                {
                    WriteLine(level, text, color);
                }));
                return;
            }

            // Moving the caret to the end before setting SelectionColor makes the appended text
            // take that color. Each line is the time as HH:mm:ss:ffff, the level name left-aligned
            // in eight characters, a tab, the text and a newline.
            targetControl.SelectionStart = targetControl.Text.Length;
            targetControl.SelectionColor = (color == Color.Empty) ? GetColor(level) : color;
            targetControl.AppendText($"{DateTime.Now:HH:mm:ss:ffff} {level,-8}\t{text}\n");
            targetControl.SelectionStart = targetControl.Text.Length;
            targetControl.ScrollToCaret();
        }

        public void WriteLine(LogLevel level, string text)
        {
            WriteLine(level, text, Color.Empty);
        }

        public void Clear()
        {
            if (targetControl == null)
                return;

            if (targetControl.InvokeRequired)
            {
                targetControl.Invoke(new Action(delegate ()
                {
                    Clear();
                }));
                return;
            }

            targetControl.Clear();
        }

        private static Color GetColor(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.CRITICAL:
                    return Color.Red;
                case LogLevel.ERROR:
                    return Color.Red;
                case LogLevel.WARNING:
                    return Color.DarkOrange;
                case LogLevel.DEBUG:
                    return Color.Gray;
                default:
                    // Default color is the header label one
                    return SystemColors.WindowText;
            }
        }
    }
}
