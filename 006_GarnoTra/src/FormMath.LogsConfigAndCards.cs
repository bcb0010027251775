/*
 * Connects the WinForms controls of this form to the device object m_maDevice for several groups
 * of operations: log queries, configuration keys, IP and mobile network settings, date, time and
 * access, smart cards, and keys. Most handlers read the controls, turn combo text into enum values
 * with a fallback when parsing fails, and pass the result to one m_maDevice call.
 * GetLogFilterCriteria builds the filter that every filtered log button shares, and returns null
 * when the filter is bad so callers skip the device call. The m_deviceConfigTable dictionary is
 * local state that the config handlers edit, fetch into and send. The card-profile counters change
 * only through ChangeNumberOfProfiles, which also decides whether Read Card and Write Card are
 * enabled.
 */
namespace GarnoTra
{
    #region System namespaces
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion
    using Ralsalio.ValsaRen.Maci;

    public partial class FormMath : Form
    {
        private void comboLogType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disables every filter input first and then enables only the ones that belong to the
            // chosen filter. Filters not listed, such as ALL, end with all inputs disabled.
            this.comboLogActionType.Enabled = false;
            this.comboLogActionStatus.Enabled = false;
            this.txtLogUserId.Enabled = false;
            this.txtLogStartDate.Enabled = false;
            this.txtLogEndDate.Enabled = false;
            this.checkLogPhotoPresence.Enabled = false;
            this.numLogIdMin.Enabled = false;
            this.numLogIdMax.Enabled = false;


            // An item that does not parse as an OperationLogFilter resets the combo to its first
            // item and returns with all inputs disabled. If that reset changes the index, this
            // handler runs again for the new item.
            if (!Enum.TryParse<OperationLogFilter>(this.comboLogType.SelectedItem as string, out var logFilter))
            {
                this.comboLogType.SelectedIndex = 0;
                return;
            }

            switch (logFilter)
            {
                case OperationLogFilter.STATUS:
                    this.comboLogActionStatus.Enabled = true;
                    break;
                case OperationLogFilter.DATE:
                    this.txtLogStartDate.Enabled = true;
                    this.txtLogEndDate.Enabled = true;
                    break;
                case OperationLogFilter.ACTION:
                    this.comboLogActionType.Enabled = true;
                    break;
                case OperationLogFilter.PHOTO:
                    this.checkLogPhotoPresence.Enabled = true;
                    break;
                case OperationLogFilter.USER:
                    this.txtLogUserId.Enabled = true;
                    break;
                case OperationLogFilter.ID:
                    this.numLogIdMin.Enabled = true;
                    this.numLogIdMax.Enabled = true;
                    break;
                default:
                    // Nothing to enable
                    break;
            }
        }



        #region Logs
        private void numLinesOfLog_ValueChanged(object sender, EventArgs e)
        {
            // Only terminals outside the MA_SIGMA_Series family are limited here. For them, 0
            // becomes MA2G_MAX_LOG_LINES, exactly 8001 becomes 1, and any other value above
            // MA2G_MAX_LOG_LINES is clamped down to it.
            if (m_maDevice.TerminalFamily != Family.MA_SIGMA_Series)
            {
                if (this.numLinesOfLog.Value == 0)
                    this.numLinesOfLog.Value = ValsaRenDevice.MA2G_MAX_LOG_LINES;
                else if (8001 == this.numLinesOfLog.Value)
                    this.numLinesOfLog.Value = 1;
                else if (this.numLinesOfLog.Value > ValsaRenDevice.MA2G_MAX_LOG_LINES)
                    this.numLinesOfLog.Value = ValsaRenDevice.MA2G_MAX_LOG_LINES;
            }
        }
        /// <summary>
        /// Builds the criteria shared by the filtered log buttons, and returns null after logging
        /// an error if a combo item does not parse. Callers check for null and skip the device call
        /// in that case.
        /// </summary>
        private LocalLogFilterCriteria GetLogFilterCriteria()
        {

            // Starts from defaults that set no limit (filter ALL, empty strings, ids 0 to
            // UInt64.MaxValue). Only the fields of the chosen filter are overwritten below.
            LocalLogFilterCriteria logCriteria = new LocalLogFilterCriteria
            {
                LineOffset = Convert.ToInt32(this.numLineOffset.Value),
                LineCount = Convert.ToInt32(this.numLinesOfLog.Value),
                LogFilter = OperationLogFilter.ALL,
                LogAction = LogAction.LOG_ACTION_NONE,
                LogStatus = OperationLogStatus.UNKNOWN,
                UserId = String.Empty,
                StartDate = String.Empty,
                EndDate = String.Empty,
                HasPhoto = false,
                StartLogId = 0,
                EndLogId = UInt64.MaxValue,
            };

            // The three-state checkbox maps as follows: checked means READ, unchecked means
            // UNREAD, and indeterminate means UNKNOWN, so logs are matched whether read or not.
            switch(this.checkLogRead.CheckState)
            {
                case CheckState.Checked:
                    logCriteria.ReadStatus = ReadStatus.READ;
                    break;
                case CheckState.Unchecked:
                    logCriteria.ReadStatus = ReadStatus.UNREAD;
                    break;
                case CheckState.Indeterminate:
                default:
                    logCriteria.ReadStatus = ReadStatus.UNKNOWN;
                    break;
            }


            // Parses straight into the LogFilter field. On failure the type combo goes back to its
            // first item and the method gives up.
            if (!Enum.TryParse<OperationLogFilter>(this.comboLogType.SelectedItem as string, out logCriteria.LogFilter))
            {
                this.comboLogType.SelectedIndex = 0;
                m_logger.WriteLine(LogLevel.ERROR, "Bad log type in filter.");
                return null;
            }

            // Only one filter's values are copied in. Inputs for other filters are ignored even if
            // they hold text.
            switch (logCriteria.LogFilter)
            {
                case OperationLogFilter.STATUS:
                    if (!Enum.TryParse<OperationLogStatus>(this.comboLogActionStatus.SelectedItem as string, out logCriteria.LogStatus))
                    {
                        this.comboLogActionStatus.SelectedIndex = 0;
                        m_logger.WriteLine(LogLevel.ERROR, "Bad log status in filter.");
                        return null;
                    }
                    break;
                case OperationLogFilter.DATE:
                    // Dates are passed as the raw text from the boxes, without any parsing or
                    // check here.
                    logCriteria.StartDate = this.txtLogStartDate.Text;
                    logCriteria.EndDate = this.txtLogEndDate.Text;
                    break;
                case OperationLogFilter.ACTION:
                    // Combo items hold the LogAction member name without LOG_ACTION_PREFIX, so the
                    // prefix is added before parsing.
                    if (!Enum.TryParse<LogAction>(LOG_ACTION_PREFIX + (this.comboLogActionType.SelectedItem as string), out logCriteria.LogAction))
                    {
                        this.comboLogActionType.SelectedIndex = 0;
                        m_logger.WriteLine(LogLevel.ERROR, "Bad log action in filter.");
                        return null;
                    }
                    break;
                case OperationLogFilter.PHOTO:
                    logCriteria.HasPhoto = this.checkLogPhotoPresence.Checked;
                    break;
                case OperationLogFilter.USER:
                    logCriteria.UserId = this.txtLogUserId.Text;
                    break;
                case OperationLogFilter.ID:
                    // The min and max id controls are passed as they stand. Nothing here checks
                    // that the min is not above the max.
                    logCriteria.StartLogId = Convert.ToUInt64(this.numLogIdMin.Value);
                    logCriteria.EndLogId = Convert.ToUInt64(this.numLogIdMax.Value);
                    break;
                default:
                    // No other action
                    break;
            }

            return logCriteria;
        }
        private void btnLogGetInfo_Click(object sender, EventArgs e)
        {
            LocalLogFilterCriteria logCriteria = GetLogFilterCriteria();
            if(logCriteria != null)
            {
                m_maDevice.RetrieveLogInformation(logCriteria);
            }
        }
        private void btnLogsRetrieve_Click(object sender, EventArgs e)
        {
            LocalLogFilterCriteria logCriteria = GetLogFilterCriteria();
            if (logCriteria != null)
            {
                // Binds whatever RetrieveLogs returns directly to the grid as its DataSource.
                this.dataGridViewLogs.DataSource = m_maDevice.RetrieveLogs( logCriteria );
            }
        }
        private void btnLogMarkRead_Click(object sender, EventArgs e)
        {
            LocalLogFilterCriteria logCriteria = GetLogFilterCriteria();
            if (logCriteria != null)
                m_maDevice.MarkLogsRead( logCriteria );
        }
        private void btnLogDeleteFiltered_Click(object sender, EventArgs e)
        {
            LocalLogFilterCriteria logCriteria = GetLogFilterCriteria();
            if (logCriteria != null)
                m_maDevice.DeleteFilteredLogs( logCriteria );
        }
        private void btnLogsDeleteAll_Click(object sender, EventArgs e)
        {
            // Deletes all logs without building criteria, so the filter controls have no effect
            // here.
            m_maDevice.DeleteAllLogs();
        }
        #endregion

        #region Config
        private void btnCfgSetKeys_Click(object sender, EventArgs e)
        {
            // Sends the whole local m_deviceConfigTable, including any keys added or removed with
            // the buttons below.
            m_maDevice.SetConfiguration(m_deviceConfigTable);
        }
        private void btnCfgGetKeys_Click(object sender, EventArgs e)
        {
            // Passes the table by ref so the device call can fill it or replace it. The grid is
            // then refreshed from the result.
            m_maDevice.GetConfiguration(ref m_deviceConfigTable);
            UpdateDataGrid(this.dataGridViewRegKeys, m_deviceConfigTable);
        }
        private void btnCfgGetAllKeys_Click(object sender, EventArgs e)
        {
            // Replaces the local table with the device's full configuration, and discards any
            // local edits not yet sent.
            m_deviceConfigTable = m_maDevice.GetAllConfiguration();
            UpdateDataGrid(this.dataGridViewRegKeys, m_deviceConfigTable);
        }

        private void btnCfgAddKey_Click(object sender, EventArgs e)
        {
            // Removes an existing key before Add, because Dictionary.Add throws on a duplicate
            // key. Together the two calls act as an insert-or-update.
            if (m_deviceConfigTable.ContainsKey(this.txtRegKeyName.Text))
                m_deviceConfigTable.Remove(this.txtRegKeyName.Text);

            m_deviceConfigTable.Add(this.txtRegKeyName.Text, this.txtRegKeyValue.Text);
            UpdateDataGrid(this.dataGridViewRegKeys, m_deviceConfigTable);
        }
        private void btnCfgDelKey_Click(object sender, EventArgs e)
        {
            // Dictionary.Remove returns false when the key is missing and does not throw, so
            // deleting an unknown name only refreshes the grid.
            m_deviceConfigTable.Remove(this.txtRegKeyName.Text);
            UpdateDataGrid(this.dataGridViewRegKeys, m_deviceConfigTable);
        }
        private void btnClearParamList_Click(object sender, EventArgs e)
        {
            // Clears the table by replacing it with a new instance rather than clearing the old
            // one in place.
            m_deviceConfigTable = new Dictionary<string, string>();
            UpdateDataGrid(this.dataGridViewRegKeys, m_deviceConfigTable);
        }
        private void dataGridViewRegKeys_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the key name and value of the current row into the edit boxes, so the row can
            // be changed and saved again with Add.
            this.txtRegKeyName.Text = (string)this.dataGridViewRegKeys.CurrentRow.Cells[0].Value;
            this.txtRegKeyValue.Text = (string)this.dataGridViewRegKeys.CurrentRow.Cells[1].Value;
        }
        #endregion

        #region Network Configuration
        private void txtIPHost_TextChanged(object sender, EventArgs e)
        {
            // Recomposes every IP setting only to get its success flag, and throws the out values
            // away. The flag covers the whole set, so this box can turn red because of another
            // field.
            bool ok = RecomposeIPSettings(out IpChannel channel, out IpVersion version, out bool dhcp, out string host, out byte mask, out string gw, out string[] dns);
            this.txtIPHost.ForeColor = (ok ? SystemColors.WindowText : Color.Red);
        }
        private void txtIPGateway_TextChanged(object sender, EventArgs e)
        {
            // Same check as for the host box. Only the gateway box's colour changes.
            bool ok = RecomposeIPSettings(out IpChannel channel, out IpVersion version, out bool dhcp, out string host, out byte mask, out string gw, out string[] dns);
            this.txtIPGateway.ForeColor = (ok ? SystemColors.WindowText : Color.Red);
        }
        private void txtIPDNS_TextChanged(object sender, EventArgs e)
        {
            // Same check as for the host box. Only the DNS box's colour changes.
            bool ok = RecomposeIPSettings(out IpChannel channel, out IpVersion version, out bool dhcp, out string host, out byte mask, out string gw, out string[] dns);
            this.txtIPDNS.ForeColor = (ok ? SystemColors.WindowText : Color.Red);
        }
        private void btnSetIPSettings_Click(object sender, EventArgs e)
        {
            // The settings are sent only when recomposition succeeds. Otherwise an error is logged
            // and the device is not called.
            if (RecomposeIPSettings(out IpChannel channel, out IpVersion version, out bool dhcp, out string host, out byte mask, out string gw, out string[] dns))
            {
                m_maDevice.UpdateIpSettings(channel, version, dhcp, host, mask, gw, dns);
            }
            else
            {
                m_logger.WriteLine(LogLevel.ERROR, "There are invalid or inconsistent parameters which need to be fixed before trying to send the command.");
            }
        }

        private void btnSetMobileNetwork_Click(object sender, EventArgs e)
        {
            // Passes the four text fields as they are, with no format check. The PIN comes from
            // the password box.
            m_maDevice.UpdateMobileNetworkSettings(this.txtAccessPointName.Text,
                                                      this.txtUsername.Text,
                                                      this.pwdPINCode.Text,
                                                      this.txtAccessNumber.Text);
        }
        #endregion

        #region Config Access Control, DateTime

        private void btnDateTime_Click(object sender, EventArgs e)
        {
            // Sends the selected time-zone name. The value is null when no item is selected.
            var timeZone = this.comboPredefinedTZ.SelectedItem as string;
            m_maDevice.SetDateTime(timeZone);
        }
        private void btnGrantAccess_Click(object sender, EventArgs e)
        {
            // Grant and emergency access both read their time from the same numeric control, cast
            // from decimal to uint.
            m_maDevice.GrantAccess((uint)this.numGrantAccessTime.Value);
        }
        private void btnRefuseAccess_Click(object sender, EventArgs e)
        {
            m_maDevice.RefuseAccess();
        }
        private void btnEmergencyAccess_Click(object sender, EventArgs e)
        {
            m_maDevice.EmergencyAccess((uint)this.numGrantAccessTime.Value);
        }
        #endregion

        #region Smart Card
        /// <summary>
        /// Turns the text box into bytes using the encoding chosen by the radio buttons, then sends
        /// them. Every path that fails logs an error and returns before SendData, so data is always
        /// assigned when it is sent.
        /// </summary>
        private void btnSendData_Click(object sender, EventArgs e)
        {
            byte[] data;


            if (this.radioDataHex.Checked )
            {
                try
                {
                    // A character that is not hexadecimal makes HexadecimalStringToByteArray throw
                    // FormatException. That exception is caught, logged, and ends the send.
                    data = Tools.HexadecimalStringToByteArray(this.txtExtLinkData.Text);
                }
                catch (FormatException )
                {
                    m_logger.WriteLine(LogLevel.ERROR, "Only hexadecimal characters are allowed : 0123456789abcdef.");
                    return;
                }
            }
            else if (this.radioDataISO.Checked)
            {
                data = Tools.ISOStringToByteArray(this.txtExtLinkData.Text);
            }
            else if (this.radioDataUTF.Checked)
            {
                data = Tools.UTF8StringToByteArray(this.txtExtLinkData.Text);
            }
            else
            {
                m_logger.WriteLine(LogLevel.ERROR, "string format unknown!");
                return;
            }


            m_maDevice.SendData(data);

        }

        /// <summary>
        /// MORPHOWAY is shown as an empty label. Every other card type is shown by its enum name.
        /// </summary>
        private static string CardTypeToString(CardType card)
        {
            if(card == CardType.MORPHOWAY )
            {
                return String.Empty;
            }

            return card.ToString();
        }
        private void btnRetrieveCardInfo_Click(object sender, EventArgs e)
        {
            var li = m_maDevice.RetrieveCardInformation();
            // Shows the card type through CardTypeToString, so a MORPHOWAY card leaves the label
            // blank.
            this.lblCardType.Text = CardTypeToString(li.CardType);
            this.txtUserId.Text = li.UserId;
            this.txtSerialNb.Text = li.SerialNumberHexadecimal;
            this.txtDecimalSN.Text = li.SerialNumberDecimal;
        }
        private void btnEraseCard_Click(object sender, EventArgs e)
        {
            var li = m_maDevice.EraseCard();
            // Unlike retrieval, erasing shows the raw enum name of the card type.
            this.lblCardType.Text = li.CardType.ToString();
            this.txtUserId.Text = li.UserId;
            this.txtSerialNb.Text = li.SerialNumberHexadecimal;
            this.txtDecimalSN.Text = li.SerialNumberDecimal;
        }
        private void btnWriteCard_Click(object sender, EventArgs e)
        {
            var li = m_maDevice.WriteCard();

            // The fields are filled from the object returned by WriteCard, the same way as after
            // an erase.
            this.lblCardType.Text = li.CardType.ToString();
            this.txtUserId.Text = li.UserId;
            this.txtSerialNb.Text = li.SerialNumberHexadecimal;
            this.txtDecimalSN.Text = li.SerialNumberDecimal;
        }
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            // Clears the card fields before checking the result, so a null profile leaves them
            // empty.
            var profile = m_maDevice.ReadCard();

            this.lblCardType.Text = string.Empty;
            this.txtUserId.Text = string.Empty;
            this.txtSerialNb.Text = string.Empty;
            this.txtDecimalSN.Text = string.Empty;


            if (profile != null)
            {
                var datas = profile.GetReadData();

                // Logs the element count at INFO level and each element as hexadecimal at VERBOSE
                // level.
                m_logger.WriteLine(LogLevel.INFO, $"A total of {datas.Length} data elements have been read.");
                foreach (var data in datas)
                {
                    byte[] bytes = data as byte[];
                    m_logger.WriteLine(LogLevel.VERBOSE, $"    Read data: {Tools.ToHexadecimalString(bytes)}");
                }
            }
        }

        private void btnProcessSpecialCard_Click(object sender, EventArgs e)
        {
            // Combo text holds the SpecialCardType name without SPECIAL_CARD_PREFIX. Text that
            // does not parse is sent as NONE.
            if (!Enum.TryParse<SpecialCardType>(SPECIAL_CARD_PREFIX + this.comboSpecialCard.Text, out var type))
            {
                type = SpecialCardType.NONE;
            }
            m_maDevice.ProcessSpecialCard(type);
        }
        private void comboSpecialCard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The process button is enabled only for a parsed type other than NONE.
            if (Enum.TryParse<SpecialCardType>(SPECIAL_CARD_PREFIX + this.comboSpecialCard.Text, out var type))
            {
                this.btnProcessSpecialCard.Enabled = (SpecialCardType.NONE != type);
            }
            else
            {
                this.btnProcessSpecialCard.Enabled = false;
            }
        }

        private void btnClearProfiles_Click(object sender, EventArgs e)
        {
            // Counters and buttons are reset only when the device confirms the clear. The buttons
            // are set again after the call, because ChangeNumberOfProfiles leaves them disabled
            // when all counts are zero.
            if (m_maDevice.ClearCardProfiles())
            {
                ChangeNumberOfProfiles(CardProfileType.RESET_ALL, false);
                this.btnReadCard.Enabled = true;
                this.btnWriteCard.Enabled = true;
                this.btnReadCard.Visible = true;
                this.btnWriteCard.Visible = true;
            }
        }
        private void txtCardData_TextChanged(object sender, EventArgs e)
        {
            // Valid hexadecimal card data between 0 and 8192 in length, as HexadecimalCheck
            // measures it, shows in normal colour. Anything else shows in red.
            if (HexadecimalCheck(this.txtCardData.Text, 0, 8192))
            {
                this.txtCardData.ForeColor = SystemColors.WindowText;
            }
            else
            {
                this.txtCardData.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Keeps the three per-family profile counters, which never go below zero because a
        /// decrement at 0 is ignored, and updates their labels. Read Card and Write Card end
        /// enabled only when at least one counter is above zero. For example, one DESFire profile
        /// added and then removed leaves both buttons disabled.
        /// </summary>
        private void ChangeNumberOfProfiles(CardProfileType group, bool increment)
        {
            switch (group)
            {
                case CardProfileType.MIFARE_DESFIRE:
                    if (increment)
                        m_numDesfireProfiles++;
                    else if (m_numDesfireProfiles > 0)
                        m_numDesfireProfiles--;
                    break;
                case CardProfileType.MIFARE_CLASSIC_PLUS:
                    if (increment)
                        m_numMifareProfiles++;
                    else if (m_numMifareProfiles > 0)
                        m_numMifareProfiles--;
                    break;
                case CardProfileType.HID_ICLASS:
                    if (increment)
                        m_numIclassProfiles++;
                    else if (m_numIclassProfiles > 0)
                        m_numIclassProfiles--;
                    break;
                case CardProfileType.RESET_ALL:
                // RESET_ALL, or any other type, zeroes all counters and shows the buttons. The
                // check at the end then disables them again, because every count is now zero.
                default:
                    m_numDesfireProfiles = 0;
                    m_numMifareProfiles = 0;
                    m_numIclassProfiles = 0;
                    this.btnReadCard.Enabled = true;
                    this.btnWriteCard.Enabled = true;
                    this.btnReadCard.Visible = true;
                    this.btnWriteCard.Visible = true;
                    break;
            }

            this.lblNbDESFireProfiles.Text = m_numDesfireProfiles.ToString();
            this.lblNbMifareProfiles.Text = m_numMifareProfiles.ToString();
            this.lblNbIclassProfiles.Text = m_numIclassProfiles.ToString();

            bool hasAtLeastOneProfile = m_numDesfireProfiles > 0 || m_numMifareProfiles > 0 || m_numIclassProfiles > 0;
            this.btnReadCard.Enabled = hasAtLeastOneProfile;
            this.btnWriteCard.Enabled = hasAtLeastOneProfile;
        }
        private void btnAddIClassProfile_Click(object sender, EventArgs e)
        {
            // The book index is 0 when radioBook0 is checked and 1 otherwise. The iClass counter
            // goes up only if the device reports success.
            if (m_maDevice.AddIclassProfile((int)this.numBookLayout.Value, (uint)(this.radioBook0.Checked ? 0 : 1), (uint)this.numPageOffset.Value, this.txtCardData.Text))
            {
                ChangeNumberOfProfiles(CardProfileType.HID_ICLASS, true);
            }
        }
        private void btnRemoveIClassProfile_Click(object sender, EventArgs e)
        {
            // Uses the same arguments as the add call, so a profile is removed by repeating the
            // values it was added with.
            if (m_maDevice.RemoveIclassProfile((int)this.numBookLayout.Value, (uint)(this.radioBook0.Checked ? 0 : 1), (uint)this.numPageOffset.Value, this.txtCardData.Text))
            {
                ChangeNumberOfProfiles(CardProfileType.HID_ICLASS, false);
            }
        }
        private void btnAddMifareProfile_Click(object sender, EventArgs e)
        {
            // Text that does not parse as a SecurityPolicy falls back to PLAIN.
            if (!Enum.TryParse<SecurityPolicy>(this.comboSecurityPolicy.Text, out var policy))
            {
                policy = SecurityPolicy.PLAIN;
            }

            if (m_maDevice.AddMifareClassicPlusProfile(this.radioPlus.Checked, (uint)this.numNbBlocks.Value, (uint)this.numStartBlock.Value, policy, this.txtCardData.Text))
            {
                ChangeNumberOfProfiles(CardProfileType.MIFARE_CLASSIC_PLUS, true);
                // After the counter update, each button stays enabled only if it is also visible.
                // Visibility comes from the start-block and block-count controls, so with start
                // block 1 Write Card stays disabled.
                this.btnReadCard.Enabled &= this.btnReadCard.Visible;
                this.btnWriteCard.Enabled &= this.btnWriteCard.Visible;
            }
        }
        private void btnRemoveMifareProfile_Click(object sender, EventArgs e)
        {
            if (!Enum.TryParse<SecurityPolicy>(this.comboSecurityPolicy.Text, out var policy))
            {
                policy = SecurityPolicy.PLAIN;
            }

            // Uses the same arguments and fallback as the add call. The counter goes down only on
            // success.
            if (m_maDevice.RemoveMifareClassicPlusProfile(this.radioPlus.Checked, (uint)this.numNbBlocks.Value, (uint)this.numStartBlock.Value, policy, this.txtCardData.Text))
            {
                ChangeNumberOfProfiles(CardProfileType.MIFARE_CLASSIC_PLUS, false);
                this.btnReadCard.Enabled &= this.btnReadCard.Visible;
                this.btnWriteCard.Enabled &= this.btnWriteCard.Visible;
            }
        }
        private void radioClassic_CheckedChanged(object sender, EventArgs e)
        {
            // Adding a MIFARE profile is allowed only while Classic mode is selected.
            this.btnAddMifareProfile.Enabled = this.radioClassic.Checked;
        }
        private void numStartBlock_ValueChanged(object sender, EventArgs e)
        {
            // Write Card is shown only when the start block is above 1. For example, 1 hides it
            // and 2 shows it.
            this.btnWriteCard.Visible = (1 < (uint)this.numStartBlock.Value);
        }
        private void numNbBlocks_ValueChanged(object sender, EventArgs e)
        {
            // Read Card is shown only when at least one block is requested.
            this.btnReadCard.Visible = (0 < (uint)this.numNbBlocks.Value);
        }
        private ContactlessDesfireFileSecurity GetFileSecurity()
        {
            // Maps the combo item to the device enum: Full becomes ENCRYPTED, MAC stays MAC, and
            // Plain or an item that does not parse becomes CLEAR.
            if (!Enum.TryParse(this.comboDesfireFileSecurity.SelectedItem as string, out DesfireFileSecurity security))
            {
                security = DesfireFileSecurity.Plain;
            }

            switch (security)
            {
                case DesfireFileSecurity.Full:
                    return ContactlessDesfireFileSecurity.ENCRYPTED;
                case DesfireFileSecurity.MAC:
                    return ContactlessDesfireFileSecurity.MAC;
                case DesfireFileSecurity.Plain:
                default:
                    return ContactlessDesfireFileSecurity.CLEAR;
            }
        }
        private static ContactlessCipherAlgo GetCipherAlgo(ComboBox box)
        {
            if (!Enum.TryParse(box.SelectedItem as string, out DesfireCipher cipher))
            {
                cipher = DesfireCipher.AES;
            }

            // Only TDES maps to TRIPLE_DES. Every other item, including one that does not parse,
            // gives AES.
            return (cipher == DesfireCipher.TDES ? ContactlessCipherAlgo.TRIPLE_DES : ContactlessCipherAlgo.AES);
        }
        private static ContactlessDesfireAppKeyNumber GetAppKeyNumber(ComboBox box)
        {
            // Combo items hold the key-number name without ACCESS_RIGHT_PREFIX. An item that does
            // not parse falls back to CARD_MASTER.
            if (!Enum.TryParse(ACCESS_RIGHT_PREFIX + (box.SelectedItem as string), out ContactlessDesfireAppKeyNumber accessRight))
            {
                accessRight = ContactlessDesfireAppKeyNumber.CARD_MASTER;
            }

            return accessRight;
        }
        private static DesfireKeyId GetKeyId(ComboBox box)
        {
            if (!Enum.TryParse(box.SelectedItem as string, out DesfireKeyId keyId))
            {
                // An item that does not parse falls back to MASTER_PICC.
                keyId = DesfireKeyId.MASTER_PICC;
            }

            return keyId;
        }
        private void btnDesfireAddFile_Click(object sender, EventArgs e)
        {
            // The file data is parsed before the device is called, so a bad hex string stops the
            // add without touching the device.
            uint fileId = (uint)this.numDesfireFileId.Value;
            byte[] fileData;
            try
            {
                fileData = Tools.HexadecimalStringToByteArray(this.txtCardData.Text);
            }
            catch (FormatException )
            {
                m_logger.WriteLine(LogLevel.ERROR, "Only hexadecimal characters are allowed : 0123456789abcdef.");
                return;
            }
            if (m_maDevice.AddFileToApplication(
                fileId,
                GetFileSecurity(),
                GetAppKeyNumber(this.comboDesfireFileReadKey),
                GetAppKeyNumber(this.comboDesfireFileWriteKey),
                GetAppKeyNumber(this.comboDesfireFileReadWriteKey),
                GetAppKeyNumber(this.comboDesfireFileAccessKey),
                fileData))
            {
                // Lists the file id as a pending file of the application being built. The list is
                // emptied when that application is added.
                this.listDesfireFile.Items.Add(fileId.ToString());
            }
        }
        private void btnDesfireAddAccessKey_Click(object sender, EventArgs e)
        {
            ContactlessDesfireAppKeyNumber keyNumber = GetAppKeyNumber(this.comboDesfireAppKey);
            DesfireKeyId keyId = GetKeyId(this.comboDesfireAppKeyId);
            ContactlessCipherAlgo cipher = GetCipherAlgo(this.comboDesfireAppCipher);

            if (m_maDevice.AddAccessKey(keyNumber, keyId, cipher))
            {
                // The list entry uses at most the first six characters of the access-key name
                // followed by the key id. For example, "ABCDEFGH" gives "ABCDEF: " plus the key
                // id.
                string access = this.comboDesfireAppKey.SelectedItem as string;
                if (access.Length > 6)
                    access = access.Substring(0, 6);
                this.listDesfireAccessKey.Items.Add($"{access}: {keyId}");
            }
        }
        private void btnDesfireAddApplication_Click(object sender, EventArgs e)
        {
            uint appId = (uint)this.numDesfireAppId.Value;
            if (m_maDevice.AddApplicationToProfile(appId, GetCipherAlgo(this.comboDesfireAppCipher), this.checkBoxDesfireDiversifyApp.Checked))
            {
                // The application id is shown as six lowercase hex digits (4660 gives 001234) with
                // the count of pending files. A count of 0 or 1 says "file" and 2 or more says
                // "files". The pending file and key lists are then cleared for the next
                // application.
                this.listDesfireApplication.Items.Add($"{appId:x6} ({this.listDesfireFile.Items.Count} {(this.listDesfireFile.Items.Count > 1 ? "files" : "file")})");
                this.listDesfireAccessKey.Items.Clear();
                this.listDesfireFile.Items.Clear();
            }
        }
        private void btnAddDesfireProfile_Click(object sender, EventArgs e)
        {
            // Add and remove take the same master key, cipher and option checkboxes, so a profile
            // is removed by repeating its settings.
            if (m_maDevice.AddMifareDESFireProfile(
                GetKeyId(this.comboDesfireMasterKeyId),
                GetCipherAlgo(this.comboDesfireCipher),
                this.checkBoxDesfireDiversifyPICC.Checked,
                this.checkBoxDesfireDiversifyApp.Checked,
                this.checkBoxDesfireFormat.Checked,
                this.checkBoxDesfireRotate.Checked))
            {
                ChangeNumberOfProfiles(CardProfileType.MIFARE_DESFIRE, true);
            }
        }
        private void btnRemoveDesfireProfile_Click(object sender, EventArgs e)
        {
            if (m_maDevice.RemoveMifareDESFireProfile(
                GetKeyId(this.comboDesfireMasterKeyId),
                GetCipherAlgo(this.comboDesfireCipher),
                this.checkBoxDesfireDiversifyPICC.Checked,
                this.checkBoxDesfireDiversifyApp.Checked,
                this.checkBoxDesfireFormat.Checked,
                this.checkBoxDesfireRotate.Checked))
            {
                ChangeNumberOfProfiles(CardProfileType.MIFARE_DESFIRE, false);
            }
        }
        private void btnDesfireResetPAF_Click(object sender, EventArgs e)
        {
            // The three DESFire lists are cleared only when the device confirms the reset.
            if (m_maDevice.ResetDESFireObjects())
            {
                this.listDesfireApplication.Items.Clear();
                this.listDesfireAccessKey.Items.Clear();
                this.listDesfireFile.Items.Clear();
            }
        }
        #endregion

        #region Keys
        private void checkKeyEndDate_CheckedChanged(object sender, EventArgs e)
        {
            // The end-date picker can be used only while the end-date checkbox is checked.
            this.dateKeyValidityEnd.Enabled = this.checkKeyEndDate.Checked;
        }
        private string GetKeyStartDate()
        {
            // Formats with the device's ISO8601_DATETIME format string, so start and end dates
            // reach the device in one format.
            return this.dateKeyValidityStart.Value.ToString(m_maDevice.ISO8601_DATETIME);
        }
        private string GetKeyEndDate()
        {
            // An unchecked end date is sent as an empty string instead of a formatted date.
            return this.checkKeyEndDate.Checked ? this.dateKeyValidityEnd.Value.ToString(m_maDevice.ISO8601_DATETIME) : String.Empty;
        }
        private uint GetKeyVersion()
        {
            // Decimal.ToUInt32 drops any fractional part and throws OverflowException outside the
            // uint range.
            return Decimal.ToUInt32(this.numKeyVersion.Value);
        }
        private PassphraseId GetPassphraseId()
        {
            // Combo text holds the PassphraseId name without PASSPHRASE_ID_PREFIX. Text that does
            // not parse gives None.
            if (!Enum.TryParse(PASSPHRASE_ID_PREFIX + this.comboPassphraseId.Text, out PassphraseId passphraseId))
            {
                passphraseId = PassphraseId.None;
            }

            return passphraseId;
        }



        private void btnPassphraseReset_Click(object sender, EventArgs e)
        {
            m_maDevice.ResetPassphrase(GetPassphraseId());
        }
        private void btnPassphraseChange_Click(object sender, EventArgs e)
        {
            m_maDevice.ChangePassphrase(GetPassphraseId(), this.txtPassphraseValue.Text);
        }
        private void txtPasswordOldCheck_TextChanged(object sender, EventArgs e)
        {
            // The hint label is shown only while the box is empty.
            this.lblPasswordOldCheck.Visible = string.IsNullOrEmpty(this.txtPasswordOldCheck.Text);
        }
        private void txtPasswordNew_TextChanged(object sender, EventArgs e)
        {
            this.lblPasswordNew.Visible = string.IsNullOrEmpty(this.txtPasswordNew.Text);
        }
        private void btnPasswordReset_Click(object sender, EventArgs e)
        {

        }
        private void btnPasswordCheck_Click(object sender, EventArgs e)
        {

        }
        private void btnPasswordChange_Click(object sender, EventArgs e)
        {

        }
        private void txtKeyIclass1_TextChanged(object sender, EventArgs e)
        {
            // An iClass key must be valid hexadecimal of exactly ICLASS_KEY_SIZE, since the
            // minimum and maximum are equal.
            if (HexadecimalCheck(this.txtKeyIclass1.Text, ICLASS_KEY_SIZE, ICLASS_KEY_SIZE))
            {
                this.txtKeyIclass1.ForeColor = SystemColors.WindowText;
            }
            else
            {
                this.txtKeyIclass1.ForeColor = Color.Red;
            }
        }
        private void txtKeyIclass2_TextChanged(object sender, EventArgs e)
        {
            if (HexadecimalCheck(this.txtKeyIclass2.Text, ICLASS_KEY_SIZE, ICLASS_KEY_SIZE))
            {
                this.txtKeyIclass2.ForeColor = SystemColors.WindowText;
            }
            else
            {
                this.txtKeyIclass2.ForeColor = Color.Red;
            }
        }
        private void btnKeyAddIclass_Click(object sender, EventArgs e)
        {
            // Both keys are checked again before parsing, because HexadecimalStringToByteArray
            // throws on text that is not hexadecimal.
            if (!HexadecimalCheck(this.txtKeyIclass1.Text, ICLASS_KEY_SIZE, ICLASS_KEY_SIZE) || !HexadecimalCheck(this.txtKeyIclass2.Text, ICLASS_KEY_SIZE, ICLASS_KEY_SIZE))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Invalid IClass keys entered.");
            }
            else
            {
                var page = Decimal.ToUInt32(this.numKeyIclassPage.Value);
                var key1 = Tools.HexadecimalStringToByteArray(this.txtKeyIclass1.Text);
                var key2 = Tools.HexadecimalStringToByteArray(this.txtKeyIclass2.Text);

                var count = m_maDevice.AddIclassKey(page, key1, key2, GetKeyStartDate(), GetKeyEndDate(), GetKeyVersion());
                // Shows the key count returned by the device after the add.
                this.lblKeyNbIclass.Text = count.ToString();
            }
        }
        private void btnKeyLoadIclass_Click(object sender, EventArgs e)
        {
            m_maDevice.LoadIclassKeys();
            // The label is set back to zero after loading, whatever the load returns.
            this.lblKeyNbIclass.Text = "0";
        }

        private void txtKeyMifareA_TextChanged(object sender, EventArgs e)
        {
            // The expected key length depends on the mode: AES128_KEY_SIZE for Plus and
            // CRYPTO1_KEY_SIZE for Classic.
            int length = this.radioKeyPlus.Checked ? AES128_KEY_SIZE : CRYPTO1_KEY_SIZE;
            if (HexadecimalCheck(this.txtKeyMifareA.Text, length, length))
            {
                this.txtKeyMifareA.ForeColor = SystemColors.WindowText;
            }
            else
            {
                this.txtKeyMifareA.ForeColor = Color.Red;
            }
        }
        private void txtKeyMifareB_TextChanged(object sender, EventArgs e)
        {
            // Uses the same length rule as key A, so both boxes are judged by the same mode.
            int length = this.radioKeyPlus.Checked ? AES128_KEY_SIZE : CRYPTO1_KEY_SIZE;
            if (HexadecimalCheck(this.txtKeyMifareB.Text, length, length))
            {
                this.txtKeyMifareB.ForeColor = SystemColors.WindowText;
            }
            else
            {
                this.txtKeyMifareB.ForeColor = Color.Red;
            }
        }
        private void radioKeyClassic_CheckedChanged(object sender, EventArgs e)
        {
            // When both mode radios end up checked, Plus is cleared and both key boxes are checked
            // again for the new length. Clearing Plus fires its own handler, which finds only one
            // radio checked and does nothing.
            if (this.radioKeyClassic.Checked && this.radioKeyPlus.Checked)
            {
                this.radioKeyPlus.Checked = false;
                txtKeyMifareA_TextChanged(sender, e);
                txtKeyMifareB_TextChanged(sender, e);
            }
        }
        private void radioKeyPlus_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the Classic handler: Classic is cleared and both keys are checked again
            // against the Plus length.
            if (this.radioKeyClassic.Checked && this.radioKeyPlus.Checked)
            {
                this.radioKeyClassic.Checked = false;
                txtKeyMifareA_TextChanged(sender, e);
                txtKeyMifareB_TextChanged(sender, e);
            }
        }
        #endregion
    }
}
