using Ralsalio.ValsaRen.Maci;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace GarnoTra
{
    /// <summary>
    /// Values are implicit ordinals, so TCP is the default; adding a member anywhere other than the
    /// end changes the values of the members after it.
    /// </summary>
    internal enum ConnectionType
    {
        /// <summary>
        /// TCP connection.
        /// </summary>
        TCP,

        /// <summary>
        /// TLS connection.
        /// </summary>
        TLS,

        /// <summary>
        /// TLS connection (for legacy factory tools).
        /// </summary>
        FactoryTls,

        /// <summary>
        /// Serial connection.
        /// </summary>
        Serial,

        /// <summary>
        /// USB connection.
        /// </summary>
        USB
    };





    internal enum StatusDatabaseZero
    {
        /// <summary>
        /// Zero is the default of this enum, so a status that was never assigned reads as
        /// KO_UNKNOWN rather than as a success.
        /// </summary>
        KO_UNKNOWN = 0,
        /// <summary>
        /// Names starting with KO are failures and names starting with OK are successes; a check on
        /// the result must test both groups rather than a single value.
        /// </summary>
        KO_EXISTS = 1,
        KO_NOT_DB = 2,
        OK_EXISTS = 3,
        OK_NO_DB = 4
    }

    /// <summary>
    /// Members are ordered from most to least important with implicit ordinals, so a threshold test
    /// such as "level &lt;= configured" depends on this order; a new level must go in at the
    /// position that matches its severity.
    /// </summary>
    internal enum LogLevel
    {
        /// <summary>
        /// Always print the message.
        /// </summary>
        ALWAYS,

        /// <summary>
        /// Report critical messages (program can stop).
        /// </summary>
        CRITICAL,

        /// <summary>
        /// Report errors.
        /// </summary>
        ERROR,

        /// <summary>
        /// Report warnings.
        /// </summary>
        WARNING,
        /// <summary>
        /// Report info.
        /// </summary>
        INFO,

        /// <summary>
        /// Adding complementary details to the info and warning.
        /// </summary>
        VERBOSE,

        /// <summary>
        /// Required for developer.
        /// </summary>
        DEBUG
    };


    /// <summary>
    /// Members take implicit ordinals starting at zero, so FirstGeneration is the default value and
    /// Unknown is not; inserting or reordering members changes every value after that point.
    /// </summary>
    internal enum Family
    {
        FirstGeneration,
        Unknown,
        MA_100_Series,
        MA_J_Series,
        MA_VP_Series,
        MA_500_Series,
        MA_SIGMA_Series,
        MA_200_Series
    };

    internal enum DesfireCipher
    {
        /// <summary>
        /// AES is the zero value and so the default cipher.
        /// </summary>
        AES, /**< AES cipher*/
        TDES, /**< TDES cipher*/
    };

    internal enum DesfireFileSecurity
    {
        /// <summary>
        /// Plain is set to zero, so an unset security setting means no security; MAC and Full
        /// follow on as 1 and 2.
        /// </summary>
        Plain = 0, /**< No security*/
        MAC, /**< Content is Mac secured (Data content may be read, BUT the crypto command can not be chained)*/
        Full,/**< Data content is encyphered. It also guarantees that the response is Mac secured. If a security error arrives while reading, it can appear after STATUS_DATA_CONTENT_INVALID and STATUS_ERROR_IN_PICC*/
    };

    internal enum DesfireKeyId
    {
        /// <summary>
        /// MASTER_PICC is set to zero, and the later keys follow on from it implicitly, so
        /// MASTER_APP is 1 and FILE_READ is 2.
        /// </summary>
        MASTER_PICC = 0x00, /**< Desfire PICC master key*/
        MASTER_APP,/**< Desfire application master key*/
        FILE_READ, /**< Data file access key*/
    };

    internal enum SeosKeyId
    {
        /// <summary>
        /// SEOS_ENC is the zero value; the ENC, MAC and AUTH ids follow in that order as 0, 1 and
        /// 2.
        /// </summary>
        SEOS_ENC, /**< SEOS Encryption key*/
        SEOS_MAC, /**< SEOS Mac key*/
        SEOS_AUTH, /**< SEOS authentication key*/
    };

    /// <summary>
    /// RESET_ALL is the zero value, so an unset profile selects it.
    /// </summary>
    internal enum CardProfileType
    {
        RESET_ALL,
        MIFARE_DESFIRE,
        MIFARE_CLASSIC_PLUS,
        HID_ICLASS

    };

    internal enum AesKeyId
    {
        /// <summary>
        /// New key ids go above the marker comment, so OSDP_BASE keeps the value zero.
        /// </summary>
        OSDP_BASE,
        AES,
        // Add new OSDP AES key id's above this line!
    };

    /// <summary>
    /// The values are fixed product numbers, not ordinals, so an entry must never be renumbered or
    /// reordered; the uint base keeps every value in range, since all of them exceed what a 16-bit
    /// type can hold.
    /// </summary>
    public enum ProductNumbers : uint
    {
        ValsaRen_100            = 252265966,
        ValsaRen_110_HID        = 252471949,
        ValsaRen_120_D          = 252188198,

        ValsaRen_J_Bio          = 293563851,
        ValsaRen_J_Dual         = 293563843,

        ValsaRen_VP_Bio         = 293586164,
        ValsaRen_VP_Dual        = 293585745,

        ValsaRen_500            = 260548017,
        ValsaRen_520            = 260547289,
        ValsaRen_521            = 260549337,

        ValsaRen_500_Plus       = 293556661,
        ValsaRen_520_Plus_D     = 293556653,
        ValsaRen_521_Plus_D     = 293556608,

        Outdoor_ValsaRen_520_D  = 260552318,
        Outdoor_ValsaRen_521_D  = 260552305,

        ValsaRen_VP_MD          = 293729975,

        SIGMA_Wide                  = 293645471,
        SIGMA_Wide_iCLASS           = 293645525,
        SIGMA_Wide_Multi            = 293645546,
        SIGMA_Wide_Prox             = 293645567,

        SIGMA_Wide_WR               = 293638843,
        SIGMA_Wide_iCLASS_WR        = 293638864,
        SIGMA_Wide_Multi_WR         = 293638885,
        SIGMA_Wide_Prox_WR          = 293638905,

        SIGMA_Lite_WR               = 293667753,
        SIGMA_Lite_iCLASS_WR        = 293667766,
        SIGMA_Lite_Multi_WR         = 293667774,
        SIGMA_Lite_Prox_WR          = 293667787,

        SIGMA_Lite_Plus_WR          = 293667795,
        SIGMA_Lite_Plus_iCLASS_WR   = 293667807,
        SIGMA_Lite_Plus_Multi_WR    = 293667810,
        SIGMA_Lite_Plus_Prox_WR     = 293667828,

        SIGMA_Extreme               = 293699698,
        SIGMA_Extreme_iCLASS        = 293696150,
        SIGMA_Extreme_Multi         = 293696168,
        SIGMA_Extreme_Prox          = 293696171,

        SIGMA_Extreme_FFD           = 293699685,
        SIGMA_Extreme_iCLASS_FFD    = 293696189,
        SIGMA_Extreme_Multi_FFD     = 293696192,
        SIGMA_Extreme_Prox_FFD      = 293696204,

        RalsalioWave_XP_MD            = 293721205,
        RalsalioWave_XP_MDPI          = 293719304,
        RalsalioWave_XP_MDPI_M        = 293771234,
        RalsalioWave_SP_MD            = 293777413,
        RalsalioWave_SP_MDPI          = 293777398,
        RalsalioWave_SP_MDPI_M        = 293777434,

        VisionPass_MD               = 293740888,
        VisionPass_MDPI             = 293740891,
        VisionPass_MDPI_M           = 293767941,
        VisionPass_SP_MD            = 293803164,
        VisionPass_SP_MDI           = 293793813
    };

    /// <summary>
    /// Hand enumeration (Left and Right)
    /// </summary>
    public enum Hand
    {
        /// <summary>
        /// Left hand (value is 0)
        /// </summary>
        Left    = 0,

        /// <summary>
        /// Right hand (value is 1)
        /// </summary>
        Right   = 1
    }

    /// <summary>
    /// The constants are key strings for UserData entries; a key must match one of these exactly,
    /// including case, to be found by this name.
    /// </summary>
    internal static class UserDataField
    {
        /// <summary>
        /// Each key in this group carries its "control_check." prefix inside the string itself, so
        /// a lookup uses the full dotted text.
        /// </summary>
        public static class control_check
        {         
            /// <summary>
            /// Indicates if the provided PIN must match the existing one under database.
            /// The field MUST be present in the additional data if match required.
            /// </summary>
            public const string PIN_control                        = "control_check.PIN_control";

            /// <summary>
            /// Indicates if the perfomed matching fingerprint must match the existing one under database.
            /// The field MUST be present in the additional data if match required.
            /// </summary>
            public const string finger_bio_control                 = "control_check.finger_bio_control";

            /// <summary>
            /// Indicates if the perfomed face matching must match the existing face of user in database.
            /// The field MUST be present in the additional data if match required.
            /// </summary>
            public const string user_face_auth_rule_control        = "control_check.user_face_auth_rule_control";

            /// <summary>
            /// Indicates if provided Job code must match existing ones for this user (ex: Job code chosen on keyboard).
            /// The field MUST be present in the additional data if match required.
            /// </summary>
            public const string job_code_control                   = "control_check.job_code_control";

            /// <summary>
            /// Indicates if Worked code must match the TNA schedule of the terminal and requested combination needs to be
            /// available to this user.
            /// The field MUST be present in the additional data if match required.
            /// </summary>
            public const string tna_control                        = "control_check.tna_control";
        }


        /// <summary>
        /// The value stored under each key here is one of the lowercase words listed in the
        /// comments, such as "database", "card" or "local".
        /// </summary>
        public static class reference_check
        {
            /// <summary>
            /// Indicate how to get PIN context
            /// - "database" if the terminal needs to check PIN codek after already get UID match with user's card SN
            /// - "card" if the PIN needs to be get within the Smart Card
            /// - "local" if local PIN code must be used (for example taken from a keypad)
            /// </summary>
            public const string terminal = "reference_check.terminal";
            
            /// <summary>
            /// Indicate how to get biometric context
            /// - "card" if the biometric reference needs to be get within the Smart Card
            /// - "database" if the biometric reference needs to be get directly within the biometric database
            /// </summary>
            public const string smart_card = "reference_check.smart_card";
        }


        /// <summary>
        /// Keys in this group use the "trigger_check." prefix, one key for each factor type.
        /// </summary>
        public static class trigger_check
        {
            /// <summary>
            /// Indicates if only authentication is required with this factor type
            /// </summary>
            public const string finger_bio      = "trigger_check.finger_bio";
            
            /// <summary>
            /// Indicates if only authentication is required with this factor type
            /// </summary>
            public const string contactless     = "trigger_check.contactless";
            
            /// <summary>
            /// Indicates if only authentication is required with this factor type
            /// </summary>
            public const string keyboard        = "trigger_check.keyboard";
            
            /// <summary>
            /// Indicates if only authentication is required with this factor type
            /// </summary>
            public const string external_port   = "trigger_check.external_port";

            /// <summary>
            /// Indicates if only authentication is required with this factor type
            /// </summary>
            public const string QR_code         = "trigger_check.QR_code";
        }

        //----------------------------------------------------
        // global fields


        public const string PIN_code                        = "PIN_code";
        /// <summary>
        /// The keys from here on have no prefix and sit at the top level of the additional data.
        /// </summary>
        public const string user_card_sn                    = "user_card_sn";
        public const string expiry_date                     = "expiry_date";
        public const string white_list_flag                 = "white_list_flag";
        public const string VIP_list_flag                   = "VIP_list_flag";
        public const string apply_holiday_schedule          = "apply_holiday_schedule";
        public const string schedule_nb                     = "schedule_nb";
        public const string user_role                       = "user_role";
        public const string job_code_list                   = "job_code_list";
        public const string specific_relay_duration_in_sec  = "specific_relay_duration_in_sec";
        public const string additional_data                 = "additional_data";
        public const string legacy_timemask                 = "legacy_timemask";
        /// <summary>
        /// The legacy_ keys are in the same flat namespace as the other top-level keys, so a new
        /// key must not reuse either name.
        /// </summary>
        public const string legacy_extended_id              = "legacy_extended_id";
        
        /// <summary>
        /// Indicates user rule for user
        /// </summary>
        public const string user_rule                       = "user_rule";

        /// <summary>
        /// Control presence of additional credential to perform biometric substitution in 1:N.
        /// </summary>
        public const string allow_bio_substitution          = "allow_bio_substitution";

        
    };

}
