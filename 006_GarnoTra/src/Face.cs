/*
 * Describes one face sample by its URI, format, identifier and optional quality byte, and turns it
 * into a BioData of type BL_FACE_RAW_IMAG. The byte-array constructors build the URI by prefixing
 * Tools.URI_BASE64_STRING to the Base64 text of the data; the string constructors keep the URI
 * they are given. ToBioData reads the bytes back through Tools.ReadBinaryFile. It replaces a
 * format left at 0xFE with one looked up from the URI's extension, and an identifier of 0 with the
 * caller's default.
 */
using System;
using System.IO;

using Ralsalio.ValsaRen.Maci;


namespace GarnoTra
{
    public class Face
    {
        /// <summary>
        /// Leaves the instance invalid until URI is set. Identifier is not assigned, so it keeps
        /// the enum default 0 and ToBioData will use the caller's identifier.
        /// </summary>
        public Face()
        {
            URI = null;
            Format = (BioDataFormat)0xFE;
            Quality = null;
        }


        public Face(byte[] data)
        {
            URI = string.Format("{0}{1}", Tools.URI_BASE64_STRING, Convert.ToBase64String(data));
            // Format stays 0xFE, so ToBioData later asks ExtensionToBioDataFormat to pick a format
            // from this URI.
            Format = (BioDataFormat)0xFE;
            Quality = null;
        }


        public Face(byte[] data, BioDataFormat format, BioDataIdentifier identifier)
        {
            URI = string.Format("{0}{1}", Tools.URI_BASE64_STRING, Convert.ToBase64String(data));
            Format = format;
            Quality = null;
            Identifier = identifier;
        }


        public Face(string uri, BioDataFormat format, BioDataIdentifier identifier)
        {
            URI = uri;
            Format = format;
            Quality = null;
            Identifier = identifier;
        }


        /// <summary>
        /// Only this constructor sets Quality. The others leave it null, which makes ToBioData call
        /// the BioData constructor that takes no quality argument.
        /// </summary>
        public Face(string uri, BioDataFormat format, BioDataIdentifier identifier, byte quality)
        {
            URI = uri;
            Format = format;
            Quality = quality;
            Identifier = identifier;
        }


        public string URI { get; set; }


        public BioDataFormat Format { get; set; }


        public BioDataIdentifier Identifier { get; set; }


        public byte? Quality { get; set; }


        /// <summary>
        /// A whitespace-only URI counts as invalid, and the URI is not checked further here.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrWhiteSpace(URI); }
        }


        public BioData ToBioData(BioDataIdentifier defaultIdentifier)
        {
            if (!IsValid)
            {
                return null;
            }

            byte[] data = Tools.ReadBinaryFile(URI);
            // An empty read is treated like a missing sample and gives null rather than a BioData
            // with no bytes.
            if (data.Length == 0)
            {
                return null;
            }

            // Only a Format equal to 0xFE is replaced. For example, 0xFE with URI "a.facev2" gives
            // 0xFB, while an explicitly set Format is kept even if the extension disagrees.
            BioDataFormat format = Format != (BioDataFormat)0xFE ? Format : ExtensionToBioDataFormat(URI);

            // Identifier 0 means unset, so the caller's defaultIdentifier is used.
            BioDataIdentifier identifier = Identifier != (BioDataIdentifier)0 ? Identifier : defaultIdentifier;
            if (Quality.HasValue)
            {
                return new BioData(new ByteVector(data), BioDataType.BL_FACE_RAW_IMAG, format, identifier, Quality.Value);
            }
            else
            {
                return new BioData(new ByteVector(data), BioDataType.BL_FACE_RAW_IMAG, format, identifier);
            }
        }


        private static BioDataFormat ExtensionToBioDataFormat(string file_path)
        {
            // Path.GetExtension keeps the leading dot, which TrimStart removes. The match is
            // case-sensitive, so "x.FACEV2" falls to the default, and a null extension becomes an
            // empty string, which also reaches the default.
            switch ((Path.GetExtension(file_path) ?? string.Empty).TrimStart('.'))
            {
                case "facev1":
                    return (BioDataFormat)0xFA;

                case "facev1lc":
                    return (BioDataFormat)0xFC;

                case "facev2":
                    return (BioDataFormat)0xFB;

                case "facev2lc":
                    return (BioDataFormat)0xFD;

                case "facev3":
                    return (BioDataFormat)0x52;

                default:
                    // defaults to API_METHOD
                    return (BioDataFormat)0xFE;

            } // end switch on extension
        } // ExtensionToBioDataFormat

    } // class Face

} // namespace GarnoTra
