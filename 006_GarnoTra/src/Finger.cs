/*
 * Describes one fingerprint sample, made of a URI, format, identifier, optional quality and a
 * duress flag, and converts it into a BioData of type FINGERPRINT_IMAGE. The byte-array
 * constructors embed the data in URI as Tools.URI_BASE64_STRING followed by its Base64 text; the
 * string constructors keep the given URI. ToBioData reads the bytes through Tools.ReadBinaryFile.
 * It replaces a 0xFE format with one looked up from the URI's extension and a 0 identifier with
 * the caller's default, then records the duress state on the result in every case.
 */
using System;
using System.IO;

using Ralsalio.ValsaRen.Maci;


namespace GarnoTra
{
    public class Finger
    {
        /// <summary>
        /// With a null URI this instance is invalid, and format 0xFE and identifier 0 leave both
        /// values to be resolved by ToBioData.
        /// </summary>
        public Finger()
        {
            URI = null;
            Format = (BioDataFormat)0xFE;
            Quality = null;
            Identifier = (BioDataIdentifier)0;
            IsDuress = false;
        }


        public Finger(byte[] data)
        {
            URI = string.Format("{0}{1}", Tools.URI_BASE64_STRING, Convert.ToBase64String(data));
            Format = (BioDataFormat)0xFE;
            Quality = null;
            Identifier = (BioDataIdentifier)0;
            IsDuress = false;
        }


        public Finger(byte[] data, BioDataFormat format, BioDataIdentifier identifier)
        {
            URI = string.Format("{0}{1}", Tools.URI_BASE64_STRING, Convert.ToBase64String(data));
            Format = format;
            Quality = null;
            Identifier = identifier;
            IsDuress = false;
        }


        public Finger(string uri, BioDataFormat format, BioDataIdentifier identifier)
        {
            URI = uri;
            Format = format;
            Quality = null;
            Identifier = identifier;
            IsDuress = false;
        }


        /// <summary>
        /// Only this constructor sets Quality. A null Quality makes ToBioData use the BioData
        /// constructor without a quality argument.
        /// </summary>
        public Finger(string uri, BioDataFormat format, BioDataIdentifier identifier, byte quality)
        {
            URI = uri;
            Format = format;
            Quality = quality;
            Identifier = identifier;
            IsDuress = false;
        }


        public string URI { get; set; }


        public BioDataFormat Format { get; set; }


        public BioDataIdentifier Identifier { get; set; }


        public byte? Quality { get; set; }


        /// <summary>
        /// No constructor takes this flag, so it stays false unless set after construction;
        /// ToBioData copies it onto the BioData.
        /// </summary>
        public bool IsDuress { get; set; }


        public bool IsValid
        {
            get { return !string.IsNullOrWhiteSpace(URI); }
        }


        /// <summary>
        /// Returns null when URI is blank or the read gives no bytes. Otherwise format and
        /// identifier are resolved before the BioData is built.
        /// </summary>
        public BioData ToBioData(BioDataIdentifier defaultIdentifier)
        {
            if (!IsValid)
            {
                return null;
            }

            byte[] data = Tools.ReadBinaryFile(URI);
            if (data.Length == 0)
            {
                return null;
            }

            // For example, Format 0xFE with URI "left.pkmat" gives 0x03, the same as "left.pkm".
            // Any other Format is used as given.
            BioDataFormat format = Format != (BioDataFormat)0xFE ? Format : ExtensionToBioDataFormat(URI);
            BioDataIdentifier identifier = Identifier != (BioDataIdentifier)0 ? Identifier : defaultIdentifier;
            BioData bioData;

            if (Quality.HasValue)
            {
                bioData = new BioData(new ByteVector(data), BioDataType.FINGERPRINT_IMAGE, format, identifier, Quality.Value);
            }
            else
            {
                bioData = new BioData(new ByteVector(data), BioDataType.FINGERPRINT_IMAGE, format, identifier);
            }

            // SetDuress is called for both values, so the BioData carries an explicit duress or
            // non-duress mark instead of relying on its own default.
            bioData.SetDuress(IsDuress ? BioDataDuress.Duress : BioDataDuress.NotDuress);
            return bioData;
        }


        private static BioDataFormat ExtensionToBioDataFormat(string file_path)
        {
            // Path.GetExtension returns only the part after the last dot, so "f.iso-fmr-2011"
            // yields "iso-fmr-2011" and matches. Hyphens do not split the extension, and matching
            // is case-sensitive.
            switch ((Path.GetExtension(file_path) ?? string.Empty).TrimStart('.'))
            {
                case "pkc":
                    return (BioDataFormat)0x02;

                case "pkcn":
                    return (BioDataFormat)0x37;

                // Several spellings share one format: pkm and pkmat give 0x03, and the same holds
                // for the two ansi-fmr and the two iso-fmr spellings below.
                case "pkm":
                case "pkmat":
                    return (BioDataFormat)0x03;

                case "pkmn":
                    return (BioDataFormat)0x35;

                case "ansi-fmr":
                case "ansi-fmr-2009":
                    return (BioDataFormat)0x41;

                case "minex-a":
                    return (BioDataFormat)0x6F;

                case "iso-fmr":
                case "iso-fmr-2011":
                    return (BioDataFormat)0x6E;

                case "iso-fmc-ns":
                    return (BioDataFormat)0x6D;

                case "iso-fmc-cs":
                    return (BioDataFormat)0x6C;

                case "moc":
                    return (BioDataFormat)0x7B;

                case "din-cs":
                    return (BioDataFormat)0x7D;

                case "fvp":
                    return (BioDataFormat)0x81;

                case "fvp-m":
                    return (BioDataFormat)0xC6;

                case "pklite":
                    return (BioDataFormat)0xCC;

                case "cfv":
                    return (BioDataFormat)0xC4;

                case "ilo-fmr":
                    return (BioDataFormat)0x6B;

                case "iso-fmc-cs-aa":
                    return (BioDataFormat)0x7F;

                case "din-cs-aa":
                    return (BioDataFormat)0x7C;

                // Unknown, missing or differently cased extensions return 0xFE, which is the same
                // value that caused the lookup, so the BioData is built with it.
                default:
                    // defaults to API_METHOD
                    return (BioDataFormat)0xFE;

            } // end switch on extension
        } // ExtensionToBioDataFormat
    } // class Finger
} // namespace GarnoTra
