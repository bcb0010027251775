using System;
using System.IO;
using System.Text;

namespace Domain.Helpers
{
    /// <summary>
    /// Template URIs and the byte forms of the terminal's user data fields.
    /// </summary>
    public static class Tools
    {
        public const string URI_BASE64_STRING = "data:application/octet-stream;base64,";
        public const string URI_HEXADECIMAL_STRING = "data:application/octet-stream;hex,";

        /// <summary>
        /// ISO-8859-1 maps each byte to exactly one character, so any byte array converts to a
        /// string and back unchanged.
        /// </summary>
        private static readonly Encoding ISOEncoding = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// Reads the template a URI names: base64 or hexadecimal data, or a file ("file:///" or a plain path).
        /// </summary>
        public static byte[] ReadTemplate(string uri)
        {
            if (uri.StartsWith(URI_BASE64_STRING))
            {
                return Convert.FromBase64String(uri.Substring(URI_BASE64_STRING.Length));
            }
            if (uri.StartsWith(URI_HEXADECIMAL_STRING))
            {
                return uri.Substring(URI_HEXADECIMAL_STRING.Length).HexadecimalStringToByteArray();
            }
            // A "file:" URI goes through Uri.LocalPath, which decodes escapes such as %20; any
            // other text is used as a plain path.
            return File.ReadAllBytes(uri.StartsWith("file:") ? new Uri(uri).LocalPath : uri);
        }

        /// <summary>
        /// "True"/"False" in any case, or a number (zero is false).
        /// </summary>
        public static bool BooleanParse(string value)
        {
            long number;
            // A number wins over bool.Parse: "2" is true and "0" is false. Any other text that is
            // not "True" or "False" throws FormatException.
            return long.TryParse(value, out number) ? number != 0 : bool.Parse(value);
        }

        public static byte[] ToAdminByteArray(bool isAdministrator)
        {
            // Only the first byte carries the flag; the rest of the field stays zero.
            var data = new byte[ValsaRenDevice.MA2G_ADMINISTRATOR_LENGTH];
            data[0] = isAdministrator ? (byte)1 : (byte)0;
            return data;
        }

        public static bool ToAdminBoolean(this byte[] data)
        {
            return data.ToBoolean();
        }

        public static void DisposeAndReset<T>(ref T disposable) where T : class
        {
            (disposable as IDisposable)?.Dispose();
            // Null after disposal, so a second call does nothing.
            disposable = null;
        }

        public static string ToUTF8String(this byte[] data)
        {
            // Fields are zero-padded, so the trailing NULs are cut. A string that really ends in
            // NULs does not round-trip.
            return Encoding.UTF8.GetString(data).TrimEnd('\0');
        }

        public static string ToISOString(this byte[] data)
        {
            return ISOEncoding.GetString(data).TrimEnd('\0');
        }

        public static byte[] UTF8StringToByteArray(this string value)
        {
            return Encoding.UTF8.GetBytes(value);
        }

        public static byte[] ISOStringToByteArray(this string value)
        {
            return ISOEncoding.GetBytes(value);
        }

        public static string ToHexadecimalString(this byte[] data)
        {
            // BitConverter gives "0A-FF"; dropping the dashes gives "0AFF", the form
            // HexadecimalStringToByteArray reads.
            return BitConverter.ToString(data).Replace("-", "");
        }

        public static byte[] HexadecimalStringToByteArray(this string value)
        {
            // An odd last digit is ignored: "ABC" gives the single byte 0xAB.
            var data = new byte[value.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(value.Substring(i * 2, 2), 16);
            }
            return data;
        }

        public static bool ToBoolean(this byte[] data)
        {
            // An empty array reads as false rather than throwing.
            return data.Length > 0 && data[0] != 0;
        }

        public static byte ToByte(this byte[] data)
        {
            return data[0];
        }

        public static short ToShort(this byte[] data)
        {
            // Reads two bytes in machine byte order, the same order ToByteArray(short) writes, so
            // the pair round-trips.
            return BitConverter.ToInt16(data, 0);
        }

        public static byte[] ToByteArray(this bool value)
        {
            return new[] { value ? (byte)1 : (byte)0 };
        }

        public static byte[] ToByteArray(this byte value)
        {
            return new[] { value };
        }

        public static byte[] ToByteArray(this short value)
        {
            return BitConverter.GetBytes(value);
        }
    }
}
