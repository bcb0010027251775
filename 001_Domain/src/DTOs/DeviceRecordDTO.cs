/*
 * Converts a device user record between the device library's Maci record form and this in-memory
 * DTO, in both directions. FromMaciRecord reads every user-data field into typed properties or
 * string entries in UserData, then sorts the biometric entries into face, first, second and duress
 * fingers and per-side WaveHand groups. ToMaciRecord works the other way: it writes names and
 * UserData back as byte fields, then attaches the biometric data for one chosen mode (wave, face
 * or finger). Because UserData is shared by both paths, the string formats produced by
 * GetMaciUserData are the ones SetMaciUserData parses back, so a record can make the round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.DTOs.BiometricFormats;
using Domain.Helpers;
using Ralsalio.ValsaRen.Maci;

namespace Domain.DTOs
{
    /// <summary>
    /// Base class for a record. This Record class must be derived for each device type
    /// in order to support the device-proprietary attributes and fields.
    /// </summary>
    public class DeviceRecordDTO
    {
        /// <summary>
        /// Backing field for DuressFinger, so that every assignment can mark the finger it stores
        /// as a duress finger.
        /// </summary>
        private Finger _duressFinger;

        public string Identifier { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        public Face Face { get; set; }
        public Finger FirstFinger { get; set; }
        public Finger SecondFinger { get; set; }
        public Finger DuressFinger
        {
            get { return _duressFinger; }
            set
            {
                // The finger passed in is changed in place: its IsDuress flag stays true even if
                // it is later also stored in FirstFinger or SecondFinger. Assigning null only
                // clears the slot.
                _duressFinger = value;

                if ( _duressFinger != null )
                {
                    _duressFinger.IsDuress = true;
                }
            }
        }

        /// <summary>
        /// These URI and identifier shortcuts return null or the type's default value when the
        /// matching biometric slot is empty, so callers need no null checks of their own.
        /// </summary>
        public string FaceURI { get { return Face?.URI; } }
        public string FirstFingerURI { get { return FirstFinger?.URI; } }
        public string SecondFingerURI { get { return SecondFinger?.URI; } }
        public string DuressFingerURI { get { return DuressFinger?.URI; } }

        public BioDataIdentifier FirstFingerIdentifier { get { return FirstFinger != null ? FirstFinger.Identifier : default(BioDataIdentifier); } }
        public BioDataIdentifier SecondFingerIdentifier { get { return SecondFinger != null ? SecondFinger.Identifier : default(BioDataIdentifier); } }
        public BioDataIdentifier DuressFingerIdentifier { get { return DuressFinger != null ? DuressFinger.Identifier : default(BioDataIdentifier); } }

        /// <summary>
        /// A bool view over DuplicateDetection. It reads true only for CHECK_DUPLICATE_TEMPLATE, so
        /// any other enum value reads as false. Setting false stores IGNORE_DUPLICATE_TEMPLATE.
        /// </summary>
        public bool DuplicateDetectionEnabled
        {
            get { return DuplicateDetection == DuplicateTemplateDetection.CHECK_DUPLICATE_TEMPLATE; }
            set { DuplicateDetection = value ? DuplicateTemplateDetection.CHECK_DUPLICATE_TEMPLATE : DuplicateTemplateDetection.IGNORE_DUPLICATE_TEMPLATE; }
        }
        public DuplicateTemplateDetection DuplicateDetection { get; set; }
        /// <summary>
        /// Holds every device user-data field that has no property of its own, keyed by field name,
        /// with each value stored as a string whose format depends on the key (see GetMaciUserData
        /// and SetMaciUserData).
        /// </summary>
        public IDictionary<string, string> UserData { get; set; }

        public Hand SelectedHand { get; set; }   // ignored when not using WAVE.
        public WaveHand LeftHand { get; set; }
        public WaveHand RightHand { get; set; }

        /// <summary>
        /// Gets the WaveHand based on the specified side.  Possible nulls, also possibly no valid Fingers in the WaveHand
        /// </summary>
        /// <param name="side">The side.</param>
        /// <returns></returns>
        public WaveHand GetWaveHand(Hand side)
        {
            // Any side other than Hand.Left returns RightHand.
            return (side == Hand.Left ? LeftHand : RightHand);
        }

        /// <summary>
        /// Gets the wave hand based on the instance's setting for SelectedHand
        /// </summary>
        /// <returns></returns>
        public WaveHand GetWaveHand()
        {
            return GetWaveHand(SelectedHand);
        }


        /// <summary>
        /// Starts with no names, fingers, hands or face, with duplicate detection off, and with
        /// Left as the selected hand. UserData begins as an empty, non-null dictionary, so the Add
        /// calls in GetMaciUserData can run right away.
        /// </summary>
        public DeviceRecordDTO(string id)
        {
            Identifier = id;
            FirstName = null;
            LastName = null;
            FirstFinger = null;
            SecondFinger = null;
            // This goes through the DuressFinger setter, which does nothing for null.
            DuressFinger = null;
            RightHand = null;
            LeftHand = null;
            SelectedHand = Hand.Left;
            Face = null;
            DuplicateDetectionEnabled = false;
            UserData = new Dictionary<string, string>();
        }

        /// <summary>
        /// Runs the id constructor first for all defaults, then sets the two names.
        /// </summary>
        public DeviceRecordDTO(string id, string firstName, string lastName)
            : this(id)
        {
            FirstName = firstName;
            LastName = lastName;
        }

        /// <summary>
        /// User data is read first. The loop over bio-data entries then fills the finger list and
        /// the face, and the fingers are shared out into the finger slots and the WaveHand objects.
        /// Each IBioData is disposed at the end of its iteration, so the values kept here are the
        /// ones taken from it inside the loop.
        /// </summary>
        public static DeviceRecordDTO FromMaciRecord(Ralsalio.ValsaRen.Maci.IRecord maciRecord)
        {
            var record_id = maciRecord.GetRecordId();
            var record = new DeviceRecordDTO(record_id)
            {
                DuplicateDetectionEnabled = false
            };
            // Fills FirstName, LastName and UserData from the device's named fields before any
            // biometric data is handled.
            GetMaciUserData(record, maciRecord);

            var fingers = new List<Finger>();
            // This count covers every bio-data entry, faces and unknown types included, not only
            // fingers.
            var bioDataListSize = maciRecord.GetBioDataListSize();
            for ( uint index = 0; index < bioDataListSize; index++ )
            {
                using ( IBioData bioData = maciRecord.GetBioData(index) )
                {
                    switch ( bioData.GetBioDataType() )
                    {
                        case BioDataType.FINGERPRINT_IMAGE:
                        case BioDataType.BIO_FINGER_MINUTIAE:
                            // Fingerprint images and minutiae become the same Finger type. The
                            // duress tag comes from the device entry, and Format is copied so
                            // ToBioData can use it later.
                            var finger = new Finger(bioData.GetData())
                            {
                                Identifier = bioData.GetIdentifier(),
                                Format = bioData.GetFormat(),
                                IsDuress = bioData.GetDuress() == BioDataDuress.Duress
                            };

                            // Invalid fingers are dropped here, so the later index positions count
                            // only the valid fingers.
                            if ( finger.IsValid )
                            {
                                fingers.Add(finger);
                            }

                            break;

                        case BioDataType.BL_FACE_RAW_IMAG:
                            var face = new Face(bioData.GetData())
                            {
                                Identifier = bioData.GetIdentifier(),
                                Format = bioData.GetFormat(),
                            };

                            if ( face.IsValid )
                            {
                                // If more than one valid face is present, the last one read is
                                // kept.
                                record.Face = face;
                            }

                            break;

                        case BioDataType.BL_NOT_DEFINED:
                        default:
                            break;
                    }
                }
            }

            // Now try and set the right fingers.

            // The default bio data set has FP 1, FP 2, and DURESS.
            // Not sure about the ordering.
            record.FirstFinger = fingers.Find(f => f.IsDuress == false);
            // Skip(1) takes the second non-duress finger, or null if there is no second one. For
            // example, with fingers [A(duress), B, C], FirstFinger is B, SecondFinger is C and
            // DuressFinger is A.
            record.SecondFinger = fingers.Where(f => f.IsDuress == false).Skip(1).FirstOrDefault();
            record.DuressFinger = fingers.Find(f => f.IsDuress);

            // We may have three untagged fingers (from device sync).  Try to fix them up here,
            // for now at least.
            if ( bioDataListSize == 3 && record.DuressFinger == null && fingers.Count > 2 )
            {
                // This case applies only when the device gave exactly three entries, none tagged
                // as duress, and all three became valid fingers; the third one becomes the duress
                // finger. FirstFinger and SecondFinger are already fingers[0] and fingers[1], so
                // fingers[2] is the one slot left. The setter marks it as duress as well.
                record.DuressFinger = fingers[2];
                record.DuressFinger.IsDuress = true;
            }

            // Wave detection, see if we have any right hand or left hand
            var leftWaveHand = new WaveHand(Hand.Left, fingers);
            // Both hands are built from the full finger list; WaveHand chooses the fingers for its
            // own side.
            var rightWaveHand = new WaveHand(Hand.Right, fingers);

            // A hand with no fingers is stored as null, which is why GetWaveHand can return null.
            record.LeftHand = leftWaveHand.HasAnyFingers ? leftWaveHand : null;
            record.RightHand = rightWaveHand.HasAnyFingers ? rightWaveHand : null;

            // Choose the right hand as default if we have something on it.  Otherwise, leave it at Left.
            record.SelectedHand = rightWaveHand.HasAnyFingers ? Hand.Right : Hand.Left;

            return record;
        }

        /// <summary>
        /// Each device field name maps to a fixed decoding. Names go to properties, and all other
        /// fields go into UserData as text: booleans and numbers as their ToString form, raw fields
        /// as hexadecimal, and unknown fields as base64 with the URI_BASE64_STRING prefix.
        /// SetMaciUserData parses these exact forms back. Dictionary.Add throws if a key is already
        /// present, so each key can be added only once.
        /// </summary>
        private static void GetMaciUserData(DeviceRecordDTO record, IRecord maciRecord)
        {
            var keyList = maciRecord.GetUserDataNamesList();
            foreach ( var key in keyList )
            {
                var data = maciRecord.GetUserDataField(key);

                switch ( key )
                {
                    // first_name and FNAME both write FirstName, and name and NAME both write
                    // LastName, so whichever field comes later in the device's list wins. The
                    // lowercase keys are read as UTF-8 and the uppercase ones with the ISO helper.
                    case "first_name":
                        record.FirstName = data.ToUTF8String();
                        break;
                    case "name":
                        record.LastName = data.ToUTF8String();
                        break;
                    case "FNAME":
                        record.FirstName = data.ToISOString();
                        break;
                    case "NAME":
                        record.LastName = data.ToISOString();
                        break;
                    case "PIN_code":
                    case "user_card_sn":
                    case "expiry_date":
                        record.UserData.Add(key, data.ToUTF8String());
                        break;
                    case "white_list_flag":
                    case "VIP_list_flag":
                    case "apply_holiday_schedule":
                        record.UserData.Add(key, data.ToBoolean().ToString());
                        break;
                    case "schedule_nb":
                    case "user_role":
                        record.UserData.Add(key, data.ToByte().ToString());
                        break;
                    case "job_code_list":
                    case "specific_relay_duration_in_sec":
                        record.UserData.Add(key, data.ToShort().ToString());
                        break;
                    case "user_rule":
                        // The user_rule byte field is not kept as a single entry. It is split into
                        // dotted keys, one per rule setting. The optional settings are added only
                        // when the rule reports them as set, so a missing key means the setting
                        // was unset.
                        IMa5gUserAccessRule rule = new Ma5gUserAccessRule();
                        rule.DeserializeArray(data);

                        record.UserData.Add("trigger_check.finger_bio", rule.GetTriggerCheckFingerBio().ToString());
                        if ( rule.IsTriggerCheckContactlessSet() ) record.UserData.Add("trigger_check.contactless", rule.GetTriggerCheckContactless().ToString());
                        if ( rule.IsTriggerCheckKeyboardSet() ) record.UserData.Add("trigger_check.keyboard", rule.GetTriggerCheckKeyboard().ToString());
                        record.UserData.Add("trigger_check.external_port", rule.GetTriggerCheckExternalPort().ToString());
                        if ( rule.IsTriggerCheckQRCodeSet() ) record.UserData.Add("trigger_check.QR_code", rule.GetTriggerCheckQRCode().ToString());
                        record.UserData.Add("reference_check.terminal", rule.GetReferenceCheckTerminal().ToString());
                        record.UserData.Add("reference_check.smart_card", rule.GetReferenceCheckSmartCard().ToString());
                        if ( rule.IsControlCheckPinControlSet() ) record.UserData.Add("control_check.PIN_control", rule.GetControlCheckPinControl().ToString());
                        record.UserData.Add("control_check.finger_bio_control", rule.GetControlCheckFingerBioControl().ToString());
                        if ( rule.IsControlCheckUserAccessFaceAuthRuleSet() ) record.UserData.Add("control_check.user_face_auth_rule_control", rule.GetControlCheckUserAccessFaceAuthRule().ToString());
                        if ( rule.IsControlCheckJobCodeControlSet() ) record.UserData.Add("control_check.job_code_control", rule.GetControlCheckJobCodeControl().ToString());
                        if ( rule.IsControlCheckTnaControlSet() ) record.UserData.Add("control_check.tna_control", rule.GetControlCheckTnaControl().ToString());
                        if ( rule.IsAllowBioSubstitutionSet() ) record.UserData.Add("allow_bio_substitution", rule.GetAllowBioSubstitution().ToString());
                        break;
                    case "additional_data":
                    case "legacy_timemask":
                    case "legacy_extended_id":
                    case "TMSK":
                        // These fields are stored as plain hexadecimal with no prefix.
                        // SetMaciUserData matches them by key name, not by prefix.
                        record.UserData.Add(key, data.ToHexadecimalString());
                        break;
                    case "ADMIN":
                        record.UserData.Add(key, data.ToAdminBoolean().ToString());
                        break;
                    default:
                        // The prefix marks the value as base64, so SetMaciUserData's default
                        // branch can decode it back into the original bytes.
                        record.UserData.Add(key, String.Format("{0}{1}", Tools.URI_BASE64_STRING, Convert.ToBase64String(data)));
                        break;
                }
            }
        }

        /// <summary>
        /// Only one biometric group is written, chosen in this order: wave hands if isWave,
        /// otherwise the face when isVisionPass (true by default), otherwise the recognition
        /// fingers. The finger branch is reached only when the caller passes isVisionPass false.
        /// The caller owns the returned Record.
        /// </summary>
        public Record ToMaciRecord(Boolean isWave = false, Boolean isVeinPrint = false, Boolean isVisionPass = true)
        {
            var record = new Record(Identifier);
            try
            {
                // Passes the stored enum directly, so the DTO's duplicate-detection setting is
                // kept on the device record.
                record.SetNoCheckOnTemplate(DuplicateDetection);

                // User data is written before any biometric data is added.
                SetMaciUserData(this, record);

                if ( isWave )
                {
                    var fingers = new List<Finger>();
                    if ( RightHand != null )
                    {
                        // Right-hand fingers are added before left-hand fingers, so they come
                        // first in the record.
                        fingers.AddRange(RightHand.Fingers);
                    }
                    if ( LeftHand != null )
                    {
                        fingers.AddRange(LeftHand.Fingers);
                    }
                    foreach ( var finger in fingers )
                    {
                        // WaveHand.Fingers may contain null entries, and these are skipped.
                        // Fingers whose ToBioData returns null are left out as well.
                        if ( finger == null ) continue;

                        var biodata = finger.ToBioData();
                        if ( biodata != null )
                        {
                            record.AddBioData(biodata);
                        }
                    }
                }
                else if ( isVisionPass )
                {
                    // The face is always written with the DEFAULT_VISIONPASS identifier.
                    var faceBiodata = Face == null ? null : Face.ToBioData(BioDataIdentifier.DEFAULT_VISIONPASS);
                    if ( faceBiodata != null )
                    {
                        record.AddBioData(faceBiodata);
                    }
                }
                else // recognition
                {
                    // First and second fingers are added in that order. A slot is left out when it
                    // is empty or its conversion gives null.
                    BioData firstFingerBiodata = FirstFinger == null ? null : FirstFinger.ToBioData();
                    BioData secondFingerBiodata = SecondFinger == null ? null : SecondFinger.ToBioData();

                    if ( firstFingerBiodata != null )
                    {
                        record.AddBioData(firstFingerBiodata);
                    }
                    if ( secondFingerBiodata != null )
                    {
                        record.AddBioData(secondFingerBiodata);
                    }

                    // Don't set the duress finger for veinprint
                    if ( !isVeinPrint )
                    {
                        // In this branch the duress finger is always added last.
                        BioData duressFingerBiodata = DuressFinger == null ? null : DuressFinger.ToBioData();

                        // Duress Finger
                        if ( duressFingerBiodata != null )
                        {
                            record.AddBioData(duressFingerBiodata);
                        }
                    }
                }
            }
            catch ( Exception )
            {
                // If any step throws, the partly built Record is disposed before the exception is
                // rethrown, so the caller gets either a complete record or nothing.
                record.Dispose();
                throw;
            }

            return record;
        }

        /// <summary>
        /// Names are written twice, once in the ISO form (FNAME/NAME) and once in UTF-8
        /// (first_name/name), matching the two pairs that GetMaciUserData reads. Each UserData
        /// entry is then parsed by key. The dotted rule keys are gathered into one access rule,
        /// which is written after the loop as user_rule.
        /// </summary>
        private static void SetMaciUserData(DeviceRecordDTO record, IRecord maciRecord)
        {
            // Empty or null names are not written. A name key that is also present in UserData is
            // written a second time by the loop below with that entry's value.
            if ( !String.IsNullOrEmpty(record.FirstName) )
            {
                maciRecord.SetUserDataField("FNAME", record.FirstName.ISOStringToByteArray());
                maciRecord.SetUserDataField("first_name", record.FirstName.UTF8StringToByteArray());
            }
            if ( !String.IsNullOrEmpty(record.LastName) )
            {
                maciRecord.SetUserDataField("NAME", record.LastName.ISOStringToByteArray());
                maciRecord.SetUserDataField("name", record.LastName.UTF8StringToByteArray());
            }

            // With no UserData, only the names are written and no user_rule is built.
            if ( record.UserData == null ) return;

            using ( var rule = new Ma5gUserAccessRule() )
            {
                // Set by any dotted rule key. A rule is written only when at least one key was
                // seen, so a record with no rule keys gets no new user_rule field.
                var setUserRule = false;
                foreach ( var kvp in record.UserData )
                {
                    try
                    {
                        switch ( kvp.Key )
                        {
                            case "ADMIN":
                                maciRecord.SetUserDataField(kvp.Key, Tools.ToAdminByteArray(Tools.BooleanParse(kvp.Value)));
                                break;
                            case "NAME":
                            case "FNAME":
                                maciRecord.SetUserDataField(kvp.Key, kvp.Value.ISOStringToByteArray());
                                break;
                            case "first_name":
                            case "name":
                            case "PIN_code":
                            case "user_card_sn":
                            case "expiry_date":
                                maciRecord.SetUserDataField(kvp.Key, kvp.Value.UTF8StringToByteArray());
                                break;
                            case "white_list_flag":
                            case "VIP_list_flag":
                            case "apply_holiday_schedule":
                                maciRecord.SetUserDataField(kvp.Key, Tools.BooleanParse(kvp.Value).ToByteArray());
                                break;
                            case "schedule_nb":
                            case "user_role":
                                // byte.Parse and short.Parse throw FormatException or
                                // OverflowException, which the handlers below turn into
                                // ArgumentOutOfRangeException. For example, user_role "300" is
                                // above byte's maximum of 255 and overflows.
                                maciRecord.SetUserDataField(kvp.Key, byte.Parse(kvp.Value).ToByteArray());
                                break;
                            case "job_code_list":
                            case "specific_relay_duration_in_sec":
                                maciRecord.SetUserDataField(kvp.Key, short.Parse(kvp.Value).ToByteArray());
                                break;
                            case "user_rule":
                            case "additional_data":
                                maciRecord.SetUserDataField(kvp.Key, kvp.Value.HexadecimalStringToByteArray());
                                break;
                            case "TMSK":
                            case "legacy_timemask":
                                // The time mask has a fixed length and starts as all 0xff bytes.
                                // The decoded hex is copied over the start of it, and anything
                                // past the fixed length is cut off. So a 2-byte value replaces
                                // only the first two bytes, and the rest stay 0xff.
                                var timeMask = new byte[ValsaRenDevice.MA2G_TIMEMASK_LENGTH];
                                for ( var i = 0; i < ValsaRenDevice.MA2G_TIMEMASK_LENGTH; i++ )
                                {
                                    timeMask[i] = (byte)0xff;
                                }
                                var tempTimeMask = kvp.Value.HexadecimalStringToByteArray();
                                Array.Copy(tempTimeMask, timeMask, tempTimeMask.Length < ValsaRenDevice.MA2G_TIMEMASK_LENGTH ? tempTimeMask.Length : ValsaRenDevice.MA2G_TIMEMASK_LENGTH);
                                maciRecord.SetUserDataField(kvp.Key, timeMask);
                                break;
                            case "legacy_extended_id":
                                // The extended id always takes 64 bytes. Shorter input is padded
                                // with the zeros of the new array, and longer input is cut to 64
                                // bytes.
                                var extendedID = new byte[64];
                                var tempExtendedID = kvp.Value.HexadecimalStringToByteArray();
                                Array.Copy(tempExtendedID, extendedID, tempExtendedID.Length < 64 ? tempExtendedID.Length : 64);
                                maciRecord.SetUserDataField(kvp.Key, extendedID);
                                break;
                            case "trigger_check.finger_bio":
                                // Each rule key sets one setting on the shared rule object and
                                // sets the flag. The rule settings are applied to the rule object,
                                // not written as separate device fields.
                                setUserRule = true;
                                rule.SetTriggerCheckFingerBio(Tools.BooleanParse(kvp.Value));
                                break;
                            case "trigger_check.contactless":
                                setUserRule = true;
                                rule.SetTriggerCheckContactless(Tools.BooleanParse(kvp.Value));
                                break;
                            case "trigger_check.keyboard":
                                setUserRule = true;
                                rule.SetTriggerCheckKeyboard(Tools.BooleanParse(kvp.Value));
                                break;
                            case "trigger_check.external_port":
                                setUserRule = true;
                                rule.SetTriggerCheckExternalPort(Tools.BooleanParse(kvp.Value));
                                break;
                            case "trigger_check.QR_code":
                                setUserRule = true;
                                rule.SetTriggerCheckQRCode(Tools.BooleanParse(kvp.Value));
                                break;
                            case "reference_check.terminal":
                                setUserRule = true;
                                rule.SetReferenceCheckTerminal(Tools.BooleanParse(kvp.Value));
                                break;
                            case "reference_check.smart_card":
                                setUserRule = true;
                                rule.SetReferenceCheckSmartCard(Tools.BooleanParse(kvp.Value));
                                break;
                            case "control_check.PIN_control":
                                setUserRule = true;
                                rule.SetControlCheckPinControl(Tools.BooleanParse(kvp.Value));
                                break;
                            case "control_check.finger_bio_control":
                                setUserRule = true;
                                rule.SetControlCheckFingerBioControl(Tools.BooleanParse(kvp.Value));
                                break;
                            case "control_check.user_face_auth_rule_control":
                                setUserRule = true;
                                UserAccessFaceAuthRuleType faceAuthRuleControl;
                                // The enum name is matched ignoring case. Text that is not a valid
                                // name becomes UNKNOWN instead of throwing.
                                if ( !Enum.TryParse<UserAccessFaceAuthRuleType>(kvp.Value, true, out faceAuthRuleControl) )
                                    faceAuthRuleControl = UserAccessFaceAuthRuleType.UNKNOWN;

                                rule.SetControlCheckUserAccessFaceAuthRule(faceAuthRuleControl);
                                break;
                            case "control_check.job_code_control":
                                setUserRule = true;
                                rule.SetControlCheckJobCodeControl(Tools.BooleanParse(kvp.Value));
                                break;
                            case "control_check.tna_control":
                                setUserRule = true;
                                rule.SetControlCheckTnaControl(Tools.BooleanParse(kvp.Value));
                                break;
                            case "allow_bio_substitution":
                                setUserRule = true;
                                rule.SetAllowBioSubstitution(Tools.BooleanParse(kvp.Value));
                                break;
                            default:
                                // Unknown keys are decoded by prefix: hexadecimal or base64 values
                                // have their prefix removed and are turned back into raw bytes,
                                // which reverses GetMaciUserData's default branch. Anything else
                                // is sent as UTF-8 text.
                                if ( kvp.Value.StartsWith(Tools.URI_HEXADECIMAL_STRING) )
                                {
                                    maciRecord.SetUserDataField(kvp.Key, kvp.Value.Substring(Tools.URI_HEXADECIMAL_STRING.Length).HexadecimalStringToByteArray());
                                }
                                else if ( kvp.Value.StartsWith(Tools.URI_BASE64_STRING) )
                                {
                                    maciRecord.SetUserDataField(kvp.Key, Convert.FromBase64String(kvp.Value.Substring(Tools.URI_BASE64_STRING.Length)));
                                }
                                else
                                {
                                    // most documented userdata which Ralsalio doesn't handle natively should be
                                    // sent as a string value.
                                    maciRecord.SetUserDataField(kvp.Key, kvp.Value.UTF8StringToByteArray());
                                }

                                break;
                        }
                    }
                    catch ( FormatException )
                    {
                        // A parse failure stops the whole conversion. The failing key is reported
                        // as the parameter name, together with the value it was given.
                        string message =
                            String.Format("Expected format for Key {0} does not accept value {1} as valid entry.",
                                          kvp.Key, kvp.Value);
                        throw new ArgumentOutOfRangeException(kvp.Key, message);
                    }
                    catch ( OverflowException )
                    {
                        string message =
                            String.Format("Expected format for Key {0} does not accept values as large as {1}.",
                                          kvp.Key, kvp.Value);
                        throw new ArgumentOutOfRangeException(kvp.Key, message);
                    }
                }

                if ( setUserRule )
                {
                    // Written after the loop, so this rule is serialized only after every dotted
                    // key has been applied. It also comes after any raw user_rule hex value
                    // written inside the loop.
                    maciRecord.SetUserDataField("user_rule", ((IMa5gUserAccessRule)rule).SerializeAsArray());
                }
            }
        }
    }
}
