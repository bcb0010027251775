/*
 * Sets position, size, text and event handlers for the network, database, record and
 * key-management controls.
 */
using System.ComponentModel;

namespace GarnoTra

{
    public partial class FormMath : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tooltip text for the host field and two of its labels is read from the form's resources.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager f = new ComponentResourceManager(typeof(FormMath));
            txtRegKeyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtRegKeyName.Location = new System.Drawing.Point(163, 21);
            txtRegKeyName.Name = "txtRegKeyName";
            txtRegKeyName.Size = new System.Drawing.Size(336, 20);
            txtRegKeyName.TabIndex = 3;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(123, 53);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(34, 13);
            label31.TabIndex = 2;
            label31.Text = "Value";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(123, 24);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(35, 13);
            label30.TabIndex = 1;
            label30.Text = "Name";
            // 
            // dataGridViewRegKeys
            // 
            dataGridViewRegKeys.AllowUserToAddRows = false;
            dataGridViewRegKeys.AllowUserToDeleteRows = false;
            dataGridViewRegKeys.AllowUserToResizeRows = false;
            dataGridViewRegKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewRegKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewRegKeys.Location = new System.Drawing.Point(6, 77);
            dataGridViewRegKeys.Name = "dataGridViewRegKeys";
            dataGridViewRegKeys.ReadOnly = true;
            dataGridViewRegKeys.RowHeadersVisible = false;
            dataGridViewRegKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dataGridViewRegKeys.Size = new System.Drawing.Size(493, 242);
            dataGridViewRegKeys.TabIndex = 0;
            dataGridViewRegKeys.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridViewRegKeys_CellDoubleClick);
            // 
            // groupBoxWifi
            // 
            groupBoxWifi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            groupBoxWifi.Location = new System.Drawing.Point(3, 262);
            groupBoxWifi.Name = "groupBoxWifi";
            groupBoxWifi.Size = new System.Drawing.Size(256, 88);
            groupBoxWifi.TabIndex = 2;
            groupBoxWifi.TabStop = false;
            groupBoxWifi.Text = "Wifi Settings";
            // 
            // groupBoxMobileNetwork
            // 
            groupBoxMobileNetwork.Controls.Add(btnSetMobileNetwork);
            groupBoxMobileNetwork.Controls.Add(txtAccessNumber);
            groupBoxMobileNetwork.Controls.Add(pwdPINCode);
            groupBoxMobileNetwork.Controls.Add(txtUsername);
            groupBoxMobileNetwork.Controls.Add(txtAccessPointName);
            groupBoxMobileNetwork.Controls.Add(label45);
            groupBoxMobileNetwork.Controls.Add(label44);
            groupBoxMobileNetwork.Controls.Add(label43);
            groupBoxMobileNetwork.Location = new System.Drawing.Point(3, 133);
            groupBoxMobileNetwork.Name = "groupBoxMobileNetwork";
            groupBoxMobileNetwork.Size = new System.Drawing.Size(256, 123);
            groupBoxMobileNetwork.TabIndex = 1;
            groupBoxMobileNetwork.TabStop = false;
            groupBoxMobileNetwork.Text = "Mobile Network Settings";
            // 
            // btnSetMobileNetwork
            // 
            btnSetMobileNetwork.Location = new System.Drawing.Point(3, 17);
            btnSetMobileNetwork.Name = "btnSetMobileNetwork";
            btnSetMobileNetwork.Size = new System.Drawing.Size(88, 23);
            btnSetMobileNetwork.TabIndex = 4;
            btnSetMobileNetwork.Text = "Set APN";
            btnSetMobileNetwork.UseVisualStyleBackColor = true;
            btnSetMobileNetwork.Click += new System.EventHandler(btnSetMobileNetwork_Click);
            // 
            // txtAccessNumber
            // 
            txtAccessNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtAccessNumber.Location = new System.Drawing.Point(97, 97);
            txtAccessNumber.Name = "txtAccessNumber";
            txtAccessNumber.Size = new System.Drawing.Size(153, 20);
            txtAccessNumber.TabIndex = 3;
            // 
            // pwdPINCode
            // 
            pwdPINCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            pwdPINCode.Location = new System.Drawing.Point(97, 71);
            pwdPINCode.Name = "pwdPINCode";
            pwdPINCode.Size = new System.Drawing.Size(153, 20);
            pwdPINCode.TabIndex = 2;
            // 
            // txtUsername
            // 
            txtUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtUsername.Location = new System.Drawing.Point(97, 45);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new System.Drawing.Size(153, 20);
            txtUsername.TabIndex = 1;
            // 
            // txtAccessPointName
            // 
            txtAccessPointName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtAccessPointName.Location = new System.Drawing.Point(97, 19);
            txtAccessPointName.Name = "txtAccessPointName";
            txtAccessPointName.Size = new System.Drawing.Size(153, 20);
            txtAccessPointName.TabIndex = 0;
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(6, 74);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(52, 13);
            label45.TabIndex = 1;
            label45.Text = "PIN code";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(6, 48);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(60, 13);
            label44.TabIndex = 1;
            label44.Text = "User Name";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(6, 100);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(82, 13);
            label43.TabIndex = 1;
            label43.Text = "Access Number";
            // 
            // groupBoxIP
            // 
            groupBoxIP.Controls.Add(btnSetIPSettings);
            groupBoxIP.Controls.Add(comboIPChannel);
            groupBoxIP.Controls.Add(txtIPDNS);
            groupBoxIP.Controls.Add(txtIPGateway);
            groupBoxIP.Controls.Add(txtIPHost);
            groupBoxIP.Controls.Add(label42);
            groupBoxIP.Controls.Add(label41);
            groupBoxIP.Controls.Add(label40);
            groupBoxIP.Location = new System.Drawing.Point(3, 3);
            groupBoxIP.Name = "groupBoxIP";
            groupBoxIP.Size = new System.Drawing.Size(256, 124);
            groupBoxIP.TabIndex = 0;
            groupBoxIP.TabStop = false;
            groupBoxIP.Text = "IP Settings";
            // 
            // btnSetIPSettings
            // 
            btnSetIPSettings.Location = new System.Drawing.Point(3, 17);
            btnSetIPSettings.Name = "btnSetIPSettings";
            btnSetIPSettings.Size = new System.Drawing.Size(88, 23);
            btnSetIPSettings.TabIndex = 4;
            btnSetIPSettings.Text = "Set for channel";
            btnSetIPSettings.UseVisualStyleBackColor = true;
            btnSetIPSettings.Click += new System.EventHandler(btnSetIPSettings_Click);
            // 
            // comboIPChannel
            // 
            comboIPChannel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            comboIPChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboIPChannel.FormattingEnabled = true;
            comboIPChannel.Location = new System.Drawing.Point(97, 19);
            comboIPChannel.Name = "comboIPChannel";
            comboIPChannel.Size = new System.Drawing.Size(153, 21);
            comboIPChannel.TabIndex = 3;
            // 
            // txtIPDNS
            // 
            txtIPDNS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtIPDNS.Location = new System.Drawing.Point(97, 98);
            txtIPDNS.Name = "txtIPDNS";
            txtIPDNS.Size = new System.Drawing.Size(153, 20);
            txtIPDNS.TabIndex = 2;
            toolTipMAD.SetToolTip(txtIPDNS, "- Examples for IPv4:\r\n   -> 192.168.0.2\r\n   -> 192.168.0.2,192.168.0.3\r\n- Examples for IPv6:\r\n" + "   -> fe" + "80:10c:a1::2\r\n   -> f" + "e80:10c:a1::2,fe80:10c:a1::3");
            txtIPDNS.TextChanged += new System.EventHandler(txtIPDNS_TextChanged);
            // 
            // txtIPGateway
            // 
            txtIPGateway.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtIPGateway.Location = new System.Drawing.Point(97, 72);
            txtIPGateway.Name = "txtIPGateway";
            txtIPGateway.Size = new System.Drawing.Size(153, 20);
            txtIPGateway.TabIndex = 1;
            txtIPGateway.TextChanged += new System.EventHandler(txtIPGateway_TextChanged);
            // 
            // txtIPHost
            // 
            txtIPHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtIPHost.Location = new System.Drawing.Point(97, 46);
            txtIPHost.Name = "txtIPHost";
            txtIPHost.Size = new System.Drawing.Size(153, 20);
            txtIPHost.TabIndex = 0;
            toolTipMAD.SetToolTip(txtIPHost, f.GetString("txtIPHost.ToolTip"));
            txtIPHost.TextChanged += new System.EventHandler(txtIPHost_TextChanged);
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(6, 101);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(75, 13);
            label42.TabIndex = 1;
            label42.Text = "DNS Server(s)";
            toolTipMAD.SetToolTip(label42, f.GetString("label42.ToolTip"));
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(6, 75);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(49, 13);
            label41.TabIndex = 1;
            label41.Text = "Gateway";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(6, 51);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(77, 13);
            label40.TabIndex = 1;
            label40.Text = "Host / address";
            toolTipMAD.SetToolTip(label40, f.GetString("label40.ToolTip"));
            // 
            // pageDbProxy
            // 
            pageDbProxy.Controls.Add(groupBoxDbXmlFile);
            pageDbProxy.Controls.Add(groupBoxDBRecordSet);
            pageDbProxy.Controls.Add(groupBoxDBActions);
            pageDbProxy.Location = new System.Drawing.Point(4, 22);
            pageDbProxy.Name = "pageDbProxy";
            pageDbProxy.Padding = new System.Windows.Forms.Padding(3);
            pageDbProxy.Size = new System.Drawing.Size(776, 386);
            pageDbProxy.TabIndex = 4;
            pageDbProxy.Text = DATABASE_PROXY_NAME;
            pageDbProxy.UseVisualStyleBackColor = true;
            // 
            // groupBoxDbXmlFile
            // 
            groupBoxDbXmlFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            groupBoxDbXmlFile.Controls.Add(txtMassLoadConfigPath);
            groupBoxDbXmlFile.Controls.Add(btnMassLoad);
            groupBoxDbXmlFile.Controls.Add(txtMassSaveConfigPath);
            groupBoxDbXmlFile.Controls.Add(btnMassSave);
            groupBoxDbXmlFile.Location = new System.Drawing.Point(3, 307);
            groupBoxDbXmlFile.Name = "groupBoxDbXmlFile";
            groupBoxDbXmlFile.Size = new System.Drawing.Size(336, 75);
            groupBoxDbXmlFile.TabIndex = 1;
            groupBoxDbXmlFile.TabStop = false;
            groupBoxDbXmlFile.Text = "XML Database File";
            // 
            // txtMassLoadConfigPath
            // 
            txtMassLoadConfigPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtMassLoadConfigPath.Location = new System.Drawing.Point(5, 19);
            txtMassLoadConfigPath.Name = "txtMassLoadConfigPath";
            txtMassLoadConfigPath.Size = new System.Drawing.Size(244, 20);
            txtMassLoadConfigPath.TabIndex = 26;
            // 
            // btnMassLoad
            // 
            btnMassLoad.Location = new System.Drawing.Point(255, 17);
            btnMassLoad.Name = "btnMassLoad";
            btnMassLoad.Size = new System.Drawing.Size(75, 23);
            btnMassLoad.TabIndex = 27;
            btnMassLoad.Text = "Load XML";
            btnMassLoad.UseVisualStyleBackColor = true;
            btnMassLoad.Click += new System.EventHandler(btnMassLoad_Click);
            // 
            // txtMassSaveConfigPath
            // 
            txtMassSaveConfigPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtMassSaveConfigPath.Location = new System.Drawing.Point(5, 48);
            txtMassSaveConfigPath.Name = "txtMassSaveConfigPath";
            txtMassSaveConfigPath.Size = new System.Drawing.Size(244, 20);
            txtMassSaveConfigPath.TabIndex = 25;
            // 
            // btnMassSave
            // 
            btnMassSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnMassSave.Location = new System.Drawing.Point(255, 46);
            btnMassSave.Name = "btnMassSave";
            btnMassSave.Size = new System.Drawing.Size(75, 23);
            btnMassSave.TabIndex = 29;
            btnMassSave.Text = "Save XML";
            btnMassSave.UseVisualStyleBackColor = true;
            btnMassSave.Click += new System.EventHandler(btnMassSave_Click);
            // 
            // groupBoxDBRecordSet
            // 
            groupBoxDBRecordSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            groupBoxDBRecordSet.Controls.Add(splitUserIdLists);
            groupBoxDBRecordSet.Controls.Add(label16);
            groupBoxDBRecordSet.Controls.Add(label14);
            groupBoxDBRecordSet.Controls.Add(label15);
            groupBoxDBRecordSet.Controls.Add(btnGetRecord);
            groupBoxDBRecordSet.Controls.Add(btnAddRecord);
            groupBoxDBRecordSet.Controls.Add(btnRemoveRecord);
            groupBoxDBRecordSet.Location = new System.Drawing.Point(345, 3);
            groupBoxDBRecordSet.Name = "groupBoxDBRecordSet";
            groupBoxDBRecordSet.Size = new System.Drawing.Size(428, 379);
            groupBoxDBRecordSet.TabIndex = 0;
            groupBoxDBRecordSet.TabStop = false;
            groupBoxDBRecordSet.Text = "Local Record Set";
            // 
            // splitUserIdLists
            // 
            splitUserIdLists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            splitUserIdLists.Location = new System.Drawing.Point(6, 134);
            splitUserIdLists.Name = "splitUserIdLists";
            // 
            // splitUserIdLists.Panel1
            // 
            splitUserIdLists.Panel1.Controls.Add(groupBoxTerminalList);
            splitUserIdLists.Panel1MinSize = 206;
            // 
            // splitUserIdLists.Panel2
            // 
            splitUserIdLists.Panel2.Controls.Add(groupBoxLocalList);
            splitUserIdLists.Panel2MinSize = 206;
            splitUserIdLists.Size = new System.Drawing.Size(416, 239);
            splitUserIdLists.SplitterDistance = 206;
            splitUserIdLists.TabIndex = 28;
            // 
            // groupBoxTerminalList
            // 
            groupBoxTerminalList.Controls.Add(listTerminal);
            groupBoxTerminalList.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxTerminalList.Location = new System.Drawing.Point(0, 0);
            groupBoxTerminalList.Name = "groupBoxTerminalList";
            groupBoxTerminalList.Size = new System.Drawing.Size(206, 239);
            groupBoxTerminalList.TabIndex = 0;
            groupBoxTerminalList.TabStop = false;
            groupBoxTerminalList.Text = "Terminal User List";
            // 
            // listTerminal
            // 
            listTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            listTerminal.FormattingEnabled = true;
            listTerminal.Location = new System.Drawing.Point(3, 19);
            listTerminal.Name = "listTerminal";
            listTerminal.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            listTerminal.Size = new System.Drawing.Size(200, 199);
            listTerminal.TabIndex = 1;
            // 
            // groupBoxLocalList
            // 
            groupBoxLocalList.Controls.Add(listLocal);
            groupBoxLocalList.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxLocalList.Location = new System.Drawing.Point(0, 0);
            groupBoxLocalList.Name = "groupBoxLocalList";
            groupBoxLocalList.Size = new System.Drawing.Size(206, 239);
            groupBoxLocalList.TabIndex = 0;
            groupBoxLocalList.TabStop = false;
            groupBoxLocalList.Text = "Local User List";
            // 
            // listLocal
            // 
            listLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            listLocal.FormattingEnabled = true;
            listLocal.Location = new System.Drawing.Point(3, 19);
            listLocal.Name = "listLocal";
            listLocal.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            listLocal.Size = new System.Drawing.Size(200, 199);
            listLocal.TabIndex = 0;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(6, 82);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(181, 13);
            label16.TabIndex = 6;
            label16.Text = "Remove selected users from local list";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(6, 24);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(157, 13);
            label14.TabIndex = 4;
            label14.Text = "Add Record tab to local user list";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 53);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(183, 13);
            label15.TabIndex = 5;
            label15.Text = "Get selected local user to Record tab";
            // 
            // btnGetRecord
            // 
            btnGetRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnGetRecord.Location = new System.Drawing.Point(260, 48);
            btnGetRecord.Name = "btnGetRecord";
            btnGetRecord.Size = new System.Drawing.Size(162, 23);
            btnGetRecord.TabIndex = 3;
            btnGetRecord.Text = "Get Record";
            btnGetRecord.UseVisualStyleBackColor = true;
            btnGetRecord.Click += new System.EventHandler(btnGetRecord_Click);
            // 
            // btnAddRecord
            // 
            btnAddRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnAddRecord.Enabled = false;
            btnAddRecord.Location = new System.Drawing.Point(260, 19);
            btnAddRecord.Name = "btnAddRecord";
            btnAddRecord.Size = new System.Drawing.Size(162, 23);
            btnAddRecord.TabIndex = 2;
            btnAddRecord.Text = "Add Record";
            btnAddRecord.UseVisualStyleBackColor = true;
            btnAddRecord.Click += new System.EventHandler(btnAddRecord_Click);
            // 
            // btnRemoveRecord
            // 
            btnRemoveRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnRemoveRecord.Location = new System.Drawing.Point(260, 77);
            btnRemoveRecord.Name = "btnRemoveRecord";
            btnRemoveRecord.Size = new System.Drawing.Size(162, 23);
            btnRemoveRecord.TabIndex = 1;
            btnRemoveRecord.Text = "Remove Record";
            btnRemoveRecord.UseVisualStyleBackColor = true;
            btnRemoveRecord.Click += new System.EventHandler(btnRemoveRecord_Click);
            // 
            // groupBoxDBActions
            // 
            groupBoxDBActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            groupBoxDBActions.Controls.Add(label59);
            groupBoxDBActions.Controls.Add(btnRetrieveUsers);
            groupBoxDBActions.Controls.Add(label32);
            groupBoxDBActions.Controls.Add(btnRetrieveAllUserIDs);
            groupBoxDBActions.Controls.Add(btnEraseDb);
            groupBoxDBActions.Controls.Add(label23);
            groupBoxDBActions.Controls.Add(label22);
            groupBoxDBActions.Controls.Add(label21);
            groupBoxDBActions.Controls.Add(label20);
            groupBoxDBActions.Controls.Add(label19);
            groupBoxDBActions.Controls.Add(label18);
            groupBoxDBActions.Controls.Add(label17);
            groupBoxDBActions.Controls.Add(btnUpdatePublic);
            groupBoxDBActions.Controls.Add(btnUpdateTerminal);
            groupBoxDBActions.Controls.Add(btnRemoveUsers);
            groupBoxDBActions.Controls.Add(btnAddUsers);
            groupBoxDBActions.Controls.Add(btnDestroyDb);
            groupBoxDBActions.Controls.Add(btnCreateDb);
            groupBoxDBActions.Location = new System.Drawing.Point(3, 3);
            groupBoxDBActions.Name = "groupBoxDBActions";
            groupBoxDBActions.Size = new System.Drawing.Size(336, 298);
            groupBoxDBActions.TabIndex = 0;
            groupBoxDBActions.TabStop = false;
            groupBoxDBActions.Text = "Database Proxy";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(6, 257);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(122, 13);
            label59.TabIndex = 17;
            label59.Text = "Retrieve Selected Users";
            // 
            // btnRetrieveUsers
            // 
            btnRetrieveUsers.Location = new System.Drawing.Point(146, 252);
            btnRetrieveUsers.Name = "btnRetrieveUsers";
            btnRetrieveUsers.Size = new System.Drawing.Size(184, 23);
            btnRetrieveUsers.TabIndex = 16;
            btnRetrieveUsers.Text = "Retrieve Users";
            toolTipMAD.SetToolTip(btnRetrieveUsers, "Retrieve selected users from the terminal to the local user list.");
            btnRetrieveUsers.UseVisualStyleBackColor = true;
            btnRetrieveUsers.Click += new System.EventHandler(btnRetrieveUsers_Click);
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(6, 228);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(91, 13);
            label32.TabIndex = 15;
            label32.Text = "Retrieve User IDs";
            // 
            // btnRetrieveAllUserIDs
            // 
            btnRetrieveAllUserIDs.Location = new System.Drawing.Point(146, 223);
            btnRetrieveAllUserIDs.Name = "btnRetrieveAllUserIDs";
            btnRetrieveAllUserIDs.Size = new System.Drawing.Size(184, 23);
            btnRetrieveAllUserIDs.TabIndex = 14;
            btnRetrieveAllUserIDs.Text = "Retrieve All Public Fields(0)";
            toolTipMAD.SetToolTip(btnRetrieveAllUserIDs, "Get identifier from all users in the terminal.");
            btnRetrieveAllUserIDs.UseVisualStyleBackColor = true;
            btnRetrieveAllUserIDs.Click += new System.EventHandler(btnRetrieveAllUserIDs_Click);
            // 
            // btnEraseDb
            // 
            btnEraseDb.Location = new System.Drawing.Point(146, 77);
            btnEraseDb.Name = "btnEraseDb";
            btnEraseDb.Size = new System.Drawing.Size(184, 23);
            btnEraseDb.TabIndex = 13;
            btnEraseDb.Text = "Erase Database";
            toolTipMAD.SetToolTip(btnEraseDb, "Empty database without deleting the structure.");
            btnEraseDb.UseVisualStyleBackColor = true;
            btnEraseDb.Click += new System.EventHandler(btnEraseDb_Click);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(6, 82);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(76, 13);
            label23.TabIndex = 12;
            label23.Text = "Keep structure";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(6, 198);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(108, 13);
            label22.TabIndex = 11;
            label22.Text = "Update existing users";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(6, 169);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(123, 13);
            label21.TabIndex = 10;
            label21.Text = "Replace with RecordSet";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(6, 140);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(113, 13);
            label20.TabIndex = 9;
            label20.Text = "Delete listed Identifiers";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(6, 111);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(120, 13);
            label19.TabIndex = 8;
            label19.Text = "Add new, update others";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(6, 53);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(121, 13);
            label18.TabIndex = 7;
            label18.Text = "Delete structure (MA2G)";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(6, 24);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(121, 13);
            label17.TabIndex = 6;
            label17.Text = "Define structure (MA2G)";
            // 
            // btnUpdatePublic
            // 
            btnUpdatePublic.Location = new System.Drawing.Point(146, 193);
            btnUpdatePublic.Name = "btnUpdatePublic";
            btnUpdatePublic.Size = new System.Drawing.Size(184, 23);
            btnUpdatePublic.TabIndex = 5;
            btnUpdatePublic.Text = "Update Public Fields";
            toolTipMAD.SetToolTip(btnUpdatePublic, "Update existing fields in database.\r\nKeep non-specified ones identical.");
            btnUpdatePublic.UseVisualStyleBackColor = true;
            btnUpdatePublic.Click += new System.EventHandler(btnUpdatePublic_Click);
            // 
            // btnUpdateTerminal
            // 
            btnUpdateTerminal.Location = new System.Drawing.Point(146, 164);
            btnUpdateTerminal.Name = "btnUpdateTerminal";
            btnUpdateTerminal.Size = new System.Drawing.Size(184, 23);
            btnUpdateTerminal.TabIndex = 4;
            btnUpdateTerminal.Text = "Update Terminal";
            toolTipMAD.SetToolTip(btnUpdateTerminal, "Overwrite the database with the RecordSet content.\r\n" + "- Users in data" + "base and set wil be updated,\r\n- Users only in set will be added,\r\n- Users only in database will be deleted.");
            btnUpdateTerminal.UseVisualStyleBackColor = true;
            btnUpdateTerminal.Click += new System.EventHandler(btnUpdateTerminal_Click);
            // 
            // btnRemoveUsers
            // 
            btnRemoveUsers.Location = new System.Drawing.Point(146, 135);
            btnRemoveUsers.Name = "btnRemoveUsers";
            btnRemoveUsers.Size = new System.Drawing.Size(184, 23);
            btnRemoveUsers.TabIndex = 3;
            btnRemoveUsers.Text = "Remove Users";
            toolTipMAD.SetToolTip(btnRemoveUsers, "Remove users whose Identifier is selected in the Terminal User List.\r\nOnly the Identifiers are used.");
            btnRemoveUsers.UseVisualStyleBackColor = true;
            btnRemoveUsers.Click += new System.EventHandler(btnRemoveUsers_Click);
            // 
            // btnAddUsers
            // 
            btnAddUsers.Location = new System.Drawing.Point(146, 106);
            btnAddUsers.Name = "btnAddUsers";
            btnAddUsers.Size = new System.Drawing.Size(184, 23);
            btnAddUsers.TabIndex = 2;
            btnAddUsers.Text = "Add Users";
            toolTipMAD.SetToolTip(btnAddUsers, "Update users whose Id is already present in the database.\r\nAdd other users to t" + "he database.");
            btnAddUsers.UseVisualStyleBackColor = true;
            btnAddUsers.Click += new System.EventHandler(btnAddUsers_Click);
            // 
            // btnDestroyDb
            // 
            btnDestroyDb.Enabled = false;
            btnDestroyDb.Location = new System.Drawing.Point(146, 48);
            btnDestroyDb.Name = "btnDestroyDb";
            btnDestroyDb.Size = new System.Drawing.Size(184, 23);
            btnDestroyDb.TabIndex = 1;
            btnDestroyDb.Text = "Destroy Database";
            toolTipMAD.SetToolTip(btnDestroyDb, "Delete database structure on ValsaRen® J, VP, 100 & 500 Series.");
            btnDestroyDb.UseVisualStyleBackColor = true;
            btnDestroyDb.Click += new System.EventHandler(btnDestroyDb_Click);
            // 
            // btnCreateDb
            // 
            btnCreateDb.Enabled = false;
            btnCreateDb.Location = new System.Drawing.Point(146, 19);
            btnCreateDb.Name = "btnCreateDb";
            btnCreateDb.Size = new System.Drawing.Size(184, 23);
            btnCreateDb.TabIndex = 0;
            btnCreateDb.Text = "Create Database";
            toolTipMAD.SetToolTip(btnCreateDb, "Define database structure on ValsaRen® J, VP, 100 & 500 Series.\r\nThis sampl" + "e uses its own structure.");
            btnCreateDb.UseVisualStyleBackColor = true;
            btnCreateDb.Click += new System.EventHandler(btnCreateDb_Click);
            // 
            // pageUserRecord
            // 
            pageUserRecord.Controls.Add(splitContainer1);
            pageUserRecord.Controls.Add(groupBoxDBLoadedUser);
            pageUserRecord.Location = new System.Drawing.Point(4, 22);
            pageUserRecord.Name = "pageUserRecord";
            pageUserRecord.Padding = new System.Windows.Forms.Padding(3);
            pageUserRecord.Size = new System.Drawing.Size(776, 386);
            pageUserRecord.TabIndex = 5;
            pageUserRecord.Text = "Record";
            pageUserRecord.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(3, 3);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(groupBoxDBRecord);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(groupBoxDBDataField);
            splitContainer1.Size = new System.Drawing.Size(770, 380);
            splitContainer1.SplitterDistance = 318;
            splitContainer1.TabIndex = 31;
            // 
            // groupBoxDBRecord
            // 
            groupBoxDBRecord.Controls.Add(comboDbFinger4Id);
            groupBoxDBRecord.Controls.Add(comboDbTemplateFormat4);
            groupBoxDBRecord.Controls.Add(lblDbFinger4);
            groupBoxDBRecord.Controls.Add(btnDbFinger4);
            groupBoxDBRecord.Controls.Add(txtDbFinger4Path);
            groupBoxDBRecord.Controls.Add(checkBoxDuplicate);
            groupBoxDBRecord.Controls.Add(comboDbFinger3Id);
            groupBoxDBRecord.Controls.Add(comboDbTemplateFormat1);
            groupBoxDBRecord.Controls.Add(comboDbTemplateFormat2);
            groupBoxDBRecord.Controls.Add(comboDbTemplateFormat3);
            groupBoxDBRecord.Controls.Add(comboDbFinger2Id);
            groupBoxDBRecord.Controls.Add(comboDbFinger1Id);
            groupBoxDBRecord.Controls.Add(lblDbFinger3);
            groupBoxDBRecord.Controls.Add(btnDbFinger3);
            groupBoxDBRecord.Controls.Add(txtDbFinger3Path);
            groupBoxDBRecord.Controls.Add(btnDbFinger2);
            groupBoxDBRecord.Controls.Add(txtDbFinger2Path);
            groupBoxDBRecord.Controls.Add(btnDbFinger1);
            groupBoxDBRecord.Controls.Add(txtDbFinger1Path);
            groupBoxDBRecord.Controls.Add(txtDbLastName);
            groupBoxDBRecord.Controls.Add(txtDbFirstName);
            groupBoxDBRecord.Controls.Add(txtDbRecId);
            groupBoxDBRecord.Controls.Add(lblDbFinger2);
            groupBoxDBRecord.Controls.Add(lblDbFinger1);
            groupBoxDBRecord.Controls.Add(label9);
            groupBoxDBRecord.Controls.Add(label10);
            groupBoxDBRecord.Controls.Add(label11);
            groupBoxDBRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxDBRecord.Location = new System.Drawing.Point(0, 0);
            groupBoxDBRecord.Name = "groupBoxDBRecord";
            groupBoxDBRecord.Size = new System.Drawing.Size(318, 380);
            groupBoxDBRecord.TabIndex = 0;
            groupBoxDBRecord.TabStop = false;
            groupBoxDBRecord.Text = "Record";
            // 
            // comboDbFinger4Id
            // 
            comboDbFinger4Id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDbFinger4Id.FormattingEnabled = true;
            comboDbFinger4Id.Location = new System.Drawing.Point(48, 288);
            comboDbFinger4Id.Name = "comboDbFinger4Id";
            comboDbFinger4Id.Size = new System.Drawing.Size(133, 21);
            comboDbFinger4Id.TabIndex = 40;
            // 
            // comboDbTemplateFormat4
            // 
            comboDbTemplateFormat4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            comboDbTemplateFormat4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDbTemplateFormat4.Location = new System.Drawing.Point(187, 288);
            comboDbTemplateFormat4.Name = "comboDbTemplateFormat4";
            comboDbTemplateFormat4.Size = new System.Drawing.Size(125, 21);
            comboDbTemplateFormat4.TabIndex = 36;
            // 
            // lblDbFinger4
            // 
            lblDbFinger4.AutoSize = true;
            lblDbFinger4.Location = new System.Drawing.Point(6, 265);
            lblDbFinger4.Name = "lblDbFinger4";
            lblDbFinger4.Size = new System.Drawing.Size(52, 13);
            lblDbFinger4.TabIndex = 39;
            lblDbFinger4.Text = LABEL_FINGER_4;
            // 
            // btnDbFinger4
            // 
            btnDbFinger4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnDbFinger4.Location = new System.Drawing.Point(288, 260);
            btnDbFinger4.Name = "btnDbFinger4";
            btnDbFinger4.Size = new System.Drawing.Size(24, 23);
            btnDbFinger4.TabIndex = 38;
            btnDbFinger4.Text = "...";
            btnDbFinger4.UseVisualStyleBackColor = true;
            btnDbFinger4.Click += new System.EventHandler(btnDbFinger4_Click);
            // 
            // txtDbFinger4Path
            // 
            txtDbFinger4Path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtDbFinger4Path.Location = new System.Drawing.Point(82, 262);
            txtDbFinger4Path.Name = "txtDbFinger4Path";
            txtDbFinger4Path.Size = new System.Drawing.Size(200, 20);
            txtDbFinger4Path.TabIndex = 37;
            // 
            // checkBoxDuplicate
            // 
            checkBoxDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxDuplicate.Location = new System.Drawing.Point(5, 357);
            checkBoxDuplicate.Name = "checkBoxDuplicate";
            checkBoxDuplicate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            checkBoxDuplicate.Size = new System.Drawing.Size(306, 17);
            checkBoxDuplicate.TabIndex = 35;
            checkBoxDuplicate.Text = "Check Duplicate Templates";
            checkBoxDuplicate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBoxDuplicate.UseVisualStyleBackColor = true;
            // 
            // comboDbFinger3Id
            // 
            comboDbFinger3Id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDbFinger3Id.FormattingEnabled = true;
            comboDbFinger3Id.Location = new System.Drawing.Point(48, 235);
            comboDbFinger3Id.Name = "comboDbFinger3Id";
            comboDbFinger3Id.Size = new System.Drawing.Size(133, 21);
            comboDbFinger3Id.TabIndex = 34;
            // 
            // comboDbTemplateFormat1
            // 
            comboDbTemplateFormat1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            comboDbTemplateFormat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDbTemplateFormat1.Location = new System.Drawing.Point(187, 126);
            comboDbTemplateFormat1.Name = "comboDbTemplateFormat1";
            comboDbTemplateFormat1.Size = new System.Drawing.Size(125, 21);
            comboDbTemplateFormat1.TabIndex = 9;
            // 
            // comboDbTemplateFormat2
            // 
            comboDbTemplateFormat2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            comboDbTemplateFormat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDbTemplateFormat2.Location = new System.Drawing.Point(187, 182);
            comboDbTemplateFormat2.Name = "comboDbTemplateFormat2";
            comboDbTemplateFormat2.Size = new System.Drawing.Size(125, 21);
            comboDbTemplateFormat2.TabIndex = 9;
            // 
            // comboDbTemplateFormat3
            // 
            comboDbTemplateFormat3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            comboDbTemplateFormat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDbTemplateFormat3.Location = new System.Drawing.Point(187, 235);
            comboDbTemplateFormat3.Name = "comboDbTemplateFormat3";
            comboDbTemplateFormat3.Size = new System.Drawing.Size(125, 21);
            comboDbTemplateFormat3.TabIndex = 9;
            // 
            // comboDbFinger2Id
            // 
            comboDbFinger2Id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDbFinger2Id.FormattingEnabled = true;
            comboDbFinger2Id.Location = new System.Drawing.Point(48, 182);
            comboDbFinger2Id.Name = "comboDbFinger2Id";
            comboDbFinger2Id.Size = new System.Drawing.Size(133, 21);
            comboDbFinger2Id.TabIndex = 33;
            // 
            // comboDbFinger1Id
            // 
            comboDbFinger1Id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDbFinger1Id.FormattingEnabled = true;
            comboDbFinger1Id.Location = new System.Drawing.Point(48, 126);
            comboDbFinger1Id.Name = "comboDbFinger1Id";
            comboDbFinger1Id.Size = new System.Drawing.Size(133, 21);
            comboDbFinger1Id.TabIndex = 32;
            // 
            // lblDbFinger3
            // 
            lblDbFinger3.AutoSize = true;
            lblDbFinger3.Location = new System.Drawing.Point(6, 212);
            lblDbFinger3.Name = "lblDbFinger3";
            lblDbFinger3.Size = new System.Drawing.Size(52, 13);
            lblDbFinger3.TabIndex = 29;
            lblDbFinger3.Text = LABEL_FINGER_3;
            // 
            // btnDbFinger3
            // 
            btnDbFinger3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnDbFinger3.Location = new System.Drawing.Point(288, 207);
            btnDbFinger3.Name = "btnDbFinger3";
            btnDbFinger3.Size = new System.Drawing.Size(24, 23);
            btnDbFinger3.TabIndex = 28;
            btnDbFinger3.Text = "...";
            btnDbFinger3.UseVisualStyleBackColor = true;
            btnDbFinger3.Click += new System.EventHandler(btnDbFingerDuress_Click);
            // 
            // txtDbFinger3Path
            // 
            txtDbFinger3Path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtDbFinger3Path.Location = new System.Drawing.Point(82, 209);
            txtDbFinger3Path.Name = "txtDbFinger3Path";
            txtDbFinger3Path.Size = new System.Drawing.Size(200, 20);
            txtDbFinger3Path.TabIndex = 27;
            // 
            // btnDbFinger2
            // 
            btnDbFinger2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnDbFinger2.Location = new System.Drawing.Point(288, 151);
            btnDbFinger2.Name = "btnDbFinger2";
            btnDbFinger2.Size = new System.Drawing.Size(24, 23);
            btnDbFinger2.TabIndex = 26;
            btnDbFinger2.Text = "...";
            btnDbFinger2.UseVisualStyleBackColor = true;
            btnDbFinger2.Click += new System.EventHandler(btnDbFinger2_Click);
            // 
            // txtDbFinger2Path
            // 
            txtDbFinger2Path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtDbFinger2Path.Location = new System.Drawing.Point(82, 153);
            txtDbFinger2Path.Name = "txtDbFinger2Path";
            txtDbFinger2Path.Size = new System.Drawing.Size(200, 20);
            txtDbFinger2Path.TabIndex = 25;
            // 
            // btnDbFinger1
            // 
            btnDbFinger1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnDbFinger1.Location = new System.Drawing.Point(288, 97);
            btnDbFinger1.Name = "btnDbFinger1";
            btnDbFinger1.Size = new System.Drawing.Size(24, 23);
            btnDbFinger1.TabIndex = 24;
            btnDbFinger1.Text = "...";
            btnDbFinger1.UseVisualStyleBackColor = true;
            btnDbFinger1.Click += new System.EventHandler(btnDbFinger1_Click);
            // 
            // txtDbFinger1Path
            // 
            txtDbFinger1Path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtDbFinger1Path.Location = new System.Drawing.Point(82, 99);
            txtDbFinger1Path.Name = "txtDbFinger1Path";
            txtDbFinger1Path.Size = new System.Drawing.Size(200, 20);
            txtDbFinger1Path.TabIndex = 23;
            // 
            // txtDbLastName
            // 
            txtDbLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtDbLastName.Location = new System.Drawing.Point(82, 71);
            txtDbLastName.Name = "txtDbLastName";
            txtDbLastName.Size = new System.Drawing.Size(230, 20);
            txtDbLastName.TabIndex = 22;
            // 
            // txtDbFirstName
            // 
            txtDbFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtDbFirstName.Location = new System.Drawing.Point(82, 45);
            txtDbFirstName.Name = "txtDbFirstName";
            txtDbFirstName.Size = new System.Drawing.Size(230, 20);
            txtDbFirstName.TabIndex = 21;
            // 
            // txtDbRecId
            // 
            txtDbRecId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtDbRecId.Location = new System.Drawing.Point(82, 19);
            txtDbRecId.Name = "txtDbRecId";
            txtDbRecId.Size = new System.Drawing.Size(230, 20);
            txtDbRecId.TabIndex = 20;
            txtDbRecId.TextChanged += new System.EventHandler(txtDbRecId_TextChanged);
            // 
            // lblDbFinger2
            // 
            lblDbFinger2.AutoSize = true;
            lblDbFinger2.Location = new System.Drawing.Point(6, 156);
            lblDbFinger2.Name = "lblDbFinger2";
            lblDbFinger2.Size = new System.Drawing.Size(52, 13);
            lblDbFinger2.TabIndex = 19;
            lblDbFinger2.Text = LABEL_FINGER_2;
            // 
            // lblDbFinger1
            // 
            lblDbFinger1.AutoSize = true;
            lblDbFinger1.Location = new System.Drawing.Point(6, 102);
            lblDbFinger1.Name = "lblDbFinger1";
            lblDbFinger1.Size = new System.Drawing.Size(52, 13);
            lblDbFinger1.TabIndex = 18;
            lblDbFinger1.Text = LABEL_FINGER_1;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 74);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(58, 13);
            label9.TabIndex = 17;
            label9.Text = "Last Name";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(6, 48);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(57, 13);
            label10.TabIndex = 16;
            label10.Text = "First Name";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(6, 22);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(47, 13);
            label11.TabIndex = 15;
            label11.Text = "Identifier";
            // 
            // groupBoxDBDataField
            // 
            groupBoxDBDataField.Controls.Add(dataGridViewUserData);
            groupBoxDBDataField.Controls.Add(btnUserDataRemove);
            groupBoxDBDataField.Controls.Add(btnUserDataAdd);
            groupBoxDBDataField.Controls.Add(label13);
            groupBoxDBDataField.Controls.Add(label12);
            groupBoxDBDataField.Controls.Add(txtUserDataName);
            groupBoxDBDataField.Controls.Add(txtUserDataValue);
            groupBoxDBDataField.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxDBDataField.Location = new System.Drawing.Point(0, 0);
            groupBoxDBDataField.Name = "groupBoxDBDataField";
            groupBoxDBDataField.Size = new System.Drawing.Size(448, 380);
            groupBoxDBDataField.TabIndex = 30;
            groupBoxDBDataField.TabStop = false;
            groupBoxDBDataField.Text = "User Data Field";
            // 
            // dataGridViewUserData
            // 
            dataGridViewUserData.AllowUserToAddRows = false;
            dataGridViewUserData.AllowUserToDeleteRows = false;
            dataGridViewUserData.AllowUserToResizeRows = false;
            dataGridViewUserData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewUserData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewUserData.Location = new System.Drawing.Point(6, 100);
            dataGridViewUserData.Name = "dataGridViewUserData";
            dataGridViewUserData.ReadOnly = true;
            dataGridViewUserData.RowHeadersVisible = false;
            dataGridViewUserData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dataGridViewUserData.Size = new System.Drawing.Size(436, 274);
            dataGridViewUserData.TabIndex = 31;
            dataGridViewUserData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridViewUserData_CellDoubleClick);
            // 
            // btnUserDataRemove
            // 
            btnUserDataRemove.Location = new System.Drawing.Point(122, 71);
            btnUserDataRemove.Name = "btnUserDataRemove";
            btnUserDataRemove.Size = new System.Drawing.Size(110, 23);
            btnUserDataRemove.TabIndex = 3;
            btnUserDataRemove.Text = "Remove (Name)";
            btnUserDataRemove.UseVisualStyleBackColor = true;
            btnUserDataRemove.Click += new System.EventHandler(btnUserDataRemove_Click);
            // 
            // btnUserDataAdd
            // 
            btnUserDataAdd.Location = new System.Drawing.Point(6, 71);
            btnUserDataAdd.Name = "btnUserDataAdd";
            btnUserDataAdd.Size = new System.Drawing.Size(110, 23);
            btnUserDataAdd.TabIndex = 2;
            btnUserDataAdd.Text = "Add (Name, Value)";
            btnUserDataAdd.UseVisualStyleBackColor = true;
            btnUserDataAdd.Click += new System.EventHandler(btnUserDataAdd_Click);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(6, 48);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(34, 13);
            label13.TabIndex = 3;
            label13.Text = "Value";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(6, 22);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(35, 13);
            label12.TabIndex = 2;
            label12.Text = "Name";
            // 
            // txtUserDataName
            // 
            txtUserDataName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtUserDataName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtUserDataName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtUserDataName.Location = new System.Drawing.Point(79, 19);
            txtUserDataName.Name = "txtUserDataName";
            txtUserDataName.Size = new System.Drawing.Size(363, 20);
            txtUserDataName.TabIndex = 0;
            // 
            // txtUserDataValue
            // 
            txtUserDataValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtUserDataValue.Location = new System.Drawing.Point(79, 45);
            txtUserDataValue.Name = "txtUserDataValue";
            txtUserDataValue.Size = new System.Drawing.Size(363, 20);
            txtUserDataValue.TabIndex = 1;
            // 
            // groupBoxDBLoadedUser
            // 
            groupBoxDBLoadedUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            groupBoxDBLoadedUser.Controls.Add(groupBoxDBDynMessages);
            groupBoxDBLoadedUser.Location = new System.Drawing.Point(1093, 273);
            groupBoxDBLoadedUser.Name = "groupBoxDBLoadedUser";
            groupBoxDBLoadedUser.Size = new System.Drawing.Size(250, 389);
            groupBoxDBLoadedUser.TabIndex = 0;
            groupBoxDBLoadedUser.TabStop = false;
            groupBoxDBLoadedUser.Text = "Loaded User";
            groupBoxDBLoadedUser.Visible = false;
            // 
            // groupBoxDBDynMessages
            // 
            groupBoxDBDynMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            groupBoxDBDynMessages.Location = new System.Drawing.Point(6, 30);
            groupBoxDBDynMessages.Name = "groupBoxDBDynMessages";
            groupBoxDBDynMessages.Size = new System.Drawing.Size(238, 353);
            groupBoxDBDynMessages.TabIndex = 1;
            groupBoxDBDynMessages.TabStop = false;
            groupBoxDBDynMessages.Text = "Dynamic Messages";
            groupBoxDBDynMessages.Visible = false;
            // 
            // pageKeyMgt
            // 
            pageKeyMgt.Controls.Add(groupBoxPassphrase);
            pageKeyMgt.Controls.Add(groupBoxPassword);
            pageKeyMgt.Controls.Add(groupBoxKeyDesfire);
            pageKeyMgt.Controls.Add(groupBoxKeySEOS);
            pageKeyMgt.Controls.Add(groupBoxKeyMifare);
            pageKeyMgt.Controls.Add(groupBoxKeyiCLASS);
            pageKeyMgt.Controls.Add(groupBoxKeyReset);
            pageKeyMgt.Controls.Add(groupBoxKeyRSA);
            pageKeyMgt.Controls.Add(groupBoxKeyAES);
            pageKeyMgt.Controls.Add(groupBoxKMSCommon);
            pageKeyMgt.Location = new System.Drawing.Point(4, 22);
            pageKeyMgt.Name = "pageKeyMgt";
            pageKeyMgt.Padding = new System.Windows.Forms.Padding(3);
            pageKeyMgt.Size = new System.Drawing.Size(776, 386);
            pageKeyMgt.TabIndex = 10;
            pageKeyMgt.Text = KEY_MANAGER_NAME;
            pageKeyMgt.UseVisualStyleBackColor = true;
            // 
            // groupBoxPassphrase
            // 
            groupBoxPassphrase.Controls.Add(btnPassphraseChange);
            groupBoxPassphrase.Controls.Add(btnPassphraseReset);
            groupBoxPassphrase.Controls.Add(txtPassphraseValue);
            groupBoxPassphrase.Controls.Add(label96);
            groupBoxPassphrase.Controls.Add(label95);
            groupBoxPassphrase.Controls.Add(comboPassphraseId);
            groupBoxPassphrase.Location = new System.Drawing.Point(194, 182);
            groupBoxPassphrase.Name = "groupBoxPassphrase";
            groupBoxPassphrase.Size = new System.Drawing.Size(185, 101);
            groupBoxPassphrase.TabIndex = 28;
            groupBoxPassphrase.TabStop = false;
            groupBoxPassphrase.Text = "Passphrase (No Validity / Version)";
            // 
            // btnPassphraseChange
            // 
            btnPassphraseChange.Location = new System.Drawing.Point(104, 72);
            btnPassphraseChange.Name = "btnPassphraseChange";
            btnPassphraseChange.Size = new System.Drawing.Size(75, 23);
            btnPassphraseChange.TabIndex = 5;
            btnPassphraseChange.Text = "Change";
            btnPassphraseChange.UseVisualStyleBackColor = true;
            btnPassphraseChange.Click += new System.EventHandler(btnPassphraseChange_Click);
            // 
            // btnPassphraseReset
            // 
            btnPassphraseReset.Location = new System.Drawing.Point(6, 72);
            btnPassphraseReset.Name = "btnPassphraseReset";
            btnPassphraseReset.Size = new System.Drawing.Size(75, 23);
            btnPassphraseReset.TabIndex = 4;
            btnPassphraseReset.Text = "Reset";
            btnPassphraseReset.UseVisualStyleBackColor = true;
            btnPassphraseReset.Click += new System.EventHandler(btnPassphraseReset_Click);
            // 
            // txtPassphraseValue
            // 
            txtPassphraseValue.Location = new System.Drawing.Point(67, 46);
            txtPassphraseValue.Name = "txtPassphraseValue";
            txtPassphraseValue.Size = new System.Drawing.Size(112, 20);
            txtPassphraseValue.TabIndex = 3;
            // 
            // label96
            // 
            label96.AutoSize = true;
            label96.Location = new System.Drawing.Point(6, 49);
            label96.Name = "label96";
            label96.Size = new System.Drawing.Size(34, 13);
            label96.TabIndex = 2;
            label96.Text = "Value";
            // 
            // label95
            // 
            label95.AutoSize = true;
            label95.Location = new System.Drawing.Point(6, 22);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(47, 13);
            label95.TabIndex = 1;
            label95.Text = "Identifier";
            // 
            // comboPassphraseId
            // 
            comboPassphraseId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboPassphraseId.FormattingEnabled = true;
            comboPassphraseId.Location = new System.Drawing.Point(67, 19);
            comboPassphraseId.Name = "comboPassphraseId";
            comboPassphraseId.Size = new System.Drawing.Size(112, 21);
            comboPassphraseId.TabIndex = 0;
            // 
            // groupBoxPassword
            // 
            groupBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            groupBoxPassword.Controls.Add(lblPasswordNew);
            groupBoxPassword.Controls.Add(lblPasswordOldCheck);
            groupBoxPassword.Controls.Add(numPasswordId);
            groupBoxPassword.Controls.Add(txtPasswordNew);
            groupBoxPassword.Controls.Add(txtPasswordOldCheck);
            groupBoxPassword.Controls.Add(btnPasswordChange);
            groupBoxPassword.Controls.Add(btnPasswordCheck);
            groupBoxPassword.Controls.Add(btnPasswordReset);
            groupBoxPassword.Location = new System.Drawing.Point(194, 283);
            groupBoxPassword.Name = "groupBoxPassword";
            groupBoxPassword.Size = new System.Drawing.Size(185, 100);
            groupBoxPassword.TabIndex = 27;
            groupBoxPassword.TabStop = false;
            groupBoxPassword.Text = "Password (No Validity / Version)";
            groupBoxPassword.Visible = false;
            // 
            // lblPasswordNew
            // 
            lblPasswordNew.AutoSize = true;
            lblPasswordNew.Enabled = false;
            lblPasswordNew.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblPasswordNew.Location = new System.Drawing.Point(91, 79);
            lblPasswordNew.Name = "lblPasswordNew";
            lblPasswordNew.Size = new System.Drawing.Size(78, 13);
            lblPasswordNew.TabIndex = 7;
            lblPasswordNew.Text = "New Password";
            // 
            // lblPasswordOldCheck
            // 
            lblPasswordOldCheck.AutoSize = true;
            lblPasswordOldCheck.Enabled = false;
            lblPasswordOldCheck.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblPasswordOldCheck.Location = new System.Drawing.Point(91, 50);
            lblPasswordOldCheck.Name = "lblPasswordOldCheck";
            lblPasswordOldCheck.Size = new System.Drawing.Size(88, 13);
            lblPasswordOldCheck.TabIndex = 6;
            lblPasswordOldCheck.Text = "Check / Old pwd";
            // 
            // numPasswordId
            // 
            numPasswordId.Location = new System.Drawing.Point(87, 19);
            numPasswordId.Name = "numPasswordId";
            numPasswordId.Size = new System.Drawing.Size(92, 20);
            numPasswordId.TabIndex = 5;
            // 
            // txtPasswordNew
            // 
            txtPasswordNew.Location = new System.Drawing.Point(87, 76);
            txtPasswordNew.Name = "txtPasswordNew";
            txtPasswordNew.Size = new System.Drawing.Size(92, 20);
            txtPasswordNew.TabIndex = 4;
            txtPasswordNew.TextChanged += new System.EventHandler(txtPasswordNew_TextChanged);
            // 
            // txtPasswordOldCheck
            // 
            txtPasswordOldCheck.Location = new System.Drawing.Point(87, 47);
            txtPasswordOldCheck.Name = "txtPasswordOldCheck";
            txtPasswordOldCheck.Size = new System.Drawing.Size(92, 20);
            txtPasswordOldCheck.TabIndex = 3;
            txtPasswordOldCheck.TextChanged += new System.EventHandler(txtPasswordOldCheck_TextChanged);
            // 
            // btnPasswordChange
            // 
            btnPasswordChange.Location = new System.Drawing.Point(6, 74);
            btnPasswordChange.Name = "btnPasswordChange";
            btnPasswordChange.Size = new System.Drawing.Size(75, 23);
            btnPasswordChange.TabIndex = 2;
            btnPasswordChange.Text = "Change";
            btnPasswordChange.UseVisualStyleBackColor = true;
            btnPasswordChange.Click += new System.EventHandler(btnPasswordChange_Click);
            // 
            // btnPasswordCheck
            // 
            btnPasswordCheck.Location = new System.Drawing.Point(6, 45);
            btnPasswordCheck.Name = "btnPasswordCheck";
            btnPasswordCheck.Size = new System.Drawing.Size(75, 23);
            btnPasswordCheck.TabIndex = 1;
            btnPasswordCheck.Text = "Check";
            btnPasswordCheck.UseVisualStyleBackColor = true;
            btnPasswordCheck.Click += new System.EventHandler(btnPasswordCheck_Click);
            // 
            // btnPasswordReset
            // 
            btnPasswordReset.Location = new System.Drawing.Point(6, 16);
            btnPasswordReset.Name = "btnPasswordReset";
            btnPasswordReset.Size = new System.Drawing.Size(75, 23);
            btnPasswordReset.TabIndex = 0;
            btnPasswordReset.Text = "Reset";
            btnPasswordReset.UseVisualStyleBackColor = true;
            btnPasswordReset.Click += new System.EventHandler(btnPasswordReset_Click);
            // 
            // groupBoxKeyDesfire
            // 
            groupBoxKeyDesfire.Controls.Add(radioKeyDesfireAES);
            groupBoxKeyDesfire.Controls.Add(radioKeyDesfire3DES);
            groupBoxKeyDesfire.Controls.Add(lblKeyNbDesfire);
            groupBoxKeyDesfire.Controls.Add(btnKeyLoadDesfire);
            groupBoxKeyDesfire.Controls.Add(btnKeyAddDesfire);
            groupBoxKeyDesfire.Controls.Add(label78);
            groupBoxKeyDesfire.Controls.Add(comboKeyDesfireId);
            groupBoxKeyDesfire.Controls.Add(label79);
            groupBoxKeyDesfire.Controls.Add(label80);
            groupBoxKeyDesfire.Controls.Add(txtKeyDesfireKey);
            groupBoxKeyDesfire.Location = new System.Drawing.Point(194, 54);
            groupBoxKeyDesfire.Name = "groupBoxKeyDesfire";
            groupBoxKeyDesfire.Size = new System.Drawing.Size(185, 128);
            groupBoxKeyDesfire.TabIndex = 0;
            groupBoxKeyDesfire.TabStop = false;
            groupBoxKeyDesfire.Text = "Mifare DESFire";
            // 
            // radioKeyDesfireAES
            // 
            radioKeyDesfireAES.AutoSize = true;
            radioKeyDesfireAES.Location = new System.Drawing.Point(133, 19);
        }
    }
}
