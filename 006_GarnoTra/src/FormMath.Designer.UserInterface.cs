/*
 * Sets up the user-interface tab's message-display and keypad-input controls, the log panel and
 * the file dialogs, then finishes the form's layout.
 */
namespace GarnoTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    using Ralsalio.ValsaRen.Maci;

    /// <summary>
    /// Main Form of the MA®TH software.
    /// </summary>
    public partial class FormMath : Form
    {
        /// <summary>
        /// Ends by resuming layout and ending initialization for the form's containers, so it has
        /// to run after their controls are configured.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMath));
            this.listAccessSaturday.Items.AddRange(new object[] {
            "00:00 - 00:14",
            "00:15 - 00:29",
            "00:30 - 00:44",
            "00:45 - 00:59",
            "01:00 - 01:14",
            "01:15 - 01:29",
            "01:30 - 01:44",
            "01:45 - 01:59",
            "02:00 - 02:14",
            "02:15 - 02:29",
            "02:30 - 02:44",
            "02:45 - 02:59",
            "03:00 - 03:14",
            "03:15 - 03:29",
            "03:30 - 03:44",
            "03:45 - 03:59",
            "04:00 - 04:14",
            "04:15 - 04:29",
            "04:30 - 04:44",
            "04:45 - 04:59",
            "05:00 - 05:14",
            "05:15 - 05:29",
            "05:30 - 05:44",
            "05:45 - 05:59",
            "06:00 - 06:14",
            "06:15 - 06:29",
            "06:30 - 06:44",
            "06:45 - 06:59",
            "07:00 - 07:14",
            "07:15 - 07:29",
            "07:30 - 07:44",
            "07:45 - 07:59",
            "08:00 - 08:14",
            "08:15 - 08:29",
            "08:30 - 08:44",
            "08:45 - 08:59",
            "09:00 - 09:14",
            "09:15 - 09:29",
            "09:30 - 09:44",
            "09:45 - 09:59",
            "10:00 - 10:14",
            "10:15 - 10:29",
            "10:30 - 10:44",
            "10:45 - 10:59",
            "11:00 - 11:14",
            "11:15 - 11:29",
            "11:30 - 11:44",
            "11:45 - 11:59",
            "12:00 - 12:14",
            "12:15 - 12:29",
            "12:30 - 12:44",
            "12:45 - 12:59",
            "13:00 - 13:14",
            "13:15 - 13:29",
            "13:30 - 13:44",
            "13:45 - 13:59",
            "14:00 - 14:14",
            "14:15 - 14:29",
            "14:30 - 14:44",
            "14:45 - 14:59",
            "15:00 - 15:14",
            "15:15 - 15:29",
            "15:30 - 15:44",
            "15:45 - 15:59",
            "16:00 - 16:14",
            "16:15 - 16:29",
            "16:30 - 16:44",
            "16:45 - 16:59",
            "17:00 - 17:14",
            "17:15 - 17:29",
            "17:30 - 17:44",
            "17:45 - 17:59",
            "18:00 - 18:14",
            "18:15 - 18:29",
            "18:30 - 18:44",
            "18:45 - 18:59",
            "19:00 - 19:14",
            "19:15 - 19:29",
            "19:30 - 19:44",
            "19:45 - 19:59",
            "20:00 - 20:14",
            "20:15 - 20:29",
            "20:30 - 20:44",
            "20:45 - 20:59",
            "21:00 - 21:14",
            "21:15 - 21:29",
            "21:30 - 21:44",
            "21:45 - 21:59",
            "22:00 - 22:14",
            "22:15 - 22:29",
            "22:30 - 22:44",
            "22:45 - 22:59",
            "23:00 - 23:14",
            "23:15 - 23:29",
            "23:30 - 23:44",
            "23:45 - 23:59"});
            this.listAccessSaturday.Location = new System.Drawing.Point(104, 32);
            this.listAccessSaturday.Name = "listAccessSaturday";
            this.listAccessSaturday.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listAccessSaturday.Size = new System.Drawing.Size(92, 264);
            this.listAccessSaturday.TabIndex = 1;
            // 
            // pageUserIface
            // 
            this.pageUserIface.Controls.Add(this.groupBoxUserInput);
            this.pageUserIface.Controls.Add(this.groupBoxDisplayScreen);
            this.pageUserIface.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pageUserIface.Location = new System.Drawing.Point(4, 22);
            this.pageUserIface.Name = "pageUserIface";
            this.pageUserIface.Padding = new System.Windows.Forms.Padding(3);
            this.pageUserIface.Size = new System.Drawing.Size(776, 386);
            this.pageUserIface.TabIndex = 11;
            this.pageUserIface.Text = USER_INTERFACE_NAME;
            this.pageUserIface.UseVisualStyleBackColor = true;
            // 
            // groupBoxUserInput
            // 
            this.groupBoxUserInput.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)));
            this.groupBoxUserInput.AutoSize = true;
            this.groupBoxUserInput.Controls.Add(this.comboKeyboard);
            this.groupBoxUserInput.Controls.Add(this.groupBoxInputResult);
            this.groupBoxUserInput.Controls.Add(this.btnReadKeypad);
            this.groupBoxUserInput.Controls.Add(this.numUserInputTimeout);
            this.groupBoxUserInput.Controls.Add(this.textLine3);
            this.groupBoxUserInput.Controls.Add(this.textLine2);
            this.groupBoxUserInput.Controls.Add(this.textLine1);
            this.groupBoxUserInput.Controls.Add(this.lblLine3);
            this.groupBoxUserInput.Controls.Add(this.lblLine2);
            this.groupBoxUserInput.Controls.Add(this.lblLine1);
            this.groupBoxUserInput.Controls.Add(this.label110);
            this.groupBoxUserInput.Controls.Add(this.label109);
            this.groupBoxUserInput.Location = new System.Drawing.Point(239, 3);
            this.groupBoxUserInput.Name = "groupBoxUserInput";
            this.groupBoxUserInput.Size = new System.Drawing.Size(230, 380);
            this.groupBoxUserInput.TabIndex = 1;
            this.groupBoxUserInput.TabStop = false;
            this.groupBoxUserInput.Text = "User Input";
            // 
            // comboKeyboard
            // 
            this.comboKeyboard.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.comboKeyboard.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboKeyboard.FormattingEnabled = true;
            this.comboKeyboard.Location = new System.Drawing.Point(91, 45);
            this.comboKeyboard.Name = "comboKeyboard";
            this.comboKeyboard.Size = new System.Drawing.Size(133, 21);
            this.comboKeyboard.TabIndex = 15;
            // 
            // groupBoxInputResult
            // 
            this.groupBoxInputResult.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.groupBoxInputResult.Controls.Add(this.lblUserInput);
            this.groupBoxInputResult.Location = new System.Drawing.Point(6, 178);
            this.groupBoxInputResult.Name = "groupBoxInputResult";
            this.groupBoxInputResult.Size = new System.Drawing.Size(218, 38);
            this.groupBoxInputResult.TabIndex = 14;
            this.groupBoxInputResult.TabStop = false;
            this.groupBoxInputResult.Text = "Keypad Input";
            // 
            // lblUserInput
            // 
            this.lblUserInput.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lblUserInput.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblUserInput.Location = new System.Drawing.Point(6, 16);
            this.lblUserInput.Name = "lblUserInput";
            this.lblUserInput.Size = new System.Drawing.Size(206, 19);
            this.lblUserInput.TabIndex = 0;
            this.lblUserInput.Tag = "";
            // 
            // btnReadKeypad
            // 
            this.btnReadKeypad.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.btnReadKeypad.Location = new System.Drawing.Point(6, 149);
            this.btnReadKeypad.Name = "btnReadKeypad";
            this.btnReadKeypad.Size = new System.Drawing.Size(218, 23);
            this.btnReadKeypad.TabIndex = 10;
            this.btnReadKeypad.Text = "Read Keypad";
            this.btnReadKeypad.UseVisualStyleBackColor = true;
            this.btnReadKeypad.Click += new EventHandler(this.btnReadKeypad_Click);
            // 
            // numUserInputTimeout
            // 
            this.numUserInputTimeout.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.numUserInputTimeout.Location = new System.Drawing.Point(91, 19);
            this.numUserInputTimeout.Maximum = new decimal(new int[] {
            2147483,
            0,
            0,
            0});
            this.numUserInputTimeout.Name = "numUserInputTimeout";
            this.numUserInputTimeout.Size = new System.Drawing.Size(133, 20);
            this.numUserInputTimeout.TabIndex = 8;
            // 
            // textLine3
            // 
            this.textLine3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textLine3.Location = new System.Drawing.Point(91, 124);
            this.textLine3.Name = "textLine3";
            this.textLine3.Size = new System.Drawing.Size(133, 20);
            this.textLine3.TabIndex = 7;
            // 
            // textLine2
            // 
            this.textLine2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textLine2.Location = new System.Drawing.Point(91, 98);
            this.textLine2.Name = "textLine2";
            this.textLine2.Size = new System.Drawing.Size(133, 20);
            this.textLine2.TabIndex = 6;
            // 
            // textLine1
            // 
            this.textLine1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textLine1.Location = new System.Drawing.Point(91, 72);
            this.textLine1.Name = "textLine1";
            this.textLine1.Size = new System.Drawing.Size(133, 20);
            this.textLine1.TabIndex = 5;
            // 
            // lblLine3
            // 
            this.lblLine3.AutoSize = true;
            this.lblLine3.Location = new System.Drawing.Point(6, 127);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(36, 13);
            this.lblLine3.TabIndex = 4;
            this.lblLine3.Tag = "";
            this.lblLine3.Text = "Line 3";
            // 
            // lblLine2
            // 
            this.lblLine2.AutoSize = true;
            this.lblLine2.Location = new System.Drawing.Point(6, 101);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(36, 13);
            this.lblLine2.TabIndex = 3;
            this.lblLine2.Text = "Line 2";
            // 
            // lblLine1
            // 
            this.lblLine1.AutoSize = true;
            this.lblLine1.Location = new System.Drawing.Point(6, 75);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(72, 13);
            this.lblLine1.TabIndex = 2;
            this.lblLine1.Text = "Prompt Line 1";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(6, 48);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(79, 13);
            this.label110.TabIndex = 1;
            this.label110.Text = "Keyboard Type";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(6, 22);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(45, 13);
            this.label109.TabIndex = 0;
            this.label109.Text = "Timeout";
            // 
            // groupBoxDisplayScreen
            // 
            this.groupBoxDisplayScreen.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)));
            this.groupBoxDisplayScreen.Controls.Add(this.colorBoxText);
            this.groupBoxDisplayScreen.Controls.Add(this.colorBoxBackground);
            this.groupBoxDisplayScreen.Controls.Add(this.numHorizontalPosition);
            this.groupBoxDisplayScreen.Controls.Add(this.numFontSize);
            this.groupBoxDisplayScreen.Controls.Add(this.numVerticalPosition);
            this.groupBoxDisplayScreen.Controls.Add(this.label106);
            this.groupBoxDisplayScreen.Controls.Add(this.label108);
            this.groupBoxDisplayScreen.Controls.Add(this.numTextColor);
            this.groupBoxDisplayScreen.Controls.Add(this.label107);
            this.groupBoxDisplayScreen.Controls.Add(this.numBgColor);
            this.groupBoxDisplayScreen.Controls.Add(this.label105);
            this.groupBoxDisplayScreen.Controls.Add(this.btnDisplayMessage);
            this.groupBoxDisplayScreen.Controls.Add(this.txtDisplayMessage);
            this.groupBoxDisplayScreen.Controls.Add(this.label58);
            this.groupBoxDisplayScreen.Controls.Add(this.numDisplayTime);
            this.groupBoxDisplayScreen.Controls.Add(this.label8);
            this.groupBoxDisplayScreen.Controls.Add(this.label7);
            this.groupBoxDisplayScreen.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDisplayScreen.Name = "groupBoxDisplayScreen";
            this.groupBoxDisplayScreen.Size = new System.Drawing.Size(230, 380);
            this.groupBoxDisplayScreen.TabIndex = 0;
            this.groupBoxDisplayScreen.TabStop = false;
            this.groupBoxDisplayScreen.Text = "Display Message";
            // 
            // colorBoxText
            // 
            this.colorBoxText.Location = new System.Drawing.Point(77, 149);
            this.colorBoxText.Name = "colorBoxText";
            this.colorBoxText.Size = new System.Drawing.Size(25, 20);
            this.colorBoxText.TabIndex = 18;
            this.colorBoxText.TabStop = false;
            // 
            // colorBoxBackground
            // 
            this.colorBoxBackground.BackColor = System.Drawing.Color.Transparent;
            this.colorBoxBackground.Location = new System.Drawing.Point(77, 123);
            this.colorBoxBackground.Name = "colorBoxBackground";
            this.colorBoxBackground.Size = new System.Drawing.Size(25, 20);
            this.colorBoxBackground.TabIndex = 17;
            this.colorBoxBackground.TabStop = false;
            // 
            // numHorizontalPosition
            // 
            this.numHorizontalPosition.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.numHorizontalPosition.Location = new System.Drawing.Point(108, 19);
            this.numHorizontalPosition.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numHorizontalPosition.Name = "numHorizontalPosition";
            this.numHorizontalPosition.Size = new System.Drawing.Size(116, 20);
            this.numHorizontalPosition.TabIndex = 16;
            // 
            // numFontSize
            // 
            this.numFontSize.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.numFontSize.Location = new System.Drawing.Point(108, 175);
            this.numFontSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(116, 20);
            this.numFontSize.TabIndex = 15;
            this.numFontSize.ValueChanged += new EventHandler(this.numFontSize_ValueChanged);
            // 
            // numVerticalPosition
            // 
            this.numVerticalPosition.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.numVerticalPosition.Location = new System.Drawing.Point(108, 45);
            this.numVerticalPosition.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numVerticalPosition.Name = "numVerticalPosition";
            this.numVerticalPosition.Size = new System.Drawing.Size(116, 20);
            this.numVerticalPosition.TabIndex = 14;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(6, 125);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(65, 13);
            this.label106.TabIndex = 9;
            this.label106.Text = "Background";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(6, 177);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(51, 13);
            this.label108.TabIndex = 13;
            this.label108.Text = "Font Size";
            // 
            // numTextColor
            // 
            this.numTextColor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.numTextColor.Location = new System.Drawing.Point(108, 149);
            this.numTextColor.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.numTextColor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numTextColor.Name = "numTextColor";
            this.numTextColor.Size = new System.Drawing.Size(116, 20);
            this.numTextColor.TabIndex = 12;
            this.numTextColor.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numTextColor.ValueChanged += new EventHandler(this.numTextColor_ValueChanged);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(6, 151);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(55, 13);
            this.label107.TabIndex = 11;
            this.label107.Text = "Text Color";
            // 
            // numBgColor
            // 
            this.numBgColor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.numBgColor.Location = new System.Drawing.Point(108, 123);
            this.numBgColor.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.numBgColor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numBgColor.Name = "numBgColor";
            this.numBgColor.Size = new System.Drawing.Size(116, 20);
            this.numBgColor.TabIndex = 10;
            this.numBgColor.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numBgColor.ValueChanged += new EventHandler(this.numBgColor_ValueChanged);
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(6, 97);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(50, 13);
            this.label105.TabIndex = 8;
            this.label105.Text = "Message";
            // 
            // btnDisplayMessage
            // 
            this.btnDisplayMessage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.btnDisplayMessage.Location = new System.Drawing.Point(6, 201);
            this.btnDisplayMessage.Name = "btnDisplayMessage";
            this.btnDisplayMessage.Size = new System.Drawing.Size(218, 23);
            this.btnDisplayMessage.TabIndex = 4;
            this.btnDisplayMessage.Text = "Display Screen";
            this.btnDisplayMessage.UseMnemonic = false;
            this.btnDisplayMessage.UseVisualStyleBackColor = true;
            this.btnDisplayMessage.Click += new EventHandler(this.btnDisplayMessage_click);
            // 
            // txtDisplayMessage
            // 
            this.txtDisplayMessage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.txtDisplayMessage.Location = new System.Drawing.Point(108, 97);
            this.txtDisplayMessage.Name = "txtDisplayMessage";
            this.txtDisplayMessage.Size = new System.Drawing.Size(116, 20);
            this.txtDisplayMessage.TabIndex = 7;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(6, 73);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(67, 13);
            this.label58.TabIndex = 6;
            this.label58.Text = "Display Time";
            // 
            // numDisplayTime
            // 
            this.numDisplayTime.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.numDisplayTime.Location = new System.Drawing.Point(108, 71);
            this.numDisplayTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDisplayTime.Name = "numDisplayTime";
            this.numDisplayTime.Size = new System.Drawing.Size(116, 20);
            this.numDisplayTime.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Vertical Position";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Horizontal Position";
            // 
            // splitParamLog
            // 
            this.splitParamLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitParamLog.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitParamLog.IsSplitterFixed = true;
            this.splitParamLog.Location = new System.Drawing.Point(0, 0);
            this.splitParamLog.Name = "splitParamLog";
            // 
            // splitParamLog.Panel1
            // 
            this.splitParamLog.Panel1.Controls.Add(this.comboBoxLogLevel);
            this.splitParamLog.Panel1.Controls.Add(this.btnClearLog);
            // 
            // splitParamLog.Panel2
            // 
            this.splitParamLog.Panel2.Controls.Add(this.richLogger);
            this.splitParamLog.Size = new System.Drawing.Size(784, 145);
            this.splitParamLog.SplitterDistance = 91;
            this.splitParamLog.TabIndex = 0;
            // 
            // comboBoxLogLevel
            // 
            this.comboBoxLogLevel.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxLogLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Location = new System.Drawing.Point(3, 3);
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.Size = new System.Drawing.Size(85, 21);
            this.comboBoxLogLevel.TabIndex = 1;
            this.comboBoxLogLevel.SelectedIndexChanged += new EventHandler(this.comboBoxLogLevel_SelectedIndexChanged);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(3, 30);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(85, 23);
            this.btnClearLog.TabIndex = 0;
            this.btnClearLog.Text = "Clear Log";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new EventHandler(this.btnClearLog_Click);
            // 
            // richLogger
            // 
            this.richLogger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richLogger.Location = new System.Drawing.Point(0, 0);
            this.richLogger.Name = "richLogger";
            this.richLogger.ReadOnly = true;
            this.richLogger.Size = new System.Drawing.Size(689, 145);
            this.richLogger.TabIndex = 0;
            this.richLogger.Text = "";
            // 
            // openFileDlgClientCert
            // 
            this.openFileDlgClientCert.FileName = "MACI_full.pem";
            this.openFileDlgClientCert.Filter = "Base 64-encoded certificates (*.pem)|*.pem|All files (*.*)|*.*";
            this.openFileDlgClientCert.Title = "Select Client TLS Certificate";
            // 
            // openFileDlgTerminalCA
            // 
            this.openFileDlgTerminalCA.FileName = "AC_list.pem";
            this.openFileDlgTerminalCA.Filter = "Base 64-encoded certificates (*.pem)|*.pem|All files (*.*)|*.*";
            this.openFileDlgTerminalCA.Title = "Select ValsaRen® Certificate Authority";
            // 
            // openFileDlgTemplate
            // 
            this.openFileDlgTemplate.DefaultExt = "pklite";
            this.openFileDlgTemplate.FileName = "template.pklite";
            this.openFileDlgTemplate.Filter = resources.GetString("openFileDlgTemplate.Filter");
            this.openFileDlgTemplate.Title = "Select fingerprint template file";
            // 
            // openFileDlgRecordSet
            // 
            this.openFileDlgRecordSet.DefaultExt = "config";
            this.openFileDlgRecordSet.FileName = "RecordSet.config";
            this.openFileDlgRecordSet.Filter = "XML Configuration Files|*.config;*.xml|All Files (*.*)|*.*";
            this.openFileDlgRecordSet.Title = "Open RecordSet configuration file";
            // 
            // saveFileDlgRecordSet
            // 
            this.saveFileDlgRecordSet.DefaultExt = "config";
            this.saveFileDlgRecordSet.FileName = "RecordSet.config";
            this.saveFileDlgRecordSet.Filter = "XML Configuration Files|*.config;*.xml|All Files (*.*)|*.*";
            this.saveFileDlgRecordSet.Title = "Save RecordSet to configuration file";
            // 
            // openFileDlgClientCA
            // 
            this.openFileDlgClientCA.FileName = "ca.pem";
            this.openFileDlgClientCA.Filter = "Base 64-encoded certificates (*.pem)|*.pem|All files (*.*)|*.*";
            this.openFileDlgClientCA.Title = "Select ValsaRen® Certificate Authority";
            // 
            // openFileDlgTerminalCert
            // 
            this.openFileDlgTerminalCert.FileName = "ValsaRen.p12";
            this.openFileDlgTerminalCert.Filter = "PKCS#12 certificates (*.p12)|*.p12|All files (*.*)|*.*";
            this.openFileDlgTerminalCert.Title = "Select Client TLS Certificate";
            // 
            // openFileDlgAddLicense
            // 
            this.openFileDlgAddLicense.DefaultExt = "lic";
            this.openFileDlgAddLicense.Filter = "License File (*.lic)|*.lic|All files (*.*)|*.*";
            this.openFileDlgAddLicense.Title = "Select License file";
            // 
            // FormMath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitTabLog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FormMath";
            this.Text = WINDOW_TEXT;
            this.splitTabLog.Panel1.ResumeLayout(false);
            this.splitTabLog.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTabLog)).EndInit();
            this.splitTabLog.ResumeLayout(false);
            this.tabController.ResumeLayout(false);
            this.pageConnection.ResumeLayout(false);
            this.splitSplitSplit.Panel1.ResumeLayout(false);
            this.splitSplitSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSplitSplit)).EndInit();
            this.splitSplitSplit.ResumeLayout(false);
            this.splitTermAction.Panel1.ResumeLayout(false);
            this.splitTermAction.Panel1.PerformLayout();
            this.splitTermAction.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTermAction)).EndInit();
            this.splitTermAction.ResumeLayout(false);
            this.groupBoxConnect.ResumeLayout(false);
            this.groupBoxConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectTimeout)).EndInit();
            this.groupBoxTLS.ResumeLayout(false);
            this.groupBoxTLS.PerformLayout();
            this.splitProxyInfo.Panel1.ResumeLayout(false);
            this.splitProxyInfo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitProxyInfo)).EndInit();
            this.splitProxyInfo.ResumeLayout(false);
            this.groupBoxProxy.ResumeLayout(false);
            this.groupBoxInfos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTermInfo)).EndInit();
            this.pageTerminal.ResumeLayout(false);
            this.groupBoxAuthenticity.ResumeLayout(false);
            this.groupBoxAuthenticity.PerformLayout();
            this.groupBoxLicense.ResumeLayout(false);
            this.groupBoxAddLicense.ResumeLayout(false);
            this.groupBoxAddLicense.PerformLayout();
            this.groupBoxActions.ResumeLayout(false);
            this.pageBioMgr.ResumeLayout(false);
            this.groupBoxBioParams.ResumeLayout(false);
            this.groupBoxBioParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuality)).EndInit();
            this.groupBoxBioActions.ResumeLayout(false);
            this.groupBoxBioActions.PerformLayout();
            this.groupBoxLiveInfos.ResumeLayout(false);
            this.groupBoxLiveInfos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMatchThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPkSize)).EndInit();
            this.groupBoxRecord.ResumeLayout(false);
            this.groupBoxRecord.PerformLayout();
            this.pageConfigProxy.ResumeLayout(false);
            this.groupBoxConfigActions.ResumeLayout(false);
            this.groupBoxConfigParams.ResumeLayout(false);
            this.groupBoxConfigParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegKeys)).EndInit();
            this.groupBoxMobileNetwork.ResumeLayout(false);
            this.groupBoxMobileNetwork.PerformLayout();
            this.groupBoxIP.ResumeLayout(false);
            this.groupBoxIP.PerformLayout();
            this.pageDbProxy.ResumeLayout(false);
            this.groupBoxDbXmlFile.ResumeLayout(false);
            this.groupBoxDbXmlFile.PerformLayout();
            this.groupBoxDBRecordSet.ResumeLayout(false);
            this.groupBoxDBRecordSet.PerformLayout();
            this.splitUserIdLists.Panel1.ResumeLayout(false);
            this.splitUserIdLists.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitUserIdLists)).EndInit();
            this.splitUserIdLists.ResumeLayout(false);
            this.groupBoxTerminalList.ResumeLayout(false);
            this.groupBoxLocalList.ResumeLayout(false);
            this.groupBoxDBActions.ResumeLayout(false);
            this.groupBoxDBActions.PerformLayout();
            this.pageUserRecord.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxDBRecord.ResumeLayout(false);
            this.groupBoxDBRecord.PerformLayout();
            this.groupBoxDBDataField.ResumeLayout(false);
            this.groupBoxDBDataField.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUserData)).EndInit();
            this.groupBoxDBLoadedUser.ResumeLayout(false);
            this.pageKeyMgt.ResumeLayout(false);
            this.groupBoxPassphrase.ResumeLayout(false);
            this.groupBoxPassphrase.PerformLayout();
            this.groupBoxPassword.ResumeLayout(false);
            this.groupBoxPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPasswordId)).EndInit();
            this.groupBoxKeyDesfire.ResumeLayout(false);
            this.groupBoxKeyDesfire.PerformLayout();
            this.groupBoxKeySEOS.ResumeLayout(false);
            this.groupBoxKeySEOS.PerformLayout();
            this.groupBoxKeyMifare.ResumeLayout(false);
            this.groupBoxKeyMifare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyMifareSector)).EndInit();
            this.groupBoxKeyiCLASS.ResumeLayout(false);
            this.groupBoxKeyiCLASS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyIclassPage)).EndInit();
            this.groupBoxKeyReset.ResumeLayout(false);
            this.groupBoxKeyRSA.ResumeLayout(false);
            this.groupBoxKeyRSA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyRSAIndex)).EndInit();
            this.groupBoxKeyAES.ResumeLayout(false);
            this.groupBoxKeyAES.PerformLayout();
            this.groupBoxKMSCommon.ResumeLayout(false);
            this.groupBoxKMSCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyVersion)).EndInit();
            this.pageCardEncoder.ResumeLayout(false);
            this.splitDesfireContent.Panel1.ResumeLayout(false);
            this.splitDesfireContent.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitDesfireContent)).EndInit();
            this.splitDesfireContent.ResumeLayout(false);
            this.splitDesfireFileApp.Panel1.ResumeLayout(false);
            this.splitDesfireFileApp.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitDesfireFileApp)).EndInit();
            this.splitDesfireFileApp.ResumeLayout(false);
            this.groupBoxDesfireFile.ResumeLayout(false);
            this.groupBoxDesfireFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDesfireFileId)).EndInit();
            this.groupBoxDesfireApplication.ResumeLayout(false);
            this.groupBoxDesfireApplication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDesfireAppId)).EndInit();
            this.groupBoxDesfireProfile.ResumeLayout(false);
            this.groupBoxDesfireProfile.PerformLayout();
            this.groupBoxProfiles.ResumeLayout(false);
            this.groupBoxProfiles.PerformLayout();
            this.groupBoxCardCommon.ResumeLayout(false);
            this.groupBoxCardCommon.PerformLayout();
            this.groupBoxIclass.ResumeLayout(false);
            this.groupBoxIclass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPageOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBookLayout)).EndInit();
            this.groupBoxMifare.ResumeLayout(false);
            this.groupBoxMifare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNbBlocks)).EndInit();
            this.groupBoxEncoder.ResumeLayout(false);
            this.groupBoxSerialNb.ResumeLayout(false);
            this.groupBoxSerialNb.PerformLayout();
            this.groupBoxUserId.ResumeLayout(false);
            this.groupBoxUserId.PerformLayout();
            this.groupBoxCardType.ResumeLayout(false);
            this.groupBoxCardType.PerformLayout();
            this.pageExtLinks.ResumeLayout(false);
            this.pageExtLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGrantAccessTime)).EndInit();
            this.pageLogProxy.ResumeLayout(false);
            this.splitFilterLog.Panel1.ResumeLayout(false);
            this.splitFilterLog.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitFilterLog)).EndInit();
            this.splitFilterLog.ResumeLayout(false);
            this.groupBoxLogFilter.ResumeLayout(false);
            this.groupBoxLogFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogIdMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogIdMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLinesOfLog)).EndInit();
            this.groupBoxLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogs)).EndInit();
            this.pageScheduleMgr.ResumeLayout(false);
            this.groupBoxAccessSchedule.ResumeLayout(false);
            this.groupBoxAccessSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAccessId)).EndInit();
            this.pageUserIface.ResumeLayout(false);
            this.pageUserIface.PerformLayout();
            this.groupBoxUserInput.ResumeLayout(false);
            this.groupBoxUserInput.PerformLayout();
            this.groupBoxInputResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUserInputTimeout)).EndInit();
            this.groupBoxDisplayScreen.ResumeLayout(false);
            this.groupBoxDisplayScreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBoxText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBoxBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorizontalPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVerticalPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTextColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBgColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTime)).EndInit();
            this.splitParamLog.Panel1.ResumeLayout(false);
            this.splitParamLog.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitParamLog)).EndInit();
            this.splitParamLog.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
