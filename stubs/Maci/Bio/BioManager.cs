// Stand-in for the terminal SDK's BioManager: captures on the simulated terminal's fingerprint sensor.
// The finger on the sensor is TerminalState.Finger; a capture derives its template and image bytes
// from that value, so matching hits only the same finger.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Ralsalio.ValsaRen.Maci
{
    public class BioManager : IBioManager
    {
        private const int TEMPLATE_SIZE = 64;
        private const int IMAGE_SIDE = 32;
        private const int IMAGE_RESOLUTION = 500;
        private const int CONSOLIDATION_CAPTURES = 3;
        private const uint DEFAULT_MATCHING_THRESHOLD = 5;
        private const uint SCORE_PER_THRESHOLD_LEVEL = 1000;
        private const uint MAX_SCORE = 10000;

        private readonly Terminal m_terminal;

        private uint m_acquisitionQualityThreshold;
        private BiometricCoder m_biometricCoder;
        private uint m_bioPresenceDetectionMode;
        private ExportFingerprintQuality m_exportFingerprintQuality;
        private FingerprintLatentDetection m_fingerprintLatentDetection;
        private FFDSecurityLevel m_ffdSecurityLevel;
        private FVPSecurityLevel m_fvpSecurityLevel;
        private AdvancedSecurityLevelsCompatibility m_securityLevelCompatibility;
        private bool m_acquireDuressFinger;
        private BioDataFormat[] m_additionalFormats = new BioDataFormat[0];

        private FingerEvent m_fingerCallback;
        private QualityEvent m_qualityCallback;
        private EnrollmentEvent m_enrollmentCallback;
        private ImageEvent m_imageCallback;
        private BiometryEvent m_biometryCallback;

        internal BioManager(Terminal terminal)
        {
            m_terminal = terminal;
        }

        public AcquisitionResult Acquire(BioDataFormat biometric_format, uint export_minutiae_size, uint biometric_data_count, EnrollmentType enrollment_type, uint timeout_in_seconds)
        {
            Record record = new Record();
            for (uint i = 0; i < Math.Max(1, biometric_data_count); i++)
            {
                BiometricStatus status = Capture((int)i, enrollment_type, timeout_in_seconds, out string finger, out uint quality);
                if (status != BiometricStatus.OK)
                {
                    return new AcquisitionResult(status, record);
                }
                foreach (BioDataFormat format in ExportedFormats(biometric_format))
                {
                    record.AddBioData(Template(finger, quality, BioDataType.BIO_FINGER_MINUTIAE, format, BioDataIdentifier.BIOITEM_TYPE_UNDEFINED, export_minutiae_size));
                }
            }
            return new AcquisitionResult(BiometricStatus.OK, record);
        }

        public BiometricStatus AcquireRecord(Record record, BioDataFormat biometric_format, uint export_minutiae_size, EnrollmentType enrollment_type, uint timeout_in_seconds)
        {
            return FillRecord(record, biometric_format, export_minutiae_size, enrollment_type, timeout_in_seconds, out List<string> fingers);
        }

        /// <summary>
        /// Captures the record's fingers (the last one is the duress finger when asked for) and stores
        /// the record as a user of the database: a record that asks for the duplicate check and
        /// holds a finger another user has ends with a hit.
        /// </summary>
        public EnrollmentResult Enroll(Record record, DatabaseFormat db_format, BioDataFormat biometric_format, uint export_minutiae_size, uint biometric_data_count, uint database_id, uint timeout_in_seconds)
        {
            m_terminal.ReadState().Database(database_id);
            BiometricStatus status = FillRecord(record, biometric_format, export_minutiae_size, EnrollmentType.CONSOLIDATED, timeout_in_seconds, out List<string> fingers);
            if (status != BiometricStatus.OK)
            {
                return new EnrollmentResult(status, 0);
            }
            if (m_acquireDuressFinger && record.GetBioDataListSize() > 1)
            {
                record.GetBioData(record.GetBioDataListSize() - 1).SetDuress(BioDataDuress.Duress);
            }
            TerminalState state = m_terminal.ReadState();
            DatabaseState database = state.Database(database_id);
            if (record.ChecksDuplicates && database.Records.Any(r => fingers.Any(f => IsHit(Score(f, r), DEFAULT_MATCHING_THRESHOLD))))
            {
                return new EnrollmentResult(BiometricStatus.RALSALIO_HIT, 0);
            }
            if (database.Records.Count >= database.MaxUsers)
            {
                return new EnrollmentResult(BiometricStatus.RALSALIO_DB_FULL, 0);
            }
            database.Records.Add(record.Copy());
            state.AppendUserModification(record.GetRecordId());
            state.Save();
            return new EnrollmentResult(BiometricStatus.OK, (uint)database.Records.Count - 1);
        }

        /// <summary>
        /// Captures a finger and searches the database's users; a hit is logged as a successful
        /// control of that user.
        /// </summary>
        public IdentificationResult Identify(uint database_id, DatabaseFormat db_format, uint matching_threshold, ReturnMatchingScore return_matching_score, uint timeout)
        {
            if (m_terminal.ReadState().Database(database_id).Records.Count == 0)
            {
                return new IdentificationResult(BiometricStatus.RALSALIO_DB_EMPTY, 0, null);
            }
            BiometricStatus status = Capture(0, EnrollmentType.NOT_CONSOLIDATED, timeout, out string finger, out uint quality);
            if (status != BiometricStatus.OK)
            {
                return new IdentificationResult(status, 0, null);
            }
            Record best = m_terminal.ReadState().Database(database_id).Records.OrderByDescending(r => Score(finger, r)).First();
            uint score = Score(finger, best);
            if (!IsHit(score, matching_threshold))
            {
                return new IdentificationResult(BiometricStatus.RALSALIO_NO_HIT, score, null);
            }
            LogControl(best.GetRecordId());
            return new IdentificationResult(BiometricStatus.RALSALIO_HIT, score, best);
        }

        public VerificationResult Verify(Record record, uint matching_threshold, ReturnMatchingScore return_matching_score, uint timeout)
        {
            if (record == null || record.GetBioDataListSize() == 0)
            {
                throw new MaciArgumentException("The reference record holds no bio data");
            }
            BiometricStatus status = Capture(0, EnrollmentType.NOT_CONSOLIDATED, timeout, out string finger, out uint quality);
            if (status != BiometricStatus.OK)
            {
                return new VerificationResult(status, 0);
            }
            uint score = Score(finger, record);
            if (!IsHit(score, matching_threshold))
            {
                return new VerificationResult(BiometricStatus.RALSALIO_NO_HIT, score);
            }
            LogControl(record.GetRecordId());
            return new VerificationResult(BiometricStatus.RALSALIO_HIT, score);
        }

        public BiometricCoder GetBiometricCoder() { throw new NotSupportedException(); }

        public void SetBiometricCoder(BiometricCoder biometric_coder) { m_biometricCoder = biometric_coder; }

        public FFDSecurityLevel GetFFDSecurityLevel() { throw new NotSupportedException(); }

        public void SetFFDSecurityLevel(FFDSecurityLevel security_level) { m_ffdSecurityLevel = security_level; }

        public FVPSecurityLevel GetFVPSecurityLevel() { throw new NotSupportedException(); }

        public void SetFVPSecurityLevel(FVPSecurityLevel security_level) { m_fvpSecurityLevel = security_level; }

        public AdvancedSecurityLevelsCompatibility GetSecurityLevelCompatibility() { throw new NotSupportedException(); }

        public void SetSecurityLevelCompatibility(AdvancedSecurityLevelsCompatibility advanced_security_level_compatibility) { m_securityLevelCompatibility = advanced_security_level_compatibility; }

        public uint GetBioPresenceDetectionMode() { throw new NotSupportedException(); }

        public void SetBioPresenceDetectionMode(uint bio_presence_detection_mode) { m_bioPresenceDetectionMode = bio_presence_detection_mode; }

        public FingerprintLatentDetection GetFingerprintLatentDetection() { throw new NotSupportedException(); }

        public void SetFingerprintLatentDetection(FingerprintLatentDetection fingerprint_latent_detection) { m_fingerprintLatentDetection = fingerprint_latent_detection; }

        public uint GetAcquisitionQualityThreshold() { throw new NotSupportedException(); }

        public void SetAcquisitionQualityThreshold(uint acquisition_quality_threshold) { m_acquisitionQualityThreshold = acquisition_quality_threshold; }

        public AcquisitionSecurityThreshold GetAcquisitionSecurityThreshold() { throw new NotSupportedException(); }

        public void SetAcquisitionSecurityThreshold(AcquisitionSecurityThreshold acquisition_security_threshold) { throw new NotSupportedException(); }

        public ExportFingerprintQuality GetExportFingerprintQuality() { throw new NotSupportedException(); }

        public void SetExportFingerprintQuality(ExportFingerprintQuality export_fingerprint_quality) { m_exportFingerprintQuality = export_fingerprint_quality; }

        public bool GetAcquireDuressFinger() { throw new NotSupportedException(); }

        public void SetAcquireDuressFinger(bool acquire_duress_finger) { m_acquireDuressFinger = acquire_duress_finger; }

        public BioMatchingOrder GetMatchingOrder() { throw new NotSupportedException(); }

        public void SetMatchingOrder(BioMatchingOrder matching_order) { throw new NotSupportedException(); }

        public BioImageCategory GetImageCategory() { throw new NotSupportedException(); }

        public void SetImageCategory(BioImageCategory category) { throw new NotSupportedException(); }

        /// <summary>
        /// Cancels the operation running on the terminal.
        /// </summary>
        public void Reset()
        {
            m_terminal.CancelOperation();
        }

        public void SetAdditionalBiometricFormat(BioDataFormat[] template_list) { m_additionalFormats = template_list ?? new BioDataFormat[0]; }

        public BioDataFormat[] GetAdditionalBiometricFormat() { throw new NotSupportedException(); }

        public void SetFingerEventHandler(IFingerEventHandler callback) { throw new NotSupportedException(); }

        public void SetQualityEventHandler(IQualityEventHandler callback) { throw new NotSupportedException(); }

        public void SetEnrollmentEventHandler(IEnrollmentEventHandler callback) { throw new NotSupportedException(); }

        public void SetImageEventHandler(IImageEventHandler callback) { throw new NotSupportedException(); }

        public void SetBiometryEventHandler(IBiometryEventHandler callback) { throw new NotSupportedException(); }

        public void SetFingerCallback(FingerEvent action) { m_fingerCallback = action; }

        public void SetQualityCallback(QualityEvent action) { m_qualityCallback = action; }

        public void SetEnrollmentCallback(EnrollmentEvent action) { m_enrollmentCallback = action; }

        public void SetImageCallback(ImageEvent action) { m_imageCallback = action; }

        public void SetBiometryCallback(BiometryEvent action) { m_biometryCallback = action; }

        public void Dispose() { }

        /// <summary>
        /// Captures into each bio data the record holds (the requested fingers) the finger's
        /// template, keeping its identifier.
        /// </summary>
        private BiometricStatus FillRecord(Record record, BioDataFormat format, uint size, EnrollmentType enrollment_type, uint timeout, out List<string> fingers)
        {
            fingers = new List<string>();
            for (uint i = 0; i < record.GetBioDataListSize(); i++)
            {
                BioData bioData = record.GetBioData(i);
                BiometricStatus status = Capture((int)i, enrollment_type, timeout, out string finger, out uint quality);
                if (status != BiometricStatus.OK)
                {
                    return status;
                }
                fingers.Add(finger);
                BioData captured = Template(finger, quality, BioDataType.BIO_FINGER_MINUTIAE, format, bioData.GetIdentifier(), size);
                bioData.SetBioData(captured.GetData(), captured.GetBioDataType(), format, bioData.GetIdentifier(), captured.GetQuality());
            }
            return BiometricStatus.OK;
        }

        /// <summary>
        /// Waits for a finger on the sensor and takes it (the person lifts it after the capture),
        /// raising the events a sensor raises. No finger within the timeout (0: none) throws
        /// OperationTimeoutException.
        /// </summary>
        private BiometricStatus Capture(int index, EnrollmentType enrollment_type, uint timeout_in_seconds, out string finger, out uint quality)
        {
            finger = null;
            quality = 0;
            DateTime end = DateTime.UtcNow.AddSeconds(timeout_in_seconds);
            TerminalState state = m_terminal.ReadState();
            state.BioCancelRequested = false;
            state.Save();
            m_fingerCallback?.Invoke(FingerEventStatus.BIO_EVENT_CAPTURE_STARTED);
            while (true)
            {
                state = m_terminal.ReadState();
                if (state.BioCancelRequested)
                {
                    state.BioCancelRequested = false;
                    state.Save();
                    return BiometricStatus.OPERATION_CANCELED;
                }
                string[] fingers = (state.Finger ?? string.Empty).Split(new[] { ',' }, 2);
                if (fingers[0].Trim().Length > 0)
                {
                    finger = fingers[0].Trim();
                    state.Finger = fingers.Length > 1 ? fingers[1] : null;
                    state.Save();
                    break;
                }
                if (timeout_in_seconds != 0 && DateTime.UtcNow >= end)
                {
                    throw new OperationTimeoutException("No finger was placed on the sensor within " + timeout_in_seconds + " s");
                }
                Thread.Sleep(100);
            }

            m_fingerCallback?.Invoke(FingerEventStatus.BIO_EVENT_BIO_DETECTED);
            quality = 70 + Derive(finger + "/quality", 1)[0] % 31u;
            m_qualityCallback?.Invoke((int)quality);
            m_imageCallback?.Invoke(Derive(finger + "/image", IMAGE_SIDE * IMAGE_SIDE), IMAGE_SIDE, IMAGE_RESOLUTION, IMAGE_SIDE, IMAGE_RESOLUTION, ImageCompressionAlgorithm.UNCOMPRESSED, 8);
            int captures = enrollment_type == EnrollmentType.CONSOLIDATED ? CONSOLIDATION_CAPTURES : 1;
            for (int capture = 1; capture <= captures; capture++)
            {
                m_enrollmentCallback?.Invoke(index, capture);
            }
            if (quality < m_acquisitionQualityThreshold)
            {
                return BiometricStatus.RALSALIO_QUALITY_ERROR;
            }
            m_fingerCallback?.Invoke(FingerEventStatus.BIO_EVENT_BIO_OK);
            return BiometricStatus.OK;
        }

        private void LogControl(string userId)
        {
            TerminalState state = m_terminal.ReadState();
            state.AppendLog(LogAction.LOG_ACTION_USER_CONTROL_SUCCESSFUL, OperationLogStatus.ACTION_PASS, userId);
            state.Save();
        }

        private IEnumerable<BioDataFormat> ExportedFormats(BioDataFormat format)
        {
            return new[] { format }.Concat(m_additionalFormats.Where(f => f != format));
        }

        private BioData Template(string finger, uint quality, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint size)
        {
            BioData bioData = new BioData();
            uint exportedQuality = m_exportFingerprintQuality == ExportFingerprintQuality.EXPORT_QUALITY ? quality : 0;
            bioData.SetBioData(Derive(finger, size > 1 ? (int)size : TEMPLATE_SIZE), type, format, identifier, exportedQuality);
            return bioData;
        }

        /// <summary>
        /// The best score of the finger against the record's templates: the share of equal bytes
        /// between the finger's template and the stored one.
        /// </summary>
        internal static uint Score(string finger, Record record)
        {
            uint best = 0;
            for (uint i = 0; i < record.GetBioDataListSize(); i++)
            {
                byte[] reference = record.GetBioData(i).GetData();
                if (reference.Length == 0)
                {
                    continue;
                }
                byte[] live = Derive(finger, reference.Length);
                int equal = reference.Where((b, k) => b == live[k]).Count();
                best = Math.Max(best, (uint)(equal * MAX_SCORE / reference.Length));
            }
            return best;
        }

        internal static bool IsHit(uint score, uint matching_threshold)
        {
            return score >= (matching_threshold == 0 ? DEFAULT_MATCHING_THRESHOLD : matching_threshold) * SCORE_PER_THRESHOLD_LEVEL;
        }

        private static byte[] Derive(string seed, int length)
        {
            byte[] bytes = new byte[length];
            using (SHA256 sha = SHA256.Create())
            {
                for (int block = 0; block * 32 < length; block++)
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(seed + "#" + block));
                    Array.Copy(hash, 0, bytes, block * 32, Math.Min(32, length - block * 32));
                }
            }
            return bytes;
        }
    }
}
