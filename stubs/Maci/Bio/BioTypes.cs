// Stand-in for the terminal SDK's biometric enums, result interfaces and callback types.
namespace Ralsalio.ValsaRen.Maci
{
    public enum BioDataFormat
    {
        PK = 1,
        PK_COMP_V2 = 2,
        RALSALIO_BIO_DATA_FORMAT_PK_MAT = 3,
        PK_COMP = 4,
        PK_COMP_V2_LATENT = 5,
        ISO_TYPE2008 = 6,
        MR_V2 = 7,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_8 = 8,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_9 = 9,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_10 = 10,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_11 = 11,
        MSO_V2 = 12,
        MSO_V3 = 13,
        ISO_EXT = 14,
        RALSALIO_BIO_DATA_FORMAT_ISO_RAW = 15,
        RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2005 = 16,
        RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2011 = 17,
        RALSALIO_BIO_DATA_FORMAT_ISO_19794_4 = 18,
        RALSALIO_BIO_DATA_FORMAT_MO = 19,
        RALSALIO_BIO_DATA_FORMAT_ISO_PK_COMP = 20,
        RALSALIO_BIO_DATA_FORMAT_PK_V10 = 21,
        RALSALIO_BIO_DATA_FORMAT_FUSION_MO_TO_NFIQ = 22,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_23 = 23,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_24 = 24,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_25 = 25,
        RALSALIO_BIO_DATA_FORMAT_FUSION_FACE_MO_TO_NFIQ = 26,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_27 = 27,
        RALSALIO_BIO_DATA_FORMAT_FUSION_FACE_INSIGHT_FAST_TEMPLATE = 28,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_FACE_1_2 = 29,
        RALSALIO_ADVANCED_FACE = 30,
        MA_FFD_IMAGE_V2 = 31,
        PKMATNORM = 53,
        PKCOMPNORM = 55,
        RALSALIO_BIO_DATA_FORMAT_ANSI_378_2004 = 65,
        RALSALIO_BIO_DATA_FORMAT_ANSI_378_2004_END_OF_FILE = 66,
        ISOFMR_ILO = 107,
        RALSALIO_BIO_DATA_FORMAT_ISO_FMC_NS = 108,
        RALSALIO_BIO_DATA_FORMAT_ISO_FMC_CS = 109,
        RALSALIO_BIO_DATA_FORMAT_ISO_FMR = 110,
        MINEXA = 111,
        RALSALIO_BIO_DATA_FORMAT_ISO_PK_MOC = 123,
        DINCS_ADAPTIVE = 124,
        DINCS = 125,
        ISOFMCCS_ADAPTIVE = 127,
        PK_FVP = 129,
        FACEVACS_COIS = 196,
        RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_197 = 197,
        FACEVACS_FVP = 198,
        PK_LITE = 204,
        BDF_VISIONPASS_1 = 250,
        BDF_VISIONPASS_1_LC = 252,
        Unknown = 254
    }

    public enum BioDataType
    {
        BL_NOT_DEFINED,
        FINGERPRINT_IMAGE,
        BIO_FINGER_MINUTIAE,
        BL_FACE_RAW_IMAG,
        MA_SAMPLE,
        RALSALIO_BIO_DATA_TYPE_FINGER_VP,
        RALSALIO_BIO_DATA_TYPE_FACE_VP,
        DATA_TYPE_NON_EXT,
        DATA_TYPE_EXT
    }

    /// <summary>
    /// Values follow the terminal's biometric item numbers (left hand 1 to 5, right hand 6 to 10).
    /// </summary>
    public enum BioDataIdentifier
    {
        BIOITEM_TYPE_UNDEFINED = 0,
        LeftIndex = 2,
        LeftMiddle = 3,
        LeftRing = 4,
        LeftLittle = 5,
        RightIndex = 7,
        RightMiddle = 8,
        RightRing = 9,
        RightLittle = 10,
        BIOITEM_TYPE_FACE = 11,
        FINGER = 12,
        SAME_AS_BD = 13,
        DEFAULT_VISIONPASS = 14
    }

    public enum BioDataStatus { }

    public enum BioDataDuress { NotDuress, Duress }

    public enum BioImageCategory { }

    public enum BioMatchingOrder { }

    public enum BiometricStatus
    {
        OK,
        RALSALIO_HIT,
        RALSALIO_NO_HIT,
        HIT_FASTER_UNUSED_FINGER,
        HIT_FASTER_USED_FINGER,
        HIT_FASTER_OTHER_FINGER,
        HIT_SLOWER,
        OPERATION_CANCELED,
        WARNING_VERIFICATION_INCONSISTENT,
        WARNING_IDENTIFICATION_INCONSISTENT,
        FFD,
        RALSALIO_QUALITY_ERROR,
        RALSALIO_FINGER_TOO_MOIST,
        RALSALIO_FAKE_FINGER,
        RALSALIO_DB_FULL,
        RALSALIO_DB_EMPTY,
        INVALID_IMAGE,
        ENROLLMENT_INTERNAL_ERROR
    }

    public enum BiometricCoder { DEFAULT, JUVENILE }

    public enum BiometryMessageType { MESSAGE_INDEXED_DATA, MESSAGE_GENERIC_IMAGE, MESSAGE_FINGER_IMAGE }

    public enum AdvancedSecurityLevelsCompatibility { V1, V2 }

    public enum AcquisitionSecurityThreshold { }

    public enum ReturnMatchingScore { RALSALIO_RETURN_MATCHING_SCORE_NDVALUE, WithMatchingScore }

    public enum ImageCompressionAlgorithm { UNCOMPRESSED }

    public enum ImageColorSpace { }

    public enum ConsolidationStatus { }

    public interface IVerificationResult : System.IDisposable
    {
        BiometricStatus GetStatus();
        uint GetMatchingScore();
    }

    public interface IIdentificationResult : IVerificationResult
    {
        Record GetRecord();
    }

    public interface IEnrollmentResult : System.IDisposable
    {
        BiometricStatus GetStatus();
        uint GetUserDbIndex();
    }

    /// <summary>
    /// A biometry message that carries an image (multi-finger and VisionPass sensors).
    /// </summary>
    public interface IImageMessage : IBiometryMessage
    {
        ImageColorSpace ColorSpace { get; }
        ImageCompressionAlgorithm CompressionAlgorithm { get; }
        int Width { get; }
        int Height { get; }
        int HorizontalResolution { get; }
        int VerticalResolution { get; }
        int BitDepth { get; }
        BioDataIdentifier BiometryId { get; }
        ConsolidationStatus ConsolidationStatus { get; }
        bool IsReferenceImage();
    }

    public interface IFingerEventHandler { }
    public interface IQualityEventHandler { }
    public interface IImageEventHandler { }
    public interface IEnrollmentEventHandler { }
    public interface IBiometryEventHandler { }

    public delegate void QualityEvent(int quality);
    public delegate void ImageEvent(byte[] image, int width, int horizontal_resolution, int height, int vertical_resolution, ImageCompressionAlgorithm compression_algorithm, int bits_per_pixel);
    public delegate void BiometryEvent(IBiometryMessage message);
}
