/*
 * Drives enrollment, one-to-one verification and database identification on a connected terminal
 * through the MACI bio manager, and reports which template formats the connected device can use.
 * Each operation first applies the caller's BioParameters through SetBioParameters. It then opens
 * the record, database proxy and format it needs in nested using blocks, so every native object is
 * disposed before the method returns. Failures are logged through WriteLog and turned into a null
 * or false result rather than thrown. The private callbacks take capture images, status, quality
 * and progress from the terminal and raise them again as CaptureImageEvent, CaptureStatusEvent,
 * CaptureQualityEvent, CaptureProgressEvent and CaptureConsolidationEvent.
 */
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GarnoTra
{
    /// <summary>
    /// Class containing the operations that are performed by the SDK toolbox on ValsaRen devices.
    /// </summary>
    internal partial class ValsaRenDevice : IDisposable
    {
        #region Public instance methods


        /// <summary>
        /// Uses the currently opened generic terminal to enroll a user with the specified identifier in the ValsaRen local database.
        /// </summary>
        /// <param name="localRecord">LocalRecord that specifies the ID and contains the biometry for enrollment.</param>
        /// <param name="biometricFormat">Format of the template to enroll.</param>
        /// <param name="templateSize">Size of the template to enroll.</param>
        /// <param name="templateCount">Number of templates to enroll.</param>
        /// <param name="timeoutSeconds">Timeout for the enrollment operation in seconds.</param>
        /// <returns>A LocalRecord that represents the enrolled user or null if the enrollment failed.</returns>
        public LocalRecord Enroll(LocalRecord localRecord, BioDataFormat biometricFormat, int templateSize, int templateCount, int timeoutSeconds, BioParameters bioParams)
        {
            // localRecord must be non-null, because it is dereferenced here before any try block.
            // A null argument would therefore throw to the caller instead of returning null. An
            // empty or null Identifier ends the call before the terminal is contacted.
            if (string.IsNullOrEmpty(localRecord.Identifier))
            {
                WriteLog(LogLevel.ERROR, "You must specify an identifier for the enrollment.");
                return null;
            }

            // Verify template size and count
            switch (biometricFormat)
            {
                // Only ISO_FMR and ISO_FMC_CS keep the caller's templateSize. Every other format
                // overrides it below, so the argument has an effect only for these two.
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMR:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMC_CS:
                    break;
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_FUSION_MO_TO_NFIQ:
                    // The fusion format is enrolled as plain MO with a size of 0. The rewritten
                    // biometricFormat is what both the placeholders below and the Enroll call
                    // receive.
                    templateSize = 0;
                    biometricFormat = BioDataFormat.RALSALIO_BIO_DATA_FORMAT_MO;
                    break;
                default:
                    // Any other format is sent with a size of 1, whatever the caller passed. For
                    // example, ISO_RAW with templateSize 512 reaches the bio manager as 1.
                    templateSize = 1;
                    break;
            }

            // Declared outside the try so that the enrollment block further down can use the
            // record built here.
            Record maciRecord;
            try
            {
                // Converts the local record using the device's sensor flags. The same flags then
                // choose which placeholder branch runs below.
                maciRecord = localRecord.ToMaciRecord(HasMultiFingerSensor, HasFingerVeinPrintSensor, HasVisionPassSensor);

                // Add fingers, and the duress finger if requested.
                if (HasMultiFingerSensor)
                {
                    // A multi-finger sensor gets one empty finger placeholder for each identifier
                    // of the selected hand. templateCount and the duress flag play no part in this
                    // branch.
                    foreach (BioDataIdentifier fingerIdentifier in HandExtension.GetWaveHandIdentifiers(localRecord.SelectedHand))
                    {
                        maciRecord.AddBioData(new BioData(new ByteVector(), BioDataType.RALSALIO_BIO_DATA_TYPE_FINGER_VP, biometricFormat, fingerIdentifier));
                    }
                }
                else if (HasVisionPassSensor)
                {
                    // A face sensor gets a single empty face placeholder with no finger
                    // identifier.
                    maciRecord.AddBioData(new BioData(new ByteVector(), BioDataType.RALSALIO_BIO_DATA_TYPE_FACE_VP, biometricFormat));
                }
                else
                {
                    // A single-finger sensor always gets the first finger. With templateCount 2
                    // and duress requested, the record ends up with three placeholders: first,
                    // second and duress.
                    maciRecord.AddBioData(new BioData(new ByteVector(), BioDataType.RALSALIO_BIO_DATA_TYPE_FINGER_VP, biometricFormat, localRecord.FirstFingerIdentifier));
                    if (templateCount >= 2)
                    {
                        maciRecord.AddBioData(new BioData(new ByteVector(), BioDataType.RALSALIO_BIO_DATA_TYPE_FINGER_VP, biometricFormat, localRecord.SecondFingerIdentifier));
                    }
                    // This is the only branch that honours AcquireDuressFinger. That matches
                    // SetBioParameters, which sends the duress setting only to devices with
                    // neither a multi-finger nor a face sensor.
                    if (bioParams.AcquireDuressFinger)
                    {
                        maciRecord.AddBioData(new BioData(new ByteVector(), BioDataType.RALSALIO_BIO_DATA_TYPE_FINGER_VP, biometricFormat, localRecord.DuressFingerIdentifier));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while building the record ends the enrollment here with null, before
                // any terminal call is made.
                WriteLog(LogLevel.ERROR, string.Format("Could not create MACI record for enrollment: {0}", ex.Message));
                return null;
            }

            // All terminal work sits in this try. Each catch below logs the error and falls
            // through to the final return null.
            try
            {
                // Use the record
                using (maciRecord)
                {
                    // Use the database
                    using (DatabaseProxy maciDatabase = m_maciTerminal.CreateDatabaseProxy(DEFAULT_DATABASE_ID))        // We only support database instance 0.
                    {
                        // Use the database format
                        using (DatabaseFormat maciDatabaseFormat = maciDatabase.GetFormat())
                        {
                            // Read before enrolling so the identifier is available for the log
                            // messages of the OK and HIT outcomes.
                            string recordId = maciRecord.GetRecordId();

                            // Enroll the user
                            SetBioParameters(bioParams);
                            // SetBioParameters runs just before this call, so its reset and the
                            // caller's settings are in force for this enrollment. The size passed
                            // is the value adjusted by the format switch. The same database id is
                            // used here as for the proxy.
                            using (EnrollmentResult enrollmentResult = m_maciBioManager.Enroll(
                                maciRecord,
                                maciDatabaseFormat,
                                biometricFormat,
                                (uint)templateSize,
                                (uint)templateCount,
                                DEFAULT_DATABASE_ID,
                                (uint)timeoutSeconds
                                ))
                            {
                                // The status and the database index are both read through the
                                // result's interface view.
                                IEnrollmentResult maciEnrollmentResult = enrollmentResult;
                                BiometricStatus enrollmentStatus = maciEnrollmentResult.GetStatus();

                                // Only OK yields a record. Every other status is logged and
                                // returns null, so from the return value alone a caller cannot
                                // tell a duplicate from a quality failure.
                                switch (enrollmentStatus)
                                {
                                    case BiometricStatus.OK:
                                        {
                                            // Dump the record for information
                                            WriteLog(LogLevel.VERBOSE, "The user biometry has been enrolled successfully.");
                                            // After a successful enrollment the record's bio data
                                            // list is read back, and each entry's format, data
                                            // size, quality and type is logged.
                                            WriteLog(LogLevel.VERBOSE, string.Format("Record contains {0} biometries:", maciRecord.GetBioDataListSize()));
                                            // The list size is queried again on each pass. The
                                            // index is uint to match GetBioData.
                                            for (uint i = 0; i < maciRecord.GetBioDataListSize(); i++)
                                            {
                                                // Each BioData is disposed right after logging,
                                                // while the record itself stays alive until its own
                                                // using block ends.
                                                using (BioData bioData = maciRecord.GetBioData(i))
                                                {
                                                    BioData maciBioData = bioData;

                                                    BioDataFormat format = maciBioData.GetFormat();
                                                    int templSize = maciBioData.GetData().Length;
                                                    uint quality = maciBioData.GetQuality();
                                                    BioDataType biometricType = maciBioData.GetBioDataType();

                                                    WriteLog(LogLevel.VERBOSE, string.Format("    {0} found with a {1} template of size {2} and quality = {3}", biometricType, format, templSize, quality));
                                                }
                                            }

                                            // Create a LocalRecord object to reflect the user that has been enrolled
                                            LocalRecord enrolledRecord = LocalRecord.FromMaciRecord(maciRecord);

                                            // Set the database index to which the user was inserted
                                            enrolledRecord.DatabaseIndex = maciEnrollmentResult.GetUserDbIndex();

                                            // Returning from inside the switch still runs the
                                            // disposal of every enclosing using block.
                                            WriteLog(LogLevel.VERBOSE, string.Format("User {0} successfully enrolled in database with index {1}.", recordId, enrolledRecord.DatabaseIndex));
                                            return enrolledRecord;
                                        }

                                    // HIT and NO_HIT both end the enrollment with null. HIT is
                                    // logged as an error, while NO_HIT, like the capture-quality
                                    // statuses, is logged only as verbose.
                                    case BiometricStatus.RALSALIO_HIT:
                                        WriteLog(LogLevel.ERROR, string.Format("User {0} already enrolled or tried to use the same finger twice.", recordId));
                                        return null;

                                    case BiometricStatus.RALSALIO_NO_HIT:
                                        WriteLog(LogLevel.VERBOSE, "User seems to have used a different finger for each capture.");
                                        return null;

                                    case BiometricStatus.RALSALIO_DB_FULL:
                                        WriteLog(LogLevel.ERROR, "Database is full, no user can be added.");
                                        return null;

                                    case BiometricStatus.RALSALIO_QUALITY_ERROR:
                                        WriteLog(LogLevel.VERBOSE, "Biometry quality is too low to be acquired.");
                                        return null;

                                    case BiometricStatus.RALSALIO_FINGER_TOO_MOIST:
                                        WriteLog(LogLevel.VERBOSE, "Finger is too moist to be acquired.");
                                        return null;

                                    case BiometricStatus.RALSALIO_FAKE_FINGER:
                                        WriteLog(LogLevel.VERBOSE, "Fake biometry was detected.");
                                        return null;

                                    // Any status not listed above is logged as a warning with its
                                    // enum name.
                                    default:
                                        WriteLog(LogLevel.WARNING, string.Format("Enrollment failed with status = {0}", enrollmentStatus));
                                        return null;
                                }
                            } // Enrollment result disposed at this point
                        } // DatabaseFormat disposed at this point
                    } // DatabaseProxy disposed at this point
                } // Record disposed at this point
            }
            catch (BiometricException ex)
            {
                // An operator cancellation is logged briefly with its code, and other biometric
                // errors go through the exception-logging overload. Both paths continue to the
                // final return null.
                if(ex.GetErrorCode() == StatusValue.STC_REQUEST_CANCELLED)
                {
                    WriteLog(LogLevel.ERROR, $"Command was cancelled by operator: {ex.GetErrorCode()}");
                }
                else
                {
                    WriteLog(ex, "A biometric operation failed occurred during enrollment.");
                }
            }
            catch (OperationTimeoutException)
            {
                WriteLog(LogLevel.ERROR, "The terminal did not capture any biometry within the allotted time.");
            }
            catch (TerminalProtocolException)
            {
                WriteLog(LogLevel.ERROR, "Received invalid data.");
            }
            catch (TerminalException ex)
            {
                WriteLog(ex, "The terminal returned an error during enrollment");
            }
            catch (CommunicationTimeoutException ex)
            {
                WriteLog(ex, "Communication with the terminal timed out during enrollment.");
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "A MACI error occurred during enrollment.");
            }
            catch (System.Exception ex)
            {
                // Last in the chain, this catches anything the more specific handlers above let
                // through.
                WriteLog(ex, "An error occurred during enrollment.");
            }
            // Reached only after an exception was caught, since every status-based outcome returns
            // inside the try.
            return null;
        }


        /// <summary>
        /// Uses the currently opened generic terminal to authenticate a user with a biometry.
        /// </summary>
        /// <param name="localRecord">LocalRecord that specifies the ID and contains the reference biometry for authentication.</param>
        /// <param name="matchingThreshold">Matching threshold for the authentication or 0 for default.</param>
        /// <param name="timeoutSeconds">Timeout for the authentication operation or 0 for no timeout.</param>
        /// <returns>True if the user was successfully authentification, false if the user was not authentificated or null if the identification operation failed.</returns>
        public bool? Verify(LocalRecord localRecord, int matchingThreshold, int timeoutSeconds, BioParameters bioParams)
        {
            // Both checks run before the values are cast to uint, where -1 would become
            // 4294967295. A threshold or timeout of 0 is allowed and passed through unchanged.
            if (matchingThreshold < 0)
            {
                WriteLog(LogLevel.ERROR, "Matching threshold may not be negative.");
                return null;
            }

            if (timeoutSeconds < 0)
            {
                WriteLog(LogLevel.ERROR, "Timeout may not be negative.");
                return null;
            }

            // Unlike Enroll, no placeholders are added here. The record is sent exactly as
            // ToMaciRecord built it from localRecord.
            Record maciRecord;
            try
            {
                maciRecord = localRecord.ToMaciRecord(HasMultiFingerSensor, HasFingerVeinPrintSensor, HasVisionPassSensor);
            }
            catch (System.Exception ex)
            {
                // A conversion error returns null, the same result as an invalid argument, and no
                // bio parameters are applied in that case.
                WriteLog(ex, "Could not create MACI record for authentication");
                return null;
            }

            try
            {
                // Verify the user
                SetBioParameters(bioParams);

                // The parameters are reset and applied inside the try, so an error while setting
                // them is handled by the catches below just like a verification error.
                using (VerificationResult verificationResult = m_maciBioManager.Verify(maciRecord, (uint)matchingThreshold, ReturnMatchingScore.RALSALIO_RETURN_MATCHING_SCORE_NDVALUE, (uint)timeoutSeconds))
                {
                    IVerificationResult maciVerificationResult = verificationResult;
                    BiometricStatus verificationStatus = verificationResult.GetStatus();

                    // Only HIT returns true. Quality, moisture, fake-finger and unknown statuses
                    // all return false rather than null, so false means the user was not verified
                    // for any reason, not only a mismatch. Null is kept for bad arguments and
                    // exceptions.
                    switch (verificationStatus)
                    {
                        case BiometricStatus.RALSALIO_HIT:
                            // The score is read only on a HIT and appears only in the log; the
                            // method returns just true.
                            uint matchingScore = maciVerificationResult.GetMatchingScore();
                            WriteLog(LogLevel.VERBOSE, string.Format("User biometry matched the provided reference record with a matching score of {0}.", matchingScore));
                            return true;

                        case BiometricStatus.RALSALIO_NO_HIT:
                            WriteLog(LogLevel.VERBOSE, "User biometry did not match the provided reference record.");
                            return false;

                        case BiometricStatus.RALSALIO_QUALITY_ERROR:
                            WriteLog(LogLevel.VERBOSE, "Biometry quality is too low to be acquired.");
                            return false;

                        case BiometricStatus.RALSALIO_FINGER_TOO_MOIST:
                            WriteLog(LogLevel.VERBOSE, "Finger is too moist to be acquired.");
                            return false;

                        case BiometricStatus.RALSALIO_FAKE_FINGER:
                            WriteLog(LogLevel.VERBOSE, "Fake biometry was detected.");
                            return false;

                        default:
                            WriteLog(LogLevel.WARNING, string.Format("Authentication failed with status = {0}", verificationStatus));
                            return false;
                    }
                } // VerificationResult disposed at this point
            }
            catch (BiometricException ex)
            {
                if (ex.GetErrorCode() == StatusValue.STC_REQUEST_CANCELLED)
                {
                    WriteLog(LogLevel.ERROR, $"Command was cancelled by operator: {ex.GetErrorCode()}");
                }
                else
                {
                    WriteLog(ex, "A biometric operation failed occurred during authentication.");
                }
            }
            catch (OperationTimeoutException)
            {
                WriteLog(LogLevel.ERROR, "The terminal did not capture any biometry within the allotted time.");
            }
            catch (TerminalException ex)
            {
                WriteLog(ex, "The terminal returned an error during authentication");
            }
            catch (CommunicationTimeoutException ex)
            {
                WriteLog(ex, "Communication with the terminal timed out during authentication.");
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "A MACI error occurred during authentication.");
            }
            catch (System.Exception ex)
            {
                WriteLog(ex, "An error occurred during authentication.");
            }
            // Null here always follows a caught exception.
            return null;
        }

        /// <summary>
        /// Uses the currently opened generic terminal to identify a user with a biometry.
        /// </summary>
        /// <param name="matchingThreshold">Matching threshold for the identification or 0 for default.</param>
        /// <param name="timeoutSeconds">Timeout for the identification operation or 0 for no timeout.</param>
        /// <returns>True if the user was successfully identified in the database, false if the user was not identified or null if the identification operation failed.</returns>
        public bool? Identify(int matchingThreshold, int timeoutSeconds, BioParameters bioParams)
        {
            // Same argument rules as Verify: negative values are rejected before the uint casts,
            // and 0 passes through.
            if (matchingThreshold < 0)
            {
                WriteLog(LogLevel.ERROR, "Matching threshold may not be negative.");
                return null;
            }

            if (timeoutSeconds < 0)
            {
                WriteLog(LogLevel.ERROR, "Timeout may not be negative.");
                return null;
            }

            // No record is built. The search runs against database DEFAULT_DATABASE_ID, whose
            // format is fetched from the proxy before the call.
            try
            {
                // Identify the user
                SetBioParameters(bioParams);

                using (DatabaseProxy maciDatabase = m_maciTerminal.CreateDatabaseProxy(DEFAULT_DATABASE_ID))        // We only support database instance 0.
                {
                    using (DatabaseFormat maciDatabaseFormat = maciDatabase.GetFormat())
                    {
                        using (IdentificationResult identificationResult = m_maciBioManager.Identify(DEFAULT_DATABASE_ID, maciDatabaseFormat, (uint)matchingThreshold, ReturnMatchingScore.RALSALIO_RETURN_MATCHING_SCORE_NDVALUE, (uint)timeoutSeconds))
                        {
                            IIdentificationResult maciIdentificationResult = identificationResult;
                            BiometricStatus identificationStatus = maciIdentificationResult.GetStatus();

                            // HIT is the only true outcome. An empty database, no match and
                            // capture problems all return false.
                            switch (identificationStatus)
                            {
                                case BiometricStatus.RALSALIO_HIT:
                                    // The matched record is disposed as soon as its identifier has
                                    // been logged. Only the boolean leaves the method, not the
                                    // record.
                                    using (Record maciFoundRecord = maciIdentificationResult.GetRecord())
                                    {
                                        // Build the record identifier
                                        string recordId = maciFoundRecord.GetRecordId();
                                        uint matchingScore = maciIdentificationResult.GetMatchingScore();

                                        WriteLog(LogLevel.VERBOSE, string.Format("User {0} matched with a matching score of {1}.", recordId, matchingScore));
                                        return true;
                                    }

                                case BiometricStatus.RALSALIO_NO_HIT:
                                    WriteLog(LogLevel.VERBOSE, "User not found in database.");
                                    return false;

                                // DB_EMPTY gives the same false as NO_HIT, so a caller can tell
                                // them apart only in the log.
                                case BiometricStatus.RALSALIO_DB_EMPTY:
                                    WriteLog(LogLevel.VERBOSE, "Database is empty, user cannot be searched for.");
                                    return false;

                                case BiometricStatus.RALSALIO_QUALITY_ERROR:
                                    WriteLog(LogLevel.VERBOSE, "Biometry quality is too low to be acquired.");
                                    return false;

                                case BiometricStatus.RALSALIO_FINGER_TOO_MOIST:
                                    WriteLog(LogLevel.VERBOSE, "Finger is too moist to be acquired.");
                                    return false;

                                case BiometricStatus.RALSALIO_FAKE_FINGER:
                                    WriteLog(LogLevel.VERBOSE, "Fake biometry was detected.");
                                    return false;

                                default:
                                    WriteLog(LogLevel.WARNING, string.Format("Identification failed with status = {0}", identificationStatus));
                                    return false;
                            }
                        }
                    }
                }
            }
            catch (BiometricException ex)
            {
                if (ex.GetErrorCode() == StatusValue.STC_REQUEST_CANCELLED)
                {
                    WriteLog(LogLevel.ERROR, $"Command was cancelled by operator: {ex.GetErrorCode()}");
                }
                else
                {
                    WriteLog(ex, "A biometric operation failed occurred during identification.");
                }
            }
            catch (OperationTimeoutException)
            {
                WriteLog(LogLevel.ERROR, "The terminal did not capture any biometry within the allotted time.");
            }
            catch (TerminalException ex)
            {
                WriteLog(ex, "The terminal returned an error during identification");
            }
            catch (CommunicationTimeoutException ex)
            {
                WriteLog(ex, "Communication with the terminal timed out during identification.");
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "A MACI error occurred during identification.");
            }
            catch (System.Exception ex)
            {
                WriteLog(ex, "An error occurred during identification.");
            }
            // As in Verify, null means an exception was caught or an argument was negative.
            return null;
        }
        #endregion

        #region Bio parameters

        /// <summary>
        /// Called at the start of Enroll, Verify and Identify, inside their try blocks, so each
        /// operation applies the given parameters just before the terminal call.
        /// </summary>
        private void SetBioParameters(BioParameters bioParams)
        {
            // The manager is reset before any setter runs, so the values set below are applied
            // after that reset for every operation.
            m_maciBioManager.Reset();

            // Set parameters
            m_maciBioManager.SetAcquisitionQualityThreshold(bioParams.AcquisitionQualityThreshold);
            m_maciBioManager.SetSecurityLevelCompatibility(bioParams.AdvancedSecurityLevelsCompatibility
                ? AdvancedSecurityLevelsCompatibility.V2
                : AdvancedSecurityLevelsCompatibility.V1
            );
            // The false finger detection level goes only to devices with neither a finger-vein nor
            // a face sensor. Finger-vein devices get their own level in the next branch instead. A
            // multi-finger device without those sensors still receives the FFD level.
            if (!HasFingerVeinPrintSensor && !HasVisionPassSensor)
            {
                m_maciBioManager.SetFFDSecurityLevel(bioParams.FalseFingerDetectionLevel);
            }
            if (HasFingerVeinPrintSensor)
            {
                m_maciBioManager.SetFVPSecurityLevel(bioParams.FingerVPSecurityLevel);
            }
            // The coder choice is applied to every device type: JUVENILE when the flag is set,
            // DEFAULT otherwise.
            m_maciBioManager.SetBiometricCoder(bioParams.JuvenileCoder ? BiometricCoder.JUVENILE : BiometricCoder.DEFAULT);
            // Latent detection and duress acquisition are sent only to single-finger devices
            // without a face sensor. These are the same devices for which Enroll adds a duress
            // placeholder.
            if (!HasMultiFingerSensor && !HasVisionPassSensor)
            {
                m_maciBioManager.SetFingerprintLatentDetection(bioParams.DetectLatentFingerprint
                ? FingerprintLatentDetection.LATENT_DETECTION_ENABLED
                    : FingerprintLatentDetection.LATENT_DETECTION_DISABLED);

                m_maciBioManager.SetAcquireDuressFinger(bioParams.AcquireDuressFinger);
            }

            // AdditionalTemplateFormatList must not be null. ToArray copies it into the array the
            // setter takes, and an empty list sends an empty array.
            m_maciBioManager.SetAdditionalBiometricFormat(bioParams.AdditionalTemplateFormatList.ToArray());
        }

        /// <summary>
        /// Returns the names of every value of enum T for which filter(value, acquisition) is true.
        /// SupportsBioDataFormat, for instance, fits the filter's signature. The query is lazy, so
        /// filter runs each time the result is enumerated and sees the device state at that moment.
        /// </summary>
        public static IEnumerable<string> GetFilteredEnumNames<T>(Func<T, bool, bool> filter, bool acquisition = false)
        {
            // The cast to T[] works only when T is an enum type. T is unconstrained, so any other
            // type fails at runtime in Enum.GetValues.
            return ((T[])Enum.GetValues(typeof(T))).Where(value =>
            {
                return filter(value, acquisition);
            }).Select(value => Enum.GetName(typeof(T), value));
        }

        #endregion // Bio parameters

        //
        // BioDataFormat
        //
        #region BioDataFormat

        public bool SupportsBioDataFormat(BioDataFormat format, bool acquisition)
        {
            // Every format is unsupported while disconnected or for a family not listed below. A
            // SIGMA device with a face sensor uses the face list, and any other SIGMA device uses
            // the SIGMA list.
            if (IsConnected)
            {
                switch (TerminalFamily)
                {
                    // The var patterns with when guards let a single case test several family
                    // values joined with ||.
                    case var family when family == Family.MA_SIGMA_Series:
                        if (HasVisionPassSensor)
                        {
                            return VisionPassSupportsBioDataFormat(format, acquisition);
                        }
                        return SIGMASeriesDeviceSupportsBioDataFormat(format, acquisition);
                    // These five families all use the MA2G list, with no separate face-sensor
                    // check.
                    case var family when family == Family.MA_VP_Series ||
                    family == Family.FirstGeneration ||
                    family == Family.MA_100_Series ||
                    family == Family.MA_J_Series ||
                    family == Family.MA_500_Series:
                        return MA2GSupportsBioDataFormat(format, acquisition);
                    default:
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Formats in the first group are supported for both acquisition and other uses. Compared
        /// with the MA2G list, this one adds RALSALIO_1_197 and MO and lacks ISO_FMC_NS,
        /// ISO_FMC_CS, ISO_19794_4 and RALSALIO_1_23.
        /// </summary>
        private bool SIGMASeriesDeviceSupportsBioDataFormat(BioDataFormat format, bool acquisition)
        {
            switch (format)
            {
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_RAW:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMR:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ANSI_378_2004:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2005:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2011:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_8:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_9:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_10:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_11:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_24:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_25:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_27:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_197:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_MO:
                    return true;
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_PK_MOC:   // Derivable from RALSALIO_BIO_DATA_FORMAT_ISO_FMR
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_PK_COMP:  // Derivable from RALSALIO_BIO_DATA_FORMAT_ISO_RAW
                    // Always true when not acquiring; for acquisition, only a finger-vein device
                    // qualifies. For example, ISO_PK_MOC with acquisition true on a device without
                    // that sensor gives false.
                    return !acquisition || HasFingerVeinPrintSensor;
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ANSI_378_2004_END_OF_FILE: // Derivable from RALSALIO_BIO_DATA_FORMAT_ANSI_378_2004
                    // The opposite rule to the case above: true only when acquiring on a
                    // multi-finger device, and false for every non-acquisition query.
                    return HasMultiFingerSensor && acquisition;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Shared by the five older families. The last group follows the same acquisition rule as
        /// the SIGMA derivable formats.
        /// </summary>
        private bool MA2GSupportsBioDataFormat(BioDataFormat format, bool acquisition)
        {
            switch (format)
            {
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_RAW:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMR:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMC_NS:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMC_CS:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ANSI_378_2004:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2005:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2011:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_19794_4:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_8:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_9:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_10:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_11:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_23:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_24:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_25:
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_1_27:
                    return true;
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_PK_MAT:       // Difficult to compare
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_PK_COMP:  // Difficult to compare
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_PK_V10:       // Difficult to compare
                    // PK_MAT, ISO_PK_COMP and PK_V10 are always accepted outside acquisition, and
                    // for acquisition only with a finger-vein sensor.
                    return !acquisition || HasFingerVeinPrintSensor;
                default:
                    return false;
            }
        }
        private bool VisionPassSupportsBioDataFormat(BioDataFormat format, bool acquisition)
        {
            // The flag is set for any ProductNumber at or above VisionPass_SP_MDI, so it relies on
            // the numeric order of the ProductNumbers values.
            bool notMMTOrWmtOrSPFamily = ProductNumber >= ProductNumbers.VisionPass_SP_MDI;
            switch (format)
            {
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_FUSION_FACE_MO_TO_NFIQ:
                    // Supported only below that product number, and only for acquisition.
                    return !notMMTOrWmtOrSPFamily && acquisition; // Applicable for MA-VP MMT1 and X1 Rev A only
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_FUSION_FACE_INSIGHT_FAST_TEMPLATE:
                    // Supported below that product number for both acquisition and other uses.
                    return !notMMTOrWmtOrSPFamily; // Applicable for MA-VP MMT1 and X1 Rev A only
                case BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_FACE_1_2:
                    // FACE_1_2 is accepted on every face device, whatever the product number.
                    return true;
                default:
                    return false;
            }
        }

        public BioDataFormat GetDefaultTemplateType()
        {
            // The checks run in priority order: finger-vein, then face, then the SIGMA family, and
            // ISO_FMR otherwise. For a connected device of a listed family, each default is also
            // accepted by the support methods above. For example, a face device at or above
            // VisionPass_SP_MDI gets FACE_1_2, for which VisionPassSupportsBioDataFormat returns
            // true. Unlike SupportsBioDataFormat, this method does not check IsConnected.
            if (HasFingerVeinPrintSensor)
            {
                return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_PK_COMP;
            }
            if (HasVisionPassSensor)
            {
                return ProductNumber >= ProductNumbers.VisionPass_SP_MDI
                   ? BioDataFormat.RALSALIO_BIO_DATA_FORMAT_RALSALIO_FACE_1_2
                   : BioDataFormat.RALSALIO_BIO_DATA_FORMAT_FUSION_FACE_INSIGHT_FAST_TEMPLATE;
            }
            if(TerminalFamily == Family.MA_SIGMA_Series)
            {
               return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_MO;
            }
            return BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMR;
        }


        #endregion //BioDataFormat


        #region Private methods

        // Biometric events
        /// <summary>
        /// Callback triggered by MACI when a finger image capture has occurred during the GetImage operation.
        ///
        /// This callback notifies the user that an image shall be displayed
        /// </summary>
        /// <param name="imageData">Device format picture buffer.</param>
        /// <param name="imageWidth">Width of the image.</param>
        /// <param name="horizontalResolution">Horizontal resolution of the image in pixels per inch.</param>
        /// <param name="imageHeight">Height of the image.</param>
        /// <param name="verticalResolution">Vertical resolution of the image in pixels per inch.</param>
        /// <param name="compressionAlgorithm">Compression algorithm used.</param>
        /// <param name="bitDepth">Bit depth of the image.</param>
        private void OnMaciImageCallback(byte[] imageData, int imageWidth, int horizontalResolution, int imageHeight, int verticalResolution, ImageCompressionAlgorithm compressionAlgorithm, int bitDepth)
        {
            // Every image is logged before filtering, so images dropped below still appear in the
            // log.
            WriteLog(LogLevel.INFO, string.Format("Received {0} image {1}x{2}px, {3}x{4}dpi, {5}bits/px", compressionAlgorithm, imageWidth, imageHeight, horizontalResolution, verticalResolution, bitDepth));

            // Drop horizontal/vertical resolution mismatches as we don't support such scenarios
            if (horizontalResolution != verticalResolution)
            {
                return;
            }

            // Only uncompressed 8-bit images are forwarded.
            if (compressionAlgorithm != ImageCompressionAlgorithm.UNCOMPRESSED)
            {
                return;
            }

            // Uncompressed images with equal resolutions are still dropped unless their depth
            // equals GRAYSCALE_DEPTH_IN_BITS_PER_PIXEL.
            if (bitDepth != GRAYSCALE_DEPTH_IN_BITS_PER_PIXEL)
            {
                return;
            }

            // Only images that pass all three checks reach subscribers. With no subscriber, the
            // null-conditional invoke does nothing.
            CaptureImageEvent?.Invoke(this, new CaptureImageEventArgs()
            {
                Data = imageData,
                Width = imageWidth,
                Height = imageHeight,
                CompressionAlgorithm = compressionAlgorithm,
                HorizontalResolution = horizontalResolution,
                VerticalResolution = verticalResolution,
                BitDepth = bitDepth
            });
        }

        /// <summary>
        /// Callback triggered by the MACI
        /// </summary>
        /// <param name="status">status for the lit finger</param>
        private void OnMaciBioEventCallback(FingerEventStatus status)
        {
            WriteLog(LogLevel.INFO, string.Format("Bio Event Status: {0}", status));

            // The log keeps the full status name, while PositionMessage gets the name without its
            // first ten characters.
            CaptureStatusEvent?.Invoke(this, new CaptureStatusEventArgs() { PositionMessage = status.ToString().Substring(10) });
        }

        /// <summary>
        /// Callback triggered by the MACI
        /// This callback communicate the quality of the centered finger.
        /// </summary>
        /// <param name="quality">quality of the finger</param>
        private void OnMaciQualityCallback(int quality)
        {
            // Clamps the value to 0..255 so the byte cast cannot wrap. For example, 300 becomes
            // 255 and -5 becomes 0, instead of 44 and 251.
            quality = Math.Min(255, quality);
            quality = Math.Max(0, quality);

            CaptureQualityEvent?.Invoke(this, new CaptureQualityEventArgs() { Quality = (byte)quality });
        }

        /// <summary>
        /// Callback triggered by MACI to process acknowledgement of the acquisition progress of biometry.
        /// This callback notifies the user that a finger capture has ended during the GetEnrollment operation.
        /// </summary>
        /// <param name="fingerIndex">Zero-based index of the finger being captured.</param>
        /// <param name="captureIndex">Zero-based index of the current capture.</param>
        private void OnMaciEnrollmentCallback(int fingerIndex, int captureIndex)
        {
            // On multi-finger and face devices, captureIndex is logged as a percentage; otherwise
            // it is logged as a capture number next to the finger index. Subscribers receive the
            // two raw values either way.
            if (HasMultiFingerSensor || HasVisionPassSensor)
            {
                WriteLog(LogLevel.INFO, string.Format("Acquisition progress: {0}%", captureIndex));
            }
            else
            {
                WriteLog(LogLevel.INFO, string.Format("Finger {0}, capture {1}", fingerIndex, captureIndex));
            }

            CaptureProgressEvent?.Invoke(this, new CaptureProgressEventArgs() { FingerIndex = fingerIndex, CaptureIndex = captureIndex });
        }

        /// <summary>
        /// Callback triggered by the MACI
        /// This callback delivers a message that contains biometry related information, typically collected from the terminal during an enrollment.
        /// </summary>
        /// <param name="message">Message containing preview-able biometric information.</param>
        private void OnMaciBiometryCallback(IBiometryMessage message)
        {
            // The MACI object must be disposed after use.
            using (message)
            {
                // As we don't have any event registered, we don't proceed with the message parsing.
                if (CaptureImageEvent == null)
                {
                    // Returning inside the using block still disposes the message. The check looks
                    // only at CaptureImageEvent, so CaptureConsolidationEvent subscribers receive
                    // nothing while CaptureImageEvent has no subscriber.
                    return;
                }

                // Indexed data and the two image types are dispatched and return. Any other type
                // falls through to the log line below.
                switch (message.MessageType)
                {
                    case BiometryMessageType.MESSAGE_INDEXED_DATA:   // Index & Buffer
                        OnMaciIndexedDataMessage(message);
                        return;
                    case BiometryMessageType.MESSAGE_GENERIC_IMAGE:  // Buffer and general metadata
                    case BiometryMessageType.MESSAGE_FINGER_IMAGE:   // Buffer + finger metadata
                        OnMaciImageMessage(message);
                        return;
                }

                // This text matches the log in OnMaciIndexedDataMessage, so unhandled types and
                // indexed data leave the same kind of log entry.
                WriteLog(LogLevel.INFO, string.Format("Received a buffer of {0} byte(s) of type {1} for biometry number {2} in format number {3}.", message.Data.Length, message.MessageType, message.Index, message.Format));
            }
        }

        /// <summary>
        /// Handles MACI Biometry message assumed to be of type IImageMessage.
        /// </summary>
        /// <param name="message">IImageMessage</param>
        private void OnMaciImageMessage(IBiometryMessage message)
        {
            // The advertised message type alone does not guarantee the interface, so the cast is
            // checked, and a mismatch is logged and dropped.
            IImageMessage imageMessage = message as IImageMessage;
            if (imageMessage == null)
            {
                WriteLog(LogLevel.ERROR, "IBiometryMessage is advertised as MESSAGE_GENERIC_IMAGE or MESSAGE_FINGER_IMAGE but cannot be converted.");
                return;
            }

            // Serialize image message
            string colorSpace = imageMessage.ColorSpace.ToString().Substring(11);
            // These Substring calls and the one above cut fixed-length prefixes of 11, 8 and 12
            // characters from the enum names, for the log only. The events below get the
            // unmodified values.
            string messageType = imageMessage.MessageType.ToString().Substring(8);
            string compressionAlgorithm = imageMessage.CompressionAlgorithm.ToString().Substring(12);
            string refText = imageMessage.IsReferenceImage() ? "reference " : string.Empty;
            WriteLog(LogLevel.INFO, string.Format("Received {0} {1} {2} {3}x{4}px, {5}x{6}dpi, {7}bits/px {8} for {9} with status {10}",
                compressionAlgorithm, refText, messageType, imageMessage.Width, imageMessage.Height,
                imageMessage.HorizontalResolution, imageMessage.VerticalResolution, imageMessage.BitDepth,
                colorSpace, imageMessage.BiometryId, imageMessage.ConsolidationStatus));

            // Unlike OnMaciImageCallback, nothing is filtered here: any compression, depth or
            // resolution is forwarded. The image event is raised before the consolidation event.
            CaptureImageEvent?.Invoke(this, new CaptureImageEventArgs()
            {
                Data = imageMessage.Data,
                Width = imageMessage.Width,
                Height = imageMessage.Height,
                CompressionAlgorithm = imageMessage.CompressionAlgorithm,
                HorizontalResolution = imageMessage.HorizontalResolution,
                VerticalResolution = imageMessage.VerticalResolution,
                BitDepth = imageMessage.BitDepth
            });

            // A consolidation status is raised for every image message, keyed by the message's
            // BiometryId.
            CaptureConsolidationEvent?.Invoke(this, new CaptureConsolidationEventArgs()
            {
                FingerId = imageMessage.BiometryId,
                Status = imageMessage.ConsolidationStatus
            });
        }

        /// <summary>
        /// Handles MACI Biometry message assumed to be of type ByteVectorExtra.
        /// </summary>
        /// <param name="message">ByteVectorExtra</param>
        private void OnMaciIndexedDataMessage(IBiometryMessage message)
        {
            // Only logs; the indexed buffer is not passed to any event.
            WriteLog(LogLevel.INFO, string.Format("Received a buffer of {0} byte(s) of type {1} for biometry number {2} in format number {3}.", message.Data.Length, message.MessageType, message.Index, message.Format));
        }
        #endregion // Private methods

        #region Device proxies

        public bool CreateConfigProxy()
        {
            try
            {
                // Creates the proxy once and keeps it in m_maciConfigProxy, and later calls return
                // true without creating another. If creation throws, the field is left unchanged
                // and false is returned.
                if (m_maciConfigProxy == null)
                {
                    m_maciConfigProxy = m_maciTerminal.CreateConfigProxy();
                    WriteLog(LogLevel.VERBOSE, "ConfigProxy created.");
                }

                return true;
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "A MACI error occurred while creating ConfigProxy.");
            }
            catch (System.Exception ex)
            {
                // Any other error is also caught here, so failure is reported through the false
                // result rather than as an exception.
                WriteLog(ex, "An error occurred while creating ConfigProxy.");
            }
            return false;
        }

        public void DeleteConfigProxy()
        {
            // Does nothing, and logs nothing, when the field is null.
            if (m_maciConfigProxy != null)
            {
                Tools.DisposeAndReset(ref m_maciConfigProxy);
                WriteLog(LogLevel.VERBOSE, "ConfigProxy deleted.");
            }
        }

        #endregion
    }
}
