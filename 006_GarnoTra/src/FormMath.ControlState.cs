/*
 * Keeps the form's controls in step with the connected terminal and turns panel fields into
 * records. The constructor builds the device and protocol table, loads the recent hosts, lets the
 * designer build the controls, wires device events to the logger and capture handlers, fills the
 * combo boxes from enum names, picks defaults and ends in the disconnected state through
 * ClearControls. ActivateTerminalActions and the Update methods enable what the device reports it
 * offers, and ClearControls undoes all of it. GetBioManagerRecord and GetDatabaseProxyRecord read
 * their panels through GetRecord into a LocalRecord. SavePreferences writes back the host list the
 * constructor read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    public partial class FormMath
    {
        /// <summary>
        /// The recent hosts are kept one a line in this file between runs.
        /// </summary>
        private static readonly string PREFERENCES_FILE = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarnoTra", "lastIPHost.txt");

        /// <summary>
        /// The file named by $env:SSLKEYLOGFILE, where TLS session keys go when the option is checked.
        /// </summary>
        private static string TLS_KEYLOG_FILE => Environment.GetEnvironmentVariable("SSLKEYLOGFILE");

        /// <summary>
        /// Key/value pairs shown in dataGridViewRegKeys by UpdateConfigProxyActions; the grid is
        /// bound to a list copied from it, so later edits show only after UpdateDataGrid runs
        /// again.
        /// </summary>
        private IDictionary<string, string> m_deviceConfigTable = new Dictionary<string, string>();
        /// <summary>
        /// User data copied into every record GetDatabaseProxyRecord builds; a record already built
        /// keeps its own copy when this table changes later.
        /// </summary>
        private IDictionary<string, string> m_recordUserDataTable = new Dictionary<string, string>();

        public FormMath()
        {
            // The designer code raises handlers that use the device and the protocol table.
            m_maDevice = new ValsaRenDevice();
            m_protocolTable = new Dictionary<string, ApplicationProtocol>
            {
                { "SIGMA", ApplicationProtocol.ThriftProtocol },
                { "MA2G", ApplicationProtocol.LegacyRalsalioProtocol },
            };
            // Read before InitializeComponent so handlers raised by the designer already see the
            // list; a missing file gives an empty list, and each line of the file is one host.
            lastIPHost = File.Exists(PREFERENCES_FILE) ? File.ReadAllLines(PREFERENCES_FILE).ToList() : new List<string>();

            InitializeComponent();

            // The logger wraps the richLogger control, which exists only after
            // InitializeComponent, so the logger and every subscription that writes to it must
            // come after that call.
            m_logger = new RichLogger(richLogger);
            m_maDevice.WriteLogEvent += (sender, e) => m_logger.WriteLine(e.Level, e.Text, e.Color);
            m_maDevice.CaptureStatusEvent += OnCaptureStatusEvent;
            m_maDevice.CaptureProgressEvent += OnCaptureProgressEvent;
            m_maDevice.CaptureQualityEvent += OnCaptureQualityEvent;
            m_maDevice.CaptureImageEvent += OnCaptureImageEvent;
            m_maDevice.CaptureConsolidationEvent += OnCaptureConsolidation;

            // Prefixed enums show their names without the prefix, so readers such as
            // GetBioParameters put the prefix back before parsing.
            comboBoxLogLevel.Items.AddRange(EnumNames<LogLevel>());
            comboCxType.Items.AddRange(EnumNames<ConnectionType>());
            comboFFD.Items.AddRange(EnumNames<FFDSecurityLevel>(FFD_SECURITY_LEVEL_PREFIX));
            comboFVP.Items.AddRange(EnumNames<FVPSecurityLevel>(FVP_SECURITY_LEVEL_PREFIX));
            // All eight identifier boxes list the BioDataIdentifier names; GetRecord maps a
            // selected index back to a value by position, which works because GetNames and
            // GetValues list members in the same order.
            foreach (ComboBox box in new[] { comboBioId1, comboBioId2, comboBioId3, comboBioId4, comboDbFinger1Id, comboDbFinger2Id, comboDbFinger3Id, comboDbFinger4Id })
            {
                box.Items.AddRange(EnumNames<BioDataIdentifier>());
            }
            comboLogType.Items.AddRange(EnumNames<OperationLogFilter>());
            comboLogActionStatus.Items.AddRange(EnumNames<OperationLogStatus>());
            comboLogActionType.Items.AddRange(EnumNames<LogAction>(LOG_ACTION_PREFIX));
            comboSpecialCard.Items.AddRange(EnumNames<SpecialCardType>(SPECIAL_CARD_PREFIX));
            comboSecurityPolicy.Items.AddRange(EnumNames<SecurityPolicy>());
            comboDesfireCipher.Items.AddRange(EnumNames<DesfireCipher>());
            comboDesfireAppCipher.Items.AddRange(EnumNames<DesfireCipher>());
            comboDesfireFileSecurity.Items.AddRange(EnumNames<DesfireFileSecurity>());
            foreach (ComboBox box in new[] { comboDesfireAppKey, comboDesfireFileReadKey, comboDesfireFileWriteKey, comboDesfireFileReadWriteKey, comboDesfireFileAccessKey })
            {
                box.Items.AddRange(EnumNames<ContactlessDesfireAppKeyNumber>(ACCESS_RIGHT_PREFIX));
            }
            foreach (ComboBox box in new[] { comboDesfireMasterKeyId, comboDesfireAppKeyId, comboKeyDesfireId })
            {
                box.Items.AddRange(EnumNames<DesfireKeyId>());
            }
            comboKeySEOSId.Items.AddRange(EnumNames<SeosKeyId>());
            comboKeyAesId.Items.AddRange(EnumNames<AesKeyId>());
            comboPassphraseId.Items.AddRange(EnumNames<PassphraseId>(PASSPHRASE_ID_PREFIX));
            listKeyResetKeys.Items.AddRange(EnumNames<ContactlessKeysType>());
            comboKeyboard.Items.AddRange(EnumNames<UserKeyboardType>());

            comboBoxLogLevel.SelectedItem = m_logger.CurrentLogLevel.ToString();
            comboCxType.SelectedItem = ConnectionType.TCP.ToString();
            comboAppProtocol.SelectedIndex = 0;
            // Each listed box starts on its first item; a box left with no items would throw on
            // SelectedIndex = 0, so every one must be filled above.
            foreach (ComboBox box in new[] { comboFFD, comboFVP, comboLogType, comboLogActionStatus, comboLogActionType, comboSpecialCard, comboSecurityPolicy, comboDesfireCipher, comboDesfireAppCipher, comboDesfireFileSecurity, comboDesfireAppKey, comboDesfireFileReadKey, comboDesfireFileWriteKey, comboDesfireFileReadWriteKey, comboDesfireFileAccessKey, comboDesfireMasterKeyId, comboDesfireAppKeyId, comboKeyDesfireId, comboKeySEOSId, comboKeyAesId, comboPassphraseId })
            {
                box.SelectedIndex = 0;
            }

            // Called last so the form opens with no proxy tab and nothing that needs a terminal
            // enabled.
            ClearControls();
        }

        /// <summary>
        /// The enum's names in declaration order, with the prefix their readers add back cut off.
        /// </summary>
        private static object[] EnumNames<T>(string prefix = "")
        {
            // With a prefix such as "LVL_", the name "LVL_HIGH" becomes "HIGH", while a name
            // without that prefix is kept whole.
            return Enum.GetNames(typeof(T))
                .Select(name => name.StartsWith(prefix) ? name.Substring(prefix.Length) : name)
                .ToArray<object>();
        }

        /// <summary>
        /// Shows the proxy's tab and offers to delete it once created; hides it and offers to create
        /// it again once deleted.
        /// </summary>
        private void ToggleProxyButton(TabPage page, Button button, string name, bool created)
        {
            // Adding a page puts its tab after the tabs already shown, so tabs appear in the order
            // the proxies are created.
            if (created)
            {
                tabController.Controls.Add(page);
                button.Text = "Delete " + name;
            }
            else
            {
                tabController.Controls.Remove(page);
                button.Text = "Create " + name;
            }
        }

        /// <summary>
        /// A new array on each read; ClearControls and ActivateTerminalActions both walk it, so a
        /// proxy tab must be listed here to be hidden, reset and enabled with the others.
        /// </summary>
        private IEnumerable<(TabPage page, Button button, string name)> ProxyControls => new[]
        {
            (pageBioMgr, btnBioMgr, BIO_MANAGER_NAME),
            (pageConfigProxy, btnConfigProxy, CONFIG_PROXY_NAME),
            (pageDbProxy, btnDbProxy, DATABASE_PROXY_NAME),
            (pageCardEncoder, btnCardEncoder, CARD_ENCODER_NAME),
            (pageExtLinks, btnExtLinks, EXTERNAL_LINKS_NAME),
            (pageKeyMgt, btnKeyMgt, KEY_MANAGER_NAME),
            (pageLogProxy, btnLogProxy, LOG_PROXY_NAME),
            (pageScheduleMgr, btnScheduleMgr, SCHEDULE_MANAGER_NAME),
            (pageUserIface, btnUserIface, USER_INTERFACE_NAME),
        };

        /// <summary>
        /// Back to the state of a form with no terminal: no proxy tab, nothing that needs a terminal
        /// enabled, no terminal data shown.
        /// </summary>
        private void ClearControls()
        {
            foreach (var proxy in ProxyControls)
            {
                // Every proxy tab is removed and its button reset to the Create text, then
                // disabled until a terminal connects.
                ToggleProxyButton(proxy.page, proxy.button, proxy.name, false);
                proxy.button.Enabled = false;
            }
            // The user record page is not in ProxyControls, so it is removed on its own.
            tabController.Controls.Remove(pageUserRecord);

            groupBoxActions.Enabled = false;
            groupBoxLicense.Enabled = false;
            groupBoxAuthenticity.Enabled = false;
            dataGridViewTermInfo.DataSource = null;
            listFactorySettings.Items.Clear();
            listLicense.Items.Clear();
            listLocal.Items.Clear();
            listTerminal.Items.Clear();
            // Reset here so UpdateDatabaseProxyActions disables the database buttons until a
            // database is found again.
            m_deviceDatabaseExists = false;
            // Still runs with no terminal; the device's answers then leave the securisation
            // controls disabled.
            UpdateSecurizationActions();
        }

        /// <summary>
        /// Enables what the connected terminal offers.
        /// </summary>
        private void ActivateTerminalActions()
        {
            foreach (var proxy in ProxyControls)
            {
                // Buttons become usable, but the tabs stay hidden until each proxy is created
                // through ToggleProxyButton.
                proxy.button.Enabled = true;
            }

            groupBoxActions.Enabled = true;
            groupBoxLicense.Enabled = true;
            // Cleared before the add so a second activation does not list the factory settings
            // twice.
            listFactorySettings.Items.Clear();
            listFactorySettings.Items.AddRange(GetTerminalFactorySettings());
            btnHardReset.Enabled = m_maDevice.SupportsHardReset;
            btnUpdateSoft.Enabled = m_maDevice.IsUpgradeable;
            groupBoxAuthenticity.Enabled = m_maDevice.SupportsTerminalAuthentication;

            // A known state lets the user toggle the box; any other state shows it indeterminate
            // and locked, so an unknown state can't be switched by mistake.
            switch (m_maDevice.GetTerminalSecurityState())
            {
                case SecurityState.CONFIDENTIAL:
                    checkBoxSecurityState.CheckState = CheckState.Checked;
                    checkBoxSecurityState.Enabled = true;
                    break;
                case SecurityState.STANDARD:
                    checkBoxSecurityState.CheckState = CheckState.Unchecked;
                    checkBoxSecurityState.Enabled = true;
                    break;
                default:
                    checkBoxSecurityState.CheckState = CheckState.Indeterminate;
                    checkBoxSecurityState.Enabled = false;
                    break;
            }

            // The number of biometrics: a hand on a multi-finger sensor, none on a face sensor,
            // otherwise first, second and duress fingers.
            comboNumFingers.Items.Clear();
            if (m_maDevice.HasMultiFingerSensor)
            {
                lblNbBioData.Text = LABEL_NB_BIO_4_FINGERS;
                comboNumFingers.Items.AddRange(EnumNames<Hand>());
            }
            else if (m_maDevice.HasVisionPassSensor)
            {
                lblNbBioData.Text = LABEL_NB_BIO_VISIONPASS;
            }
            else
            {
                lblNbBioData.Text = LABEL_NB_BIO_NB_FINGERS;
                comboNumFingers.Items.AddRange(new object[] { "1", "2", "3" });
            }
            // A face sensor leaves the box empty, and setting SelectedIndex on an empty box would
            // throw, so a selection is made only when items exist.
            if (comboNumFingers.Items.Count > 0)
            {
                comboNumFingers.SelectedIndex = 0;
            }

            UpdateSecurizationActions();
        }

        /// <summary>
        /// The key log option is offered only for a secure connection with $env:SSLKEYLOGFILE set.
        /// </summary>
        private void ActivateTlsKeylog()
        {
            // Turning the option off also clears its check, so a check left from an earlier
            // connection never carries over.
            checkBoxTlsKeylog.Enabled = EnableTlsKeylog;
            if (!EnableTlsKeylog)
            {
                checkBoxTlsKeylog.Checked = false;
            }
        }

        /// <summary>
        /// Each securisation step is enabled once the terminal's connection configuration allows it.
        /// </summary>
        private void UpdateSecurizationActions()
        {
            // When the status can't be read, read is false and every control gated on it is
            // disabled; only btnSecPreparation depends on the connection alone.
            bool read = m_maDevice.GetConnectionConfigurationStatus(out bool isProxyReady, out bool isCaEnabled, out bool isPasswordModifiable, out bool isTcpEnabled, out bool isTlsEnabled);
            btnSecPreparation.Enabled = m_maDevice.IsConnected;
            // Each step needs the flags of the one before: the client CA also needs CA enabled,
            // the password needs it modifiable, and disabling TCP needs TLS, TCP and a secure
            // current connection.
            txtTerminalCert.Enabled = btnTerminalCert.Enabled = btnSecLoadCert.Enabled = read && isProxyReady;
            txtClientCA.Enabled = btnClientCA.Enabled = read && isProxyReady && isCaEnabled;
            txtTerminalCertPass.Enabled = read && isProxyReady && isPasswordModifiable;
            btnSecReconnect.Enabled = read && isTlsEnabled;
            btnSecDisableTCP.Enabled = read && isTlsEnabled && isTcpEnabled && m_maDevice.IsConnectionSecure;
        }

        private void UpdateConfigProxyActions()
        {
            comboPredefinedTZ.Items.Clear();
            // Both lists are rebuilt from the device each time, so values from an earlier terminal
            // never remain.
            comboPredefinedTZ.Items.AddRange(m_maDevice.GetPredefinedTimeZoneList());
            comboIPChannel.Items.Clear();
            comboIPChannel.Items.AddRange(m_maDevice.GetIPChannels().Cast<object>().ToArray());
            if (comboIPChannel.Items.Count > 0)
            {
                comboIPChannel.SelectedIndex = 0;
            }

            // The network fields show the terminal's settings of the selected channel in the form
            // RecomposeIPSettings reads: address/prefix length, gateway, DNS list.
            IIpSettings ip = m_maDevice.RetrieveIpSettings().FirstOrDefault(settings => settings.GetIpChannel().Equals(comboIPChannel.SelectedItem));
            // No settings for the selected channel, including when no channel exists, leaves the
            // network fields as they were.
            if (ip != null)
            {
                string mask = ip.GetNetMaskOrPrefixLength();
                string prefix = IPAddress.TryParse(mask, out IPAddress netmask)
                    ? netmask.GetAddressBytes().Sum(b => Convert.ToString(b, 2).Count(bit => bit == '1')).ToString()
                    : mask;
                // In DHCP mode the field shows the host name; otherwise it shows address/prefix,
                // as in "address/24".
                txtIPHost.Text = ip.GetIsDhcpMode() ? ip.GetHostName() : ip.GetIpAddress() + "/" + prefix;
                txtIPGateway.Text = ip.GetGatewayAddress();
                // Empty DNS entries are dropped, so one DNS server gives a single address with no
                // trailing comma.
                txtIPDNS.Text = string.Join(",", new[] { ip.GetPreferredDnsAddress(), ip.GetAlternateDnsAddress() }.Where(dns => !string.IsNullOrEmpty(dns)));
            }

            IMobileNetworkSettings mobile = m_maDevice.RetrieveMobileNetworkSettings();
            // Without mobile settings the mobile fields keep their current text.
            if (mobile != null)
            {
                txtAccessPointName.Text = mobile.GetAccessPointName();
                txtUsername.Text = mobile.GetUsername();
                pwdPINCode.Text = mobile.GetPinCode();
                txtAccessNumber.Text = mobile.GetAccessNumber();
            }
            UpdateDataGrid(dataGridViewRegKeys, m_deviceConfigTable);
            UpdateSecurizationActions();
        }

        /// <summary>
        /// The database structure is created or destroyed only under the SOP protocol; the user
        /// actions need a database.
        /// </summary>
        private void UpdateDatabaseProxyActions()
        {
            // LegacyRalsalioProtocol is the one the constructor maps from "MA2G"; create is
            // offered only while no database exists and destroy only while one does.
            bool structure = ApplicationProtocol.LegacyRalsalioProtocol == m_deviceProtocol;
            btnCreateDb.Enabled = structure && !m_deviceDatabaseExists;
            btnDestroyDb.Enabled = structure && m_deviceDatabaseExists;
            btnEraseDb.Enabled = m_deviceDatabaseExists;
            btnAddUsers.Enabled = m_deviceDatabaseExists;
            btnRemoveUsers.Enabled = m_deviceDatabaseExists;
            btnUpdateTerminal.Enabled = m_deviceDatabaseExists;
            btnUpdatePublic.Enabled = m_deviceDatabaseExists;
            btnRetrieveAllUserIDs.Enabled = m_deviceDatabaseExists;
            toolTipMAD.SetToolTip(dataGridViewUserData, m_maDevice.IsSigmaSeries ? MA5G_USER_DATA_TOOLTIP : MA2G_USER_DATA_TOOLTIP);
            UpdateRetrieveUserButtonState();
        }

        private void UpdateRetrieveUserButtonState()
        {
            // Retrieving users needs both a database and at least one entry in listTerminal.
            btnRetrieveUsers.Enabled = m_deviceDatabaseExists && listTerminal.Items.Count > 0;
        }

        private void UpdateEncoderActions()
        {
            ChangeNumberOfProfiles(CardProfileType.RESET_ALL, false);
            // The DESFire lists are emptied so the next profile is composed from nothing.
            listDesfireApplication.Items.Clear();
            listDesfireFile.Items.Clear();
            listDesfireAccessKey.Items.Clear();
        }

        private void UpdateUserInterfaceActions()
        {
            // Both groups need a screen on the terminal.
            groupBoxDisplayScreen.Enabled = m_maDevice.HasScreen;
            groupBoxUserInput.Enabled = m_maDevice.HasScreen;
        }

        private static void UpdateDataGrid(DataGridView grid, IDictionary<string, string> table)
        {
            // ToList turns the pairs into a list the grid shows as Key and Value columns; the grid
            // holds that copy, not the dictionary.
            grid.DataSource = table.ToList();
        }

        private BioParameters GetBioParameters()
        {
            // The combo shows names without their prefix, so it is added back; a failed parse
            // leaves the enum's zero value.
            Enum.TryParse(FFD_SECURITY_LEVEL_PREFIX + comboFFD.SelectedItem, out FFDSecurityLevel ffd);
            Enum.TryParse(FVP_SECURITY_LEVEL_PREFIX + comboFVP.SelectedItem, out FVPSecurityLevel fvp);
            return new BioParameters
            {
                FalseFingerDetectionLevel = ffd,
                FingerVPSecurityLevel = fvp,
                AcquisitionQualityThreshold = Convert.ToUInt32(numQuality.Value),
                JuvenileCoder = checkBoxJuvenile.Checked,
                AdvancedSecurityLevelsCompatibility = checkBoxAdvSecurity.Checked,
                DetectLatentFingerprint = checkBoxLatent.Checked,
                AcquireDuressFinger = checkBoxDuress.Checked,
                CaptureLeftHand = Hand.Left.ToString().Equals(comboNumFingers.SelectedItem),
                AdditionalTemplateFormatList = listTemplateFormat.SelectedItems.Cast<string>()
                    .Select(name => (BioDataFormat)Enum.Parse(typeof(BioDataFormat), name)).ToList(),
            };
        }

        /// <summary>
        /// The record the Record panel shows: its four template files with their identifiers, as a
        /// hand, a face or contact fingers as the sensor takes them.
        /// </summary>
        private LocalRecord GetBioManagerRecord()
        {
            // Null formats, so GetRecord never sets a template format for this panel.
            return GetRecord(txtRecordId.Text, txtRecFirstName.Text, txtRecLastName.Text,
                new[] { txtRecFinger1Path, txtRecFinger2Path, txtRecFinger3Path, txtRecFinger4Path },
                new[] { comboBioId1, comboBioId2, comboBioId3, comboBioId4 }, null);
        }

        /// <summary>
        /// The record the DatabaseProxy panel shows, with its template formats, duplicate check and
        /// user data.
        /// </summary>
        private LocalRecord GetDatabaseProxyRecord()
        {
            LocalRecord record = GetRecord(txtDbRecId.Text, txtDbFirstName.Text, txtDbLastName.Text,
                new[] { txtDbFinger1Path, txtDbFinger2Path, txtDbFinger3Path, txtDbFinger4Path },
                new[] { comboDbFinger1Id, comboDbFinger2Id, comboDbFinger3Id, comboDbFinger4Id },
                new[] { comboDbTemplateFormat1, comboDbTemplateFormat2, comboDbTemplateFormat3, comboDbTemplateFormat4 });
            record.DuplicateDetectionEnabled = checkBoxDuplicate.Checked;
            // Copied so later edits to the table don't reach a record already built.
            record.UserData = new Dictionary<string, string>(m_recordUserDataTable);
            return record;
        }

        private LocalRecord GetRecord(string id, string firstName, string lastName, TextBox[] paths, ComboBox[] identifiers, ComboBox[] formats)
        {
            // One Finger per path slot: the identifier is taken by index from the enum's values,
            // and a format only when format boxes are given and the text parses.
            var record = new LocalRecord(id, firstName, lastName);
            var biometrics = new List<Finger>();
            for (int i = 0; i < paths.Length; i++)
            {
                var finger = new Finger { URI = paths[i].Text };
                if (identifiers[i].SelectedIndex >= 0)
                {
                    finger.Identifier = (BioDataIdentifier)Enum.GetValues(typeof(BioDataIdentifier)).GetValue(identifiers[i].SelectedIndex);
                }
                if (formats != null && Enum.TryParse(formats[i].SelectedItem as string, out BioDataFormat format))
                {
                    finger.Format = format;
                }
                // An invalid finger becomes null rather than being skipped, so slot positions stay
                // fixed for the indexing below.
                biometrics.Add(finger.IsValid ? finger : null);
            }

            if (m_maDevice.HasMultiFingerSensor)
            {
                // A failed parse leaves the default Hand, which then picks RightHand unless it is
                // Left.
                Enum.TryParse(comboNumFingers.SelectedItem as string, out Hand hand);
                record.SelectedHand = hand;
                // Null slots are dropped here, so the hand holds only the valid fingers, in slot
                // order.
                var hand_fingers = new WaveHand(hand, biometrics.Where(finger => finger != null));
                if (hand == Hand.Left)
                {
                    record.LeftHand = hand_fingers;
                }
                else
                {
                    record.RightHand = hand_fingers;
                }
            }
            else if (m_maDevice.HasVisionPassSensor)
            {
                // Only the first slot is read as the face; the others are ignored.
                Finger face = biometrics[0];
                record.Face = face == null ? null : new Face(face.URI, face.Format, face.Identifier);
            }
            else
            {
                // The first three slots map to first, second and duress fingers; the fourth slot
                // is not used.
                record.FirstFinger = biometrics[0];
                record.SecondFinger = biometrics[1];
                record.DuressFinger = biometrics[2];
            }
            return record;
        }

        /// <summary>
        /// A null hand or an empty finger slot gives an empty string.
        /// </summary>
        private static string GetFingerUri(WaveHand hand, int index) => hand?.Fingers[index]?.URI ?? string.Empty;

        /// <summary>
        /// An empty slot shows the identifier of the hand's finger at that place.
        /// </summary>
        private static BioDataIdentifier GetFingerIdentifier(WaveHand hand, int index) =>
            hand?.Fingers[index]?.Identifier ?? hand?.Identifiers[index] ?? new BioDataIdentifier();

        /// <summary>
        /// An empty slot or null hand gives the default BioDataFormat.
        /// </summary>
        private static BioDataFormat GetFingerFormat(WaveHand hand, int index) => hand?.Fingers[index]?.Format ?? new BioDataFormat();

        private void SavePreferences()
        {
            // The folder is created first because WriteAllLines does not create it;
            // CreateDirectory does nothing when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(PREFERENCES_FILE));
            File.WriteAllLines(PREFERENCES_FILE, lastIPHost);
        }
    }
}
