// Stand-in for the terminal SDK's biometric types.
namespace Ralsalio.ValsaRen.Maci
{
    public enum BioDataFormat { }
    public enum BioDataType { }
    public enum BioDataIdentifier { }
    public enum BioDataStatus { }
    public enum BioDataDuress { }
    public enum BioImageCategory { }
    public enum BioMatchingOrder { }
    public enum BiometricStatus { }
    public enum BiometricCoder { }
    public enum BiometryMessageType { }
    public enum AdvancedSecurityLevelsCompatibility { }
    public enum AcquisitionSecurityThreshold { }
    public enum ReturnMatchingScore { }

    public class BioData { }
    public class BiometryMessage { }
    public class AcquisitionResult { }
    public class VerificationResult { }
    public class IdentificationResult { }
    public class EnrollmentResult { }

    public interface IFingerEventHandler { }
    public interface IQualityEventHandler { }
    public interface IImageEventHandler { }
    public interface IEnrollmentEventHandler { }
    public interface IBiometryEventHandler { }

    public delegate void QualityEvent();
    public delegate void ImageEvent();
    public delegate void BiometryEvent();
}
