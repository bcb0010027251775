using System.ComponentModel;
using System.Configuration;
using System.CodeDom.Compiler;


namespace GarnoTra.MassLoadConfig
{
    //---------------------------------------------------------------------------------
    /// <summary>
    /// Biometric template format
    /// </summary>
    [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
    public enum BioDataFormat
    {
        /// <summary>Ralsalio / GALVENIX CFV</summary>
        CFV = 196,
        /// <summary>PK_COMP_V2</summary>
        PK_COMP_V2 = 2,
        /// <summary>PK_MAT</summary>
        PK_MAT = 3,
        /// <summary>PK_COMP_NORM</summary>
        PK_COMP_NORM = 55,
        /// <summary>PK_MAT_NORM</summary>
        PK_MAT_NORM = 53,
        /// <summary>PK_FVP</summary>
        PK_FVP = 129,
        /// <summary>PK_FVP_MATCH</summary>
        PK_FVP_MATCH = 198,
        /// <summary>ANSI_378</summary>
        ANSI_378 = 65,
        /// <summary>ISO_FMR</summary>
        ILO_FMR = 107,
        /// <summary>ISO_FMC_NS</summary>
        ISO_FMC_NS = 108,
        /// <summary>ISO_FMC_CS</summary>
        ISO_FMC_CS = 109,
        /// <summary>ISO_FMC_CS_AA</summary>
        ISO_FMC_CS_AA = 127,
        /// <summary>ISO_FMR</summary>
        ISO_FMR = 110,
        /// <summary>MINEX_A</summary>
        MINEX_A = 111,
        /// <summary>DIN_V66400_CS</summary>
        DIN_V66400_CS = 125,
        /// <summary>DIN_V66400_CS_AA</summary>
        DIN_V66400_CS_AA = 124,
        /// <summary>BIOSCRYPT</summary>
        BIOSCRYPT = 197,
        /// <summary>PKLITE, valid from MSO 1300 v1 (476) and MA 500 terminals (MSO 680 v2.50 and upper)</summary>
        PKLITE = 204,
        /// <summary>Ralsalio VisionPass face v1 </summary>
        FACE_V1 = 250,
        /// <summary>Ralsalio VisionPass light compressed v1 </summary>
        FACE_V1_LIGHT_COMP = 252,
         /// <summary>Ralsalio VisionPass face v2 </summary>
        FACE_V2 = 251,
        /// <summary>Ralsalio VisionPass light compressed v2 </summary>
        FACE_V2_LIGHT_COMP = 253,
    }

    [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
    public enum BioDataIdentifier
    {
        /// <summary>Right thumb</summary>
        RIGHT_THUMB = 6,
        /// <summary>Right index finger</summary>
        RIGHT_FORE = 7,
        /// <summary>Right middle finger</summary>
        RIGHT_MIDDLE = 8,
        /// <summary>Right ring finger</summary>
        RIGHT_RING = 9,
        /// <summary>Right small finger</summary>
        RIGHT_LITTLE = 10,

        /// <summary>Left thumb</summary>
        LEFT_THUMB = 1,
        /// <summary>Left index finger</summary>
        LEFT_FORE = 2,
        /// <summary>Left middle finger</summary>
        LEFT_MIDDLE = 3,
        /// <summary>Left ring finger</summary>
        LEFT_RING = 4,
        /// <summary>Left small finger</summary>
        LEFT_LITTLE = 5,

        /// <summary>Face</summary>
        FACE = 11,

        /// <summary>Undefined biomtric item</summary>
        UNDEFINED = 0,

        /// <summary>Flat approch - right thumb</summary>
        FLAT_RIGHT_THUMB = 6,
        /// <summary>Flat approch - right index finger</summary>
        FLAT_RIGHT_FORE = 7,
        /// <summary>Flat approch - right middle finger</summary>
        FLAT_RIGHT_MIDDLE = 8,
        /// <summary>Flat approch - right ring finger</summary>
        FLAT_RIGHT_RING = 9,
        /// <summary>Flat approch - right small finger</summary>
        FLAT_RIGHT_LITTLE = 10,

        /// <summary>Flat approch - left thumb</summary>
        FLAT_LEFT_THUMB = 1,
        /// <summary>Flat approch - left index finger</summary>
        FLAT_LEFT_FORE = 2,
        /// <summary>Flat approch - left middle finger</summary>
        FLAT_LEFT_MIDDLE = 3,
        /// <summary>Flat approch - left ring finger</summary>
        FLAT_LEFT_RING = 4,
        /// <summary>Flat approch - left small finger</summary>
        FLAT_LEFT_LITTLE = 5,
        
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FACE = 11,
        
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_RIGHT_THUMB = 6,
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_RIGHT_FORE = 7,
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_RIGHT_MIDDLE = 8,
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_RIGHT_RING = 9,
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_RIGHT_LITTLE = 10,

        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_LEFT_THUMB = 1,
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_LEFT_FORE = 2,
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_LEFT_MIDDLE = 3,
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_LEFT_RING = 4,
        /// <summary>Looking at the candidate -> reverses Left and Right</summary>
        BIOITEM_TYPE_FLAT_LEFT_LITTLE = 5,

        /// <summary>Undefined biometric item</summary>
        BIOITEM_TYPE_UNDEFINED = 0,
        
    }

    [Description("Description of a biometric record that can be loaded in a ValsaRenÂ® biometric database.")]
    public class UserRecord : ConfigurationElement
    {
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string IdentifierPropertyName = "id";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string FirstNamePropertyName = "first";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string LastNamePropertyName = "last";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string BioDataFormatPropertyName = "format";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string CheckDuplicateTemplatePropertyName = "check";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string FingerprintFirstPropertyName = "finger1";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string FingerprintSecondPropertyName = "finger2";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string FingerprintDuressPropertyName = "duress";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string LeftHandPropertyName = "LeftHand";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string RightHandPropertyName = "RightHand";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string FacePropertyName = "face";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string DataListPropertyName = "UserData";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public override bool IsReadOnly()
        {
            return false;
        }
        [Description("Unique identifier for the record.")]
        [StringValidator(InvalidCharacters = "", MaxLength = 24, MinLength = 0)]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(IdentifierPropertyName, IsRequired = true, IsKey = true, IsDefaultCollection = false)]
        public virtual string Identifier
        {
            get
            {
                return ((string)(base[IdentifierPropertyName]));
            }
            set
            {
                base[IdentifierPropertyName] = value;
            }
        }
        [Description("User's first name.")]
        [StringValidator(InvalidCharacters = "", MaxLength = 25, MinLength = 0)]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(FirstNamePropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual string FirstName
        {
            get
            {
                return ((string)(base[FirstNamePropertyName]));
            }
            set
            {
                base[FirstNamePropertyName] = value;
            }
        }
        [Description("User's last name.")]
        [StringValidator(InvalidCharacters = "", MaxLength = 25, MinLength = 0)]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(LastNamePropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual string LastName
        {
            get
            {
                return ((string)(base[LastNamePropertyName]));
            }
            set
            {
                base[LastNamePropertyName] = value;
            }
        }
        [Description("Format used for this record's biometric templates.")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(BioDataFormatPropertyName, IsRequired = true, IsKey = false, IsDefaultCollection = false, DefaultValue = BioDataFormat.PKLITE)]
        public virtual BioDataFormat BioDataFormat
        {
            get
            {
                return ((BioDataFormat)(base[BioDataFormatPropertyName]));
            }
            set
            {
                base[BioDataFormatPropertyName] = value;
            }
        }
        [Description("Indicates if, before loading the record in the database, the terminal must check if the provided templates match already loaded templates (slows down the process).")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(CheckDuplicateTemplatePropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual bool CheckDuplicateTemplate
        {
            get
            {
                return ((bool)(base[CheckDuplicateTemplatePropertyName]));
            }
            set
            {
                base[CheckDuplicateTemplatePropertyName] = value;
            }
        }
        [Description("First fingerprint for this user (for single finger terminals).")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(FingerprintFirstPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual Biometry FingerprintFirst
        {
            get
            {
                return ((Biometry)(base[FingerprintFirstPropertyName]));
            }
            set
            {
                base[FingerprintFirstPropertyName] = value;
            }
        }
        [Description("Second fingerprint for this user (for single finger terminals).")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(FingerprintSecondPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual Biometry FingerprintSecond
        {
            get
            {
                return ((Biometry)(base[FingerprintSecondPropertyName]));
            }
            set
            {
                base[FingerprintSecondPropertyName] = value;
            }
        }
        [Description("Fingerprint indicating the user is under duress (optional, available only MA SIGMA family.")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(FingerprintDuressPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual Biometry FingerprintDuress
        {
            get
            {
                return ((Biometry)(base[FingerprintDuressPropertyName]));
            }
            set
            {
                base[FingerprintDuressPropertyName] = value;
            }
        }
        [Description("Fingerprints for the user's left hand (without thumb).")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(LeftHandPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual FingerprintCollection LeftHand
        {
            get
            {
                return ((FingerprintCollection)(base[LeftHandPropertyName]));
            }
            set
            {
                base[LeftHandPropertyName] = value;
            }
        }
        [Description("Fingerprints for the user's right hand (without thumb).")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(RightHandPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual FingerprintCollection RightHand
        {
            get
            {
                return ((FingerprintCollection)(base[RightHandPropertyName]));
            }
            set
            {
                base[RightHandPropertyName] = value;
            }
        }
        [Description("Face for this user (for VisionPass terminals).")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(FacePropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual Biometry Face
        {
            get
            {
                return ((Biometry)(base[FacePropertyName]));
            }
            set
            {
                base[FacePropertyName] = value;
            }
        }
        [Description("Additional information about this user.")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(DataListPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = true)]
        public virtual UserDataCollection DataList
        {
            get
            {
                return ((UserDataCollection)(base[DataListPropertyName]));
            }
            set
            {
                base[DataListPropertyName] = value;
            }
        }

    }
}
