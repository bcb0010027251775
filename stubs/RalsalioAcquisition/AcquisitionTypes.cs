// Stand-in for the acquisition host's enums and exceptions that an enrolment device uses.
using System;

namespace Ralsalio.RalsalioAcquisition
{
    public enum ErrorCodes
    {
        CBMENROLL_OK = 0,
        EINTQUALIFICATION,
        EIMGQUALIFICATION,
        EINTERNALERROR
    }

    public enum TemplateFormat
    {
        FORMAT_NONE = 0,
        TYPE_PK,
        TYPE_PK_COMP,
        TYPE_PK_COMP_V2,
        TYPE_PKL,
        TYPE_PKLITE,
        TYPE_ISO_TYPE2008,
        TYPE_MR_V2,
        TYPE_MSO_V2,
        TYPE_MSO_V3,
        TYPE_ISO_EXT,
        TYPE_PK_FVP,
        ISO_19794_2_2005
    }

    public enum CoderAlgorithm { Ralsalio8Coder }

    public enum SecurityLevel { VERYLOW, LOW, HIGH }

    public enum EnrollmentSecurityLevel { NO_THRESHOLD, DEFAULT_ENROLLMENT, HIGH }

    public enum ExtendedSecurityLevel { VERYLOW, LOW, DEFAULT_ENROLLMENT, HIGH, LOW_FAR }

    public enum FingerEventStatus
    {
        FEL_UNDEFINED = 0,
        FEL_INIT,
        FEL_FINGER_DETECTED,
        FEL_NO_FINGER_DETECTED,
        FEL_FINGER_NOT_CENTERED,
        FEL_FINGERPRINT_CAPTURED,
        FEL_FINGERPRINT_MATCHED
    }

    public class NULLParameterException : Exception
    {
        public NULLParameterException() { }
        public NULLParameterException(string message) : base(message) { }
    }

    public class InvalidParameterException : Exception
    {
        public InvalidParameterException() { }
        public InvalidParameterException(string message) : base(message) { }
    }

    public class MethodNotImplementedException : Exception { }

    public class CommunicationException : Exception
    {
        public CommunicationException(string message) : base(message) { }
    }

    public class LicenseException : Exception
    {
        public LicenseException(string message) : base(message) { }
    }

    public class TimeoutException : Exception
    {
        public TimeoutException(string message) : base(message) { }
    }

    public class EnrollmentException : Exception
    {
        public EnrollmentException(string message) : base(message) { }
    }

    public class VerificationException : Exception
    {
        public VerificationException(string message) : base(message) { }
    }

    public class UnknownException : Exception
    {
        public UnknownException(string message) : base(message) { }
    }
}
