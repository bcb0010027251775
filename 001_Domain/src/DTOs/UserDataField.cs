/*
 * Defines string keys for user data settings, each equal to its member's own name. The nested
 * classes group keys by section and prefix each value with the section name and a dot, such as
 * "control_check.PIN_control". With no access modifier, the class is internal to its assembly.
 */
namespace Domain.DTOs
{
    /// <summary>
    /// Defines constants for a user data and associated checks.
    /// </summary>
    static class UserDataField
    {
        // [global]
        public const string PIN_code = "PIN_code";
        /// <summary>
        /// Top-level keys carry no section prefix, unlike the nested groups below.
        /// </summary>
        public const string user_card_sn = "user_card_sn";
        public const string expiry_date = "expiry_date";

        public const string white_list_flag = "white_list_flag";
        public const string VIP_list_flag = "VIP_list_flag";
        public const string apply_holiday_schedule = "apply_holiday_schedule";
        public const string schedule_nb = "schedule_nb";
        public const string user_role = "user_role";
        public const string job_code_list = "job_code_list";
        public const string specific_relay_duration_in_sec = "specific_relay_duration_in_sec";
        public const string additional_data = "additional_data";
        public const string legacy_timemask = "legacy_timemask";
        public const string legacy_extended_id = "legacy_extended_id"; // ASCII
        public const string user_rule = "user_rule";
        public const string allow_bio_substitution = "allow_bio_substitution";

        // [control_check]
        public static class control_check
        {
            /// <summary>
            /// The "control_check." prefix matches the class name, so a field name reused in
            /// another section still gives a distinct key.
            /// </summary>
            public const string PIN_control = "control_check.PIN_control";
            public const string finger_bio_control = "control_check.finger_bio_control";
            public const string user_face_auth_rule_control = "control_check.user_face_auth_rule_control";
            public const string job_code_control = "control_check.job_code_control";
            public const string tna_control = "control_check.tna_control";
        }

        // [reference_check]
        public static class reference_check
        {
            /// <summary>
            /// These values use the "reference_check." prefix, the same way the control_check keys
            /// use theirs.
            /// </summary>
            public const string terminal = "reference_check.terminal";
            public const string smart_card = "reference_check.smart_card";
        }
        // [trigger_check]
        public static class trigger_check
        {
            /// <summary>
            /// These values use the "trigger_check." prefix, so "trigger_check.finger_bio" stays
            /// distinct from the finger_bio_control key.
            /// </summary>
            public const string finger_bio = "trigger_check.finger_bio";
            public const string contactless = "trigger_check.contactless";
            public const string keyboard = "trigger_check.keyboard";
            public const string external_port = "trigger_check.external_port";
            public const string QR_code = "trigger_check.QR_code";
        }
    }
}
