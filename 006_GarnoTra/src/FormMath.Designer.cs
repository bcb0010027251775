using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    public partial class FormMath : Form
    {
        /// <summary>
        /// Builds the form. Layout is suspended before any property is set, and the build then
        /// carries on in InitializeComponentPart2 through Part6, called in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitTabLog = new System.Windows.Forms.SplitContainer();
            this.tabController = new System.Windows.Forms.TabControl();
            this.pageConnection = new System.Windows.Forms.TabPage();
            this.splitSplitSplit = new System.Windows.Forms.SplitContainer();
            this.splitTermAction = new System.Windows.Forms.SplitContainer();
            this.groupBoxConnect = new System.Windows.Forms.GroupBox();
            this.checkBoxTlsKeylog = new System.Windows.Forms.CheckBox();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.txtClientCertPass = new System.Windows.Forms.TextBox();
            this.lblClientPassphrase = new System.Windows.Forms.Label();
            this.comboAppProtocol = new System.Windows.Forms.ComboBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblCxType = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.comboCxType = new System.Windows.Forms.ComboBox();
            this.lblClientCert = new System.Windows.Forms.Label();
            this.btnClientCert = new System.Windows.Forms.Button();
            this.numConnectTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblHost = new System.Windows.Forms.Label();
            this.lblRootCA = new System.Windows.Forms.Label();
            this.btnTerminalCA = new System.Windows.Forms.Button();
            this.txtTerminalCA = new System.Windows.Forms.TextBox();
            this.lblTCPPort = new System.Windows.Forms.Label();
            this.lblConnectTimeout = new System.Windows.Forms.Label();
            this.txtClientCert = new System.Windows.Forms.TextBox();
            this.comboHost = new System.Windows.Forms.ComboBox();
            this.groupBoxTLS = new System.Windows.Forms.GroupBox();
            this.btnSecDisableTCP = new System.Windows.Forms.Button();
            this.btnSecReconnect = new System.Windows.Forms.Button();
            this.btnSecLoadCert = new System.Windows.Forms.Button();
            this.btnSecPreparation = new System.Windows.Forms.Button();
            this.btnTerminalCert = new System.Windows.Forms.Button();
            this.btnClientCA = new System.Windows.Forms.Button();
            this.txtTerminalCertPass = new System.Windows.Forms.TextBox();
            this.txtTerminalCert = new System.Windows.Forms.TextBox();
            this.txtClientCA = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.splitProxyInfo = new System.Windows.Forms.SplitContainer();
            this.groupBoxProxy = new System.Windows.Forms.GroupBox();
            this.btnUserIface = new System.Windows.Forms.Button();
            this.btnBioMgr = new System.Windows.Forms.Button();
            this.btnExtLinks = new System.Windows.Forms.Button();
            this.btnKeyMgt = new System.Windows.Forms.Button();
            this.btnCardEncoder = new System.Windows.Forms.Button();
            this.btnScheduleMgr = new System.Windows.Forms.Button();
            this.btnLogProxy = new System.Windows.Forms.Button();
            this.btnConfigProxy = new System.Windows.Forms.Button();
            this.btnDbProxy = new System.Windows.Forms.Button();
            this.groupBoxInfos = new System.Windows.Forms.GroupBox();
            this.dataGridViewTermInfo = new System.Windows.Forms.DataGridView();
            this.pageTerminal = new System.Windows.Forms.TabPage();
            this.groupBoxAuthenticity = new System.Windows.Forms.GroupBox();
            this.label112 = new System.Windows.Forms.Label();
            this.txtAuthResponse = new System.Windows.Forms.TextBox();
            this.btnAuthenticateTerminal = new System.Windows.Forms.Button();
            this.txtAuthChallenge = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.groupBoxLicense = new System.Windows.Forms.GroupBox();
            this.listLicense = new System.Windows.Forms.ListBox();
            this.btnGetLicense = new System.Windows.Forms.Button();
            this.groupBoxAddLicense = new System.Windows.Forms.GroupBox();
            this.btnAddLicense = new System.Windows.Forms.Button();
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.groupBoxActions = new System.Windows.Forms.GroupBox();
            this.checkBoxSecurityState = new System.Windows.Forms.CheckBox();
            this.btnHardReset = new System.Windows.Forms.Button();
            this.btnCancelOperation = new System.Windows.Forms.Button();
            this.btnUpdateSoft = new System.Windows.Forms.Button();
            this.btnDownloadDiagFile = new System.Windows.Forms.Button();
            this.listFactorySettings = new System.Windows.Forms.ListBox();
            this.btnFactoryReset = new System.Windows.Forms.Button();
            this.btnReboot = new System.Windows.Forms.Button();
            this.btnPing = new System.Windows.Forms.Button();
            this.pageBioMgr = new System.Windows.Forms.TabPage();
            this.groupBoxBioParams = new System.Windows.Forms.GroupBox();
            this.numQuality = new System.Windows.Forms.NumericUpDown();
            this.lblAcqThreshold = new System.Windows.Forms.Label();
            this.lblFVP = new System.Windows.Forms.Label();
            this.lblFFD = new System.Windows.Forms.Label();
            this.lblAdditionalTemplateFormat = new System.Windows.Forms.Label();
            this.checkBoxDuress = new System.Windows.Forms.CheckBox();
            this.checkBoxLatent = new System.Windows.Forms.CheckBox();
            this.checkBoxAdvSecurity = new System.Windows.Forms.CheckBox();
            this.checkBoxJuvenile = new System.Windows.Forms.CheckBox();
            this.comboFVP = new System.Windows.Forms.ComboBox();
            this.comboFFD = new System.Windows.Forms.ComboBox();
            this.groupBoxBioActions = new System.Windows.Forms.GroupBox();
            this.btnBioCancel = new System.Windows.Forms.Button();
            this.groupBoxLiveInfos = new System.Windows.Forms.GroupBox();
            this.textBioPositionMessage = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtBioCaptureIndex = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtBioFingerIndex = new System.Windows.Forms.TextBox();
            this.progressBarQuality = new System.Windows.Forms.ProgressBar();
            this.label24 = new System.Windows.Forms.Label();
            this.numMatchThreshold = new System.Windows.Forms.NumericUpDown();
            this.comboNumFingers = new System.Windows.Forms.ComboBox();
            this.numTimeout = new System.Windows.Forms.NumericUpDown();
            this.numPkSize = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btnIdentify = new System.Windows.Forms.Button();
            this.btnVerify = new System.Windows.Forms.Button();
            this.btnEnroll = new System.Windows.Forms.Button();
            this.btnAcquire = new System.Windows.Forms.Button();
            this.listTemplateFormat = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBioTemplateFormat = new System.Windows.Forms.ComboBox();
            this.lblNbBioData = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxConsolidation = new System.Windows.Forms.CheckBox();
            this.groupBoxRecord = new System.Windows.Forms.GroupBox();
            this.comboBioId4 = new System.Windows.Forms.ComboBox();
            this.btnFinger4 = new System.Windows.Forms.Button();
            this.txtRecFinger4Path = new System.Windows.Forms.TextBox();
            this.lblFinger4 = new System.Windows.Forms.Label();
            this.comboBioId3 = new System.Windows.Forms.ComboBox();
            this.btnFinger3 = new System.Windows.Forms.Button();
            this.txtRecFinger3Path = new System.Windows.Forms.TextBox();
            this.lblFinger3 = new System.Windows.Forms.Label();
            this.comboBioId2 = new System.Windows.Forms.ComboBox();
            this.comboBioId1 = new System.Windows.Forms.ComboBox();
            this.btnFinger2 = new System.Windows.Forms.Button();
            this.txtRecFinger2Path = new System.Windows.Forms.TextBox();
            this.btnFinger1 = new System.Windows.Forms.Button();
            this.txtRecFinger1Path = new System.Windows.Forms.TextBox();
            this.txtRecLastName = new System.Windows.Forms.TextBox();
            this.txtRecFirstName = new System.Windows.Forms.TextBox();
            this.txtRecordId = new System.Windows.Forms.TextBox();
            this.lblFinger2 = new System.Windows.Forms.Label();
            this.lblFinger1 = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblRecId = new System.Windows.Forms.Label();
            this.pageConfigProxy = new System.Windows.Forms.TabPage();
            this.comboPredefinedTZ = new System.Windows.Forms.ComboBox();
            this.btnDateTime = new System.Windows.Forms.Button();
            this.groupBoxConfigActions = new System.Windows.Forms.GroupBox();
            this.btnCfgGetKeys = new System.Windows.Forms.Button();
            this.btnClearParamList = new System.Windows.Forms.Button();
            this.btnCfgSetKeys = new System.Windows.Forms.Button();
            this.btnCfgGetAllKeys = new System.Windows.Forms.Button();
            this.groupBoxConfigParams = new System.Windows.Forms.GroupBox();
            this.btnCfgAddKey = new System.Windows.Forms.Button();
            this.btnCfgDelKey = new System.Windows.Forms.Button();
            this.txtRegKeyValue = new System.Windows.Forms.TextBox();
            this.txtRegKeyName = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.dataGridViewRegKeys = new System.Windows.Forms.DataGridView();
            this.groupBoxWifi = new System.Windows.Forms.GroupBox();
            this.groupBoxMobileNetwork = new System.Windows.Forms.GroupBox();
            this.btnSetMobileNetwork = new System.Windows.Forms.Button();
            this.txtAccessNumber = new System.Windows.Forms.TextBox();
            this.pwdPINCode = new System.Windows.Forms.MaskedTextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtAccessPointName = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBoxIP = new System.Windows.Forms.GroupBox();
            this.btnSetIPSettings = new System.Windows.Forms.Button();
            this.comboIPChannel = new System.Windows.Forms.ComboBox();
            this.txtIPDNS = new System.Windows.Forms.TextBox();
            this.txtIPGateway = new System.Windows.Forms.TextBox();
            this.txtIPHost = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.pageDbProxy = new System.Windows.Forms.TabPage();
            this.groupBoxDbXmlFile = new System.Windows.Forms.GroupBox();
            this.txtMassLoadConfigPath = new System.Windows.Forms.TextBox();
            this.btnMassLoad = new System.Windows.Forms.Button();
            this.txtMassSaveConfigPath = new System.Windows.Forms.TextBox();
            this.btnMassSave = new System.Windows.Forms.Button();
            this.groupBoxDBRecordSet = new System.Windows.Forms.GroupBox();
            this.splitUserIdLists = new System.Windows.Forms.SplitContainer();
            this.groupBoxTerminalList = new System.Windows.Forms.GroupBox();
            this.listTerminal = new System.Windows.Forms.ListBox();
            this.groupBoxLocalList = new System.Windows.Forms.GroupBox();
            this.listLocal = new System.Windows.Forms.ListBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnGetRecord = new System.Windows.Forms.Button();
            this.btnAddRecord = new System.Windows.Forms.Button();
            this.btnRemoveRecord = new System.Windows.Forms.Button();
            this.groupBoxDBActions = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.btnRetrieveUsers = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.btnRetrieveAllUserIDs = new System.Windows.Forms.Button();
            this.btnEraseDb = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnUpdatePublic = new System.Windows.Forms.Button();
            this.btnUpdateTerminal = new System.Windows.Forms.Button();
            this.btnRemoveUsers = new System.Windows.Forms.Button();
            this.btnAddUsers = new System.Windows.Forms.Button();
            this.btnDestroyDb = new System.Windows.Forms.Button();
            this.btnCreateDb = new System.Windows.Forms.Button();
            this.pageUserRecord = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxDBRecord = new System.Windows.Forms.GroupBox();
            this.comboDbFinger4Id = new System.Windows.Forms.ComboBox();
            this.comboDbTemplateFormat4 = new System.Windows.Forms.ComboBox();
            this.lblDbFinger4 = new System.Windows.Forms.Label();
            this.btnDbFinger4 = new System.Windows.Forms.Button();
            this.txtDbFinger4Path = new System.Windows.Forms.TextBox();
            this.checkBoxDuplicate = new System.Windows.Forms.CheckBox();
            this.comboDbFinger3Id = new System.Windows.Forms.ComboBox();
            this.comboDbTemplateFormat1 = new System.Windows.Forms.ComboBox();
            this.comboDbTemplateFormat2 = new System.Windows.Forms.ComboBox();
            this.comboDbTemplateFormat3 = new System.Windows.Forms.ComboBox();
            this.comboDbFinger2Id = new System.Windows.Forms.ComboBox();
            this.comboDbFinger1Id = new System.Windows.Forms.ComboBox();
            this.lblDbFinger3 = new System.Windows.Forms.Label();
            this.btnDbFinger3 = new System.Windows.Forms.Button();
            this.txtDbFinger3Path = new System.Windows.Forms.TextBox();
            this.btnDbFinger2 = new System.Windows.Forms.Button();
            this.txtDbFinger2Path = new System.Windows.Forms.TextBox();
            this.btnDbFinger1 = new System.Windows.Forms.Button();
            this.txtDbFinger1Path = new System.Windows.Forms.TextBox();
            this.txtDbLastName = new System.Windows.Forms.TextBox();
            this.txtDbFirstName = new System.Windows.Forms.TextBox();
            this.txtDbRecId = new System.Windows.Forms.TextBox();
            this.lblDbFinger2 = new System.Windows.Forms.Label();
            this.lblDbFinger1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBoxDBDataField = new System.Windows.Forms.GroupBox();
            this.dataGridViewUserData = new System.Windows.Forms.DataGridView();
            this.btnUserDataRemove = new System.Windows.Forms.Button();
            this.btnUserDataAdd = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtUserDataName = new System.Windows.Forms.TextBox();
            this.txtUserDataValue = new System.Windows.Forms.TextBox();
            this.groupBoxDBLoadedUser = new System.Windows.Forms.GroupBox();
            this.groupBoxDBDynMessages = new System.Windows.Forms.GroupBox();
            this.pageKeyMgt = new System.Windows.Forms.TabPage();
            this.groupBoxPassphrase = new System.Windows.Forms.GroupBox();
            this.btnPassphraseChange = new System.Windows.Forms.Button();
            this.btnPassphraseReset = new System.Windows.Forms.Button();
            this.txtPassphraseValue = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.comboPassphraseId = new System.Windows.Forms.ComboBox();
            this.groupBoxPassword = new System.Windows.Forms.GroupBox();
            this.lblPasswordNew = new System.Windows.Forms.Label();
            this.lblPasswordOldCheck = new System.Windows.Forms.Label();
            this.numPasswordId = new System.Windows.Forms.NumericUpDown();
            this.txtPasswordNew = new System.Windows.Forms.TextBox();
            this.txtPasswordOldCheck = new System.Windows.Forms.TextBox();
            this.btnPasswordChange = new System.Windows.Forms.Button();
            this.btnPasswordCheck = new System.Windows.Forms.Button();
            this.btnPasswordReset = new System.Windows.Forms.Button();
            this.groupBoxKeyDesfire = new System.Windows.Forms.GroupBox();
            this.radioKeyDesfireAES = new System.Windows.Forms.RadioButton();
            this.radioKeyDesfire3DES = new System.Windows.Forms.RadioButton();
            this.lblKeyNbDesfire = new System.Windows.Forms.Label();
            this.btnKeyLoadDesfire = new System.Windows.Forms.Button();
            this.btnKeyAddDesfire = new System.Windows.Forms.Button();
            this.label78 = new System.Windows.Forms.Label();
            this.comboKeyDesfireId = new System.Windows.Forms.ComboBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.txtKeyDesfireKey = new System.Windows.Forms.TextBox();
            this.groupBoxKeySEOS = new System.Windows.Forms.GroupBox();
            this.lblKeyNbSEOS = new System.Windows.Forms.Label();
            this.btnKeyLoadSEOS = new System.Windows.Forms.Button();
            this.btnKeyAddSEOS = new System.Windows.Forms.Button();
            this.comboKeySEOSId = new System.Windows.Forms.ComboBox();
            this.labelSEOSKeyId = new System.Windows.Forms.Label();
            this.labelSEOSKeyValue = new System.Windows.Forms.Label();
            this.txtKeySEOSKey = new System.Windows.Forms.TextBox();
            this.groupBoxKeyMifare = new System.Windows.Forms.GroupBox();
            this.lblKeyNbMifare = new System.Windows.Forms.Label();
            this.btnKeyLoadMifare = new System.Windows.Forms.Button();
            this.txtKeyMifareB = new System.Windows.Forms.TextBox();
            this.btnKeyAddMifare = new System.Windows.Forms.Button();
            this.txtKeyMifareA = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.radioKeyPlus = new System.Windows.Forms.RadioButton();
            this.radioKeyClassic = new System.Windows.Forms.RadioButton();
            this.numKeyMifareSector = new System.Windows.Forms.NumericUpDown();
            this.label81 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBoxKeyiCLASS = new System.Windows.Forms.GroupBox();
            this.lblKeyNbIclass = new System.Windows.Forms.Label();
            this.btnKeyLoadIclass = new System.Windows.Forms.Button();
            this.txtKeyIclass2 = new System.Windows.Forms.TextBox();
            this.btnKeyAddIclass = new System.Windows.Forms.Button();
            this.txtKeyIclass1 = new System.Windows.Forms.TextBox();
            this.numKeyIclassPage = new System.Windows.Forms.NumericUpDown();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.groupBoxKeyReset = new System.Windows.Forms.GroupBox();
            this.btnKeyResetContactless = new System.Windows.Forms.Button();
            this.listKeyResetKeys = new System.Windows.Forms.ListBox();
            this.groupBoxKeyRSA = new System.Windows.Forms.GroupBox();
            this.lblKeyNbRSA = new System.Windows.Forms.Label();
            this.btnKeyLoadRSA = new System.Windows.Forms.Button();
            this.txtKeyRSAModulo = new System.Windows.Forms.TextBox();
            this.txtKeyRSAPublic = new System.Windows.Forms.TextBox();
            this.btnKeyAddRSA = new System.Windows.Forms.Button();
            this.txtKeyRSAPrivate = new System.Windows.Forms.TextBox();
            this.numKeyRSAIndex = new System.Windows.Forms.NumericUpDown();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.groupBoxKeyAES = new System.Windows.Forms.GroupBox();
            this.lblKeyNbAes = new System.Windows.Forms.Label();
            this.comboKeyAesId = new System.Windows.Forms.ComboBox();
            this.btnKeyLoadAES = new System.Windows.Forms.Button();
            this.label76 = new System.Windows.Forms.Label();
            this.btnKeyAddAES = new System.Windows.Forms.Button();
            this.label75 = new System.Windows.Forms.Label();
            this.txtAesValue = new System.Windows.Forms.TextBox();
            this.groupBoxKMSCommon = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkKeyEndDate = new System.Windows.Forms.CheckBox();
            this.dateKeyValidityStart = new System.Windows.Forms.DateTimePicker();
            this.dateKeyValidityEnd = new System.Windows.Forms.DateTimePicker();
            this.label77 = new System.Windows.Forms.Label();
            this.numKeyVersion = new System.Windows.Forms.NumericUpDown();
            this.pageCardEncoder = new System.Windows.Forms.TabPage();
            this.splitDesfireContent = new System.Windows.Forms.SplitContainer();
            this.splitDesfireFileApp = new System.Windows.Forms.SplitContainer();
            this.groupBoxDesfireFile = new System.Windows.Forms.GroupBox();
            this.btnDesfireAddFile = new System.Windows.Forms.Button();
            this.numDesfireFileId = new System.Windows.Forms.NumericUpDown();
            this.comboDesfireFileReadWriteKey = new System.Windows.Forms.ComboBox();
            this.comboDesfireFileWriteKey = new System.Windows.Forms.ComboBox();
            this.comboDesfireFileReadKey = new System.Windows.Forms.ComboBox();
            this.comboDesfireFileSecurity = new System.Windows.Forms.ComboBox();
            this.comboDesfireFileAccessKey = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.groupBoxDesfireApplication = new System.Windows.Forms.GroupBox();
            this.comboDesfireAppKeyId = new System.Windows.Forms.ComboBox();
            this.btnDesfireAddAccessKey = new System.Windows.Forms.Button();
            this.listDesfireAccessKey = new System.Windows.Forms.ListBox();
            this.listDesfireFile = new System.Windows.Forms.ListBox();
            this.btnDesfireAddApp = new System.Windows.Forms.Button();
            this.checkBoxDesfireDiversifyApp = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.numDesfireAppId = new System.Windows.Forms.NumericUpDown();
            this.label69 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.comboDesfireAppKey = new System.Windows.Forms.ComboBox();
            this.comboDesfireAppCipher = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.groupBoxDesfireProfile = new System.Windows.Forms.GroupBox();
            this.btnDesfireResetPAF = new System.Windows.Forms.Button();
            this.listDesfireApplication = new System.Windows.Forms.ListBox();
            this.comboDesfireMasterKeyId = new System.Windows.Forms.ComboBox();
            this.checkBoxDesfireFormat = new System.Windows.Forms.CheckBox();
            this.checkBoxDesfireRotate = new System.Windows.Forms.CheckBox();
            this.checkBoxDesfireDiversifyPICC = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.btnRemoveDesfireProfile = new System.Windows.Forms.Button();
            this.comboDesfireCipher = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.btnAddDesfireProfile = new System.Windows.Forms.Button();
            this.groupBoxProfiles = new System.Windows.Forms.GroupBox();
            this.lblNbIclassProfiles = new System.Windows.Forms.Label();
            this.lblNbMifareProfiles = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.lblNbDESFireProfiles = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBoxCardCommon = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtCardData = new System.Windows.Forms.TextBox();
            this.btnClearProfiles = new System.Windows.Forms.Button();
            this.groupBoxIclass = new System.Windows.Forms.GroupBox();
            this.btnRemoveIClassProfile = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.radioBook1 = new System.Windows.Forms.RadioButton();
            this.label47 = new System.Windows.Forms.Label();
            this.radioBook0 = new System.Windows.Forms.RadioButton();
            this.btnAddIClassProfile = new System.Windows.Forms.Button();
            this.numPageOffset = new System.Windows.Forms.NumericUpDown();
            this.numBookLayout = new System.Windows.Forms.NumericUpDown();
            this.groupBoxMifare = new System.Windows.Forms.GroupBox();
            this.btnRemoveMifareProfile = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.radioPlus = new System.Windows.Forms.RadioButton();
            this.radioClassic = new System.Windows.Forms.RadioButton();
            this.btnAddMifareProfile = new System.Windows.Forms.Button();
            this.comboSecurityPolicy = new System.Windows.Forms.ComboBox();
            this.numStartBlock = new System.Windows.Forms.NumericUpDown();
            this.numNbBlocks = new System.Windows.Forms.NumericUpDown();
            this.groupBoxEncoder = new System.Windows.Forms.GroupBox();
            this.groupBoxSerialNb = new System.Windows.Forms.GroupBox();
            this.txtDecimalSN = new System.Windows.Forms.TextBox();
            this.txtSerialNb = new System.Windows.Forms.TextBox();
            this.groupBoxUserId = new System.Windows.Forms.GroupBox();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.groupBoxCardType = new System.Windows.Forms.GroupBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.comboSpecialCard = new System.Windows.Forms.ComboBox();
            this.btnProcessSpecialCard = new System.Windows.Forms.Button();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.btnWriteCard = new System.Windows.Forms.Button();
            this.btnEraseCard = new System.Windows.Forms.Button();
            this.btnRetrieveCardInfo = new System.Windows.Forms.Button();
            this.pageExtLinks = new System.Windows.Forms.TabPage();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtExtLinkData = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.radioDataUTF = new System.Windows.Forms.RadioButton();
            this.radioDataISO = new System.Windows.Forms.RadioButton();
            this.radioDataHex = new System.Windows.Forms.RadioButton();
            this.btnSendData = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.numGrantAccessTime = new System.Windows.Forms.NumericUpDown();
            this.btnEmergencyAccess = new System.Windows.Forms.Button();
            this.btnRefuseAccess = new System.Windows.Forms.Button();
            this.btnGrantAccess = new System.Windows.Forms.Button();
            this.pageLogProxy = new System.Windows.Forms.TabPage();
            this.splitFilterLog = new System.Windows.Forms.SplitContainer();
            this.groupBoxLogFilter = new System.Windows.Forms.GroupBox();
            this.label104 = new System.Windows.Forms.Label();
            this.btnLogDeleteFiltered = new System.Windows.Forms.Button();
            this.btnLogMarkRead = new System.Windows.Forms.Button();
            this.numLogIdMin = new System.Windows.Forms.NumericUpDown();
            this.numLogIdMax = new System.Windows.Forms.NumericUpDown();
            this.checkLogRead = new System.Windows.Forms.CheckBox();
            this.btnLogGetInfo = new System.Windows.Forms.Button();
            this.numLineOffset = new System.Windows.Forms.NumericUpDown();
            this.numLinesOfLog = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.btnLogsDeleteAll = new System.Windows.Forms.Button();
            this.btnLogsRetrieve = new System.Windows.Forms.Button();
            this.checkLogPhotoPresence = new System.Windows.Forms.CheckBox();
            this.lbl11 = new System.Windows.Forms.Label();
            this.txtLogEndDate = new System.Windows.Forms.TextBox();
            this.txtLogStartDate = new System.Windows.Forms.TextBox();
            this.lbl10 = new System.Windows.Forms.Label();
            this.txtLogUserId = new System.Windows.Forms.TextBox();
            this.lbl9 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.comboLogActionStatus = new System.Windows.Forms.ComboBox();
            this.comboLogActionType = new System.Windows.Forms.ComboBox();
            this.lbl7 = new System.Windows.Forms.Label();
            this.comboLogType = new System.Windows.Forms.ComboBox();
            this.lbl6 = new System.Windows.Forms.Label();
            this.groupBoxLog = new System.Windows.Forms.GroupBox();
            this.dataGridViewLogs = new System.Windows.Forms.DataGridView();
            this.pageScheduleMgr = new System.Windows.Forms.TabPage();
            this.groupBoxAccessSchedule = new System.Windows.Forms.GroupBox();
            this.numAccessId = new System.Windows.Forms.NumericUpDown();
            this.label103 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.txtAccessName = new System.Windows.Forms.TextBox();
            this.btnAccessDelete = new System.Windows.Forms.Button();
            this.btnAccessStore = new System.Windows.Forms.Button();
            this.btnAccessRetrieve = new System.Windows.Forms.Button();
            this.listAccessWeekDays = new System.Windows.Forms.ListBox();
            this.listAccessSunday = new System.Windows.Forms.ListBox();
            this.listAccessSaturday = new System.Windows.Forms.ListBox();
            this.pageUserIface = new System.Windows.Forms.TabPage();
            this.groupBoxUserInput = new System.Windows.Forms.GroupBox();
            this.comboKeyboard = new System.Windows.Forms.ComboBox();
            this.groupBoxInputResult = new System.Windows.Forms.GroupBox();
            this.lblUserInput = new System.Windows.Forms.Label();
            this.btnReadKeypad = new System.Windows.Forms.Button();
            this.numUserInputTimeout = new System.Windows.Forms.NumericUpDown();
            this.textLine3 = new System.Windows.Forms.TextBox();
            this.textLine2 = new System.Windows.Forms.TextBox();
            this.textLine1 = new System.Windows.Forms.TextBox();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.groupBoxDisplayScreen = new System.Windows.Forms.GroupBox();
            this.colorBoxText = new System.Windows.Forms.PictureBox();
            this.colorBoxBackground = new System.Windows.Forms.PictureBox();
            this.numHorizontalPosition = new System.Windows.Forms.NumericUpDown();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.numVerticalPosition = new System.Windows.Forms.NumericUpDown();
            this.label106 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.numTextColor = new System.Windows.Forms.NumericUpDown();
            this.label107 = new System.Windows.Forms.Label();
            this.numBgColor = new System.Windows.Forms.NumericUpDown();
            this.label105 = new System.Windows.Forms.Label();
            this.btnDisplayMessage = new System.Windows.Forms.Button();
            this.txtDisplayMessage = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.numDisplayTime = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.splitParamLog = new System.Windows.Forms.SplitContainer();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.richLogger = new System.Windows.Forms.RichTextBox();
            this.openFileDlgClientCert = new System.Windows.Forms.OpenFileDialog();
            this.openFileDlgTerminalCA = new System.Windows.Forms.OpenFileDialog();
            this.toolTipMAD = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDlgTemplate = new System.Windows.Forms.OpenFileDialog();
            this.openFileDlgRecordSet = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDlgRecordSet = new System.Windows.Forms.SaveFileDialog();
            this.openFileDlgClientCA = new System.Windows.Forms.OpenFileDialog();
            this.openFileDlgTerminalCert = new System.Windows.Forms.OpenFileDialog();
            this.openFileDlgAddLicense = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitTabLog)).BeginInit();
            this.splitTabLog.Panel1.SuspendLayout();
            this.splitTabLog.Panel2.SuspendLayout();
            this.splitTabLog.SuspendLayout();
            this.tabController.SuspendLayout();
            this.pageConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSplitSplit)).BeginInit();
            this.splitSplitSplit.Panel1.SuspendLayout();
            this.splitSplitSplit.Panel2.SuspendLayout();
            this.splitSplitSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTermAction)).BeginInit();
            this.splitTermAction.Panel1.SuspendLayout();
            this.splitTermAction.Panel2.SuspendLayout();
            this.splitTermAction.SuspendLayout();
            this.groupBoxConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectTimeout)).BeginInit();
            this.groupBoxTLS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitProxyInfo)).BeginInit();
            this.splitProxyInfo.Panel1.SuspendLayout();
            this.splitProxyInfo.Panel2.SuspendLayout();
            this.splitProxyInfo.SuspendLayout();
            this.groupBoxProxy.SuspendLayout();
            this.groupBoxInfos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTermInfo)).BeginInit();
            this.pageTerminal.SuspendLayout();
            this.groupBoxAuthenticity.SuspendLayout();
            this.groupBoxLicense.SuspendLayout();
            this.groupBoxAddLicense.SuspendLayout();
            this.groupBoxActions.SuspendLayout();
            this.pageBioMgr.SuspendLayout();
            this.groupBoxBioParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuality)).BeginInit();
            this.groupBoxBioActions.SuspendLayout();
            this.groupBoxLiveInfos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMatchThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPkSize)).BeginInit();
            this.groupBoxRecord.SuspendLayout();
            this.pageConfigProxy.SuspendLayout();
            this.groupBoxConfigActions.SuspendLayout();
            this.groupBoxConfigParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegKeys)).BeginInit();
            this.groupBoxMobileNetwork.SuspendLayout();
            this.groupBoxIP.SuspendLayout();
            this.pageDbProxy.SuspendLayout();
            this.groupBoxDbXmlFile.SuspendLayout();
            this.groupBoxDBRecordSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitUserIdLists)).BeginInit();
            this.splitUserIdLists.Panel1.SuspendLayout();
            this.splitUserIdLists.Panel2.SuspendLayout();
            this.splitUserIdLists.SuspendLayout();
            this.groupBoxTerminalList.SuspendLayout();
            this.groupBoxLocalList.SuspendLayout();
            this.groupBoxDBActions.SuspendLayout();
            this.pageUserRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxDBRecord.SuspendLayout();
            this.groupBoxDBDataField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUserData)).BeginInit();
            this.groupBoxDBLoadedUser.SuspendLayout();
            this.pageKeyMgt.SuspendLayout();
            this.groupBoxPassphrase.SuspendLayout();
            this.groupBoxPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPasswordId)).BeginInit();
            this.groupBoxKeyDesfire.SuspendLayout();
            this.groupBoxKeySEOS.SuspendLayout();
            this.groupBoxKeyMifare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyMifareSector)).BeginInit();
            this.groupBoxKeyiCLASS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyIclassPage)).BeginInit();
            this.groupBoxKeyReset.SuspendLayout();
            this.groupBoxKeyRSA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyRSAIndex)).BeginInit();
            this.groupBoxKeyAES.SuspendLayout();
            this.groupBoxKMSCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyVersion)).BeginInit();
            this.pageCardEncoder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitDesfireContent)).BeginInit();
            this.splitDesfireContent.Panel1.SuspendLayout();
            this.splitDesfireContent.Panel2.SuspendLayout();
            this.splitDesfireContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitDesfireFileApp)).BeginInit();
            this.splitDesfireFileApp.Panel1.SuspendLayout();
            this.splitDesfireFileApp.Panel2.SuspendLayout();
            this.splitDesfireFileApp.SuspendLayout();
            this.groupBoxDesfireFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDesfireFileId)).BeginInit();
            this.groupBoxDesfireApplication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDesfireAppId)).BeginInit();
            this.groupBoxDesfireProfile.SuspendLayout();
            this.groupBoxProfiles.SuspendLayout();
            this.groupBoxCardCommon.SuspendLayout();
            this.groupBoxIclass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPageOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBookLayout)).BeginInit();
            this.groupBoxMifare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNbBlocks)).BeginInit();
            this.groupBoxEncoder.SuspendLayout();
            this.groupBoxSerialNb.SuspendLayout();
            this.groupBoxUserId.SuspendLayout();
            this.groupBoxCardType.SuspendLayout();
            this.pageExtLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGrantAccessTime)).BeginInit();
            this.pageLogProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitFilterLog)).BeginInit();
            this.splitFilterLog.Panel1.SuspendLayout();
            this.splitFilterLog.Panel2.SuspendLayout();
            this.splitFilterLog.SuspendLayout();
            this.groupBoxLogFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogIdMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogIdMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLinesOfLog)).BeginInit();
            this.groupBoxLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogs)).BeginInit();
            this.pageScheduleMgr.SuspendLayout();
            this.groupBoxAccessSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAccessId)).BeginInit();
            this.pageUserIface.SuspendLayout();
            this.groupBoxUserInput.SuspendLayout();
            this.groupBoxInputResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUserInputTimeout)).BeginInit();
            this.groupBoxDisplayScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBoxText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBoxBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorizontalPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVerticalPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTextColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBgColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitParamLog)).BeginInit();
            this.splitParamLog.Panel1.SuspendLayout();
            this.splitParamLog.Panel2.SuspendLayout();
            this.splitParamLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitTabLog
            // 
            this.splitTabLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTabLog.Location = new System.Drawing.Point(0, 0);
            this.splitTabLog.MinimumSize = new System.Drawing.Size(0, 532);
            this.splitTabLog.Name = "splitTabLog";
            this.splitTabLog.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitTabLog.Panel1.Controls.Add(this.tabController);
            this.splitTabLog.Panel1MinSize = 412;
            this.splitTabLog.Panel2.Controls.Add(this.splitParamLog);
            this.splitTabLog.Panel2MinSize = 56;
            this.splitTabLog.Size = new System.Drawing.Size(784, 561);
            this.splitTabLog.SplitterDistance = 412;
            this.splitTabLog.TabIndex = 0;
            // 
            // tabController
            // 
            this.tabController.Controls.Add(this.pageConnection);
            this.tabController.Controls.Add(this.pageTerminal);
            this.tabController.Controls.Add(this.pageBioMgr);
            this.tabController.Controls.Add(this.pageConfigProxy);
            this.tabController.Controls.Add(this.pageDbProxy);
            this.tabController.Controls.Add(this.pageUserRecord);
            this.tabController.Controls.Add(this.pageKeyMgt);
            this.tabController.Controls.Add(this.pageCardEncoder);
            this.tabController.Controls.Add(this.pageExtLinks);
            this.tabController.Controls.Add(this.pageLogProxy);
            this.tabController.Controls.Add(this.pageScheduleMgr);
            this.tabController.Controls.Add(this.pageUserIface);
            this.tabController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabController.Location = new System.Drawing.Point(0, 0);
            this.tabController.Name = "tabController";
            this.tabController.SelectedIndex = 0;
            this.tabController.Size = new System.Drawing.Size(784, 412);
            this.tabController.TabIndex = 0;
            // 
            // pageConnection
            // 
            this.pageConnection.Controls.Add(this.splitSplitSplit);
            this.pageConnection.Location = new System.Drawing.Point(4, 22);
            this.pageConnection.Name = "pageConnection";
            this.pageConnection.Padding = new System.Windows.Forms.Padding(3);
            this.pageConnection.Size = new System.Drawing.Size(776, 386);
            this.pageConnection.TabIndex = 0;
            this.pageConnection.Text = "Connection";
            this.pageConnection.UseVisualStyleBackColor = true;
            // 
            // splitSplitSplit
            // 
            this.splitSplitSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSplitSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitSplitSplit.IsSplitterFixed = true;
            this.splitSplitSplit.Location = new System.Drawing.Point(3, 3);
            this.splitSplitSplit.Name = "splitSplitSplit";
            this.splitSplitSplit.Panel1.Controls.Add(this.splitTermAction);
            this.splitSplitSplit.Panel2.Controls.Add(this.splitProxyInfo);
            this.splitSplitSplit.Size = new System.Drawing.Size(770, 380);
            this.splitSplitSplit.SplitterDistance = 336;
            this.splitSplitSplit.TabIndex = 0;
            // 
            // splitTermAction
            // 
            this.splitTermAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTermAction.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitTermAction.IsSplitterFixed = true;
            this.splitTermAction.Location = new System.Drawing.Point(0, 0);
            this.splitTermAction.Name = "splitTermAction";
            this.splitTermAction.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitTermAction.Panel1.Controls.Add(this.groupBoxConnect);
            this.splitTermAction.Panel2.Controls.Add(this.groupBoxTLS);
            this.splitTermAction.Size = new System.Drawing.Size(336, 380);
            this.splitTermAction.SplitterDistance = 248;
            this.splitTermAction.TabIndex = 0;
            // 
            // groupBoxConnect
            // 
            this.groupBoxConnect.AutoSize = true;
            this.groupBoxConnect.Controls.Add(this.checkBoxTlsKeylog);
            this.groupBoxConnect.Controls.Add(this.numPort);
            this.groupBoxConnect.Controls.Add(this.txtClientCertPass);
            this.groupBoxConnect.Controls.Add(this.lblClientPassphrase);
            this.groupBoxConnect.Controls.Add(this.comboAppProtocol);
            this.groupBoxConnect.Controls.Add(this.btnReset);
            this.groupBoxConnect.Controls.Add(this.lblCxType);
            this.groupBoxConnect.Controls.Add(this.btnConnect);
            this.groupBoxConnect.Controls.Add(this.comboCxType);
            this.groupBoxConnect.Controls.Add(this.lblClientCert);
            this.groupBoxConnect.Controls.Add(this.btnClientCert);
            this.groupBoxConnect.Controls.Add(this.numConnectTimeout);
            this.groupBoxConnect.Controls.Add(this.lblHost);
            this.groupBoxConnect.Controls.Add(this.lblRootCA);
            this.groupBoxConnect.Controls.Add(this.btnTerminalCA);
            this.groupBoxConnect.Controls.Add(this.txtTerminalCA);
            this.groupBoxConnect.Controls.Add(this.lblTCPPort);
            this.groupBoxConnect.Controls.Add(this.lblConnectTimeout);
            this.groupBoxConnect.Controls.Add(this.txtClientCert);
            this.groupBoxConnect.Controls.Add(this.comboHost);
            this.groupBoxConnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnect.Location = new System.Drawing.Point(0, 0);
            this.groupBoxConnect.Name = "groupBoxConnect";
            this.groupBoxConnect.Size = new System.Drawing.Size(336, 248);
            this.groupBoxConnect.TabIndex = 0;
            this.groupBoxConnect.TabStop = false;
            this.groupBoxConnect.Text = "Terminal Connection";
            // 
            // checkBoxTlsKeylog
            // 
            this.checkBoxTlsKeylog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxTlsKeylog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxTlsKeylog.Location = new System.Drawing.Point(5, 40);
            this.checkBoxTlsKeylog.Name = "checkBoxTlsKeylog";
            this.checkBoxTlsKeylog.Size = new System.Drawing.Size(326, 17);
            this.checkBoxTlsKeylog.TabIndex = 14;
            this.checkBoxTlsKeylog.Text = "Log TLS session keys to file $env:SSLKEYLOGFILE";
            this.checkBoxTlsKeylog.UseVisualStyleBackColor = true;
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(169, 89);
            this.numPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(161, 20);
            this.numPort.TabIndex = 13;
            this.numPort.Value = new decimal(new int[] {
            11010,
            0,
            0,
            0});
            // 
            // txtClientCertPass
            // 
            this.txtClientCertPass.Location = new System.Drawing.Point(169, 193);
            this.txtClientCertPass.Name = "txtClientCertPass";
            this.txtClientCertPass.Size = new System.Drawing.Size(161, 20);
            this.txtClientCertPass.TabIndex = 9;
            this.txtClientCertPass.Text = "<CLIENT_CERT_PASSPHRASE>";
            this.txtClientCertPass.UseSystemPasswordChar = true;
            // 
            // lblClientPassphrase
            // 
            this.lblClientPassphrase.AutoSize = true;
            this.lblClientPassphrase.Location = new System.Drawing.Point(6, 196);
            this.lblClientPassphrase.Name = "lblClientPassphrase";
            this.lblClientPassphrase.Size = new System.Drawing.Size(112, 13);
            this.lblClientPassphrase.TabIndex = 11;
            this.lblClientPassphrase.Text = "Certificate Passphrase";
            // 
            // comboAppProtocol
            // 
            this.comboAppProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAppProtocol.Items.AddRange(new object[] {
            "SIGMA",
            "MA2G"});
            this.comboAppProtocol.Location = new System.Drawing.Point(257, 13);
            this.comboAppProtocol.Name = "comboAppProtocol";
            this.comboAppProtocol.Size = new System.Drawing.Size(73, 21);
            this.comboAppProtocol.TabIndex = 1;
            this.comboAppProtocol.SelectedIndexChanged += new System.EventHandler(this.comboAppProtocol_SelectedIndexChanged);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(6, 219);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(157, 23);
            this.btnReset.TabIndex = 11;
            this.btnReset.Text = "Reset Connection";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblCxType
            // 
            this.lblCxType.AutoSize = true;
            this.lblCxType.Location = new System.Drawing.Point(6, 16);
            this.lblCxType.Name = "lblCxType";
            this.lblCxType.Size = new System.Drawing.Size(84, 13);
            this.lblCxType.TabIndex = 1;
            this.lblCxType.Text = "Connection type";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(170, 219);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(161, 23);
            this.btnConnect.TabIndex = 10;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // comboCxType
            // 
            this.comboCxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCxType.Location = new System.Drawing.Point(169, 13);
            this.comboCxType.Name = "comboCxType";
            this.comboCxType.Size = new System.Drawing.Size(82, 21);
            this.comboCxType.TabIndex = 0;
            this.comboCxType.SelectedIndexChanged += new System.EventHandler(this.comboCxType_SelectedIndexChanged);
            // 
            // lblClientCert
            // 
            this.lblClientCert.AutoSize = true;
            this.lblClientCert.Location = new System.Drawing.Point(6, 170);
            this.lblClientCert.Name = "lblClientCert";
            this.lblClientCert.Size = new System.Drawing.Size(83, 13);
            this.lblClientCert.TabIndex = 6;
            this.lblClientCert.Text = "Client Certificate";
            // 
            // btnClientCert
            // 
            this.btnClientCert.Location = new System.Drawing.Point(305, 165);
            this.btnClientCert.Name = "btnClientCert";
            this.btnClientCert.Size = new System.Drawing.Size(25, 23);
            this.btnClientCert.TabIndex = 8;
            this.btnClientCert.Text = "...";
            this.btnClientCert.UseVisualStyleBackColor = true;
            this.btnClientCert.Click += new System.EventHandler(this.btnClientCert_Click);
            // 
            // numConnectTimeout
            // 
            this.numConnectTimeout.Increment = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numConnectTimeout.Location = new System.Drawing.Point(169, 115);
            this.numConnectTimeout.Maximum = new decimal(new int[] {
            360000,
            0,
            0,
            0});
            this.numConnectTimeout.Name = "numConnectTimeout";
            this.numConnectTimeout.Size = new System.Drawing.Size(161, 20);
            this.numConnectTimeout.TabIndex = 4;
            this.numConnectTimeout.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numConnectTimeout.ValueChanged += new System.EventHandler(this.numConnectTimeout_ValueChanged);
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(6, 66);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(70, 13);
            this.lblHost.TabIndex = 2;
            this.lblHost.Text = LABEL_TCP_TLS_HOST;
            // 
            // lblRootCA
            // 
            this.lblRootCA.AutoSize = true;
            this.lblRootCA.Location = new System.Drawing.Point(6, 144);
            this.lblRootCA.Name = "lblRootCA";
            this.lblRootCA.Size = new System.Drawing.Size(141, 13);
            this.lblRootCA.TabIndex = 5;
            this.lblRootCA.Text = "Terminal Certificate Authority";
            // 
            // btnTerminalCA
            // 
            this.btnTerminalCA.Location = new System.Drawing.Point(305, 139);
            this.btnTerminalCA.Name = "btnTerminalCA";
            this.btnTerminalCA.Size = new System.Drawing.Size(25, 23);
            this.btnTerminalCA.TabIndex = 6;
            this.btnTerminalCA.Text = "...";
            this.btnTerminalCA.UseVisualStyleBackColor = true;
            this.btnTerminalCA.Click += new System.EventHandler(this.btnTerminalCA_Click);
            // 
            // txtTerminalCA
            // 
            this.txtTerminalCA.Location = new System.Drawing.Point(169, 141);
            this.txtTerminalCA.Name = "txtTerminalCA";
            this.txtTerminalCA.Size = new System.Drawing.Size(130, 20);
            this.txtTerminalCA.TabIndex = 5;
            this.txtTerminalCA.Text = "AC_list.pem";
            this.txtTerminalCA.TextChanged += new System.EventHandler(this.txtTerminalCA_TextChanged);
            // 
            // lblTCPPort
            // 
            this.lblTCPPort.AutoSize = true;
            this.lblTCPPort.Location = new System.Drawing.Point(6, 92);
            this.lblTCPPort.Name = "lblTCPPort";
            this.lblTCPPort.Size = new System.Drawing.Size(68, 13);
            this.lblTCPPort.TabIndex = 3;
            this.lblTCPPort.Text = "Network port";
            // 
            // lblConnectTimeout
            // 
            this.lblConnectTimeout.AutoSize = true;
            this.lblConnectTimeout.Location = new System.Drawing.Point(6, 118);
            this.lblConnectTimeout.Name = "lblConnectTimeout";
            this.lblConnectTimeout.Size = new System.Drawing.Size(67, 13);
            this.lblConnectTimeout.TabIndex = 4;
            this.lblConnectTimeout.Text = "Timeout (ms)";
            // 
            // txtClientCert
            // 
            this.txtClientCert.Location = new System.Drawing.Point(169, 167);
            this.txtClientCert.Name = "txtClientCert";
            this.txtClientCert.Size = new System.Drawing.Size(130, 20);
            this.txtClientCert.TabIndex = 7;
            this.txtClientCert.Text = "MACI_full.pem";
            this.txtClientCert.TextChanged += new System.EventHandler(this.txtClientCert_TextChanged);
            // 
            // comboHost
            // 
            this.comboHost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHost.Location = new System.Drawing.Point(169, 63);
            this.comboHost.Name = "comboHost";
            this.comboHost.Size = new System.Drawing.Size(161, 21);
            this.comboHost.TabIndex = 2;
            // 
            // groupBoxTLS
            // 
            this.groupBoxTLS.Controls.Add(this.btnSecDisableTCP);
            this.groupBoxTLS.Controls.Add(this.btnSecReconnect);
            this.groupBoxTLS.Controls.Add(this.btnSecLoadCert);
            this.groupBoxTLS.Controls.Add(this.btnSecPreparation);
            this.groupBoxTLS.Controls.Add(this.btnTerminalCert);
            this.groupBoxTLS.Controls.Add(this.btnClientCA);
            this.groupBoxTLS.Controls.Add(this.txtTerminalCertPass);
            this.groupBoxTLS.Controls.Add(this.txtTerminalCert);
            this.groupBoxTLS.Controls.Add(this.txtClientCA);
            this.groupBoxTLS.Controls.Add(this.label57);
            this.groupBoxTLS.Controls.Add(this.label56);
            this.groupBoxTLS.Controls.Add(this.label55);
            this.groupBoxTLS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTLS.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTLS.Name = "groupBoxTLS";
            this.groupBoxTLS.Size = new System.Drawing.Size(336, 128);
            this.groupBoxTLS.TabIndex = 0;
            this.groupBoxTLS.TabStop = false;
            this.groupBoxTLS.Text = "Certificate Renewal";
            // 
            // btnSecDisableTCP
            // 
            this.btnSecDisableTCP.Location = new System.Drawing.Point(254, 99);
            this.btnSecDisableTCP.Name = "btnSecDisableTCP";
            this.btnSecDisableTCP.Size = new System.Drawing.Size(76, 23);
            this.btnSecDisableTCP.TabIndex = 12;
            this.btnSecDisableTCP.Text = "Disable";
            this.toolTipMAD.SetToolTip(this.btnSecDisableTCP, "Disable unsecured TCP connection.");
            this.btnSecDisableTCP.UseVisualStyleBackColor = true;
            this.btnSecDisableTCP.Click += new System.EventHandler(this.btnSecDisableTCP_Click);
            // 
            // btnSecReconnect
            // 
            this.btnSecReconnect.Location = new System.Drawing.Point(170, 99);
            this.btnSecReconnect.Name = "btnSecReconnect";
            this.btnSecReconnect.Size = new System.Drawing.Size(78, 23);
            this.btnSecReconnect.TabIndex = 11;
            this.btnSecReconnect.Text = "Reconnect";
            this.toolTipMAD.SetToolTip(this.btnSecReconnect, "Try to reconnect using secured connection.\r\n\r\n/!\\ Attention /!\\\r\nRemember to set certificate authority and client certificate above.");
            this.btnSecReconnect.UseVisualStyleBackColor = true;
            this.btnSecReconnect.Click += new System.EventHandler(this.btnSecReconnect_Click);
            // 
            // btnSecLoadCert
            // 
            this.btnSecLoadCert.Location = new System.Drawing.Point(88, 99);
            this.btnSecLoadCert.Name = "btnSecLoadCert";
            this.btnSecLoadCert.Size = new System.Drawing.Size(76, 23);
            this.btnSecLoadCert.TabIndex = 10;
            this.btnSecLoadCert.Text = "Load";
            this.toolTipMAD.SetToolTip(this.btnSecLoadCert, "Load certificates on terminal.\r\nConfigurate secured communication.");
            this.btnSecLoadCert.UseVisualStyleBackColor = true;
            this.btnSecLoadCert.Click += new System.EventHandler(this.btnSecLoadCert_Click);
            // 
            // btnSecPreparation
            // 
            this.btnSecPreparation.Location = new System.Drawing.Point(6, 99);
            this.btnSecPreparation.Name = "btnSecPreparation";
            this.btnSecPreparation.Size = new System.Drawing.Size(76, 23);
            this.btnSecPreparation.TabIndex = 9;
            this.btnSecPreparation.Text = "Prepare";
            this.toolTipMAD.SetToolTip(this.btnSecPreparation, "Instanciate required proxies.");
            this.btnSecPreparation.UseVisualStyleBackColor = true;
            this.btnSecPreparation.Click += new System.EventHandler(this.btnSecPreparation_Click);
            // 
            // btnTerminalCert
            // 
            this.btnTerminalCert.Location = new System.Drawing.Point(305, 45);
            this.btnTerminalCert.Name = "btnTerminalCert";
            this.btnTerminalCert.Size = new System.Drawing.Size(25, 23);
            this.btnTerminalCert.TabIndex = 8;
            this.btnTerminalCert.Text = "...";
            this.btnTerminalCert.UseVisualStyleBackColor = true;
            this.btnTerminalCert.Click += new System.EventHandler(this.btnTerminalCert_Click);
            // 
            // btnClientCA
            // 
            this.btnClientCA.Location = new System.Drawing.Point(305, 19);
            this.btnClientCA.Name = "btnClientCA";
            this.btnClientCA.Size = new System.Drawing.Size(25, 23);
            this.btnClientCA.TabIndex = 7;
            this.btnClientCA.Text = "...";
            this.btnClientCA.UseVisualStyleBackColor = true;
            this.btnClientCA.Click += new System.EventHandler(this.btnClientCA_Click);
            // 
            // txtTerminalCertPass
            // 
            this.txtTerminalCertPass.Location = new System.Drawing.Point(169, 73);
            this.txtTerminalCertPass.Name = "txtTerminalCertPass";
            this.txtTerminalCertPass.Size = new System.Drawing.Size(161, 20);
            this.txtTerminalCertPass.TabIndex = 6;
            this.txtTerminalCertPass.Text = "<TERMINAL_CERT_PASSPHRASE>";
            this.txtTerminalCertPass.UseSystemPasswordChar = true;
            // 
            // txtTerminalCert
            // 
            this.txtTerminalCert.Location = new System.Drawing.Point(169, 47);
            this.txtTerminalCert.Name = "txtTerminalCert";
            this.txtTerminalCert.Size = new System.Drawing.Size(130, 20);
            this.txtTerminalCert.TabIndex = 5;
            this.txtTerminalCert.Text = "ValsaRen.p12";
            this.txtTerminalCert.TextChanged += new System.EventHandler(this.txtTerminalCert_TextChanged);
            // 
            // txtClientCA
            // 
            this.txtClientCA.Location = new System.Drawing.Point(169, 21);
            this.txtClientCA.Name = "txtClientCA";
            this.txtClientCA.Size = new System.Drawing.Size(130, 20);
            this.txtClientCA.TabIndex = 4;
            this.txtClientCA.Text = "ca.pem";
            this.txtClientCA.TextChanged += new System.EventHandler(this.txtClientCA_TextChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
