using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DESFireEncoding
{
    static class Extensions
    {
        /// <summary>
        /// Two hex digits a byte; a null, odd-length or non-hex string throws.
        /// </summary>
        public static byte[] HexToByteArray(this string hex)
        {
            if (hex == null)
            {
                throw new ArgumentNullException("hex");
            }
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("The hex string has an odd number of digits.");
            }

            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // AllowHexSpecifier takes upper or lower case digits but no "0x" prefix; a non-hex
                // pair throws FormatException.
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return bytes;
        }

        /// <summary>
        /// The bytes as hex, the given number a line.
        /// </summary>
        public static IEnumerable<string> FormatBinaryLines(this byte[] data, int bytesPerLine)
        {
            // The last line holds the remainder: 20 bytes at 16 a line give a line of 16 and a
            // line of 4.
            for (int i = 0; i < data.Length; i += bytesPerLine)
            {
                yield return String.Join(" ", data.Skip(i).Take(bytesPerLine).Select(b => b.ToString("X2")));
            }
        }

        public static void AppendText(this RichTextBox box, string text, Color color, Font font)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.SelectionFont = font;
            box.AppendText(text);
            // The selection style is reset so text appended later does not take this colour and
            // font.
            box.SelectionColor = box.ForeColor;
            box.SelectionFont = box.Font;
        }
    }
}
