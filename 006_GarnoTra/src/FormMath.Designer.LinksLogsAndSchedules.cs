/*
 * Lays out card, link, log and schedule controls and wires their handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GarnoTra {
	public partial class FormMath : Form {


		/// <summary>
		/// The set sign bit makes numBookLayout's minimum and default value -1.
		/// </summary>
		private void InitializeComponentPart5() {
			this.lblNbIclassProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNbIclassProfiles.AutoSize = true;
			this.lblNbIclassProfiles.Location = new System.Drawing.Point(175, 69);
			this.lblNbIclassProfiles.Name = "lblNbIclassProfiles";
			this.lblNbIclassProfiles.Size = new System.Drawing.Size(13, 13);
			this.lblNbIclassProfiles.TabIndex = 7;
			this.lblNbIclassProfiles.Text = "0";
			this.lblNbIclassProfiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNbMifareProfiles
			// 
			this.lblNbMifareProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNbMifareProfiles.AutoSize = true;
			this.lblNbMifareProfiles.Location = new System.Drawing.Point(175, 46);
			this.lblNbMifareProfiles.Name = "lblNbMifareProfiles";
			this.lblNbMifareProfiles.Size = new System.Drawing.Size(13, 13);
			this.lblNbMifareProfiles.TabIndex = 6;
			this.lblNbMifareProfiles.Text = "0";
			this.lblNbMifareProfiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(141, 69);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(10, 13);
			this.label63.TabIndex = 5;
			this.label63.Text = ":";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(141, 46);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(10, 13);
			this.label62.TabIndex = 4;
			this.label62.Text = ":";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblNbDESFireProfiles
			// 
			this.lblNbDESFireProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNbDESFireProfiles.AutoSize = true;
			this.lblNbDESFireProfiles.Location = new System.Drawing.Point(175, 23);
			this.lblNbDESFireProfiles.Name = "lblNbDESFireProfiles";
			this.lblNbDESFireProfiles.Size = new System.Drawing.Size(13, 13);
			this.lblNbDESFireProfiles.TabIndex = 3;
			this.lblNbDESFireProfiles.Text = "0";
			this.lblNbDESFireProfiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(141, 23);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(10, 13);
			this.label61.TabIndex = 3;
			this.label61.Text = ":";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(6, 69);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(101, 13);
			this.label60.TabIndex = 2;
			this.label60.Text = "HID iCLASS profiles";
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 46);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(139, 13);
			this.label25.TabIndex = 1;
			this.label25.Text = "Mifare Classic / Plus profiles";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(114, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Mifare DESFire profiles";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxCardCommon
			// 
			this.groupBoxCardCommon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxCardCommon.Controls.Add(this.label46);
			this.groupBoxCardCommon.Controls.Add(this.txtCardData);
			this.groupBoxCardCommon.Controls.Add(this.btnClearProfiles);
			this.groupBoxCardCommon.Location = new System.Drawing.Point(203, 335);
			this.groupBoxCardCommon.Name = "groupBoxCardCommon";
			this.groupBoxCardCommon.Size = new System.Drawing.Size(416, 48);
			this.groupBoxCardCommon.TabIndex = 4;
			this.groupBoxCardCommon.TabStop = false;
			this.groupBoxCardCommon.Text = "Common";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(104, 24);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(30, 13);
			this.label46.TabIndex = 2;
			this.label46.Text = "Data";
			// 
			// txtCardData
			// 
			this.txtCardData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCardData.Location = new System.Drawing.Point(140, 21);
			this.txtCardData.Name = "txtCardData";
			this.txtCardData.Size = new System.Drawing.Size(270, 20);
			this.txtCardData.TabIndex = 1;
			this.txtCardData.TextChanged += new System.EventHandler(this.txtCardData_TextChanged);
			// 
			// btnClearProfiles
			// 
			this.btnClearProfiles.Location = new System.Drawing.Point(6, 19);
			this.btnClearProfiles.Name = "btnClearProfiles";
			this.btnClearProfiles.Size = new System.Drawing.Size(92, 23);
			this.btnClearProfiles.TabIndex = 0;
			this.btnClearProfiles.Text = "Clear Profiles";
			this.btnClearProfiles.UseVisualStyleBackColor = true;
			this.btnClearProfiles.Click += new System.EventHandler(this.btnClearProfiles_Click);
			// 
			// groupBoxIclass
			// 
			this.groupBoxIclass.Controls.Add(this.btnRemoveIClassProfile);
			this.groupBoxIclass.Controls.Add(this.label49);
			this.groupBoxIclass.Controls.Add(this.label48);
			this.groupBoxIclass.Controls.Add(this.radioBook1);
			this.groupBoxIclass.Controls.Add(this.label47);
			this.groupBoxIclass.Controls.Add(this.radioBook0);
			this.groupBoxIclass.Controls.Add(this.btnAddIClassProfile);
			this.groupBoxIclass.Controls.Add(this.numPageOffset);
			this.groupBoxIclass.Controls.Add(this.numBookLayout);
			this.groupBoxIclass.Location = new System.Drawing.Point(3, 159);
			this.groupBoxIclass.Name = "groupBoxIclass";
			this.groupBoxIclass.Size = new System.Drawing.Size(194, 123);
			this.groupBoxIclass.TabIndex = 3;
			this.groupBoxIclass.TabStop = false;
			this.groupBoxIclass.Text = "HID iCLASS";
			// 
			// btnRemoveIClassProfile
			// 
			this.btnRemoveIClassProfile.Location = new System.Drawing.Point(121, 94);
			this.btnRemoveIClassProfile.Name = "btnRemoveIClassProfile";
			this.btnRemoveIClassProfile.Size = new System.Drawing.Size(67, 23);
			this.btnRemoveIClassProfile.TabIndex = 8;
			this.btnRemoveIClassProfile.Text = "Remove";
			this.btnRemoveIClassProfile.UseVisualStyleBackColor = true;
			this.btnRemoveIClassProfile.Click += new System.EventHandler(this.btnRemoveIClassProfile_Click);
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(6, 70);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(63, 13);
			this.label49.TabIndex = 7;
			this.label49.Text = "Page Offset";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(6, 44);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(67, 13);
			this.label48.TabIndex = 6;
			this.label48.Text = "Book Layout";
			// 
			// radioBook1
			// 
			this.radioBook1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioBook1.AutoSize = true;
			this.radioBook1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.radioBook1.Location = new System.Drawing.Point(157, 19);
			this.radioBook1.Name = "radioBook1";
			this.radioBook1.Size = new System.Drawing.Size(31, 17);
			this.radioBook1.TabIndex = 1;
			this.radioBook1.Text = "1";
			this.radioBook1.UseVisualStyleBackColor = true;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(6, 21);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(72, 13);
			this.label47.TabIndex = 5;
			this.label47.Text = "Book Number";
			// 
			// radioBook0
			// 
			this.radioBook0.AutoSize = true;
			this.radioBook0.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.radioBook0.Checked = true;
			this.radioBook0.Location = new System.Drawing.Point(119, 19);
			this.radioBook0.Name = "radioBook0";
			this.radioBook0.Size = new System.Drawing.Size(31, 17);
			this.radioBook0.TabIndex = 0;
			this.radioBook0.TabStop = true;
			this.radioBook0.Text = "0";
			this.radioBook0.UseVisualStyleBackColor = true;
			// 
			// btnAddIClassProfile
			// 
			this.btnAddIClassProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddIClassProfile.Location = new System.Drawing.Point(6, 94);
			this.btnAddIClassProfile.Name = "btnAddIClassProfile";
			this.btnAddIClassProfile.Size = new System.Drawing.Size(109, 23);
			this.btnAddIClassProfile.TabIndex = 4;
			this.btnAddIClassProfile.Text = "Add iCLASS profile";
			this.btnAddIClassProfile.UseVisualStyleBackColor = true;
			this.btnAddIClassProfile.Click += new System.EventHandler(this.btnAddIClassProfile_Click);
			// 
			// numPageOffset
			// 
			this.numPageOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numPageOffset.Location = new System.Drawing.Point(119, 68);
			this.numPageOffset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numPageOffset.Minimum = new decimal(new int[] {
            19,
            0,
            0,
            0});
			this.numPageOffset.Name = "numPageOffset";
			this.numPageOffset.Size = new System.Drawing.Size(69, 20);
			this.numPageOffset.TabIndex = 3;
			this.numPageOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numPageOffset.Value = new decimal(new int[] {
            19,
            0,
            0,
            0});
			// 
			// numBookLayout
			// 
			this.numBookLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numBookLayout.Location = new System.Drawing.Point(119, 42);
			this.numBookLayout.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numBookLayout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.numBookLayout.Name = "numBookLayout";
			this.numBookLayout.Size = new System.Drawing.Size(69, 20);
			this.numBookLayout.TabIndex = 2;
			this.numBookLayout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numBookLayout.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			// 
			// groupBoxMifare
			// 
			this.groupBoxMifare.Controls.Add(this.btnRemoveMifareProfile);
			this.groupBoxMifare.Controls.Add(this.label54);
			this.groupBoxMifare.Controls.Add(this.label52);
			this.groupBoxMifare.Controls.Add(this.label51);
			this.groupBoxMifare.Controls.Add(this.label50);
			this.groupBoxMifare.Controls.Add(this.radioPlus);
			this.groupBoxMifare.Controls.Add(this.radioClassic);
			this.groupBoxMifare.Controls.Add(this.btnAddMifareProfile);
			this.groupBoxMifare.Controls.Add(this.comboSecurityPolicy);
			this.groupBoxMifare.Controls.Add(this.numStartBlock);
			this.groupBoxMifare.Controls.Add(this.numNbBlocks);
			this.groupBoxMifare.Location = new System.Drawing.Point(3, 3);
			this.groupBoxMifare.Name = "groupBoxMifare";
			this.groupBoxMifare.Size = new System.Drawing.Size(194, 150);
			this.groupBoxMifare.TabIndex = 2;
			this.groupBoxMifare.TabStop = false;
			this.groupBoxMifare.Text = "Mifare Classic / Mifare Plus";
			// 
			// btnRemoveMifareProfile
			// 
			this.btnRemoveMifareProfile.Location = new System.Drawing.Point(121, 121);
			this.btnRemoveMifareProfile.Name = "btnRemoveMifareProfile";
			this.btnRemoveMifareProfile.Size = new System.Drawing.Size(67, 23);
			this.btnRemoveMifareProfile.TabIndex = 8;
			this.btnRemoveMifareProfile.Text = "Remove";
			this.btnRemoveMifareProfile.UseVisualStyleBackColor = true;
			this.btnRemoveMifareProfile.Click += new System.EventHandler(this.btnRemoveMifareProfile_Click);
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(6, 97);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(35, 13);
			this.label54.TabIndex = 12;
			this.label54.Text = "Policy";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(6, 70);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(56, 13);
			this.label52.TabIndex = 10;
			this.label52.Text = "Nb Blocks";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(6, 45);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(59, 13);
			this.label51.TabIndex = 9;
			this.label51.Text = "Start Block";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(6, 21);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(36, 13);
			this.label50.TabIndex = 8;
			this.label50.Text = "Mifare";
			// 
			// radioPlus
			// 
			this.radioPlus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioPlus.AutoSize = true;
			this.radioPlus.Location = new System.Drawing.Point(143, 19);
			this.radioPlus.Name = "radioPlus";
			this.radioPlus.Size = new System.Drawing.Size(45, 17);
			this.radioPlus.TabIndex = 1;
			this.radioPlus.Text = "Plus";
			this.radioPlus.UseVisualStyleBackColor = true;
			this.radioPlus.CheckedChanged += new System.EventHandler(this.radioClassic_CheckedChanged);
			// 
			// radioClassic
			// 
			this.radioClassic.AutoSize = true;
			this.radioClassic.Checked = true;
			this.radioClassic.Location = new System.Drawing.Point(79, 19);
			this.radioClassic.Name = "radioClassic";
			this.radioClassic.Size = new System.Drawing.Size(58, 17);
			this.radioClassic.TabIndex = 0;
			this.radioClassic.TabStop = true;
			this.radioClassic.Text = "Classic";
			this.radioClassic.UseVisualStyleBackColor = true;
			this.radioClassic.CheckedChanged += new System.EventHandler(this.radioClassic_CheckedChanged);
			// 
			// btnAddMifareProfile
			// 
			this.btnAddMifareProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddMifareProfile.Location = new System.Drawing.Point(9, 121);
			this.btnAddMifareProfile.Name = "btnAddMifareProfile";
			this.btnAddMifareProfile.Size = new System.Drawing.Size(109, 23);
			this.btnAddMifareProfile.TabIndex = 6;
			this.btnAddMifareProfile.Text = "Add Mifare profile";
			this.btnAddMifareProfile.UseVisualStyleBackColor = true;
			this.btnAddMifareProfile.Click += new System.EventHandler(this.btnAddMifareProfile_Click);
			// 
			// comboSecurityPolicy
			// 
			this.comboSecurityPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboSecurityPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSecurityPolicy.FormattingEnabled = true;
			this.comboSecurityPolicy.Location = new System.Drawing.Point(71, 94);
			this.comboSecurityPolicy.Name = "comboSecurityPolicy";
			this.comboSecurityPolicy.Size = new System.Drawing.Size(117, 21);
			this.comboSecurityPolicy.TabIndex = 4;
			this.comboSecurityPolicy.TabStop = false;
			// 
			// numStartBlock
			// 
			this.numStartBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numStartBlock.Location = new System.Drawing.Point(71, 42);
			this.numStartBlock.Maximum = new decimal(new int[] {
            216,
            0,
            0,
            0});
			this.numStartBlock.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numStartBlock.Name = "numStartBlock";
			this.numStartBlock.Size = new System.Drawing.Size(117, 20);
			this.numStartBlock.TabIndex = 2;
			this.numStartBlock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numStartBlock.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numStartBlock.ValueChanged += new System.EventHandler(this.numStartBlock_ValueChanged);
			// 
			// numNbBlocks
			// 
			this.numNbBlocks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numNbBlocks.Location = new System.Drawing.Point(71, 68);
			this.numNbBlocks.Maximum = new decimal(new int[] {
            216,
            0,
            0,
            0});
			this.numNbBlocks.Name = "numNbBlocks";
			this.numNbBlocks.Size = new System.Drawing.Size(117, 20);
			this.numNbBlocks.TabIndex = 3;
			this.numNbBlocks.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numNbBlocks.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numNbBlocks.ValueChanged += new System.EventHandler(this.numNbBlocks_ValueChanged);
			// 
			// groupBoxEncoder
			// 
			this.groupBoxEncoder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxEncoder.Controls.Add(this.groupBoxSerialNb);
			this.groupBoxEncoder.Controls.Add(this.groupBoxUserId);
			this.groupBoxEncoder.Controls.Add(this.groupBoxCardType);
			this.groupBoxEncoder.Controls.Add(this.comboSpecialCard);
			this.groupBoxEncoder.Controls.Add(this.btnProcessSpecialCard);
			this.groupBoxEncoder.Controls.Add(this.btnReadCard);
			this.groupBoxEncoder.Controls.Add(this.btnWriteCard);
			this.groupBoxEncoder.Controls.Add(this.btnEraseCard);
			this.groupBoxEncoder.Controls.Add(this.btnRetrieveCardInfo);
			this.groupBoxEncoder.Location = new System.Drawing.Point(625, 3);
			this.groupBoxEncoder.Name = "groupBoxEncoder";
			this.groupBoxEncoder.Size = new System.Drawing.Size(148, 380);
			this.groupBoxEncoder.TabIndex = 0;
			this.groupBoxEncoder.TabStop = false;
			this.groupBoxEncoder.Text = "Encoder Actions";
			// 
			// groupBoxSerialNb
			// 
			this.groupBoxSerialNb.Controls.Add(this.txtDecimalSN);
			this.groupBoxSerialNb.Controls.Add(this.txtSerialNb);
			this.groupBoxSerialNb.Location = new System.Drawing.Point(6, 150);
			this.groupBoxSerialNb.Name = "groupBoxSerialNb";
			this.groupBoxSerialNb.Size = new System.Drawing.Size(136, 71);
			this.groupBoxSerialNb.TabIndex = 8;
			this.groupBoxSerialNb.TabStop = false;
			this.groupBoxSerialNb.Text = "Serial Number";
			// 
			// txtDecimalSN
			// 
			this.txtDecimalSN.BackColor = System.Drawing.SystemColors.Window;
			this.txtDecimalSN.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDecimalSN.Location = new System.Drawing.Point(6, 45);
			this.txtDecimalSN.Name = "txtDecimalSN";
			this.txtDecimalSN.ReadOnly = true;
			this.txtDecimalSN.Size = new System.Drawing.Size(124, 13);
			this.txtDecimalSN.TabIndex = 12;
			this.txtDecimalSN.TabStop = false;
			this.txtDecimalSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSerialNb
			// 
			this.txtSerialNb.BackColor = System.Drawing.SystemColors.Window;
			this.txtSerialNb.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSerialNb.Location = new System.Drawing.Point(6, 19);
			this.txtSerialNb.Name = "txtSerialNb";
			this.txtSerialNb.ReadOnly = true;
			this.txtSerialNb.Size = new System.Drawing.Size(124, 13);
			this.txtSerialNb.TabIndex = 12;
			this.txtSerialNb.TabStop = false;
			this.txtSerialNb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBoxUserId
			// 
			this.groupBoxUserId.Controls.Add(this.txtUserId);
			this.groupBoxUserId.Location = new System.Drawing.Point(6, 99);
			this.groupBoxUserId.Name = "groupBoxUserId";
			this.groupBoxUserId.Size = new System.Drawing.Size(136, 45);
			this.groupBoxUserId.TabIndex = 7;
			this.groupBoxUserId.TabStop = false;
			this.groupBoxUserId.Text = "User Id";
			// 
			// txtUserId
			// 
			this.txtUserId.BackColor = System.Drawing.SystemColors.Window;
			this.txtUserId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUserId.Location = new System.Drawing.Point(6, 19);
			this.txtUserId.Name = "txtUserId";
			this.txtUserId.ReadOnly = true;
			this.txtUserId.Size = new System.Drawing.Size(124, 13);
			this.txtUserId.TabIndex = 12;
			this.txtUserId.TabStop = false;
			this.txtUserId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBoxCardType
			// 
			this.groupBoxCardType.Controls.Add(this.lblCardType);
			this.groupBoxCardType.Location = new System.Drawing.Point(6, 48);
			this.groupBoxCardType.Name = "groupBoxCardType";
			this.groupBoxCardType.Size = new System.Drawing.Size(136, 45);
			this.groupBoxCardType.TabIndex = 6;
			this.groupBoxCardType.TabStop = false;
			this.groupBoxCardType.Text = "Card Type";
			// 
			// lblCardType
			// 
			this.lblCardType.AutoSize = true;
			this.lblCardType.Location = new System.Drawing.Point(6, 19);
			this.lblCardType.Name = "lblCardType";
			this.lblCardType.Size = new System.Drawing.Size(10, 13);
			this.lblCardType.TabIndex = 0;
			this.lblCardType.Text = " ";
			// 
			// comboSpecialCard
			// 
			this.comboSpecialCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboSpecialCard.FormattingEnabled = true;
			this.comboSpecialCard.Location = new System.Drawing.Point(6, 343);
			this.comboSpecialCard.Name = "comboSpecialCard";
			this.comboSpecialCard.Size = new System.Drawing.Size(136, 21);
			this.comboSpecialCard.TabIndex = 5;
			this.comboSpecialCard.SelectedIndexChanged += new System.EventHandler(this.comboSpecialCard_SelectedIndexChanged);
			// 
			// btnProcessSpecialCard
			// 
			this.btnProcessSpecialCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnProcessSpecialCard.Location = new System.Drawing.Point(6, 314);
			this.btnProcessSpecialCard.Name = "btnProcessSpecialCard";
			this.btnProcessSpecialCard.Size = new System.Drawing.Size(136, 23);
			this.btnProcessSpecialCard.TabIndex = 4;
			this.btnProcessSpecialCard.Text = "ProcessSpecialCard";
			this.btnProcessSpecialCard.UseVisualStyleBackColor = true;
			this.btnProcessSpecialCard.Click += new System.EventHandler(this.btnProcessSpecialCard_Click);
			// 
			// btnReadCard
			// 
			this.btnReadCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnReadCard.Location = new System.Drawing.Point(6, 285);
			this.btnReadCard.Name = "btnReadCard";
			this.btnReadCard.Size = new System.Drawing.Size(136, 23);
			this.btnReadCard.TabIndex = 3;
			this.btnReadCard.Text = "ReadCard";
			this.btnReadCard.UseVisualStyleBackColor = true;
			this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
			// 
			// btnWriteCard
			// 
			this.btnWriteCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnWriteCard.Location = new System.Drawing.Point(6, 256);
			this.btnWriteCard.Name = "btnWriteCard";
			this.btnWriteCard.Size = new System.Drawing.Size(136, 23);
			this.btnWriteCard.TabIndex = 2;
			this.btnWriteCard.Text = "WriteCard";
			this.btnWriteCard.UseVisualStyleBackColor = true;
			this.btnWriteCard.Click += new System.EventHandler(this.btnWriteCard_Click);
			// 
			// btnEraseCard
			// 
			this.btnEraseCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnEraseCard.Location = new System.Drawing.Point(6, 227);
			this.btnEraseCard.Name = "btnEraseCard";
			this.btnEraseCard.Size = new System.Drawing.Size(136, 23);
			this.btnEraseCard.TabIndex = 1;
			this.btnEraseCard.Text = "EraseCard";
			this.btnEraseCard.UseVisualStyleBackColor = true;
			this.btnEraseCard.Click += new System.EventHandler(this.btnEraseCard_Click);
			// 
			// btnRetrieveCardInfo
			// 
			this.btnRetrieveCardInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnRetrieveCardInfo.Location = new System.Drawing.Point(6, 19);
			this.btnRetrieveCardInfo.Name = "btnRetrieveCardInfo";
			this.btnRetrieveCardInfo.Size = new System.Drawing.Size(136, 23);
			this.btnRetrieveCardInfo.TabIndex = 0;
			this.btnRetrieveCardInfo.Text = "RetrieveCardInformation";
			this.btnRetrieveCardInfo.UseVisualStyleBackColor = true;
			this.btnRetrieveCardInfo.Click += new System.EventHandler(this.btnRetrieveCardInfo_Click);
			// 
			// pageExtLinks
			// 
			this.pageExtLinks.Controls.Add(this.label39);
			this.pageExtLinks.Controls.Add(this.label38);
			this.pageExtLinks.Controls.Add(this.txtExtLinkData);
			this.pageExtLinks.Controls.Add(this.label37);
			this.pageExtLinks.Controls.Add(this.radioDataUTF);
			this.pageExtLinks.Controls.Add(this.radioDataISO);
			this.pageExtLinks.Controls.Add(this.radioDataHex);
			this.pageExtLinks.Controls.Add(this.btnSendData);
			this.pageExtLinks.Controls.Add(this.label36);
			this.pageExtLinks.Controls.Add(this.label35);
			this.pageExtLinks.Controls.Add(this.numGrantAccessTime);
			this.pageExtLinks.Controls.Add(this.btnEmergencyAccess);
			this.pageExtLinks.Controls.Add(this.btnRefuseAccess);
			this.pageExtLinks.Controls.Add(this.btnGrantAccess);
			this.pageExtLinks.Location = new System.Drawing.Point(4, 22);
			this.pageExtLinks.Name = "pageExtLinks";
			this.pageExtLinks.Padding = new System.Windows.Forms.Padding(3);
			this.pageExtLinks.Size = new System.Drawing.Size(776, 386);
			this.pageExtLinks.TabIndex = 9;
			this.pageExtLinks.Text = EXTERNAL_LINKS_NAME;
			this.pageExtLinks.UseVisualStyleBackColor = true;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(129, 40);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(339, 13);
			this.label39.TabIndex = 12;
			this.label39.Text = "(uses null duration for MA2G; 1 second for SIGMA since 0 is forbidden)";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(129, 69);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(207, 13);
			this.label38.TabIndex = 12;
			this.label38.Text = "(uses Grant Access duration as parameter)";
			// 
			// txtExtLinkData
			// 
			this.txtExtLinkData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtExtLinkData.Location = new System.Drawing.Point(9, 123);
			this.txtExtLinkData.Name = "txtExtLinkData";
			this.txtExtLinkData.Size = new System.Drawing.Size(759, 20);
			this.txtExtLinkData.TabIndex = 8;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(129, 99);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(18, 13);
			this.label37.TabIndex = 11;
			this.label37.Text = "as";
			// 
			// radioDataUTF
			// 
			this.radioDataUTF.AutoSize = true;
			this.radioDataUTF.Location = new System.Drawing.Point(364, 97);
			this.radioDataUTF.Name = "radioDataUTF";
			this.radioDataUTF.Size = new System.Drawing.Size(83, 17);
			this.radioDataUTF.TabIndex = 7;
			this.radioDataUTF.Text = "UTF-8 string";
			this.radioDataUTF.UseVisualStyleBackColor = true;
			// 
			// radioDataISO
			// 
			this.radioDataISO.AutoSize = true;
			this.radioDataISO.Location = new System.Drawing.Point(245, 97);
			this.radioDataISO.Name = "radioDataISO";
			this.radioDataISO.Size = new System.Drawing.Size(113, 17);
			this.radioDataISO.TabIndex = 6;
			this.radioDataISO.Text = "ISO 8859-15 string";
			this.radioDataISO.UseVisualStyleBackColor = true;
			// 
			// radioDataHex
			// 
			this.radioDataHex.AutoSize = true;
			this.radioDataHex.Checked = true;
			this.radioDataHex.Location = new System.Drawing.Point(153, 97);
			this.radioDataHex.Name = "radioDataHex";
			this.radioDataHex.Size = new System.Drawing.Size(86, 17);
			this.radioDataHex.TabIndex = 5;
			this.radioDataHex.TabStop = true;
			this.radioDataHex.Text = "Hexadecimal";
			this.radioDataHex.UseVisualStyleBackColor = true;
			// 
			// btnSendData
			// 
			this.btnSendData.Location = new System.Drawing.Point(9, 94);
			this.btnSendData.Name = "btnSendData";
			this.btnSendData.Size = new System.Drawing.Size(114, 23);
			this.btnSendData.TabIndex = 4;
			this.btnSendData.Text = "Send Data";
			this.btnSendData.UseVisualStyleBackColor = true;
			this.btnSendData.Click += new System.EventHandler(this.btnSendData_Click);
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(129, 11);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(19, 13);
			this.label36.TabIndex = 9;
			this.label36.Text = "for";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(217, 11);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(63, 13);
			this.label35.TabIndex = 10;
			this.label35.Text = "milliseconds";
			// 
			// numGrantAccessTime
			// 
			this.numGrantAccessTime.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.numGrantAccessTime.Location = new System.Drawing.Point(154, 9);
			this.numGrantAccessTime.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
			this.numGrantAccessTime.Name = "numGrantAccessTime";
			this.numGrantAccessTime.Size = new System.Drawing.Size(57, 20);
			this.numGrantAccessTime.TabIndex = 1;
			this.numGrantAccessTime.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			// 
			// btnEmergencyAccess
			// 
			this.btnEmergencyAccess.Location = new System.Drawing.Point(8, 64);
			this.btnEmergencyAccess.Name = "btnEmergencyAccess";
			this.btnEmergencyAccess.Size = new System.Drawing.Size(115, 23);
			this.btnEmergencyAccess.TabIndex = 3;
			this.btnEmergencyAccess.Text = "Emergency State";
			this.btnEmergencyAccess.UseVisualStyleBackColor = true;
			this.btnEmergencyAccess.Click += new System.EventHandler(this.btnEmergencyAccess_Click);
			// 
			// btnRefuseAccess
			// 
			this.btnRefuseAccess.Location = new System.Drawing.Point(8, 35);
			this.btnRefuseAccess.Name = "btnRefuseAccess";
			this.btnRefuseAccess.Size = new System.Drawing.Size(115, 23);
			this.btnRefuseAccess.TabIndex = 2;
			this.btnRefuseAccess.Text = "Refuse Access";
			this.btnRefuseAccess.UseVisualStyleBackColor = true;
			this.btnRefuseAccess.Click += new System.EventHandler(this.btnRefuseAccess_Click);
			// 
			// btnGrantAccess
			// 
			this.btnGrantAccess.Location = new System.Drawing.Point(8, 6);
			this.btnGrantAccess.Name = "btnGrantAccess";
			this.btnGrantAccess.Size = new System.Drawing.Size(115, 23);
			this.btnGrantAccess.TabIndex = 0;
			this.btnGrantAccess.Text = "Grant Access";
			this.btnGrantAccess.UseVisualStyleBackColor = true;
			this.btnGrantAccess.Click += new System.EventHandler(this.btnGrantAccess_Click);
			// 
			// pageLogProxy
			// 
			this.pageLogProxy.Controls.Add(this.splitFilterLog);
			this.pageLogProxy.Location = new System.Drawing.Point(4, 22);
			this.pageLogProxy.Name = "pageLogProxy";
			this.pageLogProxy.Padding = new System.Windows.Forms.Padding(3);
			this.pageLogProxy.Size = new System.Drawing.Size(776, 386);
			this.pageLogProxy.TabIndex = 7;
			this.pageLogProxy.Text = LOG_PROXY_NAME;
			this.pageLogProxy.UseVisualStyleBackColor = true;
			// 
			// splitFilterLog
			// 
			this.splitFilterLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitFilterLog.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitFilterLog.Location = new System.Drawing.Point(3, 3);
			this.splitFilterLog.Name = "splitFilterLog";
			// 
			// splitFilterLog.Panel1
			// 
			this.splitFilterLog.Panel1.Controls.Add(this.groupBoxLogFilter);
			this.splitFilterLog.Panel1MinSize = 217;
			// 
			// splitFilterLog.Panel2
			// 
			this.splitFilterLog.Panel2.Controls.Add(this.groupBoxLog);
			this.splitFilterLog.Size = new System.Drawing.Size(770, 380);
			this.splitFilterLog.SplitterDistance = 217;
			this.splitFilterLog.TabIndex = 0;
			// 
			// groupBoxLogFilter
			// 
			this.groupBoxLogFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxLogFilter.Controls.Add(this.label104);
			this.groupBoxLogFilter.Controls.Add(this.btnLogDeleteFiltered);
			this.groupBoxLogFilter.Controls.Add(this.btnLogMarkRead);
			this.groupBoxLogFilter.Controls.Add(this.numLogIdMin);
			this.groupBoxLogFilter.Controls.Add(this.numLogIdMax);
			this.groupBoxLogFilter.Controls.Add(this.checkLogRead);
			this.groupBoxLogFilter.Controls.Add(this.btnLogGetInfo);
			this.groupBoxLogFilter.Controls.Add(this.numLineOffset);
			this.groupBoxLogFilter.Controls.Add(this.numLinesOfLog);
			this.groupBoxLogFilter.Controls.Add(this.label34);
			this.groupBoxLogFilter.Controls.Add(this.label33);
			this.groupBoxLogFilter.Controls.Add(this.btnLogsDeleteAll);
			this.groupBoxLogFilter.Controls.Add(this.btnLogsRetrieve);
			this.groupBoxLogFilter.Controls.Add(this.checkLogPhotoPresence);
			this.groupBoxLogFilter.Controls.Add(this.lbl11);
			this.groupBoxLogFilter.Controls.Add(this.txtLogEndDate);
			this.groupBoxLogFilter.Controls.Add(this.txtLogStartDate);
			this.groupBoxLogFilter.Controls.Add(this.lbl10);
			this.groupBoxLogFilter.Controls.Add(this.txtLogUserId);
			this.groupBoxLogFilter.Controls.Add(this.lbl9);
			this.groupBoxLogFilter.Controls.Add(this.lbl8);
			this.groupBoxLogFilter.Controls.Add(this.comboLogActionStatus);
			this.groupBoxLogFilter.Controls.Add(this.comboLogActionType);
			this.groupBoxLogFilter.Controls.Add(this.lbl7);
			this.groupBoxLogFilter.Controls.Add(this.comboLogType);
			this.groupBoxLogFilter.Controls.Add(this.lbl6);
			this.groupBoxLogFilter.Location = new System.Drawing.Point(0, 0);
			this.groupBoxLogFilter.Name = "groupBoxLogFilter";
			this.groupBoxLogFilter.Size = new System.Drawing.Size(216, 380);
			this.groupBoxLogFilter.TabIndex = 2;
			this.groupBoxLogFilter.TabStop = false;
			this.groupBoxLogFilter.Text = "Filter";
			// 
			// label104
			// 
			this.label104.AutoSize = true;
			this.label104.Location = new System.Drawing.Point(6, 255);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(21, 13);
			this.label104.TabIndex = 27;
			this.label104.Text = "Ids";
			// 
			// btnLogDeleteFiltered
			// 
			this.btnLogDeleteFiltered.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnLogDeleteFiltered.Location = new System.Drawing.Point(6, 353);
			this.btnLogDeleteFiltered.Name = "btnLogDeleteFiltered";
			this.btnLogDeleteFiltered.Size = new System.Drawing.Size(99, 23);
			this.btnLogDeleteFiltered.TabIndex = 26;
			this.btnLogDeleteFiltered.Text = "Erase filtered logs";
			this.toolTipMAD.SetToolTip(this.btnLogDeleteFiltered, "Offset and number of lines are not applicable for this action.");
			this.btnLogDeleteFiltered.UseVisualStyleBackColor = true;
			this.btnLogDeleteFiltered.Click += new System.EventHandler(this.btnLogDeleteFiltered_Click);
			// 
			// btnLogMarkRead
			// 
			this.btnLogMarkRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLogMarkRead.Location = new System.Drawing.Point(111, 327);
			this.btnLogMarkRead.Name = "btnLogMarkRead";
			this.btnLogMarkRead.Size = new System.Drawing.Size(99, 23);
			this.btnLogMarkRead.TabIndex = 25;
			this.btnLogMarkRead.Text = "Mark Read";
			this.btnLogMarkRead.UseVisualStyleBackColor = true;
			this.btnLogMarkRead.Click += new System.EventHandler(this.btnLogMarkRead_Click);
			// 
			// numLogIdMin
			// 
			this.numLogIdMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numLogIdMin.Location = new System.Drawing.Point(38, 253);
			this.numLogIdMin.Maximum = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
			this.numLogIdMin.Name = "numLogIdMin";
			this.numLogIdMin.Size = new System.Drawing.Size(83, 20);
			this.numLogIdMin.TabIndex = 24;
			this.numLogIdMin.ThousandsSeparator = true;
			this.numLogIdMin.ValueChanged += new System.EventHandler(this.numLogIdMin_ValueChanged);
			// 
			// numLogIdMax
			// 
			this.numLogIdMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numLogIdMax.Location = new System.Drawing.Point(127, 253);
			this.numLogIdMax.Maximum = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
			this.numLogIdMax.Name = "numLogIdMax";
			this.numLogIdMax.Size = new System.Drawing.Size(83, 20);
			this.numLogIdMax.TabIndex = 23;
			this.numLogIdMax.ThousandsSeparator = true;
			this.numLogIdMax.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.numLogIdMax.ValueChanged += new System.EventHandler(this.numLogIdMax_ValueChanged);
			// 
			// checkLogRead
			// 
			this.checkLogRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkLogRead.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkLogRead.Checked = true;
			this.checkLogRead.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.checkLogRead.Location = new System.Drawing.Point(5, 71);
			this.checkLogRead.Name = "checkLogRead";
			this.checkLogRead.Size = new System.Drawing.Size(205, 17);
			this.checkLogRead.TabIndex = 22;
			this.checkLogRead.Text = "Marked read";
			this.checkLogRead.ThreeState = true;
			this.checkLogRead.UseVisualStyleBackColor = true;
			// 
			// btnLogGetInfo
			// 
			this.btnLogGetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnLogGetInfo.Location = new System.Drawing.Point(6, 301);
			this.btnLogGetInfo.Name = "btnLogGetInfo";
			this.btnLogGetInfo.Size = new System.Drawing.Size(204, 23);
			this.btnLogGetInfo.TabIndex = 21;
			this.btnLogGetInfo.Text = "Retrieve log information";
			this.btnLogGetInfo.UseVisualStyleBackColor = true;
			this.btnLogGetInfo.Click += new System.EventHandler(this.btnLogGetInfo_Click);
			// 
			// numLineOffset
			// 
			this.numLineOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numLineOffset.Location = new System.Drawing.Point(90, 45);
			this.numLineOffset.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.numLineOffset.Name = "numLineOffset";
			this.numLineOffset.Size = new System.Drawing.Size(120, 20);
			this.numLineOffset.TabIndex = 20;
			// 
			// numLinesOfLog
			// 
			this.numLinesOfLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numLinesOfLog.Location = new System.Drawing.Point(90, 19);
			this.numLinesOfLog.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.numLinesOfLog.Name = "numLinesOfLog";
			this.numLinesOfLog.Size = new System.Drawing.Size(120, 20);
			this.numLinesOfLog.TabIndex = 19;
			this.numLinesOfLog.ValueChanged += new System.EventHandler(this.numLinesOfLog_ValueChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(6, 47);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(56, 13);
			this.label34.TabIndex = 18;
			this.label34.Text = "Line offset";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(6, 21);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(80, 13);
			this.label33.TabIndex = 17;
			this.label33.Text = "Number of lines";
			// 
			// btnLogsDeleteAll
			// 
			this.btnLogsDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLogsDeleteAll.Location = new System.Drawing.Point(111, 353);
			this.btnLogsDeleteAll.Name = "btnLogsDeleteAll";
			this.btnLogsDeleteAll.Size = new System.Drawing.Size(99, 23);
			this.btnLogsDeleteAll.TabIndex = 16;
			this.btnLogsDeleteAll.Text = "Erase all logs";
			this.btnLogsDeleteAll.UseVisualStyleBackColor = true;
			this.btnLogsDeleteAll.Click += new System.EventHandler(this.btnLogsDeleteAll_Click);
			// 
			// btnLogsRetrieve
			// 
			this.btnLogsRetrieve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnLogsRetrieve.Location = new System.Drawing.Point(6, 327);
			this.btnLogsRetrieve.Name = "btnLogsRetrieve";
			this.btnLogsRetrieve.Size = new System.Drawing.Size(99, 23);
			this.btnLogsRetrieve.TabIndex = 14;
			this.btnLogsRetrieve.Text = "Retrieve logs";
			this.btnLogsRetrieve.UseVisualStyleBackColor = true;
			this.btnLogsRetrieve.Click += new System.EventHandler(this.btnLogsRetrieve_Click);
			// 
			// checkLogPhotoPresence
			// 
			this.checkLogPhotoPresence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkLogPhotoPresence.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkLogPhotoPresence.Location = new System.Drawing.Point(5, 279);
			this.checkLogPhotoPresence.Name = "checkLogPhotoPresence";
			this.checkLogPhotoPresence.Size = new System.Drawing.Size(205, 17);
			this.checkLogPhotoPresence.TabIndex = 13;
			this.checkLogPhotoPresence.Text = "Photo presence";
			this.checkLogPhotoPresence.UseVisualStyleBackColor = true;
			// 
			// lbl11
			// 
			this.lbl11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbl11.AutoSize = true;
			this.lbl11.Location = new System.Drawing.Point(6, 230);
			this.lbl11.Name = "lbl11";
			this.lbl11.Size = new System.Drawing.Size(115, 13);
			this.lbl11.TabIndex = 11;
			this.lbl11.Text = "End date (YYYYmmdd)";
			// 
			// txtLogEndDate
			// 
			this.txtLogEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtLogEndDate.Location = new System.Drawing.Point(127, 227);
			this.txtLogEndDate.Name = "txtLogEndDate";
			this.txtLogEndDate.Size = new System.Drawing.Size(83, 20);
			this.txtLogEndDate.TabIndex = 10;
			// 
			// txtLogStartDate
			// 
			this.txtLogStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtLogStartDate.Location = new System.Drawing.Point(127, 201);
			this.txtLogStartDate.Name = "txtLogStartDate";
			this.txtLogStartDate.Size = new System.Drawing.Size(83, 20);
			this.txtLogStartDate.TabIndex = 9;
			// 
			// lbl10
			// 
			this.lbl10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbl10.AutoSize = true;
			this.lbl10.Location = new System.Drawing.Point(6, 204);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(118, 13);
			this.lbl10.TabIndex = 8;
			this.lbl10.Text = "Start date (YYYYmmdd)";
			// 
			// txtLogUserId
			// 
			this.txtLogUserId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtLogUserId.Location = new System.Drawing.Point(101, 175);
			this.txtLogUserId.Name = "txtLogUserId";
			this.txtLogUserId.Size = new System.Drawing.Size(109, 20);
			this.txtLogUserId.TabIndex = 7;
			// 
			// lbl9
			// 
			this.lbl9.AutoSize = true;
			this.lbl9.Location = new System.Drawing.Point(6, 176);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(43, 13);
			this.lbl9.TabIndex = 6;
			this.lbl9.Text = "User ID";
			// 
			// lbl8
			// 
			this.lbl8.AutoSize = true;
			this.lbl8.Location = new System.Drawing.Point(6, 151);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(68, 13);
			this.lbl8.TabIndex = 5;
			this.lbl8.Text = "Action status";
			// 
			// comboLogActionStatus
			// 
			this.comboLogActionStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboLogActionStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLogActionStatus.FormattingEnabled = true;
			this.comboLogActionStatus.Location = new System.Drawing.Point(101, 148);
			this.comboLogActionStatus.Name = "comboLogActionStatus";
			this.comboLogActionStatus.Size = new System.Drawing.Size(109, 21);
			this.comboLogActionStatus.TabIndex = 4;
			// 
			// comboLogActionType
			// 
			this.comboLogActionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboLogActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLogActionType.FormattingEnabled = true;
			this.comboLogActionType.Location = new System.Drawing.Point(101, 121);
			this.comboLogActionType.Name = "comboLogActionType";
			this.comboLogActionType.Size = new System.Drawing.Size(109, 21);
			this.comboLogActionType.TabIndex = 3;
			this.toolTipMAD.SetToolTip(this.comboLogActionType, "Only displays \"LOG_ACTION_<Action type>\" logs.");
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(6, 124);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(60, 13);
			this.lbl7.TabIndex = 2;
			this.lbl7.Text = "Action type";
			// 
			// comboLogType
			// 
			this.comboLogType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboLogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLogType.FormattingEnabled = true;
			this.comboLogType.Location = new System.Drawing.Point(101, 94);
			this.comboLogType.Name = "comboLogType";
			this.comboLogType.Size = new System.Drawing.Size(109, 21);
			this.comboLogType.TabIndex = 1;
			this.comboLogType.SelectedIndexChanged += new System.EventHandler(this.comboLogType_SelectedIndexChanged);
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(6, 97);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(52, 13);
			this.lbl6.TabIndex = 0;
			this.lbl6.Text = "Filter type";
			// 
			// groupBoxLog
			// 
			this.groupBoxLog.Controls.Add(this.dataGridViewLogs);
			this.groupBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxLog.Location = new System.Drawing.Point(0, 0);
			this.groupBoxLog.Name = "groupBoxLog";
			this.groupBoxLog.Size = new System.Drawing.Size(549, 380);
			this.groupBoxLog.TabIndex = 3;
			this.groupBoxLog.TabStop = false;
			this.groupBoxLog.Text = "Logs";
			// 
			// dataGridViewLogs
			// 
			this.dataGridViewLogs.AllowUserToAddRows = false;
			this.dataGridViewLogs.AllowUserToDeleteRows = false;
			this.dataGridViewLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewLogs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewLogs.Location = new System.Drawing.Point(3, 16);
			this.dataGridViewLogs.Name = "dataGridViewLogs";
			this.dataGridViewLogs.ReadOnly = true;
			this.dataGridViewLogs.RowHeadersVisible = false;
			this.dataGridViewLogs.Size = new System.Drawing.Size(543, 361);
			this.dataGridViewLogs.TabIndex = 0;
			// 
			// pageScheduleMgr
			// 
			this.pageScheduleMgr.Controls.Add(this.groupBoxAccessSchedule);
			this.pageScheduleMgr.Location = new System.Drawing.Point(4, 22);
			this.pageScheduleMgr.Name = "pageScheduleMgr";
			this.pageScheduleMgr.Padding = new System.Windows.Forms.Padding(3);
			this.pageScheduleMgr.Size = new System.Drawing.Size(776, 386);
			this.pageScheduleMgr.TabIndex = 8;
			this.pageScheduleMgr.Text = SCHEDULE_MANAGER_NAME;
			this.pageScheduleMgr.UseVisualStyleBackColor = true;
			// 
			// groupBoxAccessSchedule
			// 
			this.groupBoxAccessSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxAccessSchedule.Controls.Add(this.numAccessId);
			this.groupBoxAccessSchedule.Controls.Add(this.label103);
			this.groupBoxAccessSchedule.Controls.Add(this.label102);
			this.groupBoxAccessSchedule.Controls.Add(this.label101);
			this.groupBoxAccessSchedule.Controls.Add(this.label82);
			this.groupBoxAccessSchedule.Controls.Add(this.txtAccessName);
			this.groupBoxAccessSchedule.Controls.Add(this.btnAccessDelete);
			this.groupBoxAccessSchedule.Controls.Add(this.btnAccessStore);
			this.groupBoxAccessSchedule.Controls.Add(this.btnAccessRetrieve);
			this.groupBoxAccessSchedule.Controls.Add(this.listAccessWeekDays);
			this.groupBoxAccessSchedule.Controls.Add(this.listAccessSunday);
			this.groupBoxAccessSchedule.Controls.Add(this.listAccessSaturday);
			this.groupBoxAccessSchedule.Location = new System.Drawing.Point(3, 3);
			this.groupBoxAccessSchedule.Name = "groupBoxAccessSchedule";
			this.groupBoxAccessSchedule.Size = new System.Drawing.Size(300, 380);
			this.groupBoxAccessSchedule.TabIndex = 3;
			this.groupBoxAccessSchedule.TabStop = false;
			this.groupBoxAccessSchedule.Text = "Access Schedule";
			// 
			// numAccessId
			// 
			this.numAccessId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numAccessId.Location = new System.Drawing.Point(5, 325);
			this.numAccessId.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numAccessId.Name = "numAccessId";
			this.numAccessId.Size = new System.Drawing.Size(93, 20);
			this.numAccessId.TabIndex = 12;
			this.numAccessId.ValueChanged += new System.EventHandler(this.numAccessId_ValueChanged);
			// 
			// label103
			// 
			this.label103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label103.AutoSize = true;
			this.label103.Location = new System.Drawing.Point(199, 16);
			this.label103.Name = "label103";
			this.label103.Size = new System.Drawing.Size(43, 13);
			this.label103.TabIndex = 11;
			this.label103.Text = "Sunday";
			// 
			// label102
			// 
			this.label102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label102.AutoSize = true;
			this.label102.Location = new System.Drawing.Point(101, 16);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(49, 13);
			this.label102.TabIndex = 10;
			this.label102.Text = "Saturday";
			// 
			// label101
			// 
			this.label101.AutoSize = true;
			this.label101.Location = new System.Drawing.Point(6, 16);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(63, 13);
			this.label101.TabIndex = 9;
			this.label101.Text = "Week Days";
			// 
			// label82
			// 
			this.label82.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label82.AutoSize = true;
			this.label82.Location = new System.Drawing.Point(104, 327);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(83, 13);
			this.label82.TabIndex = 8;
			this.label82.Text = "Schedule Name";
			// 
			// txtAccessName
			// 
			this.txtAccessName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAccessName.Location = new System.Drawing.Point(193, 324);
			this.txtAccessName.Name = "txtAccessName";
			this.txtAccessName.Size = new System.Drawing.Size(101, 20);
			this.txtAccessName.TabIndex = 7;
			this.txtAccessName.TextChanged += new System.EventHandler(this.txtAccessName_TextChanged);
			// 
			// btnAccessDelete
			// 
			this.btnAccessDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccessDelete.Enabled = false;
			this.btnAccessDelete.Location = new System.Drawing.Point(202, 350);
			this.btnAccessDelete.Name = "btnAccessDelete";
			this.btnAccessDelete.Size = new System.Drawing.Size(92, 23);
			this.btnAccessDelete.TabIndex = 5;
			this.btnAccessDelete.Text = "Delete";
			this.btnAccessDelete.UseVisualStyleBackColor = true;
			this.btnAccessDelete.Click += new System.EventHandler(this.btnAccessSchedDelete_Click);
			// 
			// btnAccessStore
			// 
			this.btnAccessStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccessStore.Enabled = false;
			this.btnAccessStore.Location = new System.Drawing.Point(104, 351);
			this.btnAccessStore.Name = "btnAccessStore";
			this.btnAccessStore.Size = new System.Drawing.Size(92, 23);
			this.btnAccessStore.TabIndex = 4;
			this.btnAccessStore.Text = "Store";
			this.btnAccessStore.UseVisualStyleBackColor = true;
			this.btnAccessStore.Click += new System.EventHandler(this.btnAccessSchedStore_Click);
			// 
			// btnAccessRetrieve
			// 
			this.btnAccessRetrieve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAccessRetrieve.Location = new System.Drawing.Point(6, 351);
			this.btnAccessRetrieve.Name = "btnAccessRetrieve";
			this.btnAccessRetrieve.Size = new System.Drawing.Size(92, 23);
			this.btnAccessRetrieve.TabIndex = 3;
			this.btnAccessRetrieve.Text = "Retrieve";
			this.btnAccessRetrieve.UseVisualStyleBackColor = true;
			this.btnAccessRetrieve.Click += new System.EventHandler(this.btnAccessSchedRetrieve_Click);
			// 
			// listAccessWeekDays
			// 
			this.listAccessWeekDays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listAccessWeekDays.FormattingEnabled = true;
			this.listAccessWeekDays.Items.AddRange(new object[] {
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
			this.listAccessWeekDays.Location = new System.Drawing.Point(6, 32);
			this.listAccessWeekDays.Name = "listAccessWeekDays";
			this.listAccessWeekDays.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listAccessWeekDays.Size = new System.Drawing.Size(92, 264);
			this.listAccessWeekDays.TabIndex = 0;
			// 
			// listAccessSunday
			// 
			this.listAccessSunday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listAccessSunday.FormattingEnabled = true;
			this.listAccessSunday.Items.AddRange(new object[] {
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
			this.listAccessSunday.Location = new System.Drawing.Point(202, 32);
			this.listAccessSunday.Name = "listAccessSunday";
			this.listAccessSunday.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listAccessSunday.Size = new System.Drawing.Size(92, 264);
			this.listAccessSunday.TabIndex = 2;
			// 
			// listAccessSaturday
			// 
			this.listAccessSaturday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listAccessSaturday.FormattingEnabled = true;
		}
	}
}
