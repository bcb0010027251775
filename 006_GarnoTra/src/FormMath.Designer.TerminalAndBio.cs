namespace GarnoTra
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;

    using System.Windows.Forms;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography;
    using System.Net.Sockets;
    using System.Net.NetworkInformation;

    using Drawing = System.Drawing;
    using SysDiag = System.Diagnostics;
    using TasksAsync = System.Threading.Tasks;

    using Ralsalio.ValsaRen.Maci;
    #endregion

    public partial class FormMath : System.Windows.Forms.Form
    {
        # region Private Methods

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.label57.Location = new System.Drawing.Point(6, 76);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(112, 13);
            this.label57.TabIndex = 2;
            this.label57.Text = "Certificate Passphrase";

            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 50);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(97, 13);
            this.label56.TabIndex = 1;
            this.label56.Text = "Terminal Certificate";

            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(6, 24);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(127, 13);
            this.label55.TabIndex = 0;
            this.label55.Text = "Client Certificate Authority";

            this.splitProxyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitProxyInfo.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitProxyInfo.IsSplitterFixed = true;
            this.splitProxyInfo.Location = new System.Drawing.Point(0, 0);
            this.splitProxyInfo.Name = "splitProxyInfo";
            this.splitProxyInfo.Panel1.Controls.Add(this.groupBoxProxy);
            this.splitProxyInfo.Panel2.Controls.Add(this.groupBoxInfos);
            this.splitProxyInfo.Size = new System.Drawing.Size(430, 380);
            this.splitProxyInfo.SplitterDistance = 179;
            this.splitProxyInfo.TabIndex = 0;

            this.groupBoxProxy.Controls.Add(this.btnUserIface);
            this.groupBoxProxy.Controls.Add(this.btnBioMgr);
            this.groupBoxProxy.Controls.Add(this.btnExtLinks);
            this.groupBoxProxy.Controls.Add(this.btnKeyMgt);
            this.groupBoxProxy.Controls.Add(this.btnCardEncoder);
            this.groupBoxProxy.Controls.Add(this.btnScheduleMgr);
            this.groupBoxProxy.Controls.Add(this.btnLogProxy);
            this.groupBoxProxy.Controls.Add(this.btnConfigProxy);
            this.groupBoxProxy.Controls.Add(this.btnDbProxy);
            this.groupBoxProxy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProxy.Location = new System.Drawing.Point(0, 0);
            this.groupBoxProxy.Name = "groupBoxProxy";
            this.groupBoxProxy.Size = new System.Drawing.Size(179, 380);
            this.groupBoxProxy.TabIndex = 0;
            this.groupBoxProxy.TabStop = false;
            this.groupBoxProxy.Text = "Proxies";

            this.btnUserIface.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnUserIface.Enabled = false;
            this.btnUserIface.Location = new System.Drawing.Point(6, 251);
            this.btnUserIface.Name = "btnUserIface";
            this.btnUserIface.Size = new System.Drawing.Size(167, 23);
            this.btnUserIface.TabIndex = 18;
            this.btnUserIface.Text = "Create UserInterface";
            this.btnUserIface.UseVisualStyleBackColor = true;
            this.btnUserIface.Click += new System.EventHandler(this.btnUserIface_Click);

            this.btnBioMgr.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnBioMgr.Enabled = false;
            this.btnBioMgr.Location = new System.Drawing.Point(6, 19);
            this.btnBioMgr.Name = "btnBioMgr";
            this.btnBioMgr.Size = new System.Drawing.Size(167, 23);
            this.btnBioMgr.TabIndex = 10;
            this.btnBioMgr.Text = "Create BioManager";
            this.btnBioMgr.UseVisualStyleBackColor = true;
            this.btnBioMgr.Click += new System.EventHandler(this.btnBioMgr_Click);

            this.btnExtLinks.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnExtLinks.Enabled = false;
            this.btnExtLinks.Location = new System.Drawing.Point(6, 135);
            this.btnExtLinks.Name = "btnExtLinks";
            this.btnExtLinks.Size = new System.Drawing.Size(167, 23);
            this.btnExtLinks.TabIndex = 14;
            this.btnExtLinks.Text = "Create ExternalLinks";
            this.btnExtLinks.UseVisualStyleBackColor = true;
            this.btnExtLinks.Click += new System.EventHandler(this.btnExtLinks_Click);

            this.btnKeyMgt.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnKeyMgt.Location = new System.Drawing.Point(6, 193);
            this.btnKeyMgt.Name = "btnKeyMgt";
            this.btnKeyMgt.Size = new System.Drawing.Size(167, 23);
            this.btnKeyMgt.TabIndex = 15;
            this.btnKeyMgt.Text = "Create KeyManagementSystem";
            this.btnKeyMgt.UseVisualStyleBackColor = true;
            this.btnKeyMgt.Click += new System.EventHandler(this.btnKeyMgt_Click);

            this.btnCardEncoder.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnCardEncoder.Enabled = false;
            this.btnCardEncoder.Location = new System.Drawing.Point(6, 164);
            this.btnCardEncoder.Name = "btnCardEncoder";
            this.btnCardEncoder.Size = new System.Drawing.Size(167, 23);
            this.btnCardEncoder.TabIndex = 13;
            this.btnCardEncoder.Text = "Create Card Encoder";
            this.btnCardEncoder.UseVisualStyleBackColor = true;
            this.btnCardEncoder.Click += new System.EventHandler(this.btnCardEncoder_Click);

            this.btnScheduleMgr.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnScheduleMgr.Enabled = false;
            this.btnScheduleMgr.Location = new System.Drawing.Point(6, 222);
            this.btnScheduleMgr.Name = "btnScheduleMgr";
            this.btnScheduleMgr.Size = new System.Drawing.Size(167, 23);
            this.btnScheduleMgr.TabIndex = 17;
            this.btnScheduleMgr.Text = "Create ScheduleManager";
            this.btnScheduleMgr.UseVisualStyleBackColor = true;
            this.btnScheduleMgr.Click += new System.EventHandler(this.btnScheduleMgr_Click);

            this.btnLogProxy.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnLogProxy.Enabled = false;
            this.btnLogProxy.Location = new System.Drawing.Point(6, 77);
            this.btnLogProxy.Name = "btnLogProxy";
            this.btnLogProxy.Size = new System.Drawing.Size(167, 23);
            this.btnLogProxy.TabIndex = 16;
            this.btnLogProxy.Text = "Create LogProxy";
            this.btnLogProxy.UseVisualStyleBackColor = true;
            this.btnLogProxy.Click += new System.EventHandler(this.btnLogProxy_Click);

            this.btnConfigProxy.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnConfigProxy.Enabled = false;
            this.btnConfigProxy.Location = new System.Drawing.Point(6, 106);
            this.btnConfigProxy.Name = "btnConfigProxy";
            this.btnConfigProxy.Size = new System.Drawing.Size(167, 23);
            this.btnConfigProxy.TabIndex = 11;
            this.btnConfigProxy.Text = "Create ConfigProxy";
            this.btnConfigProxy.UseVisualStyleBackColor = true;
            this.btnConfigProxy.Click += new System.EventHandler(this.btnConfigProxy_Click);

            this.btnDbProxy.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnDbProxy.Enabled = false;
            this.btnDbProxy.Location = new System.Drawing.Point(6, 48);
            this.btnDbProxy.Name = "btnDbProxy";
            this.btnDbProxy.Size = new System.Drawing.Size(167, 23);
            this.btnDbProxy.TabIndex = 12;
            this.btnDbProxy.Text = "Create DatabaseProxy";
            this.btnDbProxy.UseVisualStyleBackColor = true;
            this.btnDbProxy.Click += new System.EventHandler(this.btnDbProxy_Click);

            this.groupBoxInfos.Controls.Add(this.dataGridViewTermInfo);
            this.groupBoxInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInfos.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInfos.Name = "groupBoxInfos";
            this.groupBoxInfos.Size = new System.Drawing.Size(247, 380);
            this.groupBoxInfos.TabIndex = 1;
            this.groupBoxInfos.TabStop = false;
            this.groupBoxInfos.Text = "Information";

            this.dataGridViewTermInfo.AllowUserToAddRows = false;
            this.dataGridViewTermInfo.AllowUserToDeleteRows = false;
            this.dataGridViewTermInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewTermInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridViewTermInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewCellStyle style1 = new DataGridViewCellStyle();
            style1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style1.BackColor = System.Drawing.SystemColors.Window;
            style1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            style1.ForeColor = System.Drawing.SystemColors.ControlText;
            style1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTermInfo.DefaultCellStyle = style1;
            this.dataGridViewTermInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTermInfo.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewTermInfo.Name = "dataGridViewTermInfo";
            this.dataGridViewTermInfo.ReadOnly = true;
            this.dataGridViewTermInfo.RowHeadersVisible = false;
            this.dataGridViewTermInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewTermInfo.Size = new System.Drawing.Size(241, 361);
            this.dataGridViewTermInfo.TabIndex = 0;

            this.pageTerminal.Controls.Add(this.groupBoxAuthenticity);
            this.pageTerminal.Controls.Add(this.groupBoxLicense);
            this.pageTerminal.Controls.Add(this.groupBoxActions);
            this.pageTerminal.Location = new System.Drawing.Point(4, 22);
            this.pageTerminal.Name = "pageTerminal";
            this.pageTerminal.Padding = new System.Windows.Forms.Padding(3);
            this.pageTerminal.Size = new System.Drawing.Size(776, 386);
            this.pageTerminal.TabIndex = 1;
            this.pageTerminal.Text = "Terminal";
            this.pageTerminal.UseVisualStyleBackColor = true;

            this.groupBoxAuthenticity.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.groupBoxAuthenticity.Controls.Add(this.label112);
            this.groupBoxAuthenticity.Controls.Add(this.txtAuthResponse);
            this.groupBoxAuthenticity.Controls.Add(this.btnAuthenticateTerminal);
            this.groupBoxAuthenticity.Controls.Add(this.txtAuthChallenge);
            this.groupBoxAuthenticity.Controls.Add(this.label111);
            this.groupBoxAuthenticity.Location = new System.Drawing.Point(553, 3);
            this.groupBoxAuthenticity.Name = "groupBoxAuthenticity";
            this.groupBoxAuthenticity.Size = new System.Drawing.Size(220, 126);
            this.groupBoxAuthenticity.TabIndex = 2;
            this.groupBoxAuthenticity.TabStop = false;
            this.groupBoxAuthenticity.Text = "Terminal Authenticity";

            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(6, 84);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(85, 13);
            this.label112.TabIndex = 4;
            this.label112.Text = "Response buffer";

            this.txtAuthResponse.Location = new System.Drawing.Point(6, 100);
            this.txtAuthResponse.Name = "txtAuthResponse";
            this.txtAuthResponse.Size = new System.Drawing.Size(208, 20);
            this.txtAuthResponse.TabIndex = 3;

            this.btnAuthenticateTerminal.Location = new System.Drawing.Point(6, 58);
            this.btnAuthenticateTerminal.Name = "btnAuthenticateTerminal";
            this.btnAuthenticateTerminal.Size = new System.Drawing.Size(208, 23);
            this.btnAuthenticateTerminal.TabIndex = 2;
            this.btnAuthenticateTerminal.Text = "Authenticate Terminal";
            this.btnAuthenticateTerminal.UseVisualStyleBackColor = true;
            this.btnAuthenticateTerminal.Click += new System.EventHandler(this.btnAuthenticateTerminal_Click);

            this.txtAuthChallenge.Location = new System.Drawing.Point(6, 32);
            this.txtAuthChallenge.Name = "txtAuthChallenge";
            this.txtAuthChallenge.Size = new System.Drawing.Size(208, 20);
            this.txtAuthChallenge.TabIndex = 1;
            this.txtAuthChallenge.TextChanged += new System.EventHandler(this.txtAuthChallenge_TextChanged);

            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(6, 16);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(84, 13);
            this.label111.TabIndex = 0;
            this.label111.Text = "Challenge buffer";

            this.groupBoxLicense.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.groupBoxLicense.Controls.Add(this.listLicense);
            this.groupBoxLicense.Controls.Add(this.btnGetLicense);
            this.groupBoxLicense.Controls.Add(this.groupBoxAddLicense);
            this.groupBoxLicense.Location = new System.Drawing.Point(305, 3);
            this.groupBoxLicense.Name = "groupBoxLicense";
            this.groupBoxLicense.Size = new System.Drawing.Size(242, 379);
            this.groupBoxLicense.TabIndex = 1;
            this.groupBoxLicense.TabStop = false;
            this.groupBoxLicense.Text = "Manage License";

            this.listLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listLicense.FormattingEnabled = true;
            this.listLicense.IntegralHeight = false;
            this.listLicense.Location = new System.Drawing.Point(6, 106);
            this.listLicense.Name = "listLicense";
            this.listLicense.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listLicense.Size = new System.Drawing.Size(230, 268);
            this.listLicense.TabIndex = 2;

            this.btnGetLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetLicense.Location = new System.Drawing.Point(6, 77);
            this.btnGetLicense.Name = "btnGetLicense";
            this.btnGetLicense.Size = new System.Drawing.Size(230, 23);
            this.btnGetLicense.TabIndex = 1;
            this.btnGetLicense.Text = "Retrieve License";
            this.btnGetLicense.UseVisualStyleBackColor = true;
            this.btnGetLicense.Click += new System.EventHandler(this.btnGetLicense_Click);

            this.groupBoxAddLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAddLicense.Controls.Add(this.btnAddLicense);
            this.groupBoxAddLicense.Controls.Add(this.txtLicense);
            this.groupBoxAddLicense.Location = new System.Drawing.Point(7, 15);
            this.groupBoxAddLicense.Name = "groupBoxAddLicense";
            this.groupBoxAddLicense.Size = new System.Drawing.Size(229, 52);
            this.groupBoxAddLicense.TabIndex = 0;
            this.groupBoxAddLicense.TabStop = false;
            this.groupBoxAddLicense.Text = "Add new license";

            this.btnAddLicense.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnAddLicense.Location = new System.Drawing.Point(147, 18);
            this.btnAddLicense.Name = "btnAddLicense";
            this.btnAddLicense.Size = new System.Drawing.Size(76, 23);
            this.btnAddLicense.TabIndex = 1;
            this.btnAddLicense.Text = "Add License";
            this.btnAddLicense.UseVisualStyleBackColor = true;
            this.btnAddLicense.Click += new System.EventHandler(this.btnAddLicense_Click);

            this.txtLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLicense.Location = new System.Drawing.Point(6, 19);
            this.txtLicense.Multiline = true;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Size = new System.Drawing.Size(135, 22);
            this.txtLicense.TabIndex = 0;
            this.txtLicense.TextChanged += new System.EventHandler(this.txtLicense_TextChanged);

            this.groupBoxActions.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.groupBoxActions.Controls.Add(this.checkBoxSecurityState);
            this.groupBoxActions.Controls.Add(this.btnHardReset);
            this.groupBoxActions.Controls.Add(this.btnCancelOperation);
            this.groupBoxActions.Controls.Add(this.btnUpdateSoft);
            this.groupBoxActions.Controls.Add(this.btnDownloadDiagFile);
            this.groupBoxActions.Controls.Add(this.listFactorySettings);
            this.groupBoxActions.Controls.Add(this.btnFactoryReset);
            this.groupBoxActions.Controls.Add(this.btnReboot);
            this.groupBoxActions.Controls.Add(this.btnPing);
            this.groupBoxActions.Location = new System.Drawing.Point(3, 3);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(296, 380);
            this.groupBoxActions.TabIndex = 0;
            this.groupBoxActions.TabStop = false;
            this.groupBoxActions.Text = "Direct Actions";

            this.checkBoxSecurityState.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.checkBoxSecurityState.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSecurityState.Checked = true;
            this.checkBoxSecurityState.CheckState = CheckState.Indeterminate;
            this.checkBoxSecurityState.Location = new System.Drawing.Point(5, 77);
            this.checkBoxSecurityState.Name = "checkBoxSecurityState";
            this.checkBoxSecurityState.Size = new System.Drawing.Size(284, 17);
            this.checkBoxSecurityState.TabIndex = 14;
            this.checkBoxSecurityState.Text = "Terminal security state \t /!\\ Applied on click ! /!\\";
            this.checkBoxSecurityState.UseVisualStyleBackColor = true;
            this.checkBoxSecurityState.Click += new System.EventHandler(this.checkBoxSecurityState_Click);

            this.btnHardReset.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnHardReset.Location = new System.Drawing.Point(151, 100);
            this.btnHardReset.Name = "btnHardReset";
            this.btnHardReset.Size = new System.Drawing.Size(139, 23);
            this.btnHardReset.TabIndex = 6;
            this.btnHardReset.Text = "Hard Reset";
            this.toolTipMAD.SetToolTip(this.btnHardReset, "Performs the same as a hard reset,\r\nwhile keeping the same network address\r\n(unl" +
                    "ess your select Ethernet below).\r\nThis action triggers a reboot on the device.");
            this.btnHardReset.UseVisualStyleBackColor = true;
            this.btnHardReset.Click += new System.EventHandler(this.btnHardReset_Click);

            this.btnCancelOperation.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancelOperation.Location = new System.Drawing.Point(184, 19);
            this.btnCancelOperation.Name = "btnCancelOperation";
            this.btnCancelOperation.Size = new System.Drawing.Size(106, 23);
            this.btnCancelOperation.TabIndex = 5;
            this.btnCancelOperation.Text = "Cancel Operation";
            this.btnCancelOperation.UseVisualStyleBackColor = true;
            this.btnCancelOperation.Click += new System.EventHandler(this.btnCancelOperation_Click);

            this.btnUpdateSoft.Location = new System.Drawing.Point(6, 48);
            this.btnUpdateSoft.Name = "btnUpdateSoft";
            this.btnUpdateSoft.Size = new System.Drawing.Size(139, 23);
            this.btnUpdateSoft.TabIndex = 4;
            this.btnUpdateSoft.Text = "Update RalsalioWave";
            this.btnUpdateSoft.UseVisualStyleBackColor = true;
            this.btnUpdateSoft.Click += new System.EventHandler(this.btnUpdateSoft_Click);

            this.btnDownloadDiagFile.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnDownloadDiagFile.Location = new System.Drawing.Point(151, 48);
            this.btnDownloadDiagFile.Name = "btnDownloadDiagFile";
            this.btnDownloadDiagFile.Size = new System.Drawing.Size(139, 23);
            this.btnDownloadDiagFile.TabIndex = 5;
            this.btnDownloadDiagFile.Text = "Get Diagnostic File";
            this.btnDownloadDiagFile.UseVisualStyleBackColor = true;
            this.btnDownloadDiagFile.Click += new System.EventHandler(this.btnDownloadDiagFile_Click);

            this.listFactorySettings.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listFactorySettings.FormattingEnabled = true;
            this.listFactorySettings.IntegralHeight = false;
            this.listFactorySettings.Location = new System.Drawing.Point(6, 129);
            this.listFactorySettings.Name = "listFactorySettings";
            this.listFactorySettings.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listFactorySettings.Size = new System.Drawing.Size(284, 246);
            this.listFactorySettings.TabIndex = 3;
            this.listFactorySettings.SelectedIndexChanged += new System.EventHandler(this.listFactorySettings_SelectedIndexChanged);

            this.btnFactoryReset.Location = new System.Drawing.Point(6, 100);
            this.btnFactoryReset.Name = "btnFactoryReset";
            this.btnFactoryReset.Size = new System.Drawing.Size(139, 23);
            this.btnFactoryReset.TabIndex = 2;
            this.btnFactoryReset.Text = "Factory Reset";
            this.btnFactoryReset.UseVisualStyleBackColor = true;
            this.btnFactoryReset.Click += new System.EventHandler(this.btnFactoryReset_Click);

            this.btnReboot.Location = new System.Drawing.Point(95, 19);
            this.btnReboot.Name = "btnReboot";
            this.btnReboot.Size = new System.Drawing.Size(83, 23);
            this.btnReboot.TabIndex = 1;
            this.btnReboot.Text = "Reboot";
            this.btnReboot.UseVisualStyleBackColor = true;
            this.btnReboot.Click += new System.EventHandler(this.btnReboot_Click);

            this.btnPing.Location = new System.Drawing.Point(6, 19);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(83, 23);
            this.btnPing.TabIndex = 0;
            this.btnPing.Text = "Ping";
            this.btnPing.UseVisualStyleBackColor = true;
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);

            this.pageBioMgr.Controls.Add(this.groupBoxBioParams);
            this.pageBioMgr.Controls.Add(this.groupBoxBioActions);
            this.pageBioMgr.Controls.Add(this.groupBoxRecord);
            this.pageBioMgr.Location = new System.Drawing.Point(4, 22);
            this.pageBioMgr.Name = "pageBioMgr";
            this.pageBioMgr.Padding = new System.Windows.Forms.Padding(3);
            this.pageBioMgr.Size = new System.Drawing.Size(776, 386);
            this.pageBioMgr.TabIndex = 3;
            this.pageBioMgr.Text = BIO_MANAGER_NAME;
            this.pageBioMgr.UseVisualStyleBackColor = true;

            this.groupBoxBioParams.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxBioParams.Controls.Add(this.numQuality);
            this.groupBoxBioParams.Controls.Add(this.lblAcqThreshold);
            this.groupBoxBioParams.Controls.Add(this.lblFVP);
            this.groupBoxBioParams.Controls.Add(this.lblFFD);
            this.groupBoxBioParams.Controls.Add(this.lblAdditionalTemplateFormat);
            this.groupBoxBioParams.Controls.Add(this.checkBoxDuress);
            this.groupBoxBioParams.Controls.Add(this.checkBoxLatent);
            this.groupBoxBioParams.Controls.Add(this.checkBoxAdvSecurity);
            this.groupBoxBioParams.Controls.Add(this.checkBoxJuvenile);
            this.groupBoxBioParams.Controls.Add(this.comboFVP);
            this.groupBoxBioParams.Controls.Add(this.comboFFD);
            this.groupBoxBioParams.Controls.Add(this.listTemplateFormat);
            this.groupBoxBioParams.Location = new System.Drawing.Point(520, 3);
            this.groupBoxBioParams.Name = "groupBoxBioParams";
            this.groupBoxBioParams.Size = new System.Drawing.Size(248, 379);
            this.groupBoxBioParams.TabIndex = 0;
            this.groupBoxBioParams.TabStop = false;
            this.groupBoxBioParams.Text = "Parameters";

            this.numQuality.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.numQuality.Location = new System.Drawing.Point(158, 73);
            this.numQuality.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numQuality.Name = "numQuality";
            this.numQuality.Size = new System.Drawing.Size(84, 20);
            this.numQuality.TabIndex = 14;
            this.numQuality.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});

            this.lblAdditionalTemplateFormat.AutoSize = true;
            this.lblAdditionalTemplateFormat.Location = new System.Drawing.Point(6, 191);
            this.lblAdditionalTemplateFormat.Name = "lblAdditionalTemplateFormat";
            this.lblAdditionalTemplateFormat.Size = new System.Drawing.Size(120, 13);
            this.lblAdditionalTemplateFormat.TabIndex = 9;
            this.lblAdditionalTemplateFormat.Text = "Additional Template Format";

            this.lblAcqThreshold.AutoSize = true;
            this.lblAcqThreshold.Location = new System.Drawing.Point(6, 75);
            this.lblAcqThreshold.Name = "lblAcqThreshold";
            this.lblAcqThreshold.Size = new System.Drawing.Size(143, 13);
            this.lblAcqThreshold.TabIndex = 9;
            this.lblAcqThreshold.Text = "Acquisition Quality Threshold";

            this.lblFVP.AutoSize = true;
            this.lblFVP.Location = new System.Drawing.Point(6, 49);
            this.lblFVP.Name = "lblFVP";
            this.lblFVP.Size = new System.Drawing.Size(68, 13);
            this.lblFVP.TabIndex = 8;
            this.lblFVP.Text = "FVP Security";

            this.lblFFD.AutoSize = true;
            this.lblFFD.Location = new System.Drawing.Point(6, 22);
            this.lblFFD.Name = "lblFFD";
            this.lblFFD.Size = new System.Drawing.Size(68, 13);
            this.lblFFD.TabIndex = 7;
            this.lblFFD.Text = "FFD Security";

            this.checkBoxDuress.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.checkBoxDuress.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDuress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxDuress.Checked = true;
            this.checkBoxDuress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuress.Location = new System.Drawing.Point(5, 168);
            this.checkBoxDuress.Name = "checkBoxDuress";
            this.checkBoxDuress.Size = new System.Drawing.Size(237, 17);
            this.checkBoxDuress.TabIndex = 6;
            this.checkBoxDuress.Text = "Acquire Duress Finger (additional)";
            this.checkBoxDuress.UseVisualStyleBackColor = true;

            this.checkBoxLatent.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.checkBoxLatent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxLatent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxLatent.Location = new System.Drawing.Point(5, 145);
            this.checkBoxLatent.Name = "checkBoxLatent";
            this.checkBoxLatent.Size = new System.Drawing.Size(237, 17);
            this.checkBoxLatent.TabIndex = 5;
            this.checkBoxLatent.Text = "Detect Latent Fingerprint";
            this.checkBoxLatent.UseVisualStyleBackColor = true;

            this.checkBoxAdvSecurity.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.checkBoxAdvSecurity.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAdvSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxAdvSecurity.Location = new System.Drawing.Point(5, 122);
            this.checkBoxAdvSecurity.Name = "checkBoxAdvSecurity";
            this.checkBoxAdvSecurity.Size = new System.Drawing.Size(237, 17);
            this.checkBoxAdvSecurity.TabIndex = 4;
            this.checkBoxAdvSecurity.Text = "Request Advanced Security Compatibility";
            this.checkBoxAdvSecurity.UseVisualStyleBackColor = true;

            this.checkBoxJuvenile.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.checkBoxJuvenile.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxJuvenile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxJuvenile.Location = new System.Drawing.Point(5, 99);
            this.checkBoxJuvenile.Name = "checkBoxJuvenile";
            this.checkBoxJuvenile.Size = new System.Drawing.Size(237, 17);
            this.checkBoxJuvenile.TabIndex = 3;
            this.checkBoxJuvenile.Text = "Use Juvenile Coder";
            this.checkBoxJuvenile.UseVisualStyleBackColor = true;

            this.comboFVP.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.comboFVP.FormattingEnabled = true;
            this.comboFVP.Location = new System.Drawing.Point(113, 46);
            this.comboFVP.Name = "comboFVP";
            this.comboFVP.Size = new System.Drawing.Size(129, 21);
            this.comboFVP.TabIndex = 1;

            this.comboFFD.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.comboFFD.FormattingEnabled = true;
            this.comboFFD.Location = new System.Drawing.Point(113, 19);
            this.comboFFD.Name = "comboFFD";
            this.comboFFD.Size = new System.Drawing.Size(129, 21);
            this.comboFFD.TabIndex = 0;

            this.listTemplateFormat.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.listTemplateFormat.FormattingEnabled = true;
            this.listTemplateFormat.Location = new System.Drawing.Point(148, 191);
            this.listTemplateFormat.Name = "listTemplateFormat";
            this.listTemplateFormat.Size = new System.Drawing.Size(93, 100);
            this.listTemplateFormat.HorizontalScrollbar = true;
            this.listTemplateFormat.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listTemplateFormat.TabIndex = 0;

            this.groupBoxBioActions.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.groupBoxBioActions.Controls.Add(this.btnBioCancel);
            this.groupBoxBioActions.Controls.Add(this.groupBoxLiveInfos);
            this.groupBoxBioActions.Controls.Add(this.label24);
            this.groupBoxBioActions.Controls.Add(this.numMatchThreshold);
            this.groupBoxBioActions.Controls.Add(this.comboNumFingers);
            this.groupBoxBioActions.Controls.Add(this.numTimeout);
            this.groupBoxBioActions.Controls.Add(this.numPkSize);
            this.groupBoxBioActions.Controls.Add(this.label5);
            this.groupBoxBioActions.Controls.Add(this.btnIdentify);
            this.groupBoxBioActions.Controls.Add(this.btnVerify);
            this.groupBoxBioActions.Controls.Add(this.btnEnroll);
            this.groupBoxBioActions.Controls.Add(this.btnAcquire);
            this.groupBoxBioActions.Controls.Add(this.label4);
            this.groupBoxBioActions.Controls.Add(this.comboBioTemplateFormat);
            this.groupBoxBioActions.Controls.Add(this.lblNbBioData);
            this.groupBoxBioActions.Controls.Add(this.label1);
            this.groupBoxBioActions.Controls.Add(this.checkBoxConsolidation);
            this.groupBoxBioActions.Location = new System.Drawing.Point(264, 3);
            this.groupBoxBioActions.Name = "groupBoxBioActions";
            this.groupBoxBioActions.Size = new System.Drawing.Size(250, 379);
            this.groupBoxBioActions.TabIndex = 0;
            this.groupBoxBioActions.TabStop = false;
            this.groupBoxBioActions.Text = "Actions";

            this.btnBioCancel.Location = new System.Drawing.Point(6, 350);
            this.btnBioCancel.Name = "btnBioCancel";
            this.btnBioCancel.Size = new System.Drawing.Size(238, 23);
            this.btnBioCancel.TabIndex = 21;
            this.btnBioCancel.Text = "Cancel Operation";
            this.btnBioCancel.UseVisualStyleBackColor = true;
            this.btnBioCancel.Click += new System.EventHandler(this.btnCancelOperation_Click);

            this.groupBoxLiveInfos.Controls.Add(this.textBioPositionMessage);
            this.groupBoxLiveInfos.Controls.Add(this.label29);
            this.groupBoxLiveInfos.Controls.Add(this.label28);
            this.groupBoxLiveInfos.Controls.Add(this.txtBioCaptureIndex);
            this.groupBoxLiveInfos.Controls.Add(this.label27);
            this.groupBoxLiveInfos.Controls.Add(this.label26);
            this.groupBoxLiveInfos.Controls.Add(this.txtBioFingerIndex);
            this.groupBoxLiveInfos.Controls.Add(this.progressBarQuality);
            this.groupBoxLiveInfos.Location = new System.Drawing.Point(6, 164);
            this.groupBoxLiveInfos.Name = "groupBoxLiveInfos";
            this.groupBoxLiveInfos.Size = new System.Drawing.Size(238, 122);
            this.groupBoxLiveInfos.TabIndex = 20;
            this.groupBoxLiveInfos.TabStop = false;
            this.groupBoxLiveInfos.Text = "Live information";

            this.textBioPositionMessage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.textBioPositionMessage.Enabled = false;
            this.textBioPositionMessage.Location = new System.Drawing.Point(56, 96);
            this.textBioPositionMessage.Name = "textBioPositionMessage";
            this.textBioPositionMessage.Size = new System.Drawing.Size(176, 20);
            this.textBioPositionMessage.TabIndex = 27;

            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 99);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(44, 13);
            this.label29.TabIndex = 26;
            this.label29.Text = "Position";

            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 74);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(39, 13);
            this.label28.TabIndex = 25;
            this.label28.Text = "Quality";

            this.txtBioCaptureIndex.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.txtBioCaptureIndex.Enabled = false;
            this.txtBioCaptureIndex.Location = new System.Drawing.Point(56, 45);
            this.txtBioCaptureIndex.Name = "txtBioCaptureIndex";
            this.txtBioCaptureIndex.Size = new System.Drawing.Size(176, 20);
            this.txtBioCaptureIndex.TabIndex = 24;

            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 48);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Capture";

            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(36, 13);
            this.label26.TabIndex = 22;
            this.label26.Text = LABEL_FINGER;

            this.txtBioFingerIndex.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.txtBioFingerIndex.Enabled = false;
            this.txtBioFingerIndex.Location = new System.Drawing.Point(56, 19);
            this.txtBioFingerIndex.Name = "txtBioFingerIndex";
            this.txtBioFingerIndex.Size = new System.Drawing.Size(176, 20);
            this.txtBioFingerIndex.TabIndex = 21;

            this.progressBarQuality.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.progressBarQuality.Location = new System.Drawing.Point(56, 71);
            this.progressBarQuality.Maximum = 120;
            this.progressBarQuality.Name = "progressBarQuality";
            this.progressBarQuality.Size = new System.Drawing.Size(176, 19);
            this.progressBarQuality.Step = 1;
            this.progressBarQuality.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarQuality.TabIndex = 20;

            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 140);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(97, 13);
            this.label24.TabIndex = 19;
            this.label24.Text = "Matching threshold";

            this.numMatchThreshold.Location = new System.Drawing.Point(182, 138);
            this.numMatchThreshold.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numMatchThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMatchThreshold.Name = "numMatchThreshold";
            this.numMatchThreshold.Size = new System.Drawing.Size(62, 20);
            this.numMatchThreshold.TabIndex = 18;
            this.numMatchThreshold.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});

            this.comboNumFingers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNumFingers.FormattingEnabled = true;
            this.comboNumFingers.Location = new System.Drawing.Point(182, 59);
            this.comboNumFingers.Name = "comboNumFingers";
            this.comboNumFingers.Size = new System.Drawing.Size(62, 21);
            this.comboNumFingers.TabIndex = 17;
            this.comboNumFingers.SelectedIndexChanged += new System.EventHandler(this.comboNumFingers_SelectedIndexChanged);

            this.numTimeout.Location = new System.Drawing.Point(182, 112);
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Size = new System.Drawing.Size(62, 20);
            this.numTimeout.TabIndex = 16;
            this.numTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});

            this.numPkSize.Location = new System.Drawing.Point(182, 86);
            this.numPkSize.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.numPkSize.Minimum = new decimal(new int[] {
            170,
            0,
            0,
            0});
            this.numPkSize.Name = "numPkSize";
            this.numPkSize.Size = new System.Drawing.Size(62, 20);
            this.numPkSize.TabIndex = 15;
            this.numPkSize.Value = new decimal(new int[] {
            170,
            0,
            0,
            0});

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Minutiae Size";

            this.btnIdentify.Location = new System.Drawing.Point(128, 321);
            this.btnIdentify.Name = "btnIdentify";
            this.btnIdentify.Size = new System.Drawing.Size(116, 23);
            this.btnIdentify.TabIndex = 13;
            this.btnIdentify.Text = "Identify (In Database)";
            this.btnIdentify.UseVisualStyleBackColor = true;
            this.btnIdentify.Click += new System.EventHandler(this.btnIdentify_Click);

            this.btnVerify.Location = new System.Drawing.Point(128, 292);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(116, 23);
            this.btnVerify.TabIndex = 12;
            this.btnVerify.Text = "Verify (Record)";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);

            this.btnEnroll.Location = new System.Drawing.Point(6, 321);
            this.btnEnroll.Name = "btnEnroll";
            this.btnEnroll.Size = new System.Drawing.Size(116, 23);
            this.btnEnroll.TabIndex = 11;
            this.btnEnroll.Text = "Enroll (Save in MA)";
            this.btnEnroll.UseVisualStyleBackColor = true;
            this.btnEnroll.Click += new System.EventHandler(this.btnEnroll_Click);

            this.btnAcquire.Location = new System.Drawing.Point(6, 292);
            this.btnAcquire.Name = "btnAcquire";
            this.btnAcquire.Size = new System.Drawing.Size(116, 23);
            this.btnAcquire.TabIndex = 10;
            this.btnAcquire.Text = "Acquire (Export Only)";
            this.btnAcquire.UseVisualStyleBackColor = true;
            this.btnAcquire.Click += new System.EventHandler(this.btnAcquire_Click);

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Timeout in Seconds (per capture)";

            this.comboBioTemplateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBioTemplateFormat.Location = new System.Drawing.Point(95, 13);
            this.comboBioTemplateFormat.Name = "comboBioTemplateFormat";
            this.comboBioTemplateFormat.Size = new System.Drawing.Size(149, 21);
            this.comboBioTemplateFormat.TabIndex = 7;
            this.comboBioTemplateFormat.SelectedIndexChanged += new System.EventHandler(this.comboBioTemplateFormat_SelectedIndexChanged);

            this.lblNbBioData.AutoSize = true;
            this.lblNbBioData.Location = new System.Drawing.Point(6, 62);
            this.lblNbBioData.Name = "lblNbBioData";
            this.lblNbBioData.Size = new System.Drawing.Size(90, 13);
            this.lblNbBioData.TabIndex = 6;
            this.lblNbBioData.Text = LABEL_NB_BIO_NB_FINGERS;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Template format";

            this.checkBoxConsolidation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxConsolidation.Location = new System.Drawing.Point(6, 39);
            this.checkBoxConsolidation.Name = "checkBoxConsolidation";
            this.checkBoxConsolidation.Size = new System.Drawing.Size(238, 17);
            this.checkBoxConsolidation.TabIndex = 4;
            this.checkBoxConsolidation.Text = "Consolidated Acquisition (3 captures)";
            this.checkBoxConsolidation.UseVisualStyleBackColor = true;

            this.groupBoxRecord.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.groupBoxRecord.Controls.Add(this.comboBioId4);
            this.groupBoxRecord.Controls.Add(this.btnFinger4);
            this.groupBoxRecord.Controls.Add(this.txtRecFinger4Path);
            this.groupBoxRecord.Controls.Add(this.lblFinger4);
            this.groupBoxRecord.Controls.Add(this.comboBioId3);
            this.groupBoxRecord.Controls.Add(this.btnFinger3);
            this.groupBoxRecord.Controls.Add(this.txtRecFinger3Path);
            this.groupBoxRecord.Controls.Add(this.lblFinger3);
            this.groupBoxRecord.Controls.Add(this.comboBioId2);
            this.groupBoxRecord.Controls.Add(this.comboBioId1);
            this.groupBoxRecord.Controls.Add(this.btnFinger2);
            this.groupBoxRecord.Controls.Add(this.txtRecFinger2Path);
            this.groupBoxRecord.Controls.Add(this.btnFinger1);
            this.groupBoxRecord.Controls.Add(this.txtRecFinger1Path);
            this.groupBoxRecord.Controls.Add(this.txtRecLastName);
            this.groupBoxRecord.Controls.Add(this.txtRecFirstName);
            this.groupBoxRecord.Controls.Add(this.txtRecordId);
            this.groupBoxRecord.Controls.Add(this.lblFinger2);
            this.groupBoxRecord.Controls.Add(this.lblFinger1);
            this.groupBoxRecord.Controls.Add(this.lblLastName);
            this.groupBoxRecord.Controls.Add(this.lblFirstName);
            this.groupBoxRecord.Controls.Add(this.lblRecId);
            this.groupBoxRecord.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRecord.Name = "groupBoxRecord";
            this.groupBoxRecord.Size = new System.Drawing.Size(255, 377);
            this.groupBoxRecord.TabIndex = 0;
            this.groupBoxRecord.TabStop = false;
            this.groupBoxRecord.Text = "Record";

            this.comboBioId4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBioId4.FormattingEnabled = true;
            this.comboBioId4.Location = new System.Drawing.Point(85, 297);
            this.comboBioId4.Name = "comboBioId4";
            this.comboBioId4.Size = new System.Drawing.Size(164, 21);
            this.comboBioId4.TabIndex = 24;

            this.btnFinger4.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnFinger4.Location = new System.Drawing.Point(225, 268);
            this.btnFinger4.Name = "btnFinger4";
            this.btnFinger4.Size = new System.Drawing.Size(24, 23);
            this.btnFinger4.TabIndex = 23;
            this.btnFinger4.Text = "...";
            this.btnFinger4.UseVisualStyleBackColor = true;
            this.btnFinger4.Click += new System.EventHandler(this.btnFinger4_Click);

            this.txtRecFinger4Path.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtRecFinger4Path.Location = new System.Drawing.Point(85, 270);
            this.txtRecFinger4Path.Name = "txtRecFinger4Path";
            this.txtRecFinger4Path.Size = new System.Drawing.Size(134, 20);
            this.txtRecFinger4Path.TabIndex = 22;

            this.lblFinger4.AutoSize = true;
            this.lblFinger4.Location = new System.Drawing.Point(6, 273);
            this.lblFinger4.Name = "lblFinger4";
            this.lblFinger4.Size = new System.Drawing.Size(52, 13);
            this.lblFinger4.TabIndex = 21;
            this.lblFinger4.Text = LABEL_FINGER_4;

            this.comboBioId3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBioId3.FormattingEnabled = true;
            this.comboBioId3.Location = new System.Drawing.Point(85, 240);
            this.comboBioId3.Name = "comboBioId3";
            this.comboBioId3.Size = new System.Drawing.Size(164, 21);
            this.comboBioId3.TabIndex = 20;

            this.btnFinger3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnFinger3.Location = new System.Drawing.Point(225, 211);
            this.btnFinger3.Name = "btnFinger3";
            this.btnFinger3.Size = new System.Drawing.Size(24, 23);
            this.btnFinger3.TabIndex = 19;
            this.btnFinger3.Text = "...";
            this.btnFinger3.UseVisualStyleBackColor = true;
            this.btnFinger3.Click += new System.EventHandler(this.btnFinger3_Click);

            this.txtRecFinger3Path.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtRecFinger3Path.Location = new System.Drawing.Point(85, 213);
            this.txtRecFinger3Path.Name = "txtRecFinger3Path";
            this.txtRecFinger3Path.Size = new System.Drawing.Size(134, 20);
            this.txtRecFinger3Path.TabIndex = 18;

            this.lblFinger3.AutoSize = true;
            this.lblFinger3.Location = new System.Drawing.Point(6, 216);
            this.lblFinger3.Name = "lblFinger3";
            this.lblFinger3.Size = new System.Drawing.Size(52, 13);
            this.lblFinger3.TabIndex = 17;
            this.lblFinger3.Text = LABEL_FINGER_3;

            this.comboBioId2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBioId2.FormattingEnabled = true;
            this.comboBioId2.Location = new System.Drawing.Point(85, 182);
            this.comboBioId2.Name = "comboBioId2";
            this.comboBioId2.Size = new System.Drawing.Size(164, 21);
            this.comboBioId2.TabIndex = 16;

            this.comboBioId1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBioId1.FormattingEnabled = true;
            this.comboBioId1.Location = new System.Drawing.Point(85, 126);
            this.comboBioId1.Name = "comboBioId1";
            this.comboBioId1.Size = new System.Drawing.Size(164, 21);
            this.comboBioId1.TabIndex = 15;

            this.btnFinger2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnFinger2.Location = new System.Drawing.Point(225, 153);
            this.btnFinger2.Name = "btnFinger2";
            this.btnFinger2.Size = new System.Drawing.Size(24, 23);
            this.btnFinger2.TabIndex = 11;
            this.btnFinger2.Text = "...";
            this.btnFinger2.UseVisualStyleBackColor = true;
            this.btnFinger2.Click += new System.EventHandler(this.btnFinger2_Click);

            this.txtRecFinger2Path.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtRecFinger2Path.Location = new System.Drawing.Point(85, 155);
            this.txtRecFinger2Path.Name = "txtRecFinger2Path";
            this.txtRecFinger2Path.Size = new System.Drawing.Size(134, 20);
            this.txtRecFinger2Path.TabIndex = 10;

            this.btnFinger1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnFinger1.Location = new System.Drawing.Point(225, 97);
            this.btnFinger1.Name = "btnFinger1";
            this.btnFinger1.Size = new System.Drawing.Size(24, 23);
            this.btnFinger1.TabIndex = 9;
            this.btnFinger1.Text = "...";
            this.btnFinger1.UseVisualStyleBackColor = true;
            this.btnFinger1.Click += new System.EventHandler(this.btnFinger1_Click);

            this.txtRecFinger1Path.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtRecFinger1Path.Location = new System.Drawing.Point(85, 99);
            this.txtRecFinger1Path.Name = "txtRecFinger1Path";
            this.txtRecFinger1Path.Size = new System.Drawing.Size(134, 20);
            this.txtRecFinger1Path.TabIndex = 8;

            this.txtRecLastName.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtRecLastName.Location = new System.Drawing.Point(85, 71);
            this.txtRecLastName.Name = "txtRecLastName";
            this.txtRecLastName.Size = new System.Drawing.Size(164, 20);
            this.txtRecLastName.TabIndex = 7;

            this.txtRecFirstName.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtRecFirstName.Location = new System.Drawing.Point(85, 45);
            this.txtRecFirstName.Name = "txtRecFirstName";
            this.txtRecFirstName.Size = new System.Drawing.Size(164, 20);
            this.txtRecFirstName.TabIndex = 6;

            this.txtRecordId.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtRecordId.Location = new System.Drawing.Point(85, 19);
            this.txtRecordId.Name = "txtRecordId";
            this.txtRecordId.Size = new System.Drawing.Size(164, 20);
            this.txtRecordId.TabIndex = 5;

            this.lblFinger2.AutoSize = true;
            this.lblFinger2.Location = new System.Drawing.Point(6, 158);
            this.lblFinger2.Name = "lblFinger2";
            this.lblFinger2.Size = new System.Drawing.Size(52, 13);
            this.lblFinger2.TabIndex = 4;
            this.lblFinger2.Text = LABEL_FINGER_2;

            this.lblFinger1.AutoSize = true;
            this.lblFinger1.Location = new System.Drawing.Point(6, 102);
            this.lblFinger1.Name = "lblFinger1";
            this.lblFinger1.Size = new System.Drawing.Size(52, 13);
            this.lblFinger1.TabIndex = 3;
            this.lblFinger1.Text = LABEL_FINGER_1;

            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(6, 74);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(58, 13);
            this.lblLastName.TabIndex = 2;
            this.lblLastName.Text = "Last Name";

            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(6, 48);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(57, 13);
            this.lblFirstName.TabIndex = 1;
            this.lblFirstName.Text = "First Name";

            this.lblRecId.AutoSize = true;
            this.lblRecId.Location = new System.Drawing.Point(6, 22);
            this.lblRecId.Name = "lblRecId";
            this.lblRecId.Size = new System.Drawing.Size(47, 13);
            this.lblRecId.TabIndex = 0;
            this.lblRecId.Text = "Identifier";

            this.pageConfigProxy.Controls.Add(this.comboPredefinedTZ);
            this.pageConfigProxy.Controls.Add(this.btnDateTime);
            this.pageConfigProxy.Controls.Add(this.groupBoxConfigActions);
            this.pageConfigProxy.Controls.Add(this.groupBoxConfigParams);
            this.pageConfigProxy.Controls.Add(this.groupBoxWifi);
            this.pageConfigProxy.Controls.Add(this.groupBoxMobileNetwork);
            this.pageConfigProxy.Controls.Add(this.groupBoxIP);
            this.pageConfigProxy.Location = new System.Drawing.Point(4, 22);
            this.pageConfigProxy.Name = "pageConfigProxy";
            this.pageConfigProxy.Padding = new System.Windows.Forms.Padding(3);
            this.pageConfigProxy.Size = new System.Drawing.Size(776, 386);
            this.pageConfigProxy.TabIndex = 2;
            this.pageConfigProxy.Text = CONFIG_PROXY_NAME;
            this.pageConfigProxy.UseVisualStyleBackColor = true;

            this.comboPredefinedTZ.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom
                    | System.Windows.Forms.AnchorStyles.Left);
            this.comboPredefinedTZ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboPredefinedTZ.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboPredefinedTZ.FormattingEnabled = true;
            this.comboPredefinedTZ.Location = new System.Drawing.Point(100, 358);
            this.comboPredefinedTZ.Name = "comboPredefinedTZ";
            this.comboPredefinedTZ.Size = new System.Drawing.Size(159, 21);
            this.comboPredefinedTZ.TabIndex = 5;

            this.btnDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDateTime.Location = new System.Drawing.Point(3, 356);
            this.btnDateTime.Name = "btnDateTime";
            this.btnDateTime.Size = new System.Drawing.Size(91, 23);
            this.btnDateTime.TabIndex = 1;
            this.btnDateTime.Text = "Set Date Time";
            this.btnDateTime.UseVisualStyleBackColor = true;
            this.btnDateTime.Click += new System.EventHandler(this.btnDateTime_Click);

            this.groupBoxConfigActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxConfigActions.Controls.Add(this.btnCfgGetKeys);
            this.groupBoxConfigActions.Controls.Add(this.btnClearParamList);
            this.groupBoxConfigActions.Controls.Add(this.btnCfgSetKeys);
            this.groupBoxConfigActions.Controls.Add(this.btnCfgGetAllKeys);
            this.groupBoxConfigActions.Location = new System.Drawing.Point(265, 334);
            this.groupBoxConfigActions.Name = "groupBoxConfigActions";
            this.groupBoxConfigActions.Size = new System.Drawing.Size(505, 48);
            this.groupBoxConfigActions.TabIndex = 4;
            this.groupBoxConfigActions.TabStop = false;
            this.groupBoxConfigActions.Text = "Actions";

            this.btnCfgGetKeys.Location = new System.Drawing.Point(151, 19);
            this.btnCfgGetKeys.Name = "btnCfgGetKeys";
            this.btnCfgGetKeys.Size = new System.Drawing.Size(139, 23);
            this.btnCfgGetKeys.TabIndex = 3;
            this.btnCfgGetKeys.Text = "Retrieve Parameter Set";
            this.btnCfgGetKeys.UseVisualStyleBackColor = true;
            this.btnCfgGetKeys.Click += new System.EventHandler(this.btnCfgGetKeys_Click);

            this.btnClearParamList.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnClearParamList.Location = new System.Drawing.Point(441, 19);
            this.btnClearParamList.Name = "btnClearParamList";
            this.btnClearParamList.Size = new System.Drawing.Size(58, 23);
            this.btnClearParamList.TabIndex = 2;
            this.btnClearParamList.Text = "Clear List";
            this.btnClearParamList.UseVisualStyleBackColor = true;
            this.btnClearParamList.Click += new System.EventHandler(this.btnClearParamList_Click);

            this.btnCfgSetKeys.Location = new System.Drawing.Point(6, 19);
            this.btnCfgSetKeys.Name = "btnCfgSetKeys";
            this.btnCfgSetKeys.Size = new System.Drawing.Size(139, 23);
            this.btnCfgSetKeys.TabIndex = 1;
            this.btnCfgSetKeys.Text = "Send Parameter Set";
            this.btnCfgSetKeys.UseVisualStyleBackColor = true;
            this.btnCfgSetKeys.Click += new System.EventHandler(this.btnCfgSetKeys_Click);

            this.btnCfgGetAllKeys.Location = new System.Drawing.Point(296, 19);
            this.btnCfgGetAllKeys.Name = "btnCfgGetAllKeys";
            this.btnCfgGetAllKeys.Size = new System.Drawing.Size(139, 23);
            this.btnCfgGetAllKeys.TabIndex = 0;
            this.btnCfgGetAllKeys.Text = "Retrieve All Registry Keys";
            this.btnCfgGetAllKeys.UseVisualStyleBackColor = true;
            this.btnCfgGetAllKeys.Click += new System.EventHandler(this.btnCfgGetAllKeys_Click);

            this.groupBoxConfigParams.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxConfigParams.Controls.Add(this.btnCfgAddKey);
            this.groupBoxConfigParams.Controls.Add(this.btnCfgDelKey);
            this.groupBoxConfigParams.Controls.Add(this.txtRegKeyValue);
            this.groupBoxConfigParams.Controls.Add(this.txtRegKeyName);
            this.groupBoxConfigParams.Controls.Add(this.label31);
            this.groupBoxConfigParams.Controls.Add(this.label30);
            this.groupBoxConfigParams.Controls.Add(this.dataGridViewRegKeys);
            this.groupBoxConfigParams.Location = new System.Drawing.Point(265, 3);
            this.groupBoxConfigParams.Name = "groupBoxConfigParams";
            this.groupBoxConfigParams.Size = new System.Drawing.Size(505, 325);
            this.groupBoxConfigParams.TabIndex = 3;
            this.groupBoxConfigParams.TabStop = false;
            this.groupBoxConfigParams.Text = "Parameters";

            this.btnCfgAddKey.Location = new System.Drawing.Point(6, 48);
            this.btnCfgAddKey.Name = "btnCfgAddKey";
            this.btnCfgAddKey.Size = new System.Drawing.Size(111, 23);
            this.btnCfgAddKey.TabIndex = 6;
            this.btnCfgAddKey.Text = "Add (Name, Value)";
            this.btnCfgAddKey.UseVisualStyleBackColor = true;
            this.btnCfgAddKey.Click += new System.EventHandler(this.btnCfgAddKey_Click);

            this.btnCfgDelKey.Location = new System.Drawing.Point(6, 19);
            this.btnCfgDelKey.Name = "btnCfgDelKey";
            this.btnCfgDelKey.Size = new System.Drawing.Size(111, 23);
            this.btnCfgDelKey.TabIndex = 5;
            this.btnCfgDelKey.Text = "Remove (Name)";
            this.btnCfgDelKey.UseVisualStyleBackColor = true;
            this.btnCfgDelKey.Click += new System.EventHandler(this.btnCfgDelKey_Click);

            this.txtRegKeyValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegKeyValue.Location = new System.Drawing.Point(163, 50);
            this.txtRegKeyValue.Name = "txtRegKeyValue";
            this.txtRegKeyValue.Size = new System.Drawing.Size(336, 20);
            this.txtRegKeyValue.TabIndex = 4;
        }
        #endregion
    }
}
