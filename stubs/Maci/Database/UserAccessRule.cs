// Stand-in for the terminal SDK's user access rule: the content of a Sigma user's "user_rule" data field.
using System;

namespace Ralsalio.ValsaRen.Maci
{
    public enum UserAccessFaceAuthRuleType
    {
        NONE,
        UNKNOWN
    }

    public interface IMa5gUserAccessRule : IDisposable
    {
        bool GetTriggerCheckFingerBio();
        void SetTriggerCheckFingerBio(bool value);
        bool GetTriggerCheckContactless();
        void SetTriggerCheckContactless(bool value);
        bool IsTriggerCheckContactlessSet();
        bool GetTriggerCheckKeyboard();
        void SetTriggerCheckKeyboard(bool value);
        bool IsTriggerCheckKeyboardSet();
        bool GetTriggerCheckExternalPort();
        void SetTriggerCheckExternalPort(bool value);
        bool GetTriggerCheckQRCode();
        void SetTriggerCheckQRCode(bool value);
        bool IsTriggerCheckQRCodeSet();
        bool GetReferenceCheckTerminal();
        void SetReferenceCheckTerminal(bool value);
        bool GetReferenceCheckSmartCard();
        void SetReferenceCheckSmartCard(bool value);
        bool GetControlCheckPinControl();
        void SetControlCheckPinControl(bool value);
        bool IsControlCheckPinControlSet();
        bool GetControlCheckFingerBioControl();
        void SetControlCheckFingerBioControl(bool value);
        UserAccessFaceAuthRuleType GetControlCheckUserAccessFaceAuthRule();
        void SetControlCheckUserAccessFaceAuthRule(UserAccessFaceAuthRuleType value);
        bool IsControlCheckUserAccessFaceAuthRuleSet();
        bool GetControlCheckJobCodeControl();
        void SetControlCheckJobCodeControl(bool value);
        bool IsControlCheckJobCodeControlSet();
        bool GetControlCheckTnaControl();
        void SetControlCheckTnaControl(bool value);
        bool IsControlCheckTnaControlSet();
        bool GetAllowBioSubstitution();
        void SetAllowBioSubstitution(bool value);
        bool IsAllowBioSubstitutionSet();
        byte[] SerializeAsArray();
        void DeserializeArray(byte[] data);
    }

    /// <summary>
    /// One byte a part of the rule, in the order of the interface; NOT_SET marks a part never set.
    /// </summary>
    public class Ma5gUserAccessRule : IMa5gUserAccessRule
    {
        private const byte NOT_SET = 0xFF;
        private byte[] m_parts = { 0, NOT_SET, NOT_SET, 0, NOT_SET, 0, 0, NOT_SET, 0, NOT_SET, NOT_SET, NOT_SET, NOT_SET };

        private bool Get(int part) { return m_parts[part] == 1; }
        private void Set(int part, bool value) { m_parts[part] = (byte)(value ? 1 : 0); }
        private bool IsSet(int part) { return m_parts[part] != NOT_SET; }

        public bool GetTriggerCheckFingerBio() { return Get(0); }
        public void SetTriggerCheckFingerBio(bool value) { Set(0, value); }
        public bool GetTriggerCheckContactless() { return Get(1); }
        public void SetTriggerCheckContactless(bool value) { Set(1, value); }
        public bool IsTriggerCheckContactlessSet() { return IsSet(1); }
        public bool GetTriggerCheckKeyboard() { return Get(2); }
        public void SetTriggerCheckKeyboard(bool value) { Set(2, value); }
        public bool IsTriggerCheckKeyboardSet() { return IsSet(2); }
        public bool GetTriggerCheckExternalPort() { return Get(3); }
        public void SetTriggerCheckExternalPort(bool value) { Set(3, value); }
        public bool GetTriggerCheckQRCode() { return Get(4); }
        public void SetTriggerCheckQRCode(bool value) { Set(4, value); }
        public bool IsTriggerCheckQRCodeSet() { return IsSet(4); }
        public bool GetReferenceCheckTerminal() { return Get(5); }
        public void SetReferenceCheckTerminal(bool value) { Set(5, value); }
        public bool GetReferenceCheckSmartCard() { return Get(6); }
        public void SetReferenceCheckSmartCard(bool value) { Set(6, value); }
        public bool GetControlCheckPinControl() { return Get(7); }
        public void SetControlCheckPinControl(bool value) { Set(7, value); }
        public bool IsControlCheckPinControlSet() { return IsSet(7); }
        public bool GetControlCheckFingerBioControl() { return Get(8); }
        public void SetControlCheckFingerBioControl(bool value) { Set(8, value); }
        public UserAccessFaceAuthRuleType GetControlCheckUserAccessFaceAuthRule() { return IsSet(9) ? (UserAccessFaceAuthRuleType)m_parts[9] : UserAccessFaceAuthRuleType.NONE; }
        public void SetControlCheckUserAccessFaceAuthRule(UserAccessFaceAuthRuleType value) { m_parts[9] = (byte)value; }
        public bool IsControlCheckUserAccessFaceAuthRuleSet() { return IsSet(9); }
        public bool GetControlCheckJobCodeControl() { return Get(10); }
        public void SetControlCheckJobCodeControl(bool value) { Set(10, value); }
        public bool IsControlCheckJobCodeControlSet() { return IsSet(10); }
        public bool GetControlCheckTnaControl() { return Get(11); }
        public void SetControlCheckTnaControl(bool value) { Set(11, value); }
        public bool IsControlCheckTnaControlSet() { return IsSet(11); }
        public bool GetAllowBioSubstitution() { return Get(12); }
        public void SetAllowBioSubstitution(bool value) { Set(12, value); }
        public bool IsAllowBioSubstitutionSet() { return IsSet(12); }

        public byte[] SerializeAsArray() { return (byte[])m_parts.Clone(); }

        public void DeserializeArray(byte[] data)
        {
            if (data == null || data.Length != m_parts.Length)
            {
                throw new MaciArgumentException("Not a user access rule");
            }
            m_parts = (byte[])data.Clone();
        }

        public void Dispose() { }
    }
}
