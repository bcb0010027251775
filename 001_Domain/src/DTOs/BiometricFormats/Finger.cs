using Domain.Helpers;
using Ralsalio.ValsaRen.Maci;
using System;
using System.IO;

namespace Domain.DTOs.BiometricFormats
{
    /// <summary>
    /// A class representing a singular Biometric. Essentially contains the metadata and URI of a local image or template file.
    /// </summary>
    public class Finger
    {
        /// <summary>
        /// Constructor for a finger biometric with no data attached.
        /// </summary>
        public Finger()
        {
            // The parameterless constructor leaves URI null, so IsValid is false and ToBioData
            // returns null until a URI is set.
            URI = null;
            Format = BioDataFormat.Unknown;
            Quality = null;
            Identifier = BioDataIdentifier.BIOITEM_TYPE_UNDEFINED;
            IsDuress = false;
        }

        /// <summary>
        /// Constructor for a finger biometric set with the unknown format and no identifier.
        /// </summary>
        /// <param name="data">Raw data, stored as a BASE64 URI</param>
        public Finger(byte[] data)
        {
            // Throws if data is null; an empty array gives a URI holding only the base64 prefix,
            // which still counts as valid.
            URI = $"{Tools.URI_BASE64_STRING}{Convert.ToBase64String(data)}";
            Format = BioDataFormat.Unknown;
            Quality = null;
            Identifier = BioDataIdentifier.BIOITEM_TYPE_UNDEFINED;
            IsDuress = false;
        }

        /// <summary>
        /// Constructor for a finger biometric set with a format and identifier.
        /// </summary>
        /// <param name="data">Raw data, stored as a BASE64 URI</param>
        /// <param name="format">The format of the data</param>
        /// <param name="identifier">The identifier of the BiodataType</param>
        public Finger(byte[] data, BioDataFormat format, BioDataIdentifier identifier)
        {
            URI = $"{Tools.URI_BASE64_STRING}{Convert.ToBase64String(data)}";
            Format = format;
            Quality = null;
            Identifier = identifier;
            IsDuress = false;
        }

        /// <summary>
        /// Constructor for a finger biometric set with a format and identifier.
        /// </summary>
        /// <param name="uri">URI of the data.</param>
        /// <param name="format">The format of the data</param>
        /// <param name="identifier">The identifier of the BiodataType</param>
        public Finger(string uri, BioDataFormat format, BioDataIdentifier identifier)
        {
            URI = uri;
            Format = format;
            Quality = null;
            Identifier = identifier;
            IsDuress = false;
        }

        /// <summary>
        /// Constructor for a finger biometric set with a format, identifier and quality.
        /// </summary>
        /// <param name="uri">URI of the data.</param>
        /// <param name="format">The format of the data</param>
        /// <param name="identifier">The identifier of the BiodataType</param>
        /// <param name="quality">The quality of the data</param>
        public Finger(string uri, BioDataFormat format, BioDataIdentifier identifier, byte quality)
        {
            URI = uri;
            Format = format;
            Quality = quality;
            Identifier = identifier;
            IsDuress = false;
        }

        /// <summary>
        /// Gets or sets the URI.
        /// </summary>
        public string URI { get; set; }

        /// <summary>
        /// Gets or sets the format of the biometric.
        /// </summary>
        public BioDataFormat Format { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the biometric.
        /// </summary>
        public BioDataIdentifier Identifier { get; set; }

        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        public byte? Quality { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is duress.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is duress; otherwise, <c>false</c>.
        /// </value>
        public bool IsDuress { get; set; }

        /// <summary>
        /// Returns true if the finger is valid to use. Returns false if the finger is empty.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Only checks that a URI is present; the template itself is read and checked later
                // in ToBioData.
                return !string.IsNullOrWhiteSpace(URI);
            }
        }

        /// <summary>
        /// Converts the finger to a biodata object.
        /// </summary>
        /// <param name="defaultIdentifier">The default identifier if none is saved.</param>
        public BioData ToBioData(BioDataIdentifier defaultIdentifier = default(BioDataIdentifier))
        {
            if (!IsValid)
                return null;         

            // A readable URI can still yield no bytes, so the length check below is the second
            // gate.
            var data = Tools.ReadTemplate(URI);

            if (data.Length == 0)
                return null;
            
            // A stored format wins; otherwise the URI's extension decides, so a base64 URI with no
            // recognised extension stays Unknown.
            var format = Format != BioDataFormat.Unknown ? Format : ExtensionToBioDataFormat(URI);
            // A stored identifier wins; the caller's default covers fingers saved without one,
            // such as those built from raw bytes only.
            var identifier = Identifier != BioDataIdentifier.BIOITEM_TYPE_UNDEFINED ? Identifier : defaultIdentifier;

            BioData biodata;

            // Quality is passed only when set, so the BioData quality is left to the other
            // constructor when none was recorded.
            if (Quality.HasValue)
                biodata = new BioData(new ByteVector(data), BioDataType.FINGERPRINT_IMAGE, format, identifier, Quality.Value);
            else
                biodata = new BioData(new ByteVector(data), BioDataType.FINGERPRINT_IMAGE, format, identifier);

            // Duress is always set explicitly, so the result never keeps whatever default BioData
            // starts with.
            biodata.SetDuress(IsDuress ? BioDataDuress.Duress : BioDataDuress.NotDuress);

            return biodata;
        }

        /// <summary>
        /// Converts the extension of the specified file path to its corresponding <see cref="BioDataFormat"/>.
        /// </summary>
        /// <param name="file_path">The file path containing the extension to convert.</param>
        /// <returns>A <see cref="BioDataFormat"/> that corresponds to the file extension, or <see cref="BioDataFormat.Unknown"/> if no corresponding format is found.</returns>
        private static BioDataFormat ExtensionToBioDataFormat(string file_path)
        {
            // Extension comparison is case sensitive and only the text after the last dot counts,
            // so "x.iso-fmr" matches but "x.ISO-FMR" falls to Unknown.
            string extension = Path.GetExtension(file_path)?.TrimStart('.');

            switch (extension)
            {
                case "pkc": return BioDataFormat.PK_COMP_V2;
                case "pkcn": return BioDataFormat.PKCOMPNORM;
                // Both spellings map to the same format, as do the plain and dated forms of the
                // ANSI and ISO names below.
                case "pkmat":
                case "pkm": return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_PK_MAT;
                case "pkmn": return BioDataFormat.PKMATNORM;
                case "ansi-fmr":
                case "ansi-fmr-2009": return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ANSI_378_2004;
                case "minex-a": return BioDataFormat.MINEXA;
                case "iso-fmr":
                case "iso-fmr-2011": return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMR;
                case "iso-fmc-ns": return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMC_NS;
                case "iso-fmc-cs": return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMC_CS;
                case "moc": return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_PK_MOC;
                case "din-cs": return BioDataFormat.DINCS;
                case "fvp": return BioDataFormat.PK_FVP;
                case "fvp-m": return BioDataFormat.FACEVACS_FVP;
                case "pklite": return BioDataFormat.PK_LITE;
                case "cfv": return BioDataFormat.FACEVACS_COIS;

                case "ilo-fmr": return BioDataFormat.ISOFMR_ILO;
                case "iso-fmc-cs-aa": return BioDataFormat.ISOFMCCS_ADAPTIVE;
                case "din-cs-aa": return BioDataFormat.DINCS_ADAPTIVE;

                default: return BioDataFormat.Unknown;
            }
        }
    }
}
