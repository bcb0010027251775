using System;
using System.Text;
using Ralsalio.ValsaRen.Maci;
using AcquisitionTemplateFormat = Ralsalio.RalsalioAcquisition.TemplateFormat;
using AcquisitionExtendedSecurityLevel = Ralsalio.RalsalioAcquisition.ExtendedSecurityLevel;
using AcquisitionSecurityLevel = Ralsalio.RalsalioAcquisition.SecurityLevel;
using AcquisitionEnrollmentSecurityLevel = Ralsalio.RalsalioAcquisition.EnrollmentSecurityLevel;
using AcquisitionErrorCodes = Ralsalio.RalsalioAcquisition.ErrorCodes;
using AcquisitionInvalidParameterException = Ralsalio.RalsalioAcquisition.InvalidParameterException;
using AcquisitionFingerEventStatus = Ralsalio.RalsalioAcquisition.FingerEventStatus;

namespace Ralsalio.ValsaRen
{
    /// <summary>
    /// Only ISO_EXT is treated as extended data. Every other template format, including unknown
    /// values, becomes NON_EXT without an error.
    /// </summary>
    class BioDataTypeConverter : IConverter<AcquisitionTemplateFormat, BioDataType>
    {
        public BioDataType Convert(AcquisitionTemplateFormat from)
        {
            switch (from)
            {
                case AcquisitionTemplateFormat.TYPE_ISO_EXT: return BioDataType.DATA_TYPE_EXT;
                default: return BioDataType.DATA_TYPE_NON_EXT;
            }
        }

        /// <summary>
        /// This converter works in one direction only. The data type alone cannot identify a
        /// template format.
        /// </summary>
        public AcquisitionTemplateFormat ReverseConvert(BioDataType to)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// This is a one-to-one mapping in both directions, so each template format round-trips.
    /// Unknown values in either direction throw AcquisitionInvalidParameterException instead of
    /// falling back, because sending a wrong format would misread the template.
    /// </summary>
    class BioDataFormatConverter : IConverter<AcquisitionTemplateFormat, BioDataFormat>
    {
        public BioDataFormat Convert(AcquisitionTemplateFormat from)
        {
            switch (from)
            {
                case AcquisitionTemplateFormat.TYPE_PK: return BioDataFormat.PK;
                case AcquisitionTemplateFormat.TYPE_PK_COMP: return BioDataFormat.PK_COMP;
                case AcquisitionTemplateFormat.TYPE_PK_COMP_V2: return BioDataFormat.PK_COMP_V2;
                // The name differs across the sides: PKL corresponds to PK_COMP_V2_LATENT. The
                // reverse case below must stay its mirror.
                case AcquisitionTemplateFormat.TYPE_PKL: return BioDataFormat.PK_COMP_V2_LATENT;
                case AcquisitionTemplateFormat.TYPE_PKLITE: return BioDataFormat.PK_LITE;
                case AcquisitionTemplateFormat.TYPE_ISO_TYPE2008: return BioDataFormat.ISO_TYPE2008;
                case AcquisitionTemplateFormat.TYPE_MR_V2: return BioDataFormat.MR_V2;
                case AcquisitionTemplateFormat.TYPE_MSO_V2: return BioDataFormat.MSO_V2;
                case AcquisitionTemplateFormat.TYPE_MSO_V3: return BioDataFormat.MSO_V3;
                case AcquisitionTemplateFormat.TYPE_ISO_EXT: return BioDataFormat.ISO_EXT;
                case AcquisitionTemplateFormat.TYPE_PK_FVP: return BioDataFormat.PK_FVP;
                case AcquisitionTemplateFormat.ISO_19794_2_2005: return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2005;
                default: throw new AcquisitionInvalidParameterException(String.Format("Unresolved value {0}", from));
            }
        }

        public AcquisitionTemplateFormat ReverseConvert(BioDataFormat to)
        {
            switch (to)
            {
                case BioDataFormat.PK: return AcquisitionTemplateFormat.TYPE_PK;
                case BioDataFormat.PK_COMP: return AcquisitionTemplateFormat.TYPE_PK_COMP;
                case BioDataFormat.PK_COMP_V2: return AcquisitionTemplateFormat.TYPE_PK_COMP_V2;
                case BioDataFormat.PK_COMP_V2_LATENT: return AcquisitionTemplateFormat.TYPE_PKL;
                case BioDataFormat.PK_LITE: return AcquisitionTemplateFormat.TYPE_PKLITE;
                case BioDataFormat.ISO_TYPE2008: return AcquisitionTemplateFormat.TYPE_ISO_TYPE2008;
                case BioDataFormat.MR_V2: return AcquisitionTemplateFormat.TYPE_MR_V2;
                case BioDataFormat.MSO_V2: return AcquisitionTemplateFormat.TYPE_MSO_V2;
                case BioDataFormat.MSO_V3: return AcquisitionTemplateFormat.TYPE_MSO_V3;
                case BioDataFormat.ISO_EXT: return AcquisitionTemplateFormat.TYPE_ISO_EXT;
                case BioDataFormat.PK_FVP: return AcquisitionTemplateFormat.TYPE_PK_FVP;
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2005: return AcquisitionTemplateFormat.ISO_19794_2_2005;
                default: throw new AcquisitionInvalidParameterException(String.Format("Unresolved value {0}", to));
            }
        }
    }

    /// <summary>
    /// True selects consolidated enrollment and false selects non-consolidated. This works one way
    /// only, because ReverseConvert throws.
    /// </summary>
    class EnrollmentTypeConverter : IConverter<Boolean, EnrollmentType>
    {
        public EnrollmentType Convert(bool from)
        {
            switch (from)
            {
                case true: return EnrollmentType.CONSOLIDATED;
                default: return EnrollmentType.NOT_CONSOLIDATED;
            }
        }

        public bool ReverseConvert(EnrollmentType to)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// True selects the juvenile coder and false the adult coder. The reverse is not supported.
    /// </summary>
    class BiometricCoderConverter : IConverter<Boolean, BiometricCoder>
    {
        public BiometricCoder Convert(bool from)
        {
            switch (from)
            {
                case true: return BiometricCoder.JUVENILE;
                default: return BiometricCoder.DEFAULT;
            }
        }

        public bool ReverseConvert(BiometricCoder to)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The terminal keeps fewer levels than the extended enum. LOW and DEFAULT_ENROLLMENT share one
    /// level, HIGH has its own, and every other value, VERYLOW included, means no threshold.
    /// Converting back yields LOW, HIGH or VERYLOW. So DEFAULT_ENROLLMENT comes back as LOW, and
    /// levels other than these four come back as VERYLOW.
    /// </summary>
    class FFDSecurityLevelConverter : IConverter<AcquisitionExtendedSecurityLevel, FFDSecurityLevel>
    {
        public FFDSecurityLevel Convert(AcquisitionExtendedSecurityLevel from)
        {
            switch (from)
            {
                // Both inputs collapse here. ReverseConvert returns LOW for this result, so
                // DEFAULT_ENROLLMENT is not preserved.
                case AcquisitionExtendedSecurityLevel.LOW:
                case AcquisitionExtendedSecurityLevel.DEFAULT_ENROLLMENT:
                    return FFDSecurityLevel.FFD_SECURITY_LEVEL_STANDARD;
                case AcquisitionExtendedSecurityLevel.HIGH:
                    return FFDSecurityLevel.FFD_SECURITY_LEVEL_HIGH;
                // This catch-all covers VERYLOW and any unlisted extended level. All of them
                // disable the threshold rather than failing.
                default:
                    return FFDSecurityLevel.FFD_SECURITY_LEVEL_DISABLED;
            }
        }

        public AcquisitionExtendedSecurityLevel ReverseConvert(FFDSecurityLevel to)
        {
            switch (to)
            {
                case FFDSecurityLevel.FFD_SECURITY_LEVEL_STANDARD:
                    return AcquisitionExtendedSecurityLevel.LOW;
                case FFDSecurityLevel.FFD_SECURITY_LEVEL_HIGH:
                    return AcquisitionExtendedSecurityLevel.HIGH;
                default:
                    return AcquisitionExtendedSecurityLevel.VERYLOW;
            }
        }
    }

    /// <summary>
    /// Uses the same collapsing scheme as the FFD converter: LOW/DEFAULT_ENROLLMENT become FVP STANDARD,
    /// HIGH becomes FVP HIGH, and the rest become the default level, which reverses to VERYLOW. Keep the
    /// two converters in step when levels change.
    /// </summary>
    class FVPSecurityLevelConverter : IConverter<AcquisitionExtendedSecurityLevel, FVPSecurityLevel>
    {
        public FVPSecurityLevel Convert(AcquisitionExtendedSecurityLevel from)
        {
            switch (from)
            {
                case AcquisitionExtendedSecurityLevel.LOW:
                case AcquisitionExtendedSecurityLevel.DEFAULT_ENROLLMENT:
                    return FVPSecurityLevel.FVP_SECURITY_LEVEL_STANDARD;
                case AcquisitionExtendedSecurityLevel.HIGH:
                    return FVPSecurityLevel.FVP_SECURITY_LEVEL_HIGH;
                default:
                    return FVPSecurityLevel.FVP_SECURITY_LEVEL_DEFAULT;
            }
        }

        public AcquisitionExtendedSecurityLevel ReverseConvert(FVPSecurityLevel to)
        {
            switch (to)
            {
                case FVPSecurityLevel.FVP_SECURITY_LEVEL_STANDARD:
                    return AcquisitionExtendedSecurityLevel.LOW;
                case FVPSecurityLevel.FVP_SECURITY_LEVEL_HIGH:
                    return AcquisitionExtendedSecurityLevel.HIGH;
                default:
                    return AcquisitionExtendedSecurityLevel.VERYLOW;
            }
        }
    }

    /// <summary>
    /// Uses the same scheme for enrollment levels. Here the collapsed pair becomes
    /// DEFAULT_ENROLLMENT, yet the reverse of DEFAULT_ENROLLMENT is the extended LOW, not the
    /// extended DEFAULT_ENROLLMENT.
    /// </summary>
    class EnrollmentSecurityLevelConverter : IConverter<AcquisitionExtendedSecurityLevel, AcquisitionEnrollmentSecurityLevel>
    {
        public AcquisitionEnrollmentSecurityLevel Convert(AcquisitionExtendedSecurityLevel from)
        {
            switch (from)
            {
                case AcquisitionExtendedSecurityLevel.LOW:
                case AcquisitionExtendedSecurityLevel.DEFAULT_ENROLLMENT:
                    return AcquisitionEnrollmentSecurityLevel.DEFAULT_ENROLLMENT;
                case AcquisitionExtendedSecurityLevel.HIGH:
                    return AcquisitionEnrollmentSecurityLevel.HIGH;
                default:
                    return AcquisitionEnrollmentSecurityLevel.NO_THRESHOLD;
            }
        }

        public AcquisitionExtendedSecurityLevel ReverseConvert(AcquisitionEnrollmentSecurityLevel to)
        {
            switch (to)
            {
                case AcquisitionEnrollmentSecurityLevel.DEFAULT_ENROLLMENT:
                   return AcquisitionExtendedSecurityLevel.LOW;
                case AcquisitionEnrollmentSecurityLevel.HIGH:
                   return AcquisitionExtendedSecurityLevel.HIGH;
                default:
                    return AcquisitionExtendedSecurityLevel.VERYLOW;
            }
        }
    }

    /// <summary>
    /// Uses the same scheme for the plain security level. VERYLOW and any unlisted value map to
    /// VERYLOW, so those round-trip to VERYLOW.
    /// </summary>
    class SecurityLevelConverter : IConverter<AcquisitionExtendedSecurityLevel, AcquisitionSecurityLevel>
    {
        public AcquisitionSecurityLevel Convert(AcquisitionExtendedSecurityLevel from)
        {
            switch (from)
            {
                case AcquisitionExtendedSecurityLevel.LOW:
                case AcquisitionExtendedSecurityLevel.DEFAULT_ENROLLMENT:
                    return AcquisitionSecurityLevel.LOW;
                case AcquisitionExtendedSecurityLevel.HIGH:
                    return AcquisitionSecurityLevel.HIGH;
                default:
                    return AcquisitionSecurityLevel.VERYLOW;
            }
        }

        public AcquisitionExtendedSecurityLevel ReverseConvert(AcquisitionSecurityLevel to)
        {
            switch (to)
            {
                case AcquisitionSecurityLevel.LOW:
                    return AcquisitionExtendedSecurityLevel.LOW;
                case AcquisitionSecurityLevel.HIGH:
                    return AcquisitionExtendedSecurityLevel.HIGH;
                default:
                    return AcquisitionExtendedSecurityLevel.VERYLOW;
            }
        }
    }

    /// <summary>
    /// Maps the integer compatibility setting to the terminal's enum. Only 0 and 1 are recognised;
    /// any other integer, negative or large, falls back to V1. For example, 7 becomes V1, and ToInt
    /// then gives 0, so it does not round-trip.
    /// </summary>
    class SecurityLevelCompatibilityConverter : IConverter <int, AdvancedSecurityLevelsCompatibility>
    {
        public AdvancedSecurityLevelsCompatibility Convert(int from)
        {
            switch (from)
            {
                case 0: return AdvancedSecurityLevelsCompatibility.V1;
                case 1: return AdvancedSecurityLevelsCompatibility.V2;
                // Out-of-range integers are treated like 0 rather than rejected.
                default: return AdvancedSecurityLevelsCompatibility.V1;
            }
        }

        public int ReverseConvert(AdvancedSecurityLevelsCompatibility to)
        {
            switch (to)
            {
                case AdvancedSecurityLevelsCompatibility.V1: return 0;
                case AdvancedSecurityLevelsCompatibility.V2: return 1;
                // Unlisted enum values also map back to 0, matching the fallback in Convert.
                default: return 0;
            }
        }
    }
    /// <summary>
    /// This converter only translates terminal statuses into acquisition codes. Convert always
    /// throws.
    /// </summary>
    class BiometricStatusConverter : IConverter<AcquisitionErrorCodes, BiometricStatus>
    {
        public BiometricStatus Convert(AcquisitionErrorCodes from)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Collapses terminal biometric outcomes into acquisition error codes. Capture, match
        /// results including NO_HIT, and OPERATION_CANCELED all count as CBMENROLL_OK, because the
        /// call itself completed. Callers must read the outcome from the status, not from this
        /// code.
        /// </summary>
        public AcquisitionErrorCodes ReverseConvert(BiometricStatus to)
        {
            switch(to)
            {
                case BiometricStatus.OK:
                case BiometricStatus.RALSALIO_NO_HIT:
                case BiometricStatus.RALSALIO_HIT:
                case BiometricStatus.HIT_FASTER_UNUSED_FINGER:
                case BiometricStatus.HIT_FASTER_USED_FINGER:
                case BiometricStatus.HIT_FASTER_OTHER_FINGER:
                case BiometricStatus.HIT_SLOWER:
                case BiometricStatus.OPERATION_CANCELED:
                    // Adding a new success-like status means listing it here; otherwise it reaches
                    // the return below and is reported as an internal error.
                    return AcquisitionErrorCodes.CBMENROLL_OK;
                case BiometricStatus.ENROLLMENT_INTERNAL_ERROR:
                    return AcquisitionErrorCodes.EINTQUALIFICATION;
                case BiometricStatus.INVALID_IMAGE:
                    return AcquisitionErrorCodes.EIMGQUALIFICATION;
            }

            // Every status without a case lands here, because the switch has no default.
            return AcquisitionErrorCodes.EINTERNALERROR;
        }
    }

    /// <summary>
    /// Maps finger events name for name in both directions. Any value without a counterpart, in
    /// either direction, becomes FEL_UNDEFINED instead of throwing, so new events must be added to
    /// both switches to survive the trip.
    /// </summary>
    class FingerEventStatusConverter : IConverter<FingerEventStatus, AcquisitionFingerEventStatus>
    {
        public AcquisitionFingerEventStatus Convert(FingerEventStatus from)
        {
            switch (from)
            {
                case FingerEventStatus.BIO_EVENT_CAPTURE_STARTED:
                    return AcquisitionFingerEventStatus.FEL_INIT;
                case FingerEventStatus.BIO_EVENT_BIO_DETECTED:
                    return AcquisitionFingerEventStatus.FEL_FINGER_DETECTED;
                case FingerEventStatus.BIO_EVENT_NO_BIO:
                    return AcquisitionFingerEventStatus.FEL_NO_FINGER_DETECTED;
                case FingerEventStatus.BIO_EVENT_BIO_OK:
                    return AcquisitionFingerEventStatus.FEL_FINGERPRINT_CAPTURED;
                case FingerEventStatus.BIO_EVENT_CODING_MATCHING_DONE:
                    return AcquisitionFingerEventStatus.FEL_FINGERPRINT_MATCHED;
                case FingerEventStatus.BIO_EVENT_BIO_MISPLACED:
                    return AcquisitionFingerEventStatus.FEL_FINGER_NOT_CENTERED;
                // FEL_UNDEFINED itself also arrives here, so it round-trips.
                default:
                    return AcquisitionFingerEventStatus.FEL_UNDEFINED;
            }
        }

        public FingerEventStatus ReverseConvert(AcquisitionFingerEventStatus to)
        {
            switch (to)
            {
                case AcquisitionFingerEventStatus.FEL_INIT:
                    return FingerEventStatus.BIO_EVENT_CAPTURE_STARTED;
                case AcquisitionFingerEventStatus.FEL_FINGER_DETECTED:
                    return FingerEventStatus.BIO_EVENT_BIO_DETECTED;
                case AcquisitionFingerEventStatus.FEL_NO_FINGER_DETECTED:
                    return FingerEventStatus.BIO_EVENT_NO_BIO;
                case AcquisitionFingerEventStatus.FEL_FINGERPRINT_CAPTURED:
                    return FingerEventStatus.BIO_EVENT_BIO_OK;
                case AcquisitionFingerEventStatus.FEL_FINGERPRINT_MATCHED:
                    return FingerEventStatus.BIO_EVENT_CODING_MATCHING_DONE;
                case AcquisitionFingerEventStatus.FEL_FINGER_NOT_CENTERED:
                    return FingerEventStatus.BIO_EVENT_BIO_MISPLACED;
                default:
                    return FingerEventStatus.BIO_EVENT_UNKNOWN;
            }
        }
    }

    /// <summary>
    /// This is the shared entry point. Each converter holds no state, so one static instance of
    /// each is reused by every caller and thread.
    /// </summary>
    static class Converter
    {
        /// <summary>
        /// Static readonly fields are built once, when the type is first used. Nothing here changes
        /// them afterwards.
        /// </summary>
        static readonly BioDataTypeConverter bio_type_converter = new BioDataTypeConverter();
        static readonly BioDataFormatConverter bio_format_converter = new BioDataFormatConverter();
        static readonly EnrollmentTypeConverter enroll_type_converter = new EnrollmentTypeConverter();
        static readonly BiometricCoderConverter bio_coder_converter = new BiometricCoderConverter();
        static readonly FFDSecurityLevelConverter FFD_security_level_converter = new FFDSecurityLevelConverter();
        static readonly FVPSecurityLevelConverter FVP_security_level_converter = new FVPSecurityLevelConverter();
        static readonly SecurityLevelCompatibilityConverter security_level_compatibility_converter = new SecurityLevelCompatibilityConverter();
        static readonly BiometricStatusConverter bio_status_converter = new BiometricStatusConverter();
        static readonly EnrollmentSecurityLevelConverter enrollment_security_level_converter = new EnrollmentSecurityLevelConverter();
        static readonly SecurityLevelConverter security_level_converter = new SecurityLevelConverter();
        static readonly FingerEventStatusConverter finger_event_status_converter = new FingerEventStatusConverter();

        public static EnrollmentType ToEnrollmentType(bool consolidation)
        {
            return enroll_type_converter.Convert(consolidation);
        }

        public static BioDataType ToBioDataType(AcquisitionTemplateFormat templateFormat)
        {
            return bio_type_converter.Convert(templateFormat);
        }

        public static BioDataFormat ToBioDataFormat(AcquisitionTemplateFormat templateFormat)
        {
            // Throws AcquisitionInvalidParameterException for unmapped formats, unlike
            // ToBioDataType, which never throws.
            return bio_format_converter.Convert(templateFormat);
        }

        public static AcquisitionTemplateFormat ToTemplateFormat(BioDataFormat bioDataFormat)
        {
            return bio_format_converter.ReverseConvert(bioDataFormat);
        }

        public static BiometricCoder ToBiometricCoder(bool juvenileMode)
        {
            return bio_coder_converter.Convert(juvenileMode);
        }

        public static FFDSecurityLevel ToFFDSecurityLevel(AcquisitionExtendedSecurityLevel securityLevel)
        {
            return FFD_security_level_converter.Convert(securityLevel);
        }

        public static FVPSecurityLevel ToFVPSecurityLevel(AcquisitionExtendedSecurityLevel securityLevel)
        {
            return FVP_security_level_converter.Convert(securityLevel);
        }

        public static AcquisitionEnrollmentSecurityLevel ToEnrollmentSecurityLevel(AcquisitionExtendedSecurityLevel securityLevel)
        {
            return enrollment_security_level_converter.Convert(securityLevel);
        }

        public static AcquisitionSecurityLevel ToSecurityLevel(AcquisitionExtendedSecurityLevel securityLevel)
        {
            return security_level_converter.Convert(securityLevel);
        }

        /// <summary>
        /// Values other than 0 or 1 silently become V1.
        /// </summary>
        public static AdvancedSecurityLevelsCompatibility ToSecurityLevelCompatibility(int securityLevelcompatibility)
        {
            return security_level_compatibility_converter.Convert(securityLevelcompatibility);
        }

        /// <summary>
        /// These four overloads are chosen by the argument's enum type. Each reverse collapses to
        /// LOW, HIGH or VERYLOW.
        /// </summary>
        public static AcquisitionExtendedSecurityLevel ToExtendedSecurityLevel(FFDSecurityLevel securityLevel)
        {
            return FFD_security_level_converter.ReverseConvert ( securityLevel );
        }

        public static AcquisitionExtendedSecurityLevel ToExtendedSecurityLevel(FVPSecurityLevel securityLevel)
        {
            return FVP_security_level_converter.ReverseConvert(securityLevel);
        }

        public static AcquisitionExtendedSecurityLevel ToExtendedSecurityLevel(AcquisitionEnrollmentSecurityLevel securityLevel)
        {
            return enrollment_security_level_converter.ReverseConvert(securityLevel);
        }

        public static AcquisitionExtendedSecurityLevel ToExtendedSecurityLevel(AcquisitionSecurityLevel securityLevel)
        {
            return security_level_converter.ReverseConvert(securityLevel);
        }

        public static int ToInt(AdvancedSecurityLevelsCompatibility securityLevelCompatibility)
        {
            return security_level_compatibility_converter.ReverseConvert(securityLevelCompatibility);
        }

        /// <summary>
        /// Success-like statuses, including no-hit and cancel, yield CBMENROLL_OK.
        /// </summary>
        public static AcquisitionErrorCodes ToErrorCodes(BiometricStatus status)
        {
            return bio_status_converter.ReverseConvert(status);
        }

        /// <summary>
        /// Both overloads share one name; the argument type picks the direction. This one goes from
        /// terminal to acquisition.
        /// </summary>
        public static AcquisitionFingerEventStatus ToRalsalioAcquisitionFingerEventStatus(FingerEventStatus status)
        {
            return finger_event_status_converter.Convert(status);
        }
        /// <summary>
        /// This overload goes from acquisition to terminal. Unmapped values become FEL_UNDEFINED.
        /// </summary>
        public static FingerEventStatus ToRalsalioAcquisitionFingerEventStatus(AcquisitionFingerEventStatus status)
        {
            return finger_event_status_converter.ReverseConvert(status);
        }
    }
}
