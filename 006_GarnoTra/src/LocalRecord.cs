/*
 * Holds one user record on the application side and converts it to and from the device library's
 * Record. FromMaciRecord reads the user data fields into names and a string dictionary, and sorts
 * the biometric items into two normal fingers, a duress finger, a face and per-hand finger sets.
 * ToMaciRecord goes the other way: it writes names and dictionary entries back as byte fields,
 * gathers the dotted access-rule keys into one serialized user_rule field, then adds biometrics
 * chosen by device kind. The string forms the reader produces, such as prefixed Base64 or enum
 * names, are the ones the writer parses back.
 */
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarnoTra
{
    public class LocalRecord
    {
        public string Identifier { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public uint? DatabaseIndex { get; set; }
        public Face Face { get; set; }
        public Finger FirstFinger { get; set; }
        public Finger SecondFinger { get; set; }
        private Finger _duressFinger;
        /// <summary>
        /// Assigning a finger here also sets IsDuress on that same Finger object; assigning null
        /// clears the slot but leaves the previous finger's flag as it was.
        /// </summary>
        public Finger DuressFinger
        {
            get
            {
                return _duressFinger;
            }
            set
            {
                _duressFinger = value;
                if (_duressFinger != null)
                    _duressFinger.IsDuress = true;
            }
        }

        public string FaceURI => Face?.URI;
        public string FirstFingerURI => FirstFinger?.URI;
        public string SecondFingerURI => SecondFinger?.URI;
        public string DuressFingerURI => DuressFinger?.URI;

        /// <summary>
        /// An empty slot yields a freshly constructed default identifier instead of null, so
        /// callers can read these without null checks.
        /// </summary>
        public BioDataIdentifier FirstFingerIdentifier => (FirstFinger == null) ? (new BioDataIdentifier()) : FirstFinger.Identifier;
        public BioDataIdentifier SecondFingerIdentifier => (SecondFinger == null) ? (new BioDataIdentifier()) : SecondFinger.Identifier;
        public BioDataIdentifier DuressFingerIdentifier => (DuressFinger == null) ? (new BioDataIdentifier()) : DuressFinger.Identifier;

        /// <summary>
        /// Boolean view of DuplicateDetection: it reads true only for CHECK_DUPLICATE_TEMPLATE, and
        /// writing false stores IGNORE_DUPLICATE_TEMPLATE, so any other enum value reads as false.
        /// </summary>
        public bool DuplicateDetectionEnabled
        {
            get { return DuplicateDetection == DuplicateTemplateDetection.CHECK_DUPLICATE_TEMPLATE; }
            set { DuplicateDetection = value ? DuplicateTemplateDetection.CHECK_DUPLICATE_TEMPLATE : DuplicateTemplateDetection.IGNORE_DUPLICATE_TEMPLATE; }
        }
        public DuplicateTemplateDetection DuplicateDetection { get; set; }
        public IDictionary<string, string> UserData { get; set; }

        public Hand SelectedHand { get; set; }
        public WaveHand LeftHand { get; set; }
        public WaveHand RightHand { get; set; }

        /// <summary>
        /// Any side other than Hand.Left returns RightHand; the result may be null, since
        /// FromMaciRecord stores a hand without fingers as null.
        /// </summary>
        public WaveHand GetWaveHand(Hand side)
        {
            return (side == Hand.Left) ? LeftHand : RightHand;
        }

        public WaveHand GetWaveHand()
        {
            return GetWaveHand(SelectedHand);
        }

        /// <summary>
        /// Starts with no names or biometrics, the left hand selected and duplicate detection off
        /// (IGNORE_DUPLICATE_TEMPLATE). UserData is an empty Dictionary, whose Add throws on a
        /// repeated key.
        /// </summary>
        public LocalRecord(string id)
        {
            Identifier = id;
            FirstName = null;
            LastName = null;
            FirstFinger = null;
            SecondFinger = null;
            DuressFinger = null;
            RightHand = null;
            LeftHand = null;
            SelectedHand = Hand.Left;
            Face = null;
            DuplicateDetectionEnabled = false;
            UserData = new Dictionary<string, string>();
        }

        public LocalRecord(string id, string firstName, string lastName) : this(id)
        {
            FirstName = firstName;
            LastName = lastName;
        }

        /// <summary>
        /// User data is read first, then each bio data item is turned into a Finger or a Face.
        /// Invalid fingers are left out of the list but still set hasFinger. When several valid
        /// faces arrive, the last one wins. Other bio data types are ignored.
        /// </summary>
        public static LocalRecord FromMaciRecord(IRecord maciRecord)
        {
            // The initializer repeats the constructor's default, so duplicate detection is never
            // read from the device record.
            var result = new LocalRecord(maciRecord.GetRecordId()) { DuplicateDetectionEnabled = false };

            GetMaciUserData(result, maciRecord);

            List<Finger> fingerlist = new List<Finger>();
            bool hasFinger = false;
            uint bioDataCount = maciRecord.GetBioDataListSize();
            for (uint j = 0; j < bioDataCount; ++j)
            {
                // Each item is disposed at the end of its iteration, also when building the Finger
                // or Face throws.
                using (IBioData bioData = maciRecord.GetBioData(j))
                {
                    switch (bioData.GetBioDataType())
                    {
                        case BioDataType.FINGERPRINT_IMAGE:
                        // Sometimes the finger minutiae is response
                        case BioDataType.BIO_FINGER_MINUTIAE:
                            var finger = new Finger(bioData.GetData())
                            {
                                Identifier = bioData.GetIdentifier(),
                                Format = bioData.GetFormat(),
                                IsDuress = (bioData.GetDuress() == BioDataDuress.Duress)
                            };
                            hasFinger = true;
                            if (finger.IsValid)
                                fingerlist.Add(finger);
                            break;

                        case BioDataType.BL_FACE_RAW_IMAG:
                            var face = new Face(bioData.GetData())
                            {
                                Identifier = bioData.GetIdentifier(),
                                Format = bioData.GetFormat(),
                            };
                            if (face.IsValid)
                                result.Face = face;
                            break;
                    }
                }
            }

            // Slots are filled by list order: the first and second non-duress fingers become
            // FirstFinger and SecondFinger, and the first duress-flagged finger becomes
            // DuressFinger. Example: flags [no, yes, no] give First = item 0, Second = item 2 and
            // Duress = item 1; with fewer matches a slot stays null.
            result.FirstFinger = fingerlist.Find(f => !f.IsDuress);
            result.SecondFinger = fingerlist.Where(f => !f.IsDuress).Skip(1).FirstOrDefault();
            result.DuressFinger = fingerlist.Find(f => f.IsDuress);
            // When exactly three biodata entries came in and none was flagged duress, the third is
            // taken as the duress finger, provided three fingers were kept.
            if (hasFinger && (bioDataCount == 3) && fingerlist.Count >= 3 && result.DuressFinger == null)
            {
                // bioDataCount 3 together with at least three kept fingers means all three items
                // were valid fingers. With none flagged, items 0 and 1 already hold First and
                // Second, so item 2 is the one left over.
                result.DuressFinger = fingerlist[2];
                result.DuressFinger.IsDuress = true;
            }

            // Both hands are built from the full finger list, including any duress finger, and a
            // hand with no fingers is stored as null. The right hand is selected when it has
            // fingers; otherwise the left is selected, even if it is empty too.
            var left = new WaveHand(Hand.Left, fingerlist);
            var right = new WaveHand(Hand.Right, fingerlist);
            result.LeftHand = left.HasAnyFingers ? left : null;
            result.RightHand = right.HasAnyFingers ? right : null;
            result.SelectedHand = right.HasAnyFingers ? Hand.Right : Hand.Left;

            return result;
        }

        /// <summary>
        /// Expands a deserialized access rule into dotted UserData keys. Five keys are always
        /// written and the other eight only when the rule reports them as set. Each value is stored
        /// through ToString, and the face rule is stored as text that SetMaciUserDataField parses
        /// back case-insensitively.
        /// </summary>
        private static void GetMaciUserRule(LocalRecord record, IMa5gUserAccessRule rule)
        {
            record.UserData.Add("trigger_check.finger_bio", rule.GetTriggerCheckFingerBio().ToString());
            if (rule.IsTriggerCheckContactlessSet())
                record.UserData.Add("trigger_check.contactless", rule.GetTriggerCheckContactless().ToString());
            if (rule.IsTriggerCheckKeyboardSet())
                record.UserData.Add("trigger_check.keyboard", rule.GetTriggerCheckKeyboard().ToString());
            record.UserData.Add("trigger_check.external_port", rule.GetTriggerCheckExternalPort().ToString());
            if (rule.IsTriggerCheckQRCodeSet())
                record.UserData.Add("trigger_check.QR_code", rule.GetTriggerCheckQRCode().ToString());
            record.UserData.Add("reference_check.terminal", rule.GetReferenceCheckTerminal().ToString());
            record.UserData.Add("reference_check.smart_card", rule.GetReferenceCheckSmartCard().ToString());
            if (rule.IsControlCheckPinControlSet())
                record.UserData.Add("control_check.PIN_control", rule.GetControlCheckPinControl().ToString());
            record.UserData.Add("control_check.finger_bio_control", rule.GetControlCheckFingerBioControl().ToString());
            if (rule.IsControlCheckUserAccessFaceAuthRuleSet())
                record.UserData.Add("control_check.user_face_auth_rule_control", rule.GetControlCheckUserAccessFaceAuthRule().ToString());
            if (rule.IsControlCheckJobCodeControlSet())
                record.UserData.Add("control_check.job_code_control", rule.GetControlCheckJobCodeControl().ToString());
            if (rule.IsControlCheckTnaControlSet())
                record.UserData.Add("control_check.tna_control", rule.GetControlCheckTnaControl().ToString());
            if (rule.IsAllowBioSubstitutionSet())
                record.UserData.Add("allow_bio_substitution", rule.GetAllowBioSubstitution().ToString());
        }

        /// <summary>
        /// Decodes each named field into FirstName, LastName or a UserData string. Upper-case name
        /// fields are read as ISO text and lower-case ones as UTF-8; if both forms exist, the one
        /// later in the names list sets the property. Flags and numbers become their ToString text
        /// and binary fields become hexadecimal. Unknown fields become Base64 behind
        /// Tools.URI_BASE64_STRING, so the writer's default branch restores the same bytes.
        /// </summary>
        private static void GetMaciUserData(LocalRecord record, IRecord maciRecord)
        {
            var fieldNames = maciRecord.GetUserDataNamesList();
            foreach (string field in fieldNames)
            {
                var value = maciRecord.GetUserDataField(field);
                switch (field)
                {
                    case "first_name":
                        record.FirstName = value.ToUTF8String();
                        break;
                    case "name":
                        record.LastName = value.ToUTF8String();
                        break;
                    case "FNAME":
                        record.FirstName = value.ToISOString();
                        break;
                    case "NAME":
                        record.LastName = value.ToISOString();
                        break;
                    case "PIN_code":
                    case "user_card_sn":
                    case "expiry_date":
                        record.UserData.Add(field, value.ToUTF8String());
                        break;
                    case "white_list_flag":
                    case "VIP_list_flag":
                    case "apply_holiday_schedule":
                        record.UserData.Add(field, value.ToBoolean().ToString());
                        break;
                    case "schedule_nb":
                    case "user_role":
                        record.UserData.Add(field, value.ToByte().ToString());
                        break;
                    case "job_code_list":
                    case "specific_relay_duration_in_sec":
                        record.UserData.Add(field, value.ToShort().ToString());
                        break;
                    // user_rule is not stored under its own name: its bytes are deserialized and
                    // spread into the dotted keys, which the writer gathers back into one rule.
                    case "user_rule":
                        IMa5gUserAccessRule userRule = new Ma5gUserAccessRule();
                        userRule.DeserializeArray(value);
                        GetMaciUserRule(record, userRule);
                        break;
                    case "TMSK":
                    case "additional_data":
                    case "legacy_timemask":
                    case "legacy_extended_id":
                        record.UserData.Add(field, value.ToHexadecimalString());
                        break;
                    case "ADMIN":
                        record.UserData.Add(field, value.ToAdminBoolean().ToString());
                        break;
                    default:
                        record.UserData.Add(field, $"{Tools.URI_BASE64_STRING}{Convert.ToBase64String(value)}");
                        break;
                }
            }
        }

        /// <summary>
        /// Null-tolerant helper: an empty biometric slot adds nothing.
        /// </summary>
        private void AddBioData(ref Record maciRecord, BioData bioData)
        {
            if (bioData != null)
                maciRecord.AddBioData(bioData);
        }

        /// <summary>
        /// Sends every finger of both wave hands, right hand first, each with an undefined
        /// identifier type; null hands and null fingers are skipped.
        /// </summary>
        private void AddWaveFingers(ref Record maciRecord)
        {
            List<Finger> fingerlist = new List<Finger>();
            if (RightHand != null)
                fingerlist.AddRange(RightHand.Fingers);
            if (LeftHand != null)
                fingerlist.AddRange(LeftHand.Fingers);

            foreach (Finger finger in fingerlist)
            {
                if (finger != null)
                {
                    var bioData = finger.ToBioData(BioDataIdentifier.BIOITEM_TYPE_UNDEFINED);
                    AddBioData(ref maciRecord, bioData);
                }
            }
        }

        /// <summary>
        /// Adds the face tagged with the face identifier type, or nothing when Face is null.
        /// </summary>
        private void AddFace(ref Record maciRecord)
        {
            BioData bioData = Face?.ToBioData(BioDataIdentifier.BIOITEM_TYPE_FACE);
            AddBioData(ref maciRecord, bioData);
        }

        /// <summary>
        /// Adds the contact fingers in the order first, second, duress, each with an undefined
        /// identifier type; empty slots are skipped.
        /// </summary>
        private void AddContactFingers(ref Record maciRecord, bool isVeinPrint)
        {
            BioData firstFinger = FirstFinger?.ToBioData(BioDataIdentifier.BIOITEM_TYPE_UNDEFINED);
            BioData secondFinger = SecondFinger?.ToBioData(BioDataIdentifier.BIOITEM_TYPE_UNDEFINED);
            AddBioData(ref maciRecord, firstFinger);
            AddBioData(ref maciRecord, secondFinger);

            // For vein devices, the third finger is ignored, otherwise this would cause an error on addition
            if (!isVeinPrint)
            {
                BioData duressFinger = DuressFinger?.ToBioData(BioDataIdentifier.BIOITEM_TYPE_UNDEFINED);
                AddBioData(ref maciRecord, duressFinger);
            }
        }

        /// <summary>
        /// Returns a new device Record that the caller must dispose. Only one biometric kind is
        /// added: wave fingers take priority over the face, and the face over contact fingers, so
        /// isVeinPrint matters only when both other flags are false. If any step throws, the partly
        /// built record is disposed before the exception is rethrown.
        /// </summary>
        public Record ToMaciRecord(bool isWave, bool isVeinPrint, bool isVisionPass)
        {
            var record = new Record(Identifier);
            try
            {
                record.SetNoCheckOnTemplate(DuplicateDetection);
                SetMaciUserData(this, record);
                if (isWave)
                {
                    AddWaveFingers(ref record);
                }
                else if (isVisionPass)
                {
                    AddFace(ref record);
                }
                else
                {
                    AddContactFingers(ref record, isVeinPrint);
                }
            }
            catch (Exception)
            {
                record.Dispose();
                throw;
            }

            return record;
        }

        /// <summary>
        /// Turns one UserData pair back into bytes according to its key. Access-rule keys are not
        /// written directly: they set the flag and update the shared rule object, which the caller
        /// serializes once after all pairs. Parse failures surface as FormatException or
        /// OverflowException; for example, "300" for schedule_nb overflows a byte, and the caller
        /// converts both.
        /// </summary>
        private static void SetMaciUserDataField(KeyValuePair<string, string> pair, IRecord maciRecord, ref bool useAccessRule, ref IMa5gUserAccessRule accessRule)
        {
            switch (pair.Key)
            {
                case "ADMIN":
                    maciRecord.SetUserDataField(pair.Key, Tools.ToAdminByteArray(Tools.BooleanParse(pair.Value)));
                    break;
                case "FNAME":
                case "NAME":
                    maciRecord.SetUserDataField(pair.Key, Tools.ISOStringToByteArray(pair.Value));
                    break;
                case "name":
                case "first_name":
                case "PIN_code":
                case "user_card_sn":
                case "expiry_date":
                    maciRecord.SetUserDataField(pair.Key, Tools.UTF8StringToByteArray(pair.Value));
                    break;
                case "white_list_flag":
                case "VIP_list_flag":
                case "apply_holiday_schedule":
                    maciRecord.SetUserDataField(pair.Key, Tools.ToByteArray(Tools.BooleanParse(pair.Value)));
                    break;
                case "schedule_nb":
                case "user_role":
                    maciRecord.SetUserDataField(pair.Key, Tools.ToByteArray(byte.Parse(pair.Value)));
                    break;
                case "job_code_list":
                case "specific_relay_duration_in_sec":
                    maciRecord.SetUserDataField(pair.Key, Tools.ToByteArray(short.Parse(pair.Value)));
                    break;
                // Hex text is written as raw bytes with no prefix expected, matching how the
                // reader stores additional_data.
                case "additional_data":
                case "user_rule":
                    maciRecord.SetUserDataField(pair.Key, Tools.HexadecimalStringToByteArray(pair.Value));
                    break;
                case "TMSK":
                case "legacy_timemask": // legacy tag, of incorrect size and incorrect content, but needs to be accepted
                    // The time mask always has the device's fixed length. Its bytes start at 255,
                    // the decoded hex overwrites the front, and longer input is cut. Example: a
                    // three-byte hex value fills bytes 0 to 2 and leaves the rest at 255.
                    var timeMask = new byte[ValsaRenDevice.MA2G_TIMEMASK_LENGTH];
                    for (int byteIndex = 0; byteIndex < ValsaRenDevice.MA2G_TIMEMASK_LENGTH; byteIndex++)
                    {
                        timeMask[byteIndex] = 255;
                    }

                    byte[] hexaTmsk = Tools.HexadecimalStringToByteArray(pair.Value);
                    Array.Copy(hexaTmsk, timeMask, (hexaTmsk.Length < ValsaRenDevice.MA2G_TIMEMASK_LENGTH) ? hexaTmsk.Length : ValsaRenDevice.MA2G_TIMEMASK_LENGTH);
                    maciRecord.SetUserDataField(pair.Key, timeMask);
                    break;
                case "legacy_extended_id":
                    // The extended id is padded with zeros or cut to 64 bytes; the hex value
                    // "0A0B" fills bytes 0 and 1 and leaves 62 zero bytes.
                    int extended_id_size = 64;

                    byte[] id = new byte[extended_id_size];
                    byte[] hexa_id = Tools.HexadecimalStringToByteArray(pair.Value);
                    Array.Copy(hexa_id, id, (hexa_id.Length < extended_id_size) ? hexa_id.Length : extended_id_size);
                    maciRecord.SetUserDataField(pair.Key, id);
                    break;
                case "trigger_check.finger_bio":
                    useAccessRule = true;
                    accessRule.SetTriggerCheckFingerBio(Tools.BooleanParse(pair.Value));
                    break;
                case "trigger_check.contactless":
                    useAccessRule = true;
                    accessRule.SetTriggerCheckContactless(Tools.BooleanParse(pair.Value));
                    break;
                case "trigger_check.keyboard":
                    useAccessRule = true;
                    accessRule.SetTriggerCheckKeyboard(Tools.BooleanParse(pair.Value));
                    break;
                case "trigger_check.external_port":
                    useAccessRule = true;
                    accessRule.SetTriggerCheckExternalPort(Tools.BooleanParse(pair.Value));
                    break;
                case "trigger_check.QR_code":
                    useAccessRule = true;
                    accessRule.SetTriggerCheckQRCode(Tools.BooleanParse(pair.Value));
                    break;
                case "reference_check.terminal":
                    useAccessRule = true;
                    accessRule.SetReferenceCheckTerminal(Tools.BooleanParse(pair.Value));
                    break;
                case "reference_check.smart_card":
                    useAccessRule = true;
                    accessRule.SetReferenceCheckSmartCard(Tools.BooleanParse(pair.Value));
                    break;
                case "control_check.PIN_control":
                    useAccessRule = true;
                    accessRule.SetControlCheckPinControl(Tools.BooleanParse(pair.Value));
                    break;
                case "control_check.finger_bio_control":
                    useAccessRule = true;
                    accessRule.SetControlCheckFingerBioControl(Tools.BooleanParse(pair.Value));
                    break;
                case "control_check.user_face_auth_rule_control":
                    useAccessRule = true;
                    // Parsing ignores case, and the rule falls back to NONE whenever TryParse
                    // fails.
                    var faceChallenge = UserAccessFaceAuthRuleType.NONE;
                    if (!Enum.TryParse(pair.Value, true, out faceChallenge))
                        faceChallenge = UserAccessFaceAuthRuleType.NONE;
                    accessRule.SetControlCheckUserAccessFaceAuthRule(faceChallenge);
                    break;
                case "control_check.job_code_control":
                    useAccessRule = true;
                    accessRule.SetControlCheckJobCodeControl(Tools.BooleanParse(pair.Value));
                    break;
                case "control_check.tna_control":
                    useAccessRule = true;
                    accessRule.SetControlCheckTnaControl(Tools.BooleanParse(pair.Value));
                    break;
                case "allow_bio_substitution":
                    useAccessRule = true;
                    accessRule.SetAllowBioSubstitution(Tools.BooleanParse(pair.Value));
                    break;
                default:
                    // Unknown keys are decoded by prefix: hexadecimal after
                    // Tools.URI_HEXADECIMAL_STRING, Base64 after Tools.URI_BASE64_STRING (the
                    // reader's default form), and otherwise the text itself as UTF-8. Malformed
                    // Base64 raises FormatException, which the caller converts.
                    if (pair.Value.StartsWith(Tools.URI_HEXADECIMAL_STRING))
                        maciRecord.SetUserDataField(pair.Key, Tools.HexadecimalStringToByteArray(pair.Value.Substring(Tools.URI_HEXADECIMAL_STRING.Length)));
                    else if (pair.Value.StartsWith(Tools.URI_BASE64_STRING))
                        maciRecord.SetUserDataField(pair.Key, Convert.FromBase64String(pair.Value.Substring(Tools.URI_BASE64_STRING.Length)));
                    else
                        maciRecord.SetUserDataField(pair.Key, Tools.UTF8StringToByteArray(pair.Value));
                    break;
            }
        }

        /// <summary>
        /// Writes the names in both ISO and UTF-8 fields, then each UserData pair, then the
        /// collected access rule. Null or empty names are skipped, and a null UserData stops after
        /// the names, so no user_rule is written. A FormatException or OverflowException from any
        /// pair becomes an ArgumentOutOfRangeException naming the key and value, and the remaining
        /// pairs are not written.
        /// </summary>
        private static void SetMaciUserData(LocalRecord record, IRecord maciRecord)
        {
            if (!string.IsNullOrEmpty(record.FirstName))
            {
                maciRecord.SetUserDataField("FNAME", Tools.ISOStringToByteArray(record.FirstName));
                maciRecord.SetUserDataField("first_name", Tools.UTF8StringToByteArray(record.FirstName));
            }

            if (!string.IsNullOrEmpty(record.LastName))
            {
                maciRecord.SetUserDataField("NAME", Tools.ISOStringToByteArray(record.LastName));
                maciRecord.SetUserDataField("name", Tools.UTF8StringToByteArray(record.LastName));
            }

            if (record.UserData == null)
                return;

            // One rule object collects every dotted key across the loop, and useAccessRule records
            // whether any was seen.
            IMa5gUserAccessRule accessRule = new Ma5gUserAccessRule();
            bool useAccessRule = false;

            foreach (KeyValuePair<string, string> pair in record.UserData)
            {
                try
                {
                    SetMaciUserDataField(pair, maciRecord, ref useAccessRule, ref accessRule);
                }
                catch (FormatException)
                {
                    string excepText = $"Expected format for Key {pair.Key} does not accept value {pair.Value} as valid entry.";
                    throw new ArgumentOutOfRangeException(pair.Key, excepText);
                }
                catch (OverflowException)
                {
                    string excepText = $"Expected format for Key {pair.Key} does not accept values as large as {pair.Value}.";
                    throw new ArgumentOutOfRangeException(pair.Key, excepText);
                }
            }

            // Serialize the user rule only when a key is set
            if (useAccessRule)
                maciRecord.SetUserDataField("user_rule", accessRule.SerializeAsArray());
        }
    }
}
