// Stand-in for the terminal SDK's biometric operation results.
namespace Ralsalio.ValsaRen.Maci
{
    public class AcquisitionResult : IAcquisitionResult
    {
        private readonly BiometricStatus m_status;
        private readonly Record m_record;

        internal AcquisitionResult(BiometricStatus status, Record record)
        {
            m_status = status;
            m_record = record;
        }

        public BiometricStatus GetStatus() { return m_status; }

        public Record GetRecord() { return m_record; }

        public void Dispose() { }
    }

    public class VerificationResult : IVerificationResult
    {
        private readonly BiometricStatus m_status;
        private readonly uint m_score;

        internal VerificationResult(BiometricStatus status, uint score)
        {
            m_status = status;
            m_score = score;
        }

        public BiometricStatus GetStatus() { return m_status; }

        public uint GetMatchingScore() { return m_score; }

        public void Dispose() { }
    }

    public class IdentificationResult : VerificationResult, IIdentificationResult
    {
        private readonly Record m_record;

        internal IdentificationResult(BiometricStatus status, uint score, Record record) : base(status, score)
        {
            m_record = record;
        }

        public Record GetRecord() { return m_record; }
    }

    public class EnrollmentResult : IEnrollmentResult
    {
        private readonly BiometricStatus m_status;
        private readonly uint m_userDbIndex;

        internal EnrollmentResult(BiometricStatus status, uint userDbIndex)
        {
            m_status = status;
            m_userDbIndex = userDbIndex;
        }

        public BiometricStatus GetStatus() { return m_status; }

        public uint GetUserDbIndex() { return m_userDbIndex; }

        public void Dispose() { }
    }

    public class BiometryMessage { }
}
