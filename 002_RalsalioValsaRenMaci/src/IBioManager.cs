using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Biometric related functions
    /// </summary>
    [ComVisible(true), Guid("DDDC79D9-E7EF-4068-82BF-DAC7C1CCDC61")]
    public interface IBioManager : IDisposable
    {
        /// <summary>
        /// Acquires the biometric data from the associated sensor.
        /// </summary>
        /// <param name="biometric_format">The desired format of the acquired biometric data (see BioDataFormat for more details).</param>
        /// <param name="export_minutiae_size">The desired size, in bytes, of the fingerprint export required by the user (see IBioManager::SetExportFingerprintQuality() for more details).<br/>
        /// Cannot be 0. This parameter is forced to 1 if its value is 0.<br/>
        /// This parameter is ignored if the desired format is IRIS.</param>
        /// <param name="biometric_data_count">The number of raw biometic data that RalsalioSmart must capture during the operation. <br/>
        /// Depending on the device hardware, it can be limited to:<br/>
        /// - VISIBLE_LIGHT_FACE: no limitation (read the scanner documentation for recommended settings).<br/>
        /// - FINGERPRINT and IRIS: 1 (2 or 4 on some devices).<br/>
        /// This parameter is ignored if the desired format is RALSALIO_ENCRYPTED_FORMAT.</param>
        /// <param name="enrollment_type">Type of enrollment required (Consolidated enrollment or not) (see EnrollmentType for more details).<br/>
        /// This parameter is ignored if the desired format is IRIS, VISIBLE LIGHT FACE or RALSALIO_ENCRYPTED_FORMAT.</param>
        /// <param name="timeout_in_seconds">The timeout, in seconds. The maximum value of the timeout is 255s.</param>
        /// <returns>An AcquisitionResult object</returns>
        [DispId(1610743808)]
        AcquisitionResult Acquire(BioDataFormat biometric_format,
                                     uint export_minutiae_size,
                                     uint biometric_data_count,
                                     EnrollmentType enrollment_type,
                                     uint timeout_in_seconds);

        /// <summary>
        /// Fills the caller's Record and returns only the status. Unlike Acquire, it has no
        /// biometric_data_count.
        /// </summary>
        [DispId(1610743838)]
        BiometricStatus AcquireRecord(Record record,
                                     BioDataFormat biometric_format,
                                     uint export_minutiae_size,
                                     EnrollmentType enrollment_type,
                                     uint timeout_in_seconds);
        /// <summary>
        /// Acquires biometric data and performs a database enrollment with the acquired biometric data.
        /// </summary>
        /// <param name="record">The record that will be updtated with the operation result</param>
        /// <param name="db_format">The desired format of the user database to be updated or created (see DatabaseFormat for details).</param>
        /// <param name="biometric_format">The desired format of the acquired biometric data (see BioDataFormat for details).</param>
        /// <param name="export_minutiae_size">The desired size, in bytes, of the fingerprint export required by the user (see IBioManager::SetExportFingerprintQuality() for more details).<br/>
        /// Cannot be 0. This parameter is forced to 1 if its value is 0.<br/>
        /// This parameter is ignored if the desired format is IRIS.</param>
        /// <param name="biometric_data_count">The number of raw biometric data that RalsalioSmart<sup>TM</sup> must capture during the operation. <br/>
        /// Depending on the device hardware, it can be limited to:<br/>
        /// - VISIBLE_LIGHT_FACE: no limitation (read the scanner documentation for recommended settings).<br/>
        /// - FINGERPRINT and IRIS: 1 (2 or 4 on some devices).<br/>
        /// This parameter is ignored if the desired format is RALSALIO_ENCRYPTED_FORMAT.</param>
        /// <param name="database_id">Identifier of the database in which the resulting user record is stored.</param>
        /// <param name="timeout_in_seconds">The timeout, in seconds. The maximum value of the timeout is 255s.</param>
        /// <returns>An EnrollmentResult object</returns>
        [DispId(1610743809)]
        EnrollmentResult Enroll(Record record,
                                       DatabaseFormat db_format,
                                       BioDataFormat biometric_format,
                                       uint export_minutiae_size,
                                       uint biometric_data_count,
                                       uint database_id,
                                       uint timeout_in_seconds);
        /// <summary>
        /// Acquires biometric data and identifies matching user in database.
        /// </summary>
        /// <param name="database_id">Id of the database in which is stored the user.</param>
        /// <param name="db_format">The database format (see DatabaseFormat for details).</param>
        /// <param name="matching_threshold">Desired matching threshold (see RalsalioDevice::SetStandardSecurityLevel()).
        /// The recommended value is 5.<br/>(Min value=0, Max value=7, default value=5).
        /// This parameter is ignored for Iris and Visible light face.</param>
        /// <param name="return_matching_score">The desired returned matching score (see ReturnMatchingScore for details).
        /// This parameter is ignored for Iris and Visible light face.</param>
        /// <param name="timeout">The timeout, in seconds. The maximum value of the timeout is 255s.</param>
        /// <returns>An IdentificationResult object</returns>
        [DispId(1610743810)]
        IdentificationResult Identify(uint database_id,
                                     DatabaseFormat db_format,
                                     uint matching_threshold,
                                     ReturnMatchingScore return_matching_score,
                                     uint timeout);
        /// <summary>
        /// Acquires biometric data and matches with given reference user record
        /// </summary>
        /// <param name="record">The reference user record to verify against</param>
        /// <param name="matching_threshold">Desired matching threshold (see RalsalioDevice::SetStandardSecurityLevel()).
        /// The recommended value is 5.<br/>(Min value=0, Max value=7, default value=5).
        /// This parameter is ignored for Iris and Visible light face.</param>
        /// <param name="return_matching_score">The desired returned matching score (see ReturnMatchingScore for more details).
        /// This parameter is ignored for Iris and Visible light face.</param>
        /// <param name="timeout">The timeout, in seconds. The maximum value of the timeout is 255s.</param>
        /// <returns>A VerificationResult object</returns>
        [DispId(1610743811)]
        VerificationResult Verify(Record record,
                                     uint matching_threshold,
                                     ReturnMatchingScore return_matching_score,
                                     uint timeout);
        /// <summary>
        /// Gets the currently used biometric coder.
        /// </summary>
        /// <returns>The default biometric coder.</returns>
        [DispId(1610743812)]
        BiometricCoder GetBiometricCoder();
        /// <summary>
        /// Sets the biometric coder.
        /// </summary>
        /// <param name="biometric_coder">The desired biometric coder.</param>
        [DispId(1610743821)]
        void SetBiometricCoder(BiometricCoder biometric_coder);
        /// <summary>
        /// Gets the currently applied configuration of the face false acceptance rate (FFAR) security level.
        /// </summary>
        /// <returns>The FFAR security level to get.</returns>
        [DispId(1610743813)]
        FFDSecurityLevel GetFFDSecurityLevel();
        /// <summary>
        /// Sets the face false detection rate security level.
        /// </summary>
        /// <param name="security_level">The desired FFDSecurityLevel.</param>
        [DispId(1610743822)]
        void SetFFDSecurityLevel(FFDSecurityLevel security_level);
        /// <summary>
        /// Gets the currently applied configuration of the face verification performances (FVP) security level.
        /// </summary>
        /// <returns>The FVP security level.</returns>
        [DispId(1610743814)]
        FVPSecurityLevel GetFVPSecurityLevel();
        /// <summary>
        /// Sets the face verification performance security level (see FVPSecurityLevel for details).
        /// </summary>
        /// <param name="security_level">The desired FVPSecurityLevel.</param>
        [DispId(1610743823)]
        void SetFVPSecurityLevel(FVPSecurityLevel security_level);
        /// <summary>
        /// Gets the configuration of the advanced security levels compatibility flag.
        /// </summary>
        /// <returns>The AdvancedSecurityLevelsCompatibility flag value.</returns>
        [DispId(1610743815)]
        AdvancedSecurityLevelsCompatibility GetSecurityLevelCompatibility();
        /// <summary>
        /// Sets the advanced security levels compatibility flag (see AdvancedSecurityLevelsCompatibility for details).
        /// </summary>
        /// <param name="advanced_security_level_compatibility">The desired AdvancedSecurityLevelsCompatibility flag value.</param>
        [DispId(1610743824)]
        void SetSecurityLevelCompatibility(AdvancedSecurityLevelsCompatibility advanced_security_level_compatibility);
        /// <summary>
        /// Gets the bio presence detection mode.
        /// </summary>
        /// <returns>the bio presence detection mode value.</returns>
        [DispId(1610743816)]
        uint GetBioPresenceDetectionMode();
        /// <summary>
        /// Sets the bio presence detection mode (see IBioManager_ExFingerDetect() for more details).
        /// </summary>
        /// <param name="bio_presence_detection_mode">The bio presence detection mode value.</param>
        [DispId(1610743825)]
        void SetBioPresenceDetectionMode(uint bio_presence_detection_mode);
        /// <summary>
        /// Gets the currently applied configuration of the fingerprint latent detection mode.
        /// </summary>
        /// <returns>The fingerprint latent detection value.</returns>
        [DispId(1610743817)]
        FingerprintLatentDetection GetFingerprintLatentDetection();
        /// <summary>
        /// Sets the fingerprint latent detection mode.
        /// </summary>
        /// <param name="fingerprint_latent_detection">The desired value for the fingerprint latent detection mode (see FingerprintLatentDetection for more details).</param>
        [DispId(1610743826)]
        void SetFingerprintLatentDetection(FingerprintLatentDetection fingerprint_latent_detection);
        /// <summary>
        /// Gets the acquisition fingerprint quality threshold.
        /// </summary>
        /// <returns>The acquisition quality threshold.</returns>
        [DispId(1610743818)]
        uint GetAcquisitionQualityThreshold();
        /// <summary>
        /// Sets the minimum quality for used for fingerprint acquisition
        /// </summary>
        /// <param name="acquisition_quality_threshold">acquisition quality threshold. Minimum quantity must be 15, maximum value must be 100</param>
        [DispId(1610743827)]
        void SetAcquisitionQualityThreshold(uint acquisition_quality_threshold);
        /// <summary>
        /// Gets the Acquisition Security threshold.
        /// </summary>
        /// <returns>The acquisition security threshold.</returns>
        [DispId(1610743842)]
        AcquisitionSecurityThreshold GetAcquisitionSecurityThreshold();
        /// <summary>
        /// Sets the Acquisition Security threshold value.
        /// </summary>
        /// <param name="acquisition_security_threshold">The Acquisition Security threshold value.</param>
        [DispId(1610743843)]
        void SetAcquisitionSecurityThreshold(AcquisitionSecurityThreshold acquisition_security_threshold);
        /// <summary>
        /// Gets the behaviour during the exports of fingerprints acquisition.
        /// </summary>
        /// <returns>The export fingerprint quality behaviour.</returns>
        [DispId(1610743819)]
        ExportFingerprintQuality GetExportFingerprintQuality();
        /// <summary>
        /// Sets the behaviour during the export of fingerprint quality.
        /// </summary>
        /// <param name="export_fingerprint_quality">The desired behaviour for export fingerprint quality (see ExportFingerprintQuality for details).</param>
        [DispId(1610743828)]
        void SetExportFingerprintQuality(ExportFingerprintQuality export_fingerprint_quality);
        /// <summary>
        /// Gets the duress finger acquisition value.
        /// </summary>
        /// <returns>The duress finger acquisition value.</returns>
        [DispId(1610743820)]
        bool GetAcquireDuressFinger();
        /// <summary>
        /// Sets the duress finger acquisition value.
        /// </summary>
        /// <param name="acquire_duress_finger">The desired duress finger acquisition value.</param>
        [DispId(1610743829)]
        void SetAcquireDuressFinger(bool acquire_duress_finger);
        /// <summary>
        /// Gets the matching order value.
        /// </summary>
        /// <returns>The matching order value.</returns>
        [DispId(1610743844)]
        BioMatchingOrder GetMatchingOrder();
        /// <summary>
        /// Sets the matching order value.
        /// </summary>
        /// <param name="matching_order">The desired matching order value.</param>
        [DispId(1610743845)]
        void SetMatchingOrder(BioMatchingOrder matching_order);
        /// <summary>
        /// Gets the image category value.
        /// </summary>
        /// <returns>The image category value.</returns>
        [DispId(1610743846)]
        BioImageCategory GetImageCategory();
        /// <summary>
        /// Sets the image category value.
        /// The image category will be effective on the next operation.
        /// </summary>
        /// <param name="category">The desired image category value.</param>
        [DispId(1610743847)]
        void SetImageCategory(BioImageCategory category);
        /// <summary>
        /// CAnceld a currently executing operation 
        /// </summary>
        [DispId(1610743839)]
        void Reset();
        /// <summary>
        /// Sets the additional biometric format to export records.
        /// </summary>
        /// <param name="template_list">the list of biometric format to set. e.g. new BioDataFormat[]{BioDataFormat.RALSALIO_EU_FORMAT,BioDataFormat.ISO_FORMAT,BioDataFormat.ANSI_INTEROP_FORMAT}.</param>
        [DispId(1610743848)]
        void SetAdditionalBiometricFormat(BioDataFormat[] template_list);
        /// <summary>
        /// Gets the additional biometric format to export records.
        /// </summary>
        /// <returns>additional biometric format to export records.</returns>
        [DispId(1610743849)]
        BioDataFormat[] GetAdditionalBiometricFormat();
        /// <summary>
        /// Sets the Finger Event handler for receiving finger detection status during acquisition operations
        /// </summary>
        /// <param name="callback">The handler to be invoked for receiving status</param>
        [DispId(1610743834)]
        void SetFingerEventHandler(IFingerEventHandler callback);
        /// <summary>
        /// Sets the Quality Event handler for receiving quality levels during acquisition operations
        /// </summary>
        /// <param name="callback">The handler to be invoked for receiving quality levels</param>
        [DispId(1610743835)]
        void SetQualityEventHandler(IQualityEventHandler callback);
        /// <summary>
        /// Sets the Enrollment Event handler for receiving enrollment level during enrollment operations
        /// </summary>
        /// <param name="callback">The handler to be invoked for receiving enrollment level</param>
        [DispId(1610743836)]
        void SetEnrollmentEventHandler(IEnrollmentEventHandler callback);
        /// <summary>
        /// Sets the Image Event handler for receiving image data during acquisition operations
        /// </summary>
        /// <param name="callback">The handler to be invoked for receiving image data</param>
        [DispId(1610743837)]
        void SetImageEventHandler(IImageEventHandler callback);
        /// <summary>
        /// Sets the Biometry Event handler for receiving additionnal event associated to biometry the data during acquisition operations
        /// </summary>
        /// <param name="callback">The handler to be invoked for data</param>
        [DispId(1610743841)]
        void SetBiometryEventHandler(IBiometryEventHandler callback);
        /// <summary>
        /// Sets the Finger Event handler
        /// </summary>
        /// <param name="action">The delegate to be invoked
        /// Use the delegate to change biometric use case behaviour</param>
        [DispId(1610743830)]
        void SetFingerCallback(FingerEvent action);
        /// <summary>
        /// Sets the Quality Event handler
        /// </summary>
        /// <param name="action">The delegate to be invoked</param> 
        [DispId(1610743831)]
        void SetQualityCallback(QualityEvent action);
        /// <summary>
        /// Sets the enrollment event handler
        /// </summary>
        /// <param name="action">The delegate to be invoked</param>
        [DispId(1610743832)]
        void SetEnrollmentCallback(EnrollmentEvent action);
        /// <summary>
        /// Sets the Image Event handler
        /// </summary>
        /// <param name="action">The delegate to be invoked</param>
        [DispId(1610743833)]
        void SetImageCallback(ImageEvent action);
        /// <summary>
        /// Sets the Biometry Event handler
        /// </summary>
        /// <param name="action">The delegate to be invoked</param>
        [DispId(1610743840)]
        void SetBiometryCallback(BiometryEvent action);
    }
}
