// Stand-in for the acquisition host's plug-in interfaces: what a host calls on an enrolment device.
using System;
using System.Collections.Generic;

namespace Ralsalio.RalsalioAcquisition
{
    public delegate void FingerEventHandler(int fingerEventStatus);

    public delegate void EnrollmentEventHandler(int captureIndex);

    public delegate void QualityEventHandler(byte quality);

    public delegate void ImageEventHandler(byte[] image, int width, int height, int resolution);

    public interface IEnrollmentDevice
    {
        void SetActiveDevice(string i_ActiveDeviceIdentifier);
        string GetActiveDevice();
        string[] GetConnectedDevices();

        EnrollmentResult Enroll();
        VerifyResult CaptureVerify(byte[] i_x_ReferenceTemplate);
        void CancelAcquisition();

        void RegisterFingerEvent(FingerEventHandler FingerEvent);
        void UnregisterFingerEvent(FingerEventHandler FingerEvent);
        void RegisterEnrollmentEvent(EnrollmentEventHandler EnrollmentEvent);
        void UnregisterEnrollmentEvent(EnrollmentEventHandler EnrollmentEvent);
        void RegisterQualityEvent(QualityEventHandler QualityEvent);
        void UnregisterQualityEvent(QualityEventHandler QualityEvent);
        void RegisterImageEvent(ImageEventHandler ImageEvent);
        void UnregisterImageEvent(ImageEventHandler ImageEvent);

        void SetTemplateFormat(TemplateFormat i_TemplateFormat);
        TemplateFormat GetTemplateFormat();
        void SetTimeout(ushort i_Timeout);
        ushort GetTimeout();
        void SetSecurityLevel(SecurityLevel i_SecurityLevel);
        SecurityLevel GetSecurityLevel();
        void SetEnrollmentSecurityLevel(EnrollmentSecurityLevel i_EnrollmentSecurityLevel);
        EnrollmentSecurityLevel GetEnrollmentSecurityLevel();
        void SetCoderAlgorithm(CoderAlgorithm i_CoderAlgorithm);
        CoderAlgorithm GetCoderAlgorithm();
        void SetConsolidation(bool i_Consolidation);
        bool GetConsolidation();
        int GetQualityThreshold();
        void SetDisplayHandle(IntPtr i_Handle);
        IntPtr GetDisplayHandle();
    }

    public interface IEnrollmentDevice2 : IEnrollmentDevice
    {
        void SetJuvenileMode(bool i_JuvenileMode);
        bool GetJuvenileMode();
        void SetLiveQualityThreshold(int i_LiveQualityThreshold);
        int GetLiveQualityThreshold();
    }

    public interface IEnrollmentDevice3 : IEnrollmentDevice2
    {
        void SetExtendedSecurityLevel(ExtendedSecurityLevel i_SecurityLevel);
        ExtendedSecurityLevel GetExtendedSecurityLevel();
        void SetSecurityLevelCompatibility(int i_SecurityLevelCompatibility);
        int GetSecurityLevelCompatibility();
    }

    public interface IEnrollmentDevice4 : IEnrollmentDevice3
    {
        void SetMatchingTemplateListFormat(TemplateFormat i_TemplateFormat);
        TemplateFormat GetMatchingTemplateListFormat();
        VerifyResult VerifyMatch(byte[] i_x_ReferenceTemplate, IList<byte[]> i_x_MatchingTemplates);
    }

    public class EnrollmentResult
    {
        public ErrorCodes Status { get; set; }
        public TemplateFormat TemplateFormat { get; set; }
        public byte TemplateQuality { get; set; }
        public byte[] Template { get; set; }
    }

    public class VerifyResult
    {
        public ErrorCodes Status { get; set; }
        public int MatchingScore { get; set; }
        public int AuthenticationScore { get; set; }
    }
}
