using System;
using System.IO;
using Domain.Helpers;
using Ralsalio.ValsaRen.Maci;

namespace Domain.DTOs.BiometricFormats
{
    /// <summary>
    /// Represents a Face in various formats.
    /// </summary>
    public class Face
    {
        /// <summary>
        /// Leaves every field unset: URI null makes IsValid false, so ToBioData returns null until
        /// a URI is assigned.
        /// </summary>
        public Face()
        {
            URI = null;
            Format = BioDataFormat.Unknown;
            Quality = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Face"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public Face(byte[] data)
        {
            // The raw bytes become an inline URI: the base64 URI prefix followed by the Base64
            // text. Convert.ToBase64String throws ArgumentNullException on null data.
            URI = String.Format("{0}{1}", Tools.URI_BASE64_STRING, Convert.ToBase64String(data));
            Format = BioDataFormat.Unknown;
            Quality = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Face"/> class.
        /// </summary>
        /// <param name="data">Face data file, in bytes</param>
        /// <param name="format">The ValsaRen BioDataFormat type</param>
        /// <param name="identifier">The ValsaRen BioDataIdentifier type</param>
        public Face(byte[] data, BioDataFormat format, BioDataIdentifier identifier)
        {
            URI = String.Format("{0}{1}", Tools.URI_BASE64_STRING, Convert.ToBase64String(data));
            Format = format;
            Quality = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Face"/> class.
        /// </summary>
        /// <param name="uri">The file URI, in "file:///" format.</param>
        /// <param name="format">The ValsaRen BioDataFormat type</param>
        /// <param name="identifier">The ValsaRen BioDataIdentifier type</param>
        public Face(string uri, BioDataFormat format, BioDataIdentifier identifier = default(BioDataIdentifier))
        {
            URI = uri;
            Format = format;
            Quality = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Face"/> class.
        /// </summary>
        /// <param name="uri">The file URI, in "file:///" format.</param>
        /// <param name="format">The ValsaRen BioDataFormat type</param>
        /// <param name="identifier">The ValsaRen BioDataIdentifier type</param>
        /// <param name="quality">Enrolled quality, in range [0,100].</param>
        public Face(string uri, BioDataFormat format, BioDataIdentifier identifier, byte quality)
        {
            URI = uri;
            Format = format;
            Quality = quality;
        }

        /// <summary>
        /// Gets or sets the URI/file to attach to this face.
        /// </summary>
        /// <value>
        /// The URI.
        /// </value>
        public string URI { get; set; }

        /// <summary>
        /// Gets or sets the format for the specified data.
        /// </summary>
        /// <value>
        /// The format.
        /// </value>
        public BioDataFormat Format { get; set; }

        /// <summary>
        /// Gets or sets the identifier for the specified data (i.e., SD1 or SD2 - 96-bit or 64-bit)
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public BioDataIdentifier Identifier { get; set; }

        /// <summary>
        /// Null means no quality is known, and ToBioData then uses the BioData overload without
        /// quality. When set, the value and an identifier are passed through.
        /// </summary>
        public byte? Quality { get; set; }

        /// <summary>
        /// Gets a value indicating whether there is a valid finger/URI (minimal valid data) to upload to the device.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid
        {
            // Only checks that a URI is present. Whether it can be read is decided later by
            // ToBioData, which can still return null.
            get { return !String.IsNullOrWhiteSpace(URI); }
        }

        /// <summary>
        /// Converts to BioData instance, which in this case is the
        /// template read from Face.URI.
        /// </summary>
        /// <param name="defaultIdentifier">The default identifier (type of finger template, typically 96-bit [SD1])</param>
        /// <returns>BioData instance containing a faceLog</returns>
        public BioData ToBioData(BioDataIdentifier defaultIdentifier)
        {
            // Returns null rather than throwing when there is no URI or the template read is
            // empty, so callers must null-check.
            if ( !IsValid )
            {
                return null;
            }

            var data = Tools.ReadTemplate(URI);
            if ( data.Length == 0 )
            {
                return null;
            }

            // An explicit Format always wins. Only Unknown falls back to the file extension, e.g.
            // "a.facev1" gives BDF_VISIONPASS_1, and other extensions stay Unknown.
            var format = Format == BioDataFormat.Unknown ? ExtensionToBioDataFormat(URI) : Format;
            var identifier = BioDataIdentifier.SAME_AS_BD;
            return Quality.HasValue ? new BioData(new ByteVector(data), BioDataType.BL_FACE_RAW_IMAG, format, identifier, Quality.Value)
                                    : new BioData(new ByteVector(data), BioDataType.BL_FACE_RAW_IMAG, format);
        }

        /// <summary>
        /// Path.GetExtension keeps the leading dot, and the switch is case-sensitive, so ".FACEV1"
        /// maps to Unknown.
        /// </summary>
        private static BioDataFormat ExtensionToBioDataFormat(string file_path)
        {
            var ext = Path.GetExtension(file_path);
            switch ( ext )
            {
                case ".facev1":
                    return BioDataFormat.BDF_VISIONPASS_1;
                case ".facev1lc":
                    return BioDataFormat.BDF_VISIONPASS_1_LC;
                default:
                    return BioDataFormat.Unknown;
            }
        }
    }
}
