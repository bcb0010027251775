/*
 * Declares the fields of a Windows Forms window that holds a ValsaRenDevice and a RichLogger,
 * together with the device's chosen ConnectionType and ApplicationProtocol, a string-keyed table
 * of protocols, a flag for whether a device database exists, and counters for DESFire, MIFARE and
 * iCLASS profiles. String constants follow: nine service names, name prefixes, two tooltip texts,
 * window and label captions, and connection hints. Numeric constants set address-mask limits,
 * biometric counts per device kind and key sizes in bytes. The remaining fields are controls,
 * including twelve TabPage fields in one TabControl and a RichTextBox. All members of the partial
 * class share state through these fields.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;

using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    public partial class FormMath : Form
    {
        /// <summary>
        /// Being readonly, this logger reference can be assigned only in a field initializer or
        /// constructor, so every member of the form writes through the same logger for the form's
        /// lifetime.
        /// </summary>
        private readonly RichLogger m_logger;
        /// <summary>
        /// Readonly, so the form keeps one ValsaRenDevice instance for its lifetime. Any connect,
        /// reset or reconnect must reuse this object, because it can't be swapped for a new one
        /// after construction.
        /// </summary>
        private readonly ValsaRenDevice m_maDevice;
        /// <summary>
        /// Not readonly and declared without an initializer, so it holds null until something
        /// assigns a list. Code that reads it must allow for that.
        /// </summary>
        private List<string> lastIPHost;

        /// <summary>
        /// Together with m_deviceProtocol, records the connection settings chosen for the device.
        /// Both start at their type's default value until assigned.
        /// </summary>
        private ConnectionType m_deviceConnectionType;
        private ApplicationProtocol m_deviceProtocol;
        /// <summary>
        /// Readonly only fixes the reference: entries can still be added or removed later. Reading
        /// a missing key through the IDictionary indexer throws KeyNotFoundException, while
        /// TryGetValue returns false instead.
        /// </summary>
        private readonly IDictionary<string, ApplicationProtocol> m_protocolTable;

        /// <summary>
        /// A bool field starts as false, so until it is set the form treats the device as having no
        /// database.
        /// </summary>
        private bool m_deviceDatabaseExists;
        /// <summary>
        /// Three unsigned counters, one per card technology, matching the three labels
        /// lblNbDESFireProfiles, lblNbMifareProfiles and lblNbIclassProfiles. Being uint they are
        /// never negative: in C#'s default unchecked context, decrementing one at 0 wraps to
        /// 4294967295.
        /// </summary>
        private uint m_numDesfireProfiles;
        private uint m_numMifareProfiles;
        private uint m_numIclassProfiles;

        #region CONSTANTS

        /// <summary>
        /// These nine service names line up one to one with the nine service tab pages and the nine
        /// service buttons declared below. Any comparison sees the quoted string values, not the
        /// constant names.
        /// </summary>
        private const string BIO_MANAGER_NAME = "BioManager";
        private const string CONFIG_PROXY_NAME = "ConfigProxy";
        private const string DATABASE_PROXY_NAME = "DatabaseProxy";
        /// <summary>
        /// The value is "Encoder" even though the constant is named CARD_ENCODER_NAME. Keep the
        /// literal as it is wherever exact text matters.
        /// </summary>
        private const string CARD_ENCODER_NAME = "Encoder";
        private const string EXTERNAL_LINKS_NAME = "ExternalLinks";
        /// <summary>
        /// Likewise, the value is the longer "KeyManagementSystem", not a shortened form of the
        /// constant name.
        /// </summary>
        private const string KEY_MANAGER_NAME = "KeyManagementSystem";
        private const string LOG_PROXY_NAME = "LogProxy";
        private const string SCHEDULE_MANAGER_NAME = "ScheduleManager";
        private const string USER_INTERFACE_NAME = "UserInterface";


        /// <summary>
        /// Each prefix ends with an underscore. Appending a suffix therefore gives one
        /// underscore-joined token, for example the prefix plus "X" gives "LOG_ACTION_X".
        /// </summary>
        private const string LOG_ACTION_PREFIX = "LOG_ACTION_";
        private const string FFD_SECURITY_LEVEL_PREFIX = "FFD_SECURITY_LEVEL_";
        private const string FVP_SECURITY_LEVEL_PREFIX = "FVP_SECURITY_LEVEL_";
        private const string BIOITEM_TYPE_PREFIX = "BIOITEM_TYPE_";
        private const string FACTORY_SETTINGS_PREFIX = "FACTORY_";
        private const string SPECIAL_CARD_PREFIX = "SPECIAL_CARD_";
        private const string ACCESS_RIGHT_PREFIX = "ACCESS_RIGHT_";
        private const string PASSPHRASE_ID_PREFIX = "PASSPHRASE_ID_";
        /// <summary>
        /// Tooltip text for one user-data layout, listing field names with their kinds. Lines are
        /// split with "\r\n" and marked with a "•" bullet. The hex counts follow from two digits
        /// per byte: 84 bytes × 2 = 168 digits for legacy_timemask, and 64 bytes × 2 = 128 digits
        /// for legacy_extended_id.
        /// </summary>
        private const string MA5G_USER_DATA_TOOLTIP = " • legacy_timemask (84 bytes as 168 hexadecimal digits)"
                                                      + "\r\n • PIN_code, user_card_sn, expiry_date (strings)"
                                                      + "\r\n • white_list_flag, VIP_list_flag, apply_holiday_schedule"
                                                      + " (booleans)"
                                                      + "\r\n • schedule_nb, user_role (bytes)"
                                                      + "\r\n • job_code_list, specific_relay_duration_in_sec (shorts)"
                                                      + "\r\n • legacy_extended_id (64 bytes as 128 hexadecimal"
                                                      + " digits)"
                                                      + "\r\n • user_rule, additional_data (binary data, use"
                                                      + " hexadecimal coding)";
        /// <summary>
        /// A shorter layout with only two fields. Its TMSK entry of 168 hexadecimal digits is 168 /
        /// 2 = 84 bytes, the same size as legacy_timemask in the tooltip above.
        /// </summary>
        private const string MA2G_USER_DATA_TOOLTIP = " • ADMIN (boolean)"
                                                      + "\r\n • TMSK (168 hexadecimal digits)";

        /// <summary>
        /// The largest prefix length for an IPv4 address, which has 32 bits, so a valid IPv4 mask
        /// length lies in 0..32.
        /// </summary>
        private const byte IPV4_MAX_MASK = 32;
        /// <summary>
        /// IPv6 addresses have 128 bits, giving mask lengths 0..128. The value still fits in a
        /// byte, since 128 ≤ 255.
        /// </summary>
        private const byte IPV6_MAX_MASK = 128;

        /// <summary>
        /// Four biometric items per hand for this device kind. This matches the four finger rows
        /// below (LABEL_FINGER_1 to LABEL_FINGER_4, comboBioId1 to comboBioId4, txtRecFinger1Path
        /// to txtRecFinger4Path).
        /// </summary>
        private const int NB_BIO_PER_HAND_ON_WAVE = 4;
        /// <summary>
        /// A single biometric item for this device kind, against four for the other, so only the
        /// first of the four finger rows applies to it.
        /// </summary>
        private const int NB_BIO_ON_VISIONPASS = 1;

        /// <summary>
        /// The "®" is a non-ASCII character, so the source file's encoding must keep it intact for
        /// the caption to show correctly.
        /// </summary>
        private const string WINDOW_TEXT = "ValsaRen® Toolbox Helper";

        /// <summary>
        /// Three alternative captions for the biometric-count selector, one per selection mode: a
        /// count of fingers, a hand choice, or none available.
        /// </summary>
        private const string LABEL_NB_BIO_NB_FINGERS = "Number of fingers";
        private const string LABEL_NB_BIO_4_FINGERS = "Select hand";
        private const string LABEL_NB_BIO_VISIONPASS = "No selection available";
        /// <summary>
        /// Captions for a finger slot's role. LABEL_FINGER_UNUSED is the text for a slot that holds
        /// no data.
        /// </summary>
        private const string LABEL_FINGER_DURESS = "Duress Finger";
        private const string LABEL_FINGER_UNUSED = "(Unused)";
        /// <summary>
        /// Numbered captions for the four finger slots, one per row of finger controls below.
        /// </summary>
        private const string LABEL_FINGER_1 = "Finger #1";
        private const string LABEL_FINGER_2 = "Finger #2";
        private const string LABEL_FINGER_3 = "Finger #3";
        private const string LABEL_FINGER_4 = "Finger #4";
        private const string LABEL_FINGER = "Finger";
        private const string LABEL_FACE = "Face";

        /// <summary>
        /// One caption per connection kind: network host, USB serial number or serial port. Each
        /// has a matching ACCESS_DESC_ hint below.
        /// </summary>
        private const string LABEL_TCP_TLS_HOST = "Network host";
        private const string LABEL_USB_SN = "Serial number";
        private const string LABEL_SERIAL_PORT = "Serial port";

        /// <summary>
        /// Hint texts paired with the three captions above. The serial hint shows the expected form
        /// by example, as COM1, COM2 and so on.
        /// </summary>
        private const string ACCESS_DESC_TCP_TLS = "Host name or address";
        private const string ACCESS_DESC_USB_SN = "Serial number for USB device";
        private const string ACCESS_DESC_SERIAL = "COM1, COM2...";

        /// <summary>
        /// Key lengths in bytes, not bits or hex digits. Written as hexadecimal, each needs twice
        /// as many digits: 8 bytes → 16 digits here.
        /// </summary>
        private const int ICLASS_KEY_SIZE = 8;
        /// <summary>
        /// 6 bytes is 48 bits, the key length of the CRYPTO1 cipher. In hexadecimal that is 6 × 2 =
        /// 12 digits.
        /// </summary>
        private const int CRYPTO1_KEY_SIZE = 6;
        /// <summary>
        /// 16 bytes × 8 = 128 bits, one AES-128 key, written as 32 hexadecimal digits.
        /// </summary>
        private const int AES128_KEY_SIZE = 16;
        /// <summary>
        /// 128 bytes × 8 = 1024 bits, the size of a 1024-bit RSA modulus, or 256 hexadecimal
        /// digits.
        /// </summary>
        private const int RSA1024_KEY_SIZE = 128;

        #endregion

        /// <summary>
        /// Field names used by the Windows Forms designer pattern. The controls from here to the
        /// end are the window's layout, declared without initializers, so each stays null until it
        /// is created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitTabLog;
        private TabPage pageConnection;
        private SplitContainer splitSplitSplit;
        private TabPage pageConfigProxy;
        private TabPage pageDbProxy;
        private TabPage pageLogProxy;
        private TabPage pageCardEncoder;
        private TabPage pageBioMgr;
        private RichTextBox richLogger;
        private TabControl tabController;
        private TabPage pageKeyMgt;
        private TabPage pageUserIface;
        private TabPage pageScheduleMgr;
        private TabPage pageExtLinks;
        /// <summary>
        /// File-selection controls for the TLS connection: a button, a text box and an
        /// OpenFileDialog each for the client certificate and the terminal CA, plus a passphrase
        /// box for the client certificate.
        /// </summary>
        private Button btnClientCert;
        private Button btnTerminalCA;
        private TextBox txtClientCert;
        private TextBox txtTerminalCA;
        private NumericUpDown numConnectTimeout;
        private ComboBox comboHost;
        private Label lblClientCert;
        private Label lblRootCA;
        private Label lblConnectTimeout;
        private Label lblTCPPort;
        private Label lblHost;
        private Label lblCxType;
        private ComboBox comboCxType;
        private OpenFileDialog openFileDlgClientCert;
        private OpenFileDialog openFileDlgTerminalCA;
        private Button btnReset;
        private Button btnConnect;
        private SplitContainer splitProxyInfo;
        private Button btnUserIface;
        private Button btnExtLinks;
        private Button btnBioMgr;
        private Button btnScheduleMgr;
        private Button btnConfigProxy;
        private Button btnDbProxy;
        private Button btnLogProxy;
        private Button btnCardEncoder;
        private Button btnKeyMgt;
        private SplitContainer splitTermAction;
        private GroupBox groupBoxConnect;
        private GroupBox groupBoxActions;
        private GroupBox groupBoxProxy;
        private GroupBox groupBoxInfos;
        /// <summary>
        /// One ToolTip component can attach separate tooltip texts to many controls, such as the
        /// user-data layouts described by the two tooltip constants.
        /// </summary>
        private ToolTip toolTipMAD;
        private Button btnReboot;
        private Button btnPing;
        private ComboBox comboAppProtocol;
        private ListBox listFactorySettings;
        private Button btnFactoryReset;
        private SplitContainer splitParamLog;
        private ComboBox comboBoxLogLevel;
        private Button btnClearLog;
        private DataGridView dataGridViewTermInfo;
        /// <summary>
        /// A plain TextBox, declared without any masking of its own.
        /// </summary>
        private TextBox txtClientCertPass;
        private Label lblClientPassphrase;
        private GroupBox groupBoxBioParams;
        private GroupBox groupBoxBioActions;
        private GroupBox groupBoxRecord;
        /// <summary>
        /// Record-side finger rows: each pairs a button, a path text box, a label and a
        /// biometric-ID combo box. There are four rows, matching NB_BIO_PER_HAND_ON_WAVE.
        /// </summary>
        private Button btnFinger1;
        private TextBox txtRecFinger1Path;
        private TextBox txtRecLastName;
        private TextBox txtRecFirstName;
        private TextBox txtRecordId;
        private Label lblFinger2;
        private Label lblFinger1;
        private Label lblLastName;
        private Label lblFirstName;
        private Label lblRecId;
        private OpenFileDialog openFileDlgTemplate;
        private Button btnFinger2;
        private TextBox txtRecFinger2Path;
        private Label lblAcqThreshold;
        private Label lblFVP;
        private Label lblFFD;
        private Label lblAdditionalTemplateFormat;
        private CheckBox checkBoxDuress;
        private CheckBox checkBoxLatent;
        private CheckBox checkBoxAdvSecurity;
        private CheckBox checkBoxJuvenile;
        private ComboBox comboFVP;
        private ComboBox comboFFD;
        private Label label4;
        private ComboBox comboBioTemplateFormat;
        private Label lblNbBioData;
        private Label label1;
        private CheckBox checkBoxConsolidation;
        private Button btnIdentify;
        private Button btnVerify;
        private Button btnEnroll;
        private Button btnAcquire;
        private ListBox listTemplateFormat;
        private Label label5;
        private GroupBox groupBoxDBRecordSet;
        private GroupBox groupBoxDBActions;
        private GroupBox groupBoxDBDynMessages;
        private GroupBox groupBoxDBLoadedUser;
        private Button btnAddRecord;
        private Button btnRemoveRecord;
        private Button btnGetRecord;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private Button btnUpdatePublic;
        private Button btnUpdateTerminal;
        private Button btnRemoveUsers;
        private Button btnAddUsers;
        private Button btnDestroyDb;
        private Button btnCreateDb;
        private Button btnEraseDb;
        private Label label23;
        private SplitContainer splitFilterLog;
        private GroupBox groupBoxLogFilter;
        private Button btnLogsDeleteAll;
        private Button btnLogsRetrieve;
        private CheckBox checkLogPhotoPresence;
        private Label lbl11;
        private TextBox txtLogEndDate;
        private TextBox txtLogStartDate;
        private Label lbl10;
        private TextBox txtLogUserId;
        private Label lbl9;
        private Label lbl8;
        private ComboBox comboLogActionStatus;
        private ComboBox comboLogActionType;
        private Label lbl7;
        private ComboBox comboLogType;
        private Label lbl6;
        private GroupBox groupBoxLog;
        private DataGridView dataGridViewLogs;
        private NumericUpDown numPort;
        private NumericUpDown numQuality;
        private NumericUpDown numTimeout;
        private NumericUpDown numPkSize;
        private ComboBox comboNumFingers;
        private Label label24;
        private NumericUpDown numMatchThreshold;
        private ComboBox comboBioId2;
        private ComboBox comboBioId1;
        private GroupBox groupBoxLiveInfos;
        private TextBox textBioPositionMessage;
        private Label label29;
        private Label label28;
        private TextBox txtBioCaptureIndex;
        private Label label27;
        private Label label26;
        private TextBox txtBioFingerIndex;
        private ProgressBar progressBarQuality;
        private GroupBox groupBoxConfigActions;
        private GroupBox groupBoxConfigParams;
        private DataGridView dataGridViewRegKeys;
        private Button btnCfgSetKeys;
        private Button btnCfgGetAllKeys;
        private TextBox txtRegKeyValue;
        private TextBox txtRegKeyName;
        private Label label31;
        private Label label30;
        private Button btnCfgAddKey;
        private Button btnCfgDelKey;
        private Button btnClearParamList;
        private GroupBox groupBoxWifi;
        private GroupBox groupBoxMobileNetwork;
        private GroupBox groupBoxIP;
        private Button btnCfgGetKeys;
        private Button btnRetrieveAllUserIDs;
        private Label label32;
        private Button btnMassLoad;
        private TextBox txtMassLoadConfigPath;
        private TextBox txtMassSaveConfigPath;
        private OpenFileDialog openFileDlgRecordSet;
        private SaveFileDialog saveFileDlgRecordSet;
        private NumericUpDown numLineOffset;
        private NumericUpDown numLinesOfLog;
        private Label label34;
        private Label label33;
        private Button btnUpdateSoft;
        private Button btnGrantAccess;
        private Button btnRefuseAccess;
        private Button btnEmergencyAccess;
        private Label label36;
        private Label label35;
        /// <summary>
        /// NumericUpDown.Value is a decimal, so reading it into an integer type needs an explicit
        /// conversion.
        /// </summary>
        private NumericUpDown numGrantAccessTime;
        private Label label37;
        /// <summary>
        /// Three radio buttons choosing how txtExtLinkData is encoded: hexadecimal, UTF or ISO.
        /// Radio buttons that share a parent container are mutually exclusive in Windows Forms, so
        /// only one can be checked at a time.
        /// </summary>
        private RadioButton radioDataHex;
        private Button btnSendData;
        private TextBox txtExtLinkData;
        private RadioButton radioDataUTF;
        private RadioButton radioDataISO;
        private Label label39;
        private Label label38;
        private TextBox txtAccessNumber;
        /// <summary>
        /// A MaskedTextBox, unlike the plain TextBox fields around it, so its Mask property can
        /// constrain or hide what is typed.
        /// </summary>
        private MaskedTextBox pwdPINCode;
        private TextBox txtUsername;
        private TextBox txtAccessPointName;
        private ComboBox comboIPChannel;
        private TextBox txtIPDNS;
        private TextBox txtIPGateway;
        private TextBox txtIPHost;
        private Button btnSetIPSettings;
        private Label label42;
        private Label label41;
        private Label label40;
        private Button btnSetMobileNetwork;
        private Label label45;
        private Label label44;
        private Label label43;
        private GroupBox groupBoxEncoder;
        private Button btnProcessSpecialCard;
        private Button btnReadCard;
        private Button btnWriteCard;
        private Button btnEraseCard;
        private Button btnRetrieveCardInfo;
        private ComboBox comboSpecialCard;
        private GroupBox groupBoxDesfireProfile;
        private GroupBox groupBoxIclass;
        private GroupBox groupBoxMifare;
        private GroupBox groupBoxSerialNb;
        private GroupBox groupBoxUserId;
        private GroupBox groupBoxCardType;
        private Label lblCardType;
        private NumericUpDown numPageOffset;
        private NumericUpDown numBookLayout;
        private ComboBox comboSecurityPolicy;
        private NumericUpDown numStartBlock;
        private NumericUpDown numNbBlocks;
        private GroupBox groupBoxCardCommon;
        private Label label46;
        private TextBox txtCardData;
        private Button btnClearProfiles;
        private Button btnAddIClassProfile;
        private Button btnAddMifareProfile;
        /// <summary>
        /// Mutually exclusive choice between book 0 and book 1 when they share a container, next to
        /// numBookLayout and numPageOffset.
        /// </summary>
        private RadioButton radioBook0;
        private RadioButton radioBook1;
        private Label label48;
        private Label label47;
        private Label label49;
        private Label label54;
        private Label label53;
        private Label label52;
        private Label label51;
        private Label label50;
        /// <summary>
        /// Classic and Plus radio buttons for MIFARE. A second pair, radioKeyClassic and
        /// radioKeyPlus, appears in the key-management section, and each pair forms its own group
        /// only if the two pairs sit in different containers.
        /// </summary>
        private RadioButton radioPlus;
        private RadioButton radioClassic;
        private ComboBox comboDesfireCipher;
        private Button btnLogGetInfo;
        private Button btnDateTime;
        private ComboBox comboPredefinedTZ;
        private TabPage pageTerminal;
        private GroupBox groupBoxTLS;
        private Button btnSecDisableTCP;
        private Button btnSecReconnect;
        private Button btnSecLoadCert;
        private Button btnSecPreparation;
        private Button btnTerminalCert;
        private Button btnClientCA;
        private TextBox txtTerminalCertPass;
        private TextBox txtTerminalCert;
        private TextBox txtClientCA;
        private Label label57;
        private Label label56;
        private Label label55;
        private OpenFileDialog openFileDlgClientCA;
        private OpenFileDialog openFileDlgTerminalCert;
        private TabPage pageUserRecord;
        private SplitContainer splitUserIdLists;
        private GroupBox groupBoxLocalList;
        private GroupBox groupBoxTerminalList;
        private Label label59;
        private Button btnRetrieveUsers;
        private ListBox listLocal;
        private ListBox listTerminal;
        private Button btnMassSave;
        private GroupBox groupBoxDbXmlFile;
        private GroupBox groupBoxProfiles;
        private Label label25;
        private Label label6;
        private Label label63;
        private Label label62;
        /// <summary>
        /// Display counters for the three profile kinds, mirroring the m_num...Profiles fields.
        /// </summary>
        private Label lblNbDESFireProfiles;
        private Label label61;
        private Label label60;
        private Label lblNbIclassProfiles;
        private Label lblNbMifareProfiles;
        private Button btnRemoveDesfireProfile;
        private Button btnAddDesfireProfile;
        private TextBox txtDecimalSN;
        private TextBox txtSerialNb;
        private TextBox txtUserId;
        private GroupBox groupBoxDesfireApplication;
        private CheckBox checkBoxDesfireDiversifyPICC;
        private Label label65;
        private Label label64;
        private Label label68;
        private Label label66;
        private CheckBox checkBoxDesfireFormat;
        private CheckBox checkBoxDesfireRotate;
        private GroupBox groupBoxDesfireFile;
        /// <summary>
        /// DESFire application and file editor: numeric IDs, cipher, key and security combo boxes,
        /// add buttons, and lists of applications, files and access keys.
        /// </summary>
        private NumericUpDown numDesfireFileId;
        private ComboBox comboDesfireFileReadWriteKey;
        private ComboBox comboDesfireFileWriteKey;
        private ComboBox comboDesfireFileReadKey;
        private ComboBox comboDesfireFileSecurity;
        private ComboBox comboDesfireFileAccessKey;
        private Label label74;
        private Label label73;
        private Label label72;
        private Label label71;
        private Label label70;
        private CheckBox checkBoxDesfireDiversifyApp;
        private Label label69;
        private ComboBox comboDesfireAppCipher;
        private Button btnDesfireAddFile;
        private ListBox listDesfireFile;
        private ListBox listDesfireApplication;
        private Button btnDesfireAddApp;
        private NumericUpDown numDesfireAppId;
        private ComboBox comboDesfireAppKey;
        private Button btnRemoveIClassProfile;
        private Label label67;
        private Button btnRemoveMifareProfile;
        private ComboBox comboDesfireMasterKeyId;
        private ComboBox comboDesfireAppKeyId;
        private Button btnDesfireAddAccessKey;
        private ListBox listDesfireAccessKey;
        private Button btnDesfireResetPAF;
        private SplitContainer splitDesfireFileApp;
        private SplitContainer splitDesfireContent;
        private Label label77;
        private Label label75;
        private NumericUpDown numKeyVersion;
        /// <summary>
        /// A start and end date pair for key validity. The separate checkKeyEndDate box sits beside
        /// the end date.
        /// </summary>
        private DateTimePicker dateKeyValidityEnd;
        private DateTimePicker dateKeyValidityStart;
        private TextBox txtKeyDesfireKey;
        private Label label80;
        private Label label79;
        private Label label78;
        private ComboBox comboKeyDesfireId;
        private Label label88;
        private Label label87;
        private Label label86;
        private Label label85;
        private Label label84;
        private Label label83;
        private Label label81;
        private Label label91;
        private Label label90;
        private Label label89;
        private GroupBox groupBoxKeyDesfire;
        private GroupBox groupBoxKeySEOS;
        private GroupBox groupBoxKeyMifare;
        private GroupBox groupBoxKeyiCLASS;
        private GroupBox groupBoxKeyRSA;
        private GroupBox groupBoxKeyAES;
        private GroupBox groupBoxKeyReset;
        private GroupBox groupBoxKMSCommon;
        private GroupBox groupBoxPassphrase;
        private GroupBox groupBoxPassword;
        private NumericUpDown numKeyMifareSector;
        private CheckBox checkKeyEndDate;
        private Label label94;
        /// <summary>
        /// Classic and Plus choice for MIFARE keys entered as key A and key B, next to the sector
        /// number numKeyMifareSector.
        /// </summary>
        private RadioButton radioKeyPlus;
        private RadioButton radioKeyClassic;
        private TextBox txtKeyMifareB;
        private TextBox txtKeyMifareA;
        private TextBox txtKeyIclass2;
        private TextBox txtKeyIclass1;
        private NumericUpDown numKeyIclassPage;
        /// <summary>
        /// Three text boxes for RSA key parts (modulus, public, private) plus an index, which go
        /// with RSA1024_KEY_SIZE.
        /// </summary>
        private TextBox txtKeyRSAModulo;
        private TextBox txtKeyRSAPublic;
        private TextBox txtKeyRSAPrivate;
        private NumericUpDown numKeyRSAIndex;
        private Button btnKeyLoadDesfire;
        private Button btnKeyAddDesfire;
        private Button btnKeyLoadMifare;
        private Button btnKeyAddMifare;
        private Button btnKeyLoadIclass;
        private Button btnKeyAddIclass;
        private ListBox listKeyResetKeys;
        private Button btnKeyLoadRSA;
        private Button btnKeyAddRSA;
        /// <summary>
        /// Count labels for stored keys, one each for DESFire, MIFARE, iCLASS, RSA and AES, with
        /// lblKeyNbSEOS declared later for SEOS.
        /// </summary>
        private Label lblKeyNbDesfire;
        private Label lblKeyNbMifare;
        private Label lblKeyNbIclass;
        private Label lblKeyNbRSA;
        private Button btnKeyLoadAES;
        private TextBox txtAesValue;
        private Button btnKeyResetContactless;
        private Button btnPassphraseChange;
        private Button btnPassphraseReset;
        private TextBox txtPassphraseValue;
        private Label label96;
        private Label label95;
        private ComboBox comboPassphraseId;
        private Label lblPasswordNew;
        private Label lblPasswordOldCheck;
        private NumericUpDown numPasswordId;
        private TextBox txtPasswordNew;
        private TextBox txtPasswordOldCheck;
        private Button btnPasswordChange;
        private Button btnPasswordCheck;
        private Button btnPasswordReset;
        private ComboBox comboKeyAesId;
        private Label label76;
        private Button btnKeyAddAES;
        private GroupBox groupBoxAccessSchedule;
        private Label label103;
        private Label label102;
        private Label label101;
        private Label label82;
        private TextBox txtAccessName;
        private Button btnAccessDelete;
        private Button btnAccessStore;
        private Button btnAccessRetrieve;
        private ListBox listAccessWeekDays;
        private ListBox listAccessSunday;
        private ListBox listAccessSaturday;
        private Label label104;
        private Button btnLogDeleteFiltered;
        private Button btnLogMarkRead;
        /// <summary>
        /// A minimum and maximum log ID used as a range. Nothing in the declarations forces the
        /// minimum to be below the maximum.
        /// </summary>
        private NumericUpDown numLogIdMin;
        private NumericUpDown numLogIdMax;
        private CheckBox checkLogRead;
        private NumericUpDown numAccessId;
        private Button btnCancelOperation;
        private Button btnDownloadDiagFile;
        /// <summary>
        /// The third and fourth finger rows complete the four-row set that NB_BIO_PER_HAND_ON_WAVE
        /// sets out for one hand.
        /// </summary>
        private ComboBox comboBioId4;
        private Button btnFinger4;
        private TextBox txtRecFinger4Path;
        private Label lblFinger4;
        private ComboBox comboBioId3;
        private Button btnFinger3;
        private TextBox txtRecFinger3Path;
        private Label lblFinger3;
        private SplitContainer splitContainer1;
        private GroupBox groupBoxDBRecord;
        /// <summary>
        /// Database-record finger rows: four ID combos, four template-format combos, and path,
        /// button and label controls, parallel to the four rows on the biometric page.
        /// </summary>
        private ComboBox comboDbFinger4Id;
        private ComboBox comboDbTemplateFormat4;
        private Label lblDbFinger4;
        private Button btnDbFinger4;
        private TextBox txtDbFinger4Path;
        private CheckBox checkBoxDuplicate;
        private ComboBox comboDbFinger3Id;
        private ComboBox comboDbTemplateFormat1;
        private ComboBox comboDbTemplateFormat2;
        private ComboBox comboDbTemplateFormat3;
        private ComboBox comboDbFinger2Id;
        private ComboBox comboDbFinger1Id;
        private Label lblDbFinger3;
        private Button btnDbFinger3;
        private TextBox txtDbFinger3Path;
        private Button btnDbFinger2;
        private TextBox txtDbFinger2Path;
        private Button btnDbFinger1;
        private TextBox txtDbFinger1Path;
        private TextBox txtDbLastName;
        private TextBox txtDbFirstName;
        private TextBox txtDbRecId;
        private Label lblDbFinger2;
        private Label lblDbFinger1;
        private Label label9;
        private Label label10;
        private Label label11;
        private GroupBox groupBoxDBDataField;
        private DataGridView dataGridViewUserData;
        private Button btnUserDataRemove;
        private Button btnUserDataAdd;
        private Label label13;
        private Label label12;
        private TextBox txtUserDataName;
        private TextBox txtUserDataValue;
        /// <summary>
        /// Chooses AES or 3DES for the DESFire key in txtKeyDesfireKey, with numKeyVersion and
        /// comboKeyDesfireId alongside.
        /// </summary>
        private RadioButton radioKeyDesfireAES;
        private RadioButton radioKeyDesfire3DES;
        private Label lblKeyNbAes;
        private Label label3;
        private Label label2;
        private GroupBox groupBoxDisplayScreen;
        private Button btnDisplayMessage;
        private Label label8;
        private Label label7;
        private Label label108;
        private Label label107;
        private Label label106;
        private Label label105;
        private TextBox txtDisplayMessage;
        private Label label58;
        private NumericUpDown numDisplayTime;
        private GroupBox groupBoxUserInput;
        private NumericUpDown numUserInputTimeout;
        private TextBox textLine3;
        private TextBox textLine2;
        private TextBox textLine1;
        private Label lblLine3;
        private Label lblLine2;
        private Label lblLine1;
        private Label label110;
        private Label label109;
        private Button btnReadKeypad;
        private GroupBox groupBoxInputResult;
        private Label lblUserInput;
        private ComboBox comboKeyboard;
        /// <summary>
        /// Numeric colour values paired with the colorBoxText and colorBoxBackground picture boxes
        /// declared below.
        /// </summary>
        private NumericUpDown numTextColor;
        private NumericUpDown numBgColor;
        private NumericUpDown numHorizontalPosition;
        private NumericUpDown numFontSize;
        private NumericUpDown numVerticalPosition;
        private PictureBox colorBoxText;
        private PictureBox colorBoxBackground;
        private GroupBox groupBoxLicense;
        private GroupBox groupBoxAddLicense;
        private Button btnAddLicense;
        private TextBox txtLicense;
        private Button btnGetLicense;
        private ListBox listLicense;
        private OpenFileDialog openFileDlgAddLicense;
        private Button btnBioCancel;
        private CheckBox checkBoxSecurityState;
        private Button btnHardReset;
        private GroupBox groupBoxAuthenticity;
        private Label label111;
        private Label label112;
        /// <summary>
        /// Challenge and response text boxes for the authenticity check started by
        /// btnAuthenticateTerminal.
        /// </summary>
        private TextBox txtAuthResponse;
        private Button btnAuthenticateTerminal;
        private TextBox txtAuthChallenge;
        /// <summary>
        /// SEOS key controls (count label, load and add buttons, ID combo, value box), laid out
        /// like the DESFire and AES key groups.
        /// </summary>
        private Label lblKeyNbSEOS;
        private Button btnKeyLoadSEOS;
        private Button btnKeyAddSEOS;
        private ComboBox comboKeySEOSId;
        private Label labelSEOSKeyId;
        private Label labelSEOSKeyValue;
        private TextBox txtKeySEOSKey;
        private CheckBox checkBoxTlsKeylog;
    }
}
