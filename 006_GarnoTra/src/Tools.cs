using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    /// <summary>
    /// Conversions between the form's texts, files and the byte arrays the terminal exchanges.
    /// </summary>
    internal static class Tools
    {
        /// <summary>
        /// Prefixes of a URI that carries its data inline instead of naming a file.
        /// </summary>
        public const string URI_BASE64_STRING = "data:base64,";
        public const string URI_HEXADECIMAL_STRING = "data:hex,";

        private static readonly Encoding ISO_ENCODING = Encoding.GetEncoding("ISO-8859-1");

        public static void DisposeAndReset<T>(ref T disposable) where T : class
        {
            (disposable as IDisposable)?.Dispose();
            disposable = null;
        }

        /// <summary>
        /// Two hexadecimal digits a byte; the last digit of an odd length is dropped, a non-hex digit
        /// throws FormatException.
        /// </summary>
        public static byte[] HexadecimalStringToByteArray(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }

        public static string ToHexadecimalString(this byte[] bytes)
        {
            return bytes == null ? string.Empty : BitConverter.ToString(bytes).Replace("-", string.Empty);
        }

        public static byte[] ISOStringToByteArray(string text) => ISO_ENCODING.GetBytes(text);

        public static string ToISOString(this byte[] bytes) => ISO_ENCODING.GetString(bytes).TrimEnd('\0');

        public static byte[] UTF8StringToByteArray(string text) => Encoding.UTF8.GetBytes(text);

        public static string ToUTF8String(this byte[] bytes) => Encoding.UTF8.GetString(bytes).TrimEnd('\0');

        /// <summary>
        /// Accepts "1"/"0" as the terminal's registry writes them, and "True"/"False".
        /// </summary>
        public static bool BooleanTryParse(string text, out bool value)
        {
            switch (text?.Trim())
            {
                case "1":
                    value = true;
                    return true;
                case "0":
                    value = false;
                    return true;
                default:
                    return bool.TryParse(text, out value);
            }
        }

        public static bool BooleanParse(string text)
        {
            if (!BooleanTryParse(text, out bool value))
            {
                throw new FormatException($"'{text}' is not a boolean.");
            }
            return value;
        }

        public static byte[] ToByteArray(bool value) => new[] { value ? (byte)1 : (byte)0 };

        public static byte[] ToByteArray(byte value) => new[] { value };

        public static byte[] ToByteArray(short value) => BitConverter.GetBytes(value);

        public static bool ToBoolean(this byte[] bytes) => bytes.Length > 0 && bytes[0] != 0;

        public static byte ToByte(this byte[] bytes) => bytes[0];

        public static short ToShort(this byte[] bytes) => BitConverter.ToInt16(bytes, 0);

        /// <summary>
        /// The MA2G ADMIN field is ValsaRenDevice.MA2G_ADMINISTRATOR_LENGTH bytes long.
        /// </summary>
        public static byte[] ToAdminByteArray(bool value)
        {
            byte[] bytes = new byte[ValsaRenDevice.MA2G_ADMINISTRATOR_LENGTH];
            bytes[0] = value ? (byte)1 : (byte)0;
            return bytes;
        }

        public static bool ToAdminBoolean(this byte[] bytes) => ToBoolean(bytes);

        /// <summary>
        /// Colour from a 0xRRGGBB value.
        /// </summary>
        public static Color FromRGB(int rgb) => Color.FromArgb(255, Color.FromArgb(rgb));

        /// <summary>
        /// Reads a file, or the data a base64 or hexadecimal URI carries.
        /// </summary>
        public static byte[] ReadBinaryFile(string uri)
        {
            if (uri.StartsWith(URI_BASE64_STRING))
            {
                return Convert.FromBase64String(uri.Substring(URI_BASE64_STRING.Length));
            }
            if (uri.StartsWith(URI_HEXADECIMAL_STRING))
            {
                return HexadecimalStringToByteArray(uri.Substring(URI_HEXADECIMAL_STRING.Length));
            }
            return File.ReadAllBytes(uri);
        }

        /// <summary>
        /// Asks where to save the data; returns false when the user cancels.
        /// </summary>
        public static bool SaveFile(byte[] data, string fileName, string title, string defaultExt, string filter)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = fileName, Title = title, DefaultExt = defaultExt, Filter = filter })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                File.WriteAllBytes(dialog.FileName, data);
                return true;
            }
        }

        /// <summary>
        /// The serial number as the card information gives it, never null.
        /// </summary>
        public static byte[] WorkaroundBitByBitSerial(byte[] serial) => serial ?? new byte[0];

        /// <summary>
        /// TLS profile 0 or 1 to the certificate's file sub-type and to its passphrase.
        /// </summary>
        public static FileSubType ToFileSubType(uint tls_profile) =>
            tls_profile == 0 ? FileSubType.SSL_PROFILE_0 : FileSubType.SSL_PROFILE_1;

        public static PassphraseId ToPassphraseId(uint tls_profile) =>
            tls_profile == 0 ? PassphraseId.PASSPHRASE_ID_PROFILE0 : PassphraseId.PASSPHRASE_ID_PROFILE1;
    }
}
