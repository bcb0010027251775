/*
 * Connects the form to a biometric terminal and turns its connection and network controls into
 * values the device wrapper m_maDevice can use. Event handlers read the connection type, protocol,
 * host, port and TLS file paths, then reconfigure the dependent controls or call Connect,
 * ReconnectTLS and the proxy create/delete methods. On success the template-format lists are
 * refilled from what the device supports. UpdateDisplayedRecords copies a LocalRecord into two
 * panels, and RecomposeIPSettings runs host, gateway and DNS text through ValidateHost with one
 * shared IpVersion, so all three must agree on the IP version. Several handlers set a combo's
 * selection themselves, which raises their SelectedIndexChanged handler again before they finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    public partial class FormMath
    {
        /// <summary>
        /// Copies a record into the Record panel and the Database/Enroll panel and returns true; a
        /// null record returns false and leaves every control as it was. The sensor kind picks the
        /// slot layout: multi-finger devices fill four slots from the wave hand, face devices use
        /// slot 1 only, and other devices use slots 1–3 for first, second and duress fingers.
        /// </summary>
        private bool UpdateDisplayedRecords(LocalRecord record)
        {
            if (record == null)
            {
                return false;
            }

            // Display the records from File DB in panel Record
            txtRecordId.Text = record.Identifier;
            txtRecFirstName.Text = record.FirstName;
            txtRecLastName.Text = record.LastName;

            // Slots 0..3 of the wave hand map in order to the four path boxes and identifier
            // combos.
            if (m_maDevice.HasMultiFingerSensor)
            {
                WaveHand wh = record.GetWaveHand();
                txtRecFinger1Path.Text = GetFingerUri(wh, 0);
                txtRecFinger2Path.Text = GetFingerUri(wh, 1);
                txtRecFinger3Path.Text = GetFingerUri(wh, 2);
                txtRecFinger4Path.Text = GetFingerUri(wh, 3);
                comboBioId1.SelectedIndex = GetFingerIdentifier(wh, 0).GetIndex();
                comboBioId2.SelectedIndex = GetFingerIdentifier(wh, 1).GetIndex();
                comboBioId3.SelectedIndex = GetFingerIdentifier(wh, 2).GetIndex();
                comboBioId4.SelectedIndex = GetFingerIdentifier(wh, 3).GetIndex();
            }
            else if (m_maDevice.HasVisionPassSensor)
            {
                // Face devices show the face URI in the first slot and mark the other three as
                // undefined.
                txtRecFinger1Path.Text = record.FaceURI;
                txtRecFinger2Path.Text = String.Empty;
                txtRecFinger3Path.Text = String.Empty;
                txtRecFinger4Path.Text = String.Empty;
                comboBioId1.SelectedIndex = BioDataIdentifier.BIOITEM_TYPE_FACE.GetIndex();
                comboBioId2.SelectedIndex = BioDataIdentifier.BIOITEM_TYPE_UNDEFINED.GetIndex();
                comboBioId3.SelectedIndex = BioDataIdentifier.BIOITEM_TYPE_UNDEFINED.GetIndex();
                comboBioId4.SelectedIndex = BioDataIdentifier.BIOITEM_TYPE_UNDEFINED.GetIndex();
            }
            else
            {
                txtRecFinger1Path.Text = record.FirstFingerURI;
                txtRecFinger2Path.Text = record.SecondFingerURI;
                txtRecFinger3Path.Text = record.DuressFingerURI;
                // Slot 4 stays empty here because slot 3 already holds the duress finger.
                txtRecFinger4Path.Text = String.Empty; // MSO does not manage a duress finger and an additional finger simultaneously
                comboBioId1.SelectedIndex = record.FirstFingerIdentifier.GetIndex();
                comboBioId2.SelectedIndex = record.SecondFingerIdentifier.GetIndex();
                comboBioId3.SelectedIndex = record.DuressFingerIdentifier.GetIndex();
                comboBioId4.SelectedIndex = BioDataIdentifier.BIOITEM_TYPE_UNDEFINED.GetIndex();
            }

            // Display the records in database from MSO in panels Database & Enroll
            txtDbRecId.Text = record.Identifier;
            txtDbFirstName.Text = record.FirstName;
            txtDbLastName.Text = record.LastName;
            if (m_maDevice.HasMultiFingerSensor)
            {
                WaveHand wh = record.GetWaveHand();
                txtDbFinger1Path.Text = GetFingerUri(wh, 0);
                txtDbFinger2Path.Text = GetFingerUri(wh, 1);
                txtDbFinger3Path.Text = GetFingerUri(wh, 2);
                txtDbFinger4Path.Text = GetFingerUri(wh, 3);
                comboDbFinger1Id.SelectedIndex = GetFingerIdentifier(wh, 0).GetIndex();
                comboDbFinger2Id.SelectedIndex = GetFingerIdentifier(wh, 1).GetIndex();
                comboDbFinger3Id.SelectedIndex = GetFingerIdentifier(wh, 2).GetIndex();
                comboDbFinger4Id.SelectedIndex = GetFingerIdentifier(wh, 3).GetIndex();
                // Format combos are set by item text, so a format name missing from the list (for
                // example before a connection filled it) selects nothing.
                comboDbTemplateFormat1.SelectedItem = GetFingerFormat(wh, 0).ToString();
                comboDbTemplateFormat2.SelectedItem = GetFingerFormat(wh, 1).ToString();
                comboDbTemplateFormat3.SelectedItem = GetFingerFormat(wh, 2).ToString();
                comboDbTemplateFormat4.SelectedItem = GetFingerFormat(wh, 3).ToString();
            }
            else if (m_maDevice.HasVisionPassSensor)
            {
                txtDbFinger1Path.Text = record.FaceURI;
                comboDbFinger1Id.SelectedIndex = BioDataIdentifier.BIOITEM_TYPE_FACE.GetIndex();
                // The format is only written when a face template exists; otherwise the combo
                // keeps whatever format it showed before.
                if (record.Face != null)
                {
                    comboDbTemplateFormat1.SelectedItem = record.Face.Format.ToString();
                }

                txtDbFinger2Path.Text = String.Empty;
                // Unused slots are selected by item text and reset to the first format entry.
                comboDbFinger2Id.SelectedItem = "BIOITEM_TYPE_UNDEFINED";
                comboDbTemplateFormat2.SelectedIndex = 0;

                txtDbFinger3Path.Text = String.Empty;
                comboDbFinger3Id.SelectedItem = "BIOITEM_TYPE_UNDEFINED";
                comboDbTemplateFormat3.SelectedIndex = 0;

                txtDbFinger4Path.Text = String.Empty;
                comboDbFinger4Id.SelectedItem = "BIOITEM_TYPE_UNDEFINED";
                comboDbTemplateFormat4.SelectedIndex = 0;
            }
            else
            {
                txtDbFinger1Path.Text = record.FirstFingerURI;
                comboDbFinger1Id.SelectedIndex = record.FirstFingerIdentifier.GetIndex();
                // Each finger's format is updated only when that finger has template data, so
                // empty fingers keep the previous selection.
                if (record.FirstFinger != null)
                {
                    comboDbTemplateFormat1.SelectedItem = record.FirstFinger.Format.ToString();
                }

                txtDbFinger2Path.Text = record.SecondFingerURI;
                comboDbFinger2Id.SelectedIndex = record.SecondFingerIdentifier.GetIndex();
                if (record.SecondFinger != null)
                {
                    comboDbTemplateFormat2.SelectedItem = record.SecondFinger.Format.ToString();
                }

                txtDbFinger3Path.Text = record.DuressFingerURI;
                comboDbFinger3Id.SelectedIndex = record.DuressFingerIdentifier.GetIndex();
                if (record.DuressFinger != null)
                {
                    comboDbTemplateFormat3.SelectedItem = record.DuressFinger.Format.ToString();
                }

                txtDbFinger4Path.Text = String.Empty; // MSO does not manage additional and duress fingers simultaneously
                comboDbFinger4Id.SelectedItem = "BIOITEM_TYPE_UNDEFINED";
                comboDbTemplateFormat4.SelectedIndex = 0;
            }

            checkBoxDuplicate.Checked = record.DuplicateDetectionEnabled;

            // A null UserData is replaced by an empty dictionary, so the grid and later edits
            // always work on a non-null table.
            m_recordUserDataTable = record.UserData ?? new Dictionary<string, string>();
            UpdateDataGrid(dataGridViewUserData, m_recordUserDataTable);
            m_logger.WriteLine(LogLevel.INFO, "User has been loaded in the Record box.");

            return true;
        }

        /// <summary>
        /// Builds the factory-reset option names shown for the current protocol, with
        /// FACTORY_SETTINGS_PREFIX cut off each enum name. With a prefix of FACTORY_, for example,
        /// FACTORY_USER_DB becomes USER_DB. Substring throws if an enum name is shorter than the
        /// prefix.
        /// </summary>
        private string[] GetTerminalFactorySettings()
        {
            List<FactoryResetSettings> list;
            switch (m_deviceProtocol)
            {
                // The legacy protocol offers exactly these four settings, in this order.
                case ApplicationProtocol.LegacyRalsalioProtocol:
                    list = new List<FactoryResetSettings>
                    {
                        FactoryResetSettings.FACTORY_CONFIGURATION_PARAMETERS,
                        FactoryResetSettings.FACTORY_USER_DB,
                        FactoryResetSettings.FACTORY_CRYPTO_KEYS,
                        FactoryResetSettings.FACTORY_SSL_COMPONENTS,
                    };
                    break;
                case ApplicationProtocol.ThriftProtocol:
                    // The Thrift protocol starts from every enum value, in the order
                    // Enum.GetValues returns, and then drops two of them.
                    list = Enum.GetValues(typeof(FactoryResetSettings)).Cast<FactoryResetSettings>().ToList();
                    list.Remove(FactoryResetSettings.FACTORY_SSL_COMPONENTS); // Per SIGMA specification, FRST_TLS setting is forbidden
                    list.Remove(FactoryResetSettings.FACTORY_CRYPTO_KEYS); // Only FRST_ALL can be used to delete PKI Material
                    break;
                default:
                    // Any other protocol, including APP_PROTOCOL_COMMON, throws instead of
                    // returning an empty list.
                    throw new NotSupportedException("This protocol is not supported.");
            }

            // The projections only keep the suffix after the prefix; the value and full name are
            // not returned.
            return list
                .Select(value => new { value, name = Enum.GetName(typeof(FactoryResetSettings), value) })
                .Select(pair => new { pair, suffix = pair.name.Substring(FACTORY_SETTINGS_PREFIX.Length) })
                .Select(triple => triple.suffix)
                .ToArray();
        }

        /// <summary>
        /// Fixes or checks the IP version shared by several addresses. If none is fixed yet,
        /// compare becomes the version; otherwise a different, non-NONE compare fails. Example: ipv
        /// NONE with compare IPv6 sets ipv to IPv6 and returns true; ipv IPv4 with compare IPv6
        /// returns false; compare NONE always returns true and leaves ipv unchanged.
        /// </summary>
        private static bool CheckIPVersion(ref IpVersion ipv, IpVersion compare)
        {
            if (IpVersion.IP_VERSION_NONE == ipv)
            {
                ipv = compare;
            }
            else if (IpVersion.IP_VERSION_NONE != compare && compare != ipv)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates one address in the form host or host/n and strips the suffix from host. An IP
        /// literal sets is_ip, is rewritten to its canonical text and fixes the shared IP version.
        /// A hostname must pass the character check, and its suffix is read as a version hint
        /// rather than a mask. prefix_length only survives for IP literals; hostnames always return
        /// it as 0.
        /// </summary>
        private static bool ValidateHost(ref IpVersion ipv, ref String host, out byte prefix_length, out bool is_ip)
        {
            prefix_length = 0;
            is_ip = false;

            if (String.IsNullOrWhiteSpace(host))
            {
                return false;
            }

            // More than one slash, such as a/1/2, is rejected.
            String[] strs = host.Split('/');
            if (strs.Length > 2)
            {
                return false;
            }

            if (2 == strs.Length)
            {
                if (!Byte.TryParse(strs[1], out prefix_length) || prefix_length > IPV6_MAX_MASK)
                {
                    return false;
                }
            }

            host = strs[0];

            // Check if the string is an IP.
            IPAddress addr;
            if (IPAddress.TryParse(host, out addr))
            {
                is_ip = true;
                // Canonical form, for example 0:0:0:0:0:0:0:1 becomes ::1, so callers get
                // normalized text back through the ref parameter.
                host = addr.ToString();
                if (AddressFamily.InterNetworkV6 == addr.AddressFamily)
                {
                    return CheckIPVersion(ref ipv, IpVersion.IP_VERSION_6);
                }
                else if (AddressFamily.InterNetwork == addr.AddressFamily)
                {
                    // An IPv4 address with a mask above IPV4_MAX_MASK fails even though it passed
                    // the IPv6 bound.
                    if (prefix_length > IPV4_MAX_MASK)
                    {
                        return false;
                    }

                    return CheckIPVersion(ref ipv, IpVersion.IPv4);
                }
            }

            // Not an IP literal, so validation continues as a hostname.
            is_ip = false;

            // Check the string is an hostname
            if (Regex.Match(host, @"([ !""#$%&'()*+,/:;<=>?@\[\\\]\^_``{|}]|\.\.|\.-|-\.|^[.-]|-$)").Success)
            {
                return false;
            }

            // For hostnames a suffix of 4 or 6 selects the IP version, so printer/6 fixes IPv6 and
            // returns prefix 0. Any other suffix is ignored.
            if (4 == prefix_length)
            {
                prefix_length = 0;
                return CheckIPVersion(ref ipv, IpVersion.IPv4);
            }

            if (6 == prefix_length)
            {
                prefix_length = 0;
                return CheckIPVersion(ref ipv, IpVersion.IP_VERSION_6);
            }

            prefix_length = 0;
            return true;
        }

        /// <summary>
        /// Reads the network tab into IP settings and returns false if any part is invalid. Every
        /// out value is still assigned, so callers get usable values alongside the flag. ipv starts
        /// as NONE and is threaded through host, gateway and each DNS entry, so the first address
        /// that fixes a version forces the rest to match.
        /// </summary>
        private bool RecomposeIPSettings(out IpChannel channel, out IpVersion ipv, out bool dhcp, out String host, out byte prefix_length, out String gateway, out String[] dns)
        {
            bool retval = true;
            if (comboIPChannel.SelectedItem is IpChannel ip_channel)
            {
                channel = ip_channel;
            }
            else
            {
                // A missing or non-IpChannel selection falls back to Wifi.
                channel = IpChannel.Wifi;
            }

            ipv = IpVersion.IP_VERSION_NONE;
            gateway = txtIPGateway.Text.Trim();
            // The raw host text is kept, with no Trim, and ValidateHost narrows it to the part
            // before any slash.
            host = txtIPHost.Text;

            if (!String.IsNullOrWhiteSpace(txtIPHost.Text))
            {
                // An invalid host makes the result false.
                if (!ValidateHost(ref ipv, ref host, out prefix_length, out bool is_ip))
                {
                    retval = false;
                }
                dhcp = prefix_length == 0;

                if (IpVersion.IP_VERSION_NONE != ipv && prefix_length == 0 && String.IsNullOrWhiteSpace(host))
                {
                    retval = false;
                    host = "";
                }
            }
            else
            {
                // An empty host means DHCP with no fixed IP version.
                ipv = IpVersion.IP_VERSION_NONE;
                dhcp = true;
                prefix_length = 0;
            }

            if (!String.IsNullOrWhiteSpace(gateway))
            {
                // The gateway shares ipv with the host, so an IPv6 gateway after an IPv4 host
                // fails; any mask on the gateway is discarded.
                if (!ValidateHost(ref ipv, ref gateway, out _, out _))
                {
                    retval = false;
                }
            }
            else
            {
                // A blank gateway becomes null rather than an empty string.
                gateway = null;
            }

            if (!String.IsNullOrWhiteSpace(txtIPDNS.Text))
            {
                // DNS text is a comma-separated list, and every entry must be an IP literal of the
                // shared version. A hostname or invalid entry clears the list and stops, so dns
                // comes back as an empty array with false. Any /n suffix on an entry is removed
                // and ignored.
                List<string> addresses = new List<string>(2);
                string[] strs = txtIPDNS.Text.Split(',');
                foreach (string st in strs)
                {
                    string addr = st;
                    if (ValidateHost(ref ipv, ref addr, out _, out bool is_ip))
                    {
                        if (is_ip)
                        {
                            addresses.Add(addr);
                        }
                        else
                        {
                            addresses.Clear();
                            retval = false;
                            break;
                        }
                    }
                    else
                    {
                        addresses.Clear();
                        retval = false;
                        break;
                    }
                }

                dns = addresses.ToArray();
            }
            else
            {
                // A blank DNS field gives null, which differs from the empty array produced after
                // a failed entry.
                dns = null;
            }

            return retval;
        }

        /// <summary>
        /// Checks that value is hex text of whole bytes with a byte count from min_length to
        /// max_length inclusive. Example: 0A1B is 4 characters, so 2 bytes, and passes with min 1,
        /// max 16; ABC fails the even-length test first. An empty string passes the even-length
        /// test but fails the regex, which needs at least one digit. A null value throws on Length.
        /// </summary>
        private static bool HexadecimalCheck(string value, int min_length, int max_length)
        {
            if (0 != (value.Length % 2))
            {
                return false;
            }

            // \A and \Z anchor the whole string, so embedded spaces or a 0x prefix fail.
            if (!Regex.IsMatch(value, @"\A\b[0-9A-Fa-f]+\b\Z"))
            {
                return false;
            }

            int length = value.Length / 2;
            if (length < min_length || length > max_length)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both TLS and FactoryTls count as secure.
        /// </summary>
        private bool IsSelectedConnectionSecure
        {
            get => m_deviceConnectionType == ConnectionType.TLS
                || m_deviceConnectionType == ConnectionType.FactoryTls;
        }

        private bool EnableTlsKeylog
        {
            // Keylogging is only offered on a secure connection type and when TLS_KEYLOG_FILE is
            // set to non-blank text.
            get => IsSelectedConnectionSecure && !string.IsNullOrWhiteSpace(TLS_KEYLOG_FILE);
        }

        private void comboBoxLogLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An unparsable selection jumps to the last list entry, which raises this handler
            // again with that entry.
            if (!Enum.TryParse(comboBoxLogLevel.SelectedItem as string, out LogLevel logLevel))
            {
                comboBoxLogLevel.SelectedIndex = comboBoxLogLevel.Items.Count - 1;
                return;
            }

            // m_logger may not exist yet when the combo fires during form setup, so the level is
            // only applied when it does.
            if (m_logger != null)
            {
                m_logger.CurrentLogLevel = logLevel;
            }
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            richLogger.Clear();
        }

        /// <summary>
        /// Parses the chosen connection type into m_deviceConnectionType and reconfigures the host
        /// combo, port, TLS file controls and protocol combo for it. Unparsable text resets the
        /// choice to TCP, which raises this handler again.
        /// </summary>
        private void comboCxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboCxType.SelectedItem == null
                || !Enum.TryParse(comboCxType.SelectedItem as string, out m_deviceConnectionType))
            {
                comboCxType.SelectedItem = ConnectionType.TCP.ToString();
                return;
            }

            // The host list is rebuilt for every type, so hosts from TCP do not linger in USB
            // mode.
            comboHost.Items.Clear();
            switch (m_deviceConnectionType)
            {
                case ConnectionType.TCP:
                    if (lastIPHost != null)
                    {
                        // lastIPHost is the most-recently-used host list kept by btnConnect_Click;
                        // newest first.
                        comboHost.Items.AddRange(lastIPHost.ToArray());
                    }

                    comboHost.AccessibleDescription = ACCESS_DESC_TCP_TLS;
                    comboHost.DropDownStyle = ComboBoxStyle.DropDown;
                    comboHost.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    comboHost.AutoCompleteSource = AutoCompleteSource.ListItems;

                    lblHost.Text = LABEL_TCP_TLS_HOST;
                    // Each network type sets its default port here, so any port the user typed
                    // earlier is overwritten.
                    numPort.Value = ValsaRenDevice.DEFAULT_UNSECURE_PORT;
                    numPort.Enabled = true;
                    txtTerminalCA.Enabled = false;
                    btnTerminalCA.Enabled = false;
                    txtClientCert.Enabled = false;
                    btnClientCert.Enabled = false;
                    txtClientCertPass.Enabled = false;
                    comboAppProtocol.Enabled = true;
                    break;

                case ConnectionType.TLS:
                    if (lastIPHost != null)
                    {
                        comboHost.Items.AddRange(lastIPHost.ToArray());
                    }

                    comboHost.AccessibleDescription = ACCESS_DESC_TCP_TLS;
                    comboHost.DropDownStyle = ComboBoxStyle.DropDown;
                    comboHost.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    comboHost.AutoCompleteSource = AutoCompleteSource.ListItems;

                    lblHost.Text = LABEL_TCP_TLS_HOST;
                    numPort.Value = ValsaRenDevice.DEFAULT_SECURE_PORT;
                    numPort.Enabled = true;
                    // Only plain TLS takes a terminal CA and client certificate; FactoryTls
                    // disables them.
                    txtTerminalCA.Enabled = true;
                    btnTerminalCA.Enabled = true;
                    txtClientCert.Enabled = true;
                    btnClientCert.Enabled = true;
                    txtClientCertPass.Enabled = true;
                    comboAppProtocol.Enabled = true;
                    break;

                case ConnectionType.FactoryTls:
                    if (lastIPHost != null)
                    {
                        comboHost.Items.AddRange(lastIPHost.ToArray());
                    }

                    comboHost.AccessibleDescription = ACCESS_DESC_TCP_TLS;
                    comboHost.DropDownStyle = ComboBoxStyle.DropDown;
                    comboHost.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    comboHost.AutoCompleteSource = AutoCompleteSource.ListItems;

                    lblHost.Text = LABEL_TCP_TLS_HOST;
                    numPort.Value = ValsaRenDevice.DEFAULT_SECURE_PORT;
                    numPort.Enabled = true;
                    txtTerminalCA.Enabled = false;
                    btnTerminalCA.Enabled = false;
                    txtClientCert.Enabled = false;
                    btnClientCert.Enabled = false;
                    txtClientCertPass.Enabled = false;
                    // FactoryTls, Serial and USB pin the protocol to the first entry and lock the
                    // combo.
                    comboAppProtocol.Enabled = false;
                    comboAppProtocol.SelectedIndex = 0;
                    break;

                case ConnectionType.Serial:
                    comboHost.Items.Add("COM1");
                    comboHost.AccessibleDescription = ACCESS_DESC_SERIAL;
                    comboHost.DropDownStyle = ComboBoxStyle.Simple;
                    comboHost.AutoCompleteMode = AutoCompleteMode.None;

                    lblHost.Text = LABEL_SERIAL_PORT;
                    numPort.Enabled = false;
                    txtTerminalCA.Enabled = false;
                    btnTerminalCA.Enabled = false;
                    txtClientCert.Enabled = false;
                    btnClientCert.Enabled = false;
                    txtClientCertPass.Enabled = false;
                    comboAppProtocol.Enabled = false;
                    comboAppProtocol.SelectedIndex = 0;

                    // Setting the type to USB raises this handler again, which rebuilds the host
                    // list from USB devices. The COM1 entry and serial settings are therefore
                    // replaced before this call returns.
                    comboCxType.SelectedItem = ConnectionType.USB.ToString(); // ... for the main USB HID port ...
                    break;

                case ConnectionType.USB:
                    // USB hosts come from devices currently enumerated by the wrapper, in a fixed
                    // drop-down list.
                    comboHost.Items.AddRange(m_maDevice.EnumerateUsbDevice());
                    comboHost.AccessibleDescription = ACCESS_DESC_USB_SN;
                    comboHost.DropDownStyle = ComboBoxStyle.DropDownList;

                    lblHost.Text = LABEL_USB_SN;
                    numPort.Enabled = false;
                    txtTerminalCA.Enabled = false;
                    btnTerminalCA.Enabled = false;
                    txtClientCert.Enabled = false;
                    btnClientCert.Enabled = false;
                    txtClientCertPass.Enabled = false;
                    comboAppProtocol.Enabled = false;
                    comboAppProtocol.SelectedIndex = 0;
                    break;

                default:
                    comboCxType.SelectedItem = ConnectionType.TCP.ToString();
                    break;
            }

            if (comboHost.Items.Count > 0)
            {
                // The first entry (the latest host or first USB device) is preselected when there
                // is one.
                comboHost.SelectedIndex = 0;
            }

            // Runs after every branch so the keylog option follows the new connection type.
            ActivateTlsKeylog();
        }

        /// <summary>
        /// Maps the protocol name through m_protocolTable into m_deviceProtocol and enables the
        /// database create/destroy buttons only for the legacy protocol. A null selection, an
        /// unknown name or APP_PROTOCOL_COMMON forces index 0, which raises this handler again when
        /// the index actually changes.
        /// </summary>
        private void comboAppProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboAppProtocol.SelectedItem == null)
            {
                comboAppProtocol.SelectedIndex = 0;
                return;
            }

            string protocol = comboAppProtocol.SelectedItem as string;
            // TryGetValue writes straight into the field, so m_deviceProtocol changes even when
            // the lookup fails.
            if (!m_protocolTable.TryGetValue(protocol, out m_deviceProtocol))
            {
                comboAppProtocol.SelectedIndex = 0;
                return;
            }

            switch (m_deviceProtocol)
            {
                case ApplicationProtocol.APP_PROTOCOL_COMMON:
                    comboAppProtocol.SelectedIndex = 0;
                    break;

                case ApplicationProtocol.LegacyRalsalioProtocol:
                    btnDestroyDb.Enabled = true;
                    btnCreateDb.Enabled = true;
                    break;

                default:
                    btnDestroyDb.Enabled = false;
                    btnCreateDb.Enabled = false;
                    break;
            }
        }

        private void numConnectTimeout_ValueChanged(object sender, EventArgs e)
        {
            // The timeout goes to the device at once, before any connect; a fractional value is
            // rounded by Convert.ToUInt32.
            m_maDevice.ConnectionTimeoutInMs = Convert.ToUInt32(numConnectTimeout.Value);
        }

        private void btnTerminalCA_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDlgTerminalCA.ShowDialog();
            if (DialogResult.OK == result)
            {
                txtTerminalCA.Text = openFileDlgTerminalCA.FileName;
            }
        }

        private void btnClientCert_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDlgClientCert.ShowDialog();
            if (DialogResult.OK == result)
            {
                txtClientCert.Text = openFileDlgClientCert.FileName;
            }
        }

        private void txtTerminalCA_TextChanged(object sender, EventArgs e)
        {
            // Keeps the dialog's starting file in step with typed text, so the dialog opens on the
            // current path.
            openFileDlgTerminalCA.FileName = txtTerminalCA.Text;
        }

        private void txtClientCert_TextChanged(object sender, EventArgs e)
        {
            openFileDlgClientCert.FileName = txtClientCert.Text;
        }

        /// <summary>
        /// Builds link and TLS settings from the controls and connects with the protocol named in
        /// the combo text, not m_deviceProtocol. An unknown name is logged and nothing is
        /// attempted. The format lists are cleared even when Connect fails, so after a failure they
        /// stay empty until a later success.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            string protocol = comboAppProtocol.Text;
            if (!m_protocolTable.TryGetValue(protocol, out ApplicationProtocol deviceProtocol))
            {
                m_logger.WriteLine(LogLevel.ERROR, String.Format("Invalid protocol '{0}' selected", protocol));
                return;
            }

            TerminalLink terminalLink = new TerminalLink
            {
                Type = m_deviceConnectionType,
                Host = comboHost.Text,
                Port = Convert.ToUInt16(numPort.Value),
            };

            TlsParameters tlsParameters = new TlsParameters
            {
                TerminalCertAuthPath = txtTerminalCA.Text,
                ClientCertPath = txtClientCert.Text,
                ClientCertPassword = txtClientCertPass.Text,
                TlsKeylogFile = (checkBoxTlsKeylog.CheckState == CheckState.Checked) ? TLS_KEYLOG_FILE : null,
            };

            bool ret = m_maDevice.Connect(terminalLink, deviceProtocol, tlsParameters);
            comboBioTemplateFormat.Items.Clear();
            comboDbTemplateFormat1.Items.Clear();
            comboDbTemplateFormat2.Items.Clear();
            comboDbTemplateFormat3.Items.Clear();
            comboDbTemplateFormat4.Items.Clear();
            listTemplateFormat.Items.Clear();
            if (ret)
            {
                switch (m_deviceConnectionType)
                {
                    case ConnectionType.USB:
                    case ConnectionType.TCP:
                    case ConnectionType.TLS:
                        // Moves the host to the front of the recent list without duplicates. USB
                        // serial numbers go into the same list, while FactoryTls and Serial hosts
                        // are not recorded.
                        if (lastIPHost.Contains(comboHost.Text))
                        {
                            lastIPHost.Remove(comboHost.Text);
                        }

                        lastIPHost.Insert(0, comboHost.Text);
                        break;

                    default:
                        break;
                }

                ActivateTerminalActions();
                dataGridViewTermInfo.DataSource = m_maDevice.GetTerminalInfo();

                // The four database format combos use a different filter flag from the format list
                // and the enrollment combo.
                string[] templateFormats = ValsaRenDevice.GetFilteredEnumNames<BioDataFormat>(m_maDevice.SupportsBioDataFormat, false).ToArray();
                listTemplateFormat.Items.AddRange(ValsaRenDevice.GetFilteredEnumNames<BioDataFormat>(m_maDevice.SupportsBioDataFormat, true).ToArray());
                comboBioTemplateFormat.Items.AddRange(ValsaRenDevice.GetFilteredEnumNames<BioDataFormat>(m_maDevice.SupportsBioDataFormat, true).ToArray());
                comboDbTemplateFormat1.Items.AddRange(templateFormats);
                comboDbTemplateFormat2.Items.AddRange(templateFormats);
                comboDbTemplateFormat3.Items.AddRange(templateFormats);
                comboDbTemplateFormat4.Items.AddRange(templateFormats);
                // All format combos start on the device's default template type, selected by its
                // name.
                string defaultTemplateFormat = m_maDevice.GetDefaultTemplateType().ToString();
                comboBioTemplateFormat.SelectedItem = defaultTemplateFormat;
                comboDbTemplateFormat1.SelectedItem = defaultTemplateFormat;
                comboDbTemplateFormat2.SelectedItem = defaultTemplateFormat;
                comboDbTemplateFormat3.SelectedItem = defaultTemplateFormat;
                comboDbTemplateFormat4.SelectedItem = defaultTemplateFormat;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clearing controls after the reset empties the terminal views.
            m_maDevice.ResetConnection(); // disconnect or do nothing if not connected
            ClearControls();
        }

        private void txtClientCA_TextChanged(object sender, EventArgs e)
        {
            openFileDlgClientCA.FileName = txtClientCA.Text;
        }

        private void txtTerminalCert_TextChanged(object sender, EventArgs e)
        {
            openFileDlgTerminalCert.FileName = txtTerminalCert.Text;
        }

        private void btnClientCA_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDlgClientCA.ShowDialog();
            if (DialogResult.OK == result)
            {
                txtClientCA.Text = openFileDlgClientCA.FileName;
            }
        }

        private void btnTerminalCert_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDlgTerminalCert.ShowDialog();
            if (DialogResult.OK == result)
            {
                txtTerminalCert.Text = openFileDlgTerminalCert.FileName;
            }
        }

        /// <summary>
        /// Creates the proxies secure setup depends on: the config proxy always, and the
        /// key-management proxy under Thrift. A proxy's tab being present is taken to mean the
        /// proxy exists. The toggle handlers are called only when the tab is absent, because
        /// calling them when present would delete the proxy.
        /// </summary>
        private void btnSecPreparation_Click(object sender, EventArgs e)
        {
            if (!tabController.Controls.Contains(pageConfigProxy))
            {
                btnConfigProxy_Click(sender, e);
            }

            if (m_deviceProtocol == ApplicationProtocol.ThriftProtocol && !tabController.Controls.Contains(pageKeyMgt))
            {
                btnKeyMgt_Click(sender, e);
            }

            tabController.SelectedTab = pageConnection;
            UpdateSecurizationActions();
            m_logger.WriteLine(LogLevel.INFO, "Required proxies created.");
        }

        private void btnSecLoadCert_Click(object sender, EventArgs e)
        {
            // Loads the terminal certificate, client CA and password onto the device; on failure
            // nothing is logged or refreshed here.
            if (m_maDevice.ActivateSecureConnection(txtTerminalCert.Text, txtClientCA.Text, txtTerminalCertPass.Text))
            {
                UpdateSecurizationActions();
                m_logger.WriteLine(LogLevel.INFO, "Secured connection enabled.");
            }
        }

        /// <summary>
        /// Reconnects over TLS with the current form values. ReconnectTLS returns the new port, or
        /// 0 on failure, in which case the old connection stays active.
        /// </summary>
        private void btnSecReconnect_Click(object sender, EventArgs e)
        {
            TerminalLink terminalLink = new TerminalLink
            {
                Type = m_deviceConnectionType,
                Host = comboHost.Text,
                Port = Convert.ToUInt16(numPort.Value),
            };

            TlsParameters tlsParameters = new TlsParameters
            {
                TerminalCertAuthPath = txtTerminalCA.Text,
                ClientCertPath = txtClientCert.Text,
                ClientCertPassword = txtClientCertPass.Text,
                TlsKeylogFile = (checkBoxTlsKeylog.CheckState == CheckState.Checked) ? TLS_KEYLOG_FILE : null,
            };

            ushort port = m_maDevice.ReconnectTLS(terminalLink, tlsParameters);
            if (port == 0)
            {
                m_logger.WriteLine(LogLevel.ERROR, "Failed to reconnect using secured connection.");
                m_logger.WriteLine(LogLevel.VERBOSE, "Previous connection is still in use.");
            }
            else
            {
                // Switching the combo to TLS re-runs comboCxType_SelectedIndexChanged, which sets
                // the default secure port. The returned port is therefore written afterwards so it
                // is not overwritten.
                comboCxType.SelectedItem = ConnectionType.TLS.ToString();
                numPort.Value = port;

                m_logger.WriteLine(LogLevel.INFO, "Reconnection secured successfully.");
                // Old terminal data is cleared before the new connection's info and actions are
                // loaded.
                ClearControls();

                dataGridViewTermInfo.DataSource = m_maDevice.GetTerminalInfo();
                ActivateTerminalActions();
            }

            // Refreshed on both outcomes so the securization buttons reflect the current state.
            UpdateSecurizationActions();
        }

        private void btnSecDisableTCP_Click(object sender, EventArgs e)
        {
            if (!m_maDevice.DisableUnsecuredConnection())
            {
                m_logger.WriteLine(LogLevel.ERROR, "Failed to disable unsecure communication.");
                return;
            }

            m_logger.WriteLine(LogLevel.INFO, "Unsecure connection disabled.");
        }

        /// <summary>
        /// Toggles the biometric manager proxy. An existing tab means delete it and hide the tab;
        /// otherwise the tab is shown only if creation succeeds.
        /// </summary>
        private void btnBioMgr_Click(object sender, EventArgs e)
        {
            if (tabController.Controls.Contains(pageBioMgr))
            {
                m_maDevice.DeleteBioManager();
                ToggleProxyButton(pageBioMgr, btnBioMgr, BIO_MANAGER_NAME, false);
            }
            else if (m_maDevice.CreateBioManager())
            {
                ToggleProxyButton(pageBioMgr, btnBioMgr, BIO_MANAGER_NAME, true);
            }
        }

        /// <summary>
        /// Same toggle pattern for the configuration proxy; after creation the config actions are
        /// refreshed to match the new proxy.
        /// </summary>
        private void btnConfigProxy_Click(object sender, EventArgs e)
        {
            if (tabController.Controls.Contains(pageConfigProxy))
            {
                m_maDevice.DeleteConfigProxy();
                ToggleProxyButton(pageConfigProxy, btnConfigProxy, CONFIG_PROXY_NAME, false);
            }
            else if (m_maDevice.CreateConfigProxy())
            {
                ToggleProxyButton(pageConfigProxy, btnConfigProxy, CONFIG_PROXY_NAME, true);
                UpdateConfigProxyActions();
            }
        }
    }
}
