/*
 * Sets layout, defaults and event handlers for key-entry panels and card-encoder page controls.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;



namespace GarnoTra
{
public partial class FormMath : Form
{
	/// <summary>
	/// Creates no controls, so every field used here must already be constructed.
	/// </summary>
	private void InitializeComponentPart4()
	{
		this.radioKeyDesfireAES.Name = "radioKeyDesfireAES";
		this.radioKeyDesfireAES.Size = new System.Drawing.Size(46, 17);
		this.radioKeyDesfireAES.TabIndex = 16;
		this.radioKeyDesfireAES.Text = "AES";
		this.radioKeyDesfireAES.UseVisualStyleBackColor = true;
		this.radioKeyDesfireAES.CheckedChanged += new System.EventHandler(this.radioKeyDesfireAES_CheckedChanged);
		// 
		// radioKeyDesfire3DES
		// 
		this.radioKeyDesfire3DES.AutoSize = true;
		this.radioKeyDesfire3DES.Checked = true;
		this.radioKeyDesfire3DES.Location = new System.Drawing.Point(74, 19);
		this.radioKeyDesfire3DES.Name = "radioKeyDesfire3DES";
		this.radioKeyDesfire3DES.Size = new System.Drawing.Size(53, 17);
		this.radioKeyDesfire3DES.TabIndex = 15;
		this.radioKeyDesfire3DES.TabStop = true;
		this.radioKeyDesfire3DES.Text = "3DES";
		this.radioKeyDesfire3DES.UseVisualStyleBackColor = true;
		this.radioKeyDesfire3DES.CheckedChanged += new System.EventHandler(this.radioKeyDesfire3DES_CheckedChanged);
		// 
		// lblKeyNbDesfire
		// 
		this.lblKeyNbDesfire.AutoSize = true;
		this.lblKeyNbDesfire.Location = new System.Drawing.Point(87, 104);
		this.lblKeyNbDesfire.Name = "lblKeyNbDesfire";
		this.lblKeyNbDesfire.Size = new System.Drawing.Size(13, 13);
		this.lblKeyNbDesfire.TabIndex = 14;
		this.lblKeyNbDesfire.Text = "0";
		// 
		// btnKeyLoadDesfire
		// 
		this.btnKeyLoadDesfire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnKeyLoadDesfire.Location = new System.Drawing.Point(104, 99);
		this.btnKeyLoadDesfire.Name = "btnKeyLoadDesfire";
		this.btnKeyLoadDesfire.Size = new System.Drawing.Size(75, 23);
		this.btnKeyLoadDesfire.TabIndex = 13;
		this.btnKeyLoadDesfire.Text = "Load Keys";
		this.btnKeyLoadDesfire.UseVisualStyleBackColor = true;
		this.btnKeyLoadDesfire.Click += new System.EventHandler(this.btnKeyLoadDesfire_Click);
		// 
		// btnKeyAddDesfire
		// 
		this.btnKeyAddDesfire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnKeyAddDesfire.Location = new System.Drawing.Point(6, 99);
		this.btnKeyAddDesfire.Name = "btnKeyAddDesfire";
		this.btnKeyAddDesfire.Size = new System.Drawing.Size(75, 23);
		this.btnKeyAddDesfire.TabIndex = 12;
		this.btnKeyAddDesfire.Text = "Add Key";
		this.btnKeyAddDesfire.UseVisualStyleBackColor = true;
		this.btnKeyAddDesfire.Click += new System.EventHandler(this.btnKeyAddDesfire_Click);
		// 
		// label78
		// 
		this.label78.AutoSize = true;
		this.label78.Location = new System.Drawing.Point(6, 22);
		this.label78.Name = "label78";
		this.label78.Size = new System.Drawing.Size(61, 13);
		this.label78.TabIndex = 8;
		this.label78.Text = "Cipher Algo";
		// 
		// comboKeyDesfireId
		// 
		this.comboKeyDesfireId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.comboKeyDesfireId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboKeyDesfireId.FormattingEnabled = true;
		this.comboKeyDesfireId.Location = new System.Drawing.Point(67, 46);
		this.comboKeyDesfireId.Name = "comboKeyDesfireId";
		this.comboKeyDesfireId.Size = new System.Drawing.Size(112, 21);
		this.comboKeyDesfireId.TabIndex = 7;
		// 
		// label79
		// 
		this.label79.AutoSize = true;
		this.label79.Location = new System.Drawing.Point(6, 49);
		this.label79.Name = "label79";
		this.label79.Size = new System.Drawing.Size(37, 13);
		this.label79.TabIndex = 9;
		this.label79.Text = "Key Id";
		// 
		// label80
		// 
		this.label80.AutoSize = true;
		this.label80.Location = new System.Drawing.Point(6, 76);
		this.label80.Name = "label80";
		this.label80.Size = new System.Drawing.Size(55, 13);
		this.label80.TabIndex = 10;
		this.label80.Text = "Key Value";
		// 
		// txtKeyDesfireKey
		// 
		this.txtKeyDesfireKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeyDesfireKey.Location = new System.Drawing.Point(67, 73);
		this.txtKeyDesfireKey.Name = "txtKeyDesfireKey";
		this.txtKeyDesfireKey.Size = new System.Drawing.Size(112, 20);
		this.txtKeyDesfireKey.TabIndex = 11;
		this.txtKeyDesfireKey.TextChanged += new System.EventHandler(this.txtKeyDesfireKey_TextChanged);
		// 
		// groupBoxKeySEOS
		// 
		this.groupBoxKeySEOS.Controls.Add(this.lblKeyNbSEOS);
		this.groupBoxKeySEOS.Controls.Add(this.btnKeyLoadSEOS);
		this.groupBoxKeySEOS.Controls.Add(this.btnKeyAddSEOS);
		this.groupBoxKeySEOS.Controls.Add(this.comboKeySEOSId);
		this.groupBoxKeySEOS.Controls.Add(this.labelSEOSKeyId);
		this.groupBoxKeySEOS.Controls.Add(this.labelSEOSKeyValue);
		this.groupBoxKeySEOS.Controls.Add(this.txtKeySEOSKey);
		this.groupBoxKeySEOS.Location = new System.Drawing.Point(385, 206);
		this.groupBoxKeySEOS.Name = "groupBoxKeySEOS";
		this.groupBoxKeySEOS.Size = new System.Drawing.Size(185, 98);
		this.groupBoxKeySEOS.TabIndex = 0;
		this.groupBoxKeySEOS.TabStop = false;
		this.groupBoxKeySEOS.Text = "SEOS";
		// 
		// lblKeyNbSEOS
		// 
		this.lblKeyNbSEOS.AutoSize = true;
		this.lblKeyNbSEOS.Location = new System.Drawing.Point(87, 74);
		this.lblKeyNbSEOS.Name = "lblKeyNbSEOS";
		this.lblKeyNbSEOS.Size = new System.Drawing.Size(13, 13);
		this.lblKeyNbSEOS.TabIndex = 14;
		this.lblKeyNbSEOS.Text = "0";
		// 
		// btnKeyLoadSEOS
		// 
		this.btnKeyLoadSEOS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnKeyLoadSEOS.Location = new System.Drawing.Point(104, 69);
		this.btnKeyLoadSEOS.Name = "btnKeyLoadSEOS";
		this.btnKeyLoadSEOS.Size = new System.Drawing.Size(75, 23);
		this.btnKeyLoadSEOS.TabIndex = 13;
		this.btnKeyLoadSEOS.Text = "Load Keys";
		this.btnKeyLoadSEOS.UseVisualStyleBackColor = true;
		this.btnKeyLoadSEOS.Click += new System.EventHandler(this.btnKeyLoadSEOS_Click);
		// 
		// btnKeyAddSEOS
		// 
		this.btnKeyAddSEOS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnKeyAddSEOS.Location = new System.Drawing.Point(6, 69);
		this.btnKeyAddSEOS.Name = "btnKeyAddSEOS";
		this.btnKeyAddSEOS.Size = new System.Drawing.Size(75, 23);
		this.btnKeyAddSEOS.TabIndex = 12;
		this.btnKeyAddSEOS.Text = "Add Key";
		this.btnKeyAddSEOS.UseVisualStyleBackColor = true;
		this.btnKeyAddSEOS.Click += new System.EventHandler(this.btnKeyAddSEOS_Click);
		// 
		// comboKeySEOSId
		// 
		this.comboKeySEOSId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.comboKeySEOSId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboKeySEOSId.FormattingEnabled = true;
		this.comboKeySEOSId.Location = new System.Drawing.Point(67, 16);
		this.comboKeySEOSId.Name = "comboKeySEOSId";
		this.comboKeySEOSId.Size = new System.Drawing.Size(112, 21);
		this.comboKeySEOSId.TabIndex = 7;
		// 
		// labelSEOSKeyId
		// 
		this.labelSEOSKeyId.AutoSize = true;
		this.labelSEOSKeyId.Location = new System.Drawing.Point(6, 19);
		this.labelSEOSKeyId.Name = "labelSEOSKeyId";
		this.labelSEOSKeyId.Size = new System.Drawing.Size(37, 13);
		this.labelSEOSKeyId.TabIndex = 9;
		this.labelSEOSKeyId.Text = "Key Id";
		// 
		// labelSEOSKeyValue
		// 
		this.labelSEOSKeyValue.AutoSize = true;
		this.labelSEOSKeyValue.Location = new System.Drawing.Point(6, 46);
		this.labelSEOSKeyValue.Name = "labelSEOSKeyValue";
		this.labelSEOSKeyValue.Size = new System.Drawing.Size(55, 13);
		this.labelSEOSKeyValue.TabIndex = 10;
		this.labelSEOSKeyValue.Text = "Key Value";
		// 
		// txtKeySEOSKey
		// 
		this.txtKeySEOSKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeySEOSKey.Location = new System.Drawing.Point(67, 43);
		this.txtKeySEOSKey.Name = "txtKeySEOSKey";
		this.txtKeySEOSKey.Size = new System.Drawing.Size(112, 20);
		this.txtKeySEOSKey.TabIndex = 11;
		this.txtKeySEOSKey.TextChanged += new System.EventHandler(this.txtKeySEOSKey_TextChanged);
		// 
		// groupBoxKeyMifare
		// 
		this.groupBoxKeyMifare.Controls.Add(this.lblKeyNbMifare);
		this.groupBoxKeyMifare.Controls.Add(this.btnKeyLoadMifare);
		this.groupBoxKeyMifare.Controls.Add(this.txtKeyMifareB);
		this.groupBoxKeyMifare.Controls.Add(this.btnKeyAddMifare);
		this.groupBoxKeyMifare.Controls.Add(this.txtKeyMifareA);
		this.groupBoxKeyMifare.Controls.Add(this.label94);
		this.groupBoxKeyMifare.Controls.Add(this.radioKeyPlus);
		this.groupBoxKeyMifare.Controls.Add(this.radioKeyClassic);
		this.groupBoxKeyMifare.Controls.Add(this.numKeyMifareSector);
		this.groupBoxKeyMifare.Controls.Add(this.label81);
		this.groupBoxKeyMifare.Controls.Add(this.label83);
		this.groupBoxKeyMifare.Controls.Add(this.label84);
		this.groupBoxKeyMifare.Location = new System.Drawing.Point(385, 54);
		this.groupBoxKeyMifare.Name = "groupBoxKeyMifare";
		this.groupBoxKeyMifare.Size = new System.Drawing.Size(185, 152);
		this.groupBoxKeyMifare.TabIndex = 0;
		this.groupBoxKeyMifare.TabStop = false;
		this.groupBoxKeyMifare.Text = "Mifare Classic / Mifare Plus";
		// 
		// lblKeyNbMifare
		// 
		this.lblKeyNbMifare.AutoSize = true;
		this.lblKeyNbMifare.Location = new System.Drawing.Point(87, 128);
		this.lblKeyNbMifare.Name = "lblKeyNbMifare";
		this.lblKeyNbMifare.Size = new System.Drawing.Size(13, 13);
		this.lblKeyNbMifare.TabIndex = 14;
		this.lblKeyNbMifare.Text = "0";
		// 
		// btnKeyLoadMifare
		// 
		this.btnKeyLoadMifare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnKeyLoadMifare.Location = new System.Drawing.Point(104, 123);
		this.btnKeyLoadMifare.Name = "btnKeyLoadMifare";
		this.btnKeyLoadMifare.Size = new System.Drawing.Size(75, 23);
		this.btnKeyLoadMifare.TabIndex = 13;
		this.btnKeyLoadMifare.Text = "Load Keys";
		this.btnKeyLoadMifare.UseVisualStyleBackColor = true;
		this.btnKeyLoadMifare.Click += new System.EventHandler(this.btnKeyLoadMifare_Click);
		// 
		// txtKeyMifareB
		// 
		this.txtKeyMifareB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeyMifareB.Location = new System.Drawing.Point(74, 94);
		this.txtKeyMifareB.Name = "txtKeyMifareB";
		this.txtKeyMifareB.Size = new System.Drawing.Size(105, 20);
		this.txtKeyMifareB.TabIndex = 21;
		this.txtKeyMifareB.TextChanged += new System.EventHandler(this.txtKeyMifareB_TextChanged);
		// 
		// btnKeyAddMifare
		// 
		this.btnKeyAddMifare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnKeyAddMifare.Location = new System.Drawing.Point(6, 123);
		this.btnKeyAddMifare.Name = "btnKeyAddMifare";
		this.btnKeyAddMifare.Size = new System.Drawing.Size(75, 23);
		this.btnKeyAddMifare.TabIndex = 12;
		this.btnKeyAddMifare.Text = "Add Key";
		this.btnKeyAddMifare.UseVisualStyleBackColor = true;
		this.btnKeyAddMifare.Click += new System.EventHandler(this.btnKeyAddMifare_Click);
		// 
		// txtKeyMifareA
		// 
		this.txtKeyMifareA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeyMifareA.Location = new System.Drawing.Point(74, 68);
		this.txtKeyMifareA.Name = "txtKeyMifareA";
		this.txtKeyMifareA.Size = new System.Drawing.Size(105, 20);
		this.txtKeyMifareA.TabIndex = 20;
		this.txtKeyMifareA.TextChanged += new System.EventHandler(this.txtKeyMifareA_TextChanged);
		// 
		// label94
		// 
		this.label94.AutoSize = true;
		this.label94.Location = new System.Drawing.Point(5, 47);
		this.label94.Name = "label94";
		this.label94.Size = new System.Drawing.Size(36, 13);
		this.label94.TabIndex = 19;
		this.label94.Text = "Mifare";
		// 
		// radioKeyPlus
		// 
		this.radioKeyPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.radioKeyPlus.AutoSize = true;
		this.radioKeyPlus.Location = new System.Drawing.Point(134, 45);
		this.radioKeyPlus.Name = "radioKeyPlus";
		this.radioKeyPlus.Size = new System.Drawing.Size(45, 17);
		this.radioKeyPlus.TabIndex = 18;
		this.radioKeyPlus.Text = "Plus";
		this.radioKeyPlus.UseVisualStyleBackColor = true;
		this.radioKeyPlus.CheckedChanged += new System.EventHandler(this.radioKeyPlus_CheckedChanged);
		// 
		// radioKeyClassic
		// 
		this.radioKeyClassic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.radioKeyClassic.AutoSize = true;
		this.radioKeyClassic.Checked = true;
		this.radioKeyClassic.Location = new System.Drawing.Point(70, 45);
		this.radioKeyClassic.Name = "radioKeyClassic";
		this.radioKeyClassic.Size = new System.Drawing.Size(58, 17);
		this.radioKeyClassic.TabIndex = 17;
		this.radioKeyClassic.TabStop = true;
		this.radioKeyClassic.Text = "Classic";
		this.radioKeyClassic.UseVisualStyleBackColor = true;
		this.radioKeyClassic.CheckedChanged += new System.EventHandler(this.radioKeyClassic_CheckedChanged);
		// 
		// numKeyMifareSector
		// 
		this.numKeyMifareSector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.numKeyMifareSector.Location = new System.Drawing.Point(74, 19);
		this.numKeyMifareSector.Maximum = new decimal(new int[] {
            39,
            0,
            0,
            0});
		this.numKeyMifareSector.Name = "numKeyMifareSector";
		this.numKeyMifareSector.Size = new System.Drawing.Size(105, 20);
		this.numKeyMifareSector.TabIndex = 16;
		this.numKeyMifareSector.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.numKeyMifareSector.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
		// 
		// label81
		// 
		this.label81.AutoSize = true;
		this.label81.Location = new System.Drawing.Point(6, 21);
		this.label81.Name = "label81";
		this.label81.Size = new System.Drawing.Size(38, 13);
		this.label81.TabIndex = 12;
		this.label81.Text = "Sector";
		// 
		// label83
		// 
		this.label83.AutoSize = true;
		this.label83.Location = new System.Drawing.Point(5, 71);
		this.label83.Name = "label83";
		this.label83.Size = new System.Drawing.Size(35, 13);
		this.label83.TabIndex = 14;
		this.label83.Text = "Key A";
		// 
		// label84
		// 
		this.label84.AutoSize = true;
		this.label84.Location = new System.Drawing.Point(6, 97);
		this.label84.Name = "label84";
		this.label84.Size = new System.Drawing.Size(35, 13);
		this.label84.TabIndex = 15;
		this.label84.Text = "Key B";
		// 
		// groupBoxKeyiCLASS
		// 
		this.groupBoxKeyiCLASS.Controls.Add(this.lblKeyNbIclass);
		this.groupBoxKeyiCLASS.Controls.Add(this.btnKeyLoadIclass);
		this.groupBoxKeyiCLASS.Controls.Add(this.txtKeyIclass2);
		this.groupBoxKeyiCLASS.Controls.Add(this.btnKeyAddIclass);
		this.groupBoxKeyiCLASS.Controls.Add(this.txtKeyIclass1);
		this.groupBoxKeyiCLASS.Controls.Add(this.numKeyIclassPage);
		this.groupBoxKeyiCLASS.Controls.Add(this.label85);
		this.groupBoxKeyiCLASS.Controls.Add(this.label86);
		this.groupBoxKeyiCLASS.Controls.Add(this.label87);
		this.groupBoxKeyiCLASS.Location = new System.Drawing.Point(3, 54);
		this.groupBoxKeyiCLASS.Name = "groupBoxKeyiCLASS";
		this.groupBoxKeyiCLASS.Size = new System.Drawing.Size(185, 128);
		this.groupBoxKeyiCLASS.TabIndex = 0;
		this.groupBoxKeyiCLASS.TabStop = false;
		this.groupBoxKeyiCLASS.Text = "HID iCLASS";
		// 
		// lblKeyNbIclass
		// 
		this.lblKeyNbIclass.AutoSize = true;
		this.lblKeyNbIclass.Location = new System.Drawing.Point(87, 104);
		this.lblKeyNbIclass.Name = "lblKeyNbIclass";
		this.lblKeyNbIclass.Size = new System.Drawing.Size(13, 13);
		this.lblKeyNbIclass.TabIndex = 14;
		this.lblKeyNbIclass.Text = "0";
		// 
		// btnKeyLoadIclass
		// 
		this.btnKeyLoadIclass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnKeyLoadIclass.Location = new System.Drawing.Point(104, 99);
		this.btnKeyLoadIclass.Name = "btnKeyLoadIclass";
		this.btnKeyLoadIclass.Size = new System.Drawing.Size(75, 23);
		this.btnKeyLoadIclass.TabIndex = 13;
		this.btnKeyLoadIclass.Text = "Load Keys";
		this.btnKeyLoadIclass.UseVisualStyleBackColor = true;
		this.btnKeyLoadIclass.Click += new System.EventHandler(this.btnKeyLoadIclass_Click);
		// 
		// txtKeyIclass2
		// 
		this.txtKeyIclass2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeyIclass2.Location = new System.Drawing.Point(74, 71);
		this.txtKeyIclass2.Name = "txtKeyIclass2";
		this.txtKeyIclass2.Size = new System.Drawing.Size(105, 20);
		this.txtKeyIclass2.TabIndex = 21;
		this.txtKeyIclass2.TextChanged += new System.EventHandler(this.txtKeyIclass2_TextChanged);
		// 
		// btnKeyAddIclass
		// 
		this.btnKeyAddIclass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnKeyAddIclass.Location = new System.Drawing.Point(6, 99);
		this.btnKeyAddIclass.Name = "btnKeyAddIclass";
		this.btnKeyAddIclass.Size = new System.Drawing.Size(75, 23);
		this.btnKeyAddIclass.TabIndex = 12;
		this.btnKeyAddIclass.Text = "Add Key";
		this.btnKeyAddIclass.UseVisualStyleBackColor = true;
		this.btnKeyAddIclass.Click += new System.EventHandler(this.btnKeyAddIclass_Click);
		// 
		// txtKeyIclass1
		// 
		this.txtKeyIclass1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeyIclass1.Location = new System.Drawing.Point(74, 45);
		this.txtKeyIclass1.Name = "txtKeyIclass1";
		this.txtKeyIclass1.Size = new System.Drawing.Size(105, 20);
		this.txtKeyIclass1.TabIndex = 20;
		this.txtKeyIclass1.TextChanged += new System.EventHandler(this.txtKeyIclass1_TextChanged);
		// 
		// numKeyIclassPage
		// 
		this.numKeyIclassPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.numKeyIclassPage.Location = new System.Drawing.Point(74, 19);
		this.numKeyIclassPage.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
		this.numKeyIclassPage.Name = "numKeyIclassPage";
		this.numKeyIclassPage.Size = new System.Drawing.Size(105, 20);
		this.numKeyIclassPage.TabIndex = 19;
		this.numKeyIclassPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// label85
		// 
		this.label85.AutoSize = true;
		this.label85.Location = new System.Drawing.Point(6, 21);
		this.label85.Name = "label85";
		this.label85.Size = new System.Drawing.Size(32, 13);
		this.label85.TabIndex = 16;
		this.label85.Text = "Page";
		// 
		// label86
		// 
		this.label86.AutoSize = true;
		this.label86.Location = new System.Drawing.Point(6, 48);
		this.label86.Name = "label86";
		this.label86.Size = new System.Drawing.Size(34, 13);
		this.label86.TabIndex = 17;
		this.label86.Text = "Key 1";
		// 
		// label87
		// 
		this.label87.AutoSize = true;
		this.label87.Location = new System.Drawing.Point(6, 74);
		this.label87.Name = "label87";
		this.label87.Size = new System.Drawing.Size(34, 13);
		this.label87.TabIndex = 18;
		this.label87.Text = "Key 2";
		// 
		// groupBoxKeyReset
		// 
		this.groupBoxKeyReset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)));
		this.groupBoxKeyReset.Controls.Add(this.btnKeyResetContactless);
		this.groupBoxKeyReset.Controls.Add(this.listKeyResetKeys);
		this.groupBoxKeyReset.Location = new System.Drawing.Point(3, 284);
		this.groupBoxKeyReset.Name = "groupBoxKeyReset";
		this.groupBoxKeyReset.Size = new System.Drawing.Size(185, 99);
		this.groupBoxKeyReset.TabIndex = 0;
		this.groupBoxKeyReset.TabStop = false;
		this.groupBoxKeyReset.Text = "Contactless Keys";
		// 
		// btnKeyResetContactless
		// 
		this.btnKeyResetContactless.Location = new System.Drawing.Point(6, 19);
		this.btnKeyResetContactless.Name = "btnKeyResetContactless";
		this.btnKeyResetContactless.Size = new System.Drawing.Size(173, 23);
		this.btnKeyResetContactless.TabIndex = 1;
		this.btnKeyResetContactless.Text = "Reset";
		this.btnKeyResetContactless.UseVisualStyleBackColor = true;
		this.btnKeyResetContactless.Click += new System.EventHandler(this.btnKeyResetContactless_Click);
		// 
		// listKeyResetKeys
		// 
		this.listKeyResetKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.listKeyResetKeys.FormattingEnabled = true;
		this.listKeyResetKeys.Location = new System.Drawing.Point(6, 48);
		this.listKeyResetKeys.Name = "listKeyResetKeys";
		this.listKeyResetKeys.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
		this.listKeyResetKeys.Size = new System.Drawing.Size(173, 30);
		this.listKeyResetKeys.TabIndex = 0;
		// 
		// groupBoxKeyRSA
		// 
		this.groupBoxKeyRSA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxKeyRSA.Controls.Add(this.lblKeyNbRSA);
		this.groupBoxKeyRSA.Controls.Add(this.btnKeyLoadRSA);
		this.groupBoxKeyRSA.Controls.Add(this.txtKeyRSAModulo);
		this.groupBoxKeyRSA.Controls.Add(this.txtKeyRSAPublic);
		this.groupBoxKeyRSA.Controls.Add(this.btnKeyAddRSA);
		this.groupBoxKeyRSA.Controls.Add(this.txtKeyRSAPrivate);
		this.groupBoxKeyRSA.Controls.Add(this.numKeyRSAIndex);
		this.groupBoxKeyRSA.Controls.Add(this.label88);
		this.groupBoxKeyRSA.Controls.Add(this.label89);
		this.groupBoxKeyRSA.Controls.Add(this.label90);
		this.groupBoxKeyRSA.Controls.Add(this.label91);
		this.groupBoxKeyRSA.Location = new System.Drawing.Point(576, 54);
		this.groupBoxKeyRSA.Name = "groupBoxKeyRSA";
		this.groupBoxKeyRSA.Size = new System.Drawing.Size(194, 152);
		this.groupBoxKeyRSA.TabIndex = 0;
		this.groupBoxKeyRSA.TabStop = false;
		this.groupBoxKeyRSA.Text = "RSA 1024";
		// 
		// lblKeyNbRSA
		// 
		this.lblKeyNbRSA.AutoSize = true;
		this.lblKeyNbRSA.Location = new System.Drawing.Point(87, 128);
		this.lblKeyNbRSA.Name = "lblKeyNbRSA";
		this.lblKeyNbRSA.Size = new System.Drawing.Size(13, 13);
		this.lblKeyNbRSA.TabIndex = 14;
		this.lblKeyNbRSA.Text = "0";
		// 
		// btnKeyLoadRSA
		// 
		this.btnKeyLoadRSA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnKeyLoadRSA.Location = new System.Drawing.Point(113, 123);
		this.btnKeyLoadRSA.Name = "btnKeyLoadRSA";
		this.btnKeyLoadRSA.Size = new System.Drawing.Size(75, 23);
		this.btnKeyLoadRSA.TabIndex = 13;
		this.btnKeyLoadRSA.Text = "Load Keys";
		this.btnKeyLoadRSA.UseVisualStyleBackColor = true;
		this.btnKeyLoadRSA.Click += new System.EventHandler(this.btnKeyLoadRSA_Click);
		// 
		// txtKeyRSAModulo
		// 
		this.txtKeyRSAModulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeyRSAModulo.Location = new System.Drawing.Point(99, 97);
		this.txtKeyRSAModulo.Name = "txtKeyRSAModulo";
		this.txtKeyRSAModulo.Size = new System.Drawing.Size(89, 20);
		this.txtKeyRSAModulo.TabIndex = 26;
		this.txtKeyRSAModulo.TextChanged += new System.EventHandler(this.txtKeyRSAModulo_TextChanged);
		// 
		// txtKeyRSAPublic
		// 
		this.txtKeyRSAPublic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeyRSAPublic.Location = new System.Drawing.Point(99, 71);
		this.txtKeyRSAPublic.Name = "txtKeyRSAPublic";
		this.txtKeyRSAPublic.Size = new System.Drawing.Size(89, 20);
		this.txtKeyRSAPublic.TabIndex = 25;
		this.txtKeyRSAPublic.TextChanged += new System.EventHandler(this.txtKeyRSAPublic_TextChanged);
		// 
		// btnKeyAddRSA
		// 
		this.btnKeyAddRSA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnKeyAddRSA.Location = new System.Drawing.Point(6, 123);
		this.btnKeyAddRSA.Name = "btnKeyAddRSA";
		this.btnKeyAddRSA.Size = new System.Drawing.Size(75, 23);
		this.btnKeyAddRSA.TabIndex = 12;
		this.btnKeyAddRSA.Text = "Add Key";
		this.btnKeyAddRSA.UseVisualStyleBackColor = true;
		this.btnKeyAddRSA.Click += new System.EventHandler(this.btnKeyAddRSA_Click);
		// 
		// txtKeyRSAPrivate
		// 
		this.txtKeyRSAPrivate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtKeyRSAPrivate.Location = new System.Drawing.Point(99, 45);
		this.txtKeyRSAPrivate.Name = "txtKeyRSAPrivate";
		this.txtKeyRSAPrivate.Size = new System.Drawing.Size(89, 20);
		this.txtKeyRSAPrivate.TabIndex = 24;
		this.txtKeyRSAPrivate.TextChanged += new System.EventHandler(this.txtKeyRSAPrivate_TextChanged);
		// 
		// numKeyRSAIndex
		// 
		this.numKeyRSAIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.numKeyRSAIndex.Location = new System.Drawing.Point(99, 19);
		this.numKeyRSAIndex.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
		this.numKeyRSAIndex.Name = "numKeyRSAIndex";
		this.numKeyRSAIndex.Size = new System.Drawing.Size(89, 20);
		this.numKeyRSAIndex.TabIndex = 23;
		// 
		// label88
		// 
		this.label88.AutoSize = true;
		this.label88.Location = new System.Drawing.Point(5, 21);
		this.label88.Name = "label88";
		this.label88.Size = new System.Drawing.Size(33, 13);
		this.label88.TabIndex = 19;
		this.label88.Text = "Index";
		// 
		// label89
		// 
		this.label89.AutoSize = true;
		this.label89.Location = new System.Drawing.Point(5, 47);
		this.label89.Name = "label89";
		this.label89.Size = new System.Drawing.Size(88, 13);
		this.label89.TabIndex = 20;
		this.label89.Text = "Private Exponent";
		// 
		// label90
		// 
		this.label90.AutoSize = true;
		this.label90.Location = new System.Drawing.Point(5, 71);
		this.label90.Name = "label90";
		this.label90.Size = new System.Drawing.Size(84, 13);
		this.label90.TabIndex = 21;
		this.label90.Text = "Public Exponent";
		// 
		// label91
		// 
		this.label91.AutoSize = true;
		this.label91.Location = new System.Drawing.Point(6, 97);
		this.label91.Name = "label91";
		this.label91.Size = new System.Drawing.Size(42, 13);
		this.label91.TabIndex = 22;
		this.label91.Text = "Modulo";
		// 
		// groupBoxKeyAES
		// 
		this.groupBoxKeyAES.Controls.Add(this.lblKeyNbAes);
		this.groupBoxKeyAES.Controls.Add(this.comboKeyAesId);
		this.groupBoxKeyAES.Controls.Add(this.btnKeyLoadAES);
		this.groupBoxKeyAES.Controls.Add(this.label76);
		this.groupBoxKeyAES.Controls.Add(this.btnKeyAddAES);
		this.groupBoxKeyAES.Controls.Add(this.label75);
		this.groupBoxKeyAES.Controls.Add(this.txtAesValue);
		this.groupBoxKeyAES.Location = new System.Drawing.Point(3, 182);
		this.groupBoxKeyAES.Name = "groupBoxKeyAES";
		this.groupBoxKeyAES.Size = new System.Drawing.Size(185, 101);
		this.groupBoxKeyAES.TabIndex = 0;
		this.groupBoxKeyAES.TabStop = false;
		this.groupBoxKeyAES.Text = "AES 128";
		// 
		// lblKeyNbAes
		// 
		this.lblKeyNbAes.AutoSize = true;
		this.lblKeyNbAes.Location = new System.Drawing.Point(87, 77);
		this.lblKeyNbAes.Name = "lblKeyNbAes";
		this.lblKeyNbAes.Size = new System.Drawing.Size(13, 13);
		this.lblKeyNbAes.TabIndex = 13;
		this.lblKeyNbAes.Text = "0";
		// 
		// comboKeyAesId
		// 
		this.comboKeyAesId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.comboKeyAesId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboKeyAesId.FormattingEnabled = true;
		this.comboKeyAesId.Location = new System.Drawing.Point(74, 19);
		this.comboKeyAesId.Name = "comboKeyAesId";
		this.comboKeyAesId.Size = new System.Drawing.Size(105, 21);
		this.comboKeyAesId.TabIndex = 4;
		// 
		// btnKeyLoadAES
		// 
		this.btnKeyLoadAES.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnKeyLoadAES.Location = new System.Drawing.Point(104, 72);
		this.btnKeyLoadAES.Name = "btnKeyLoadAES";
		this.btnKeyLoadAES.Size = new System.Drawing.Size(75, 23);
		this.btnKeyLoadAES.TabIndex = 1;
		this.btnKeyLoadAES.Text = "Load Key";
		this.btnKeyLoadAES.UseVisualStyleBackColor = true;
		this.btnKeyLoadAES.Click += new System.EventHandler(this.btnKeyLoadAES_Click);
		// 
		// label76
		// 
		this.label76.AutoSize = true;
		this.label76.Location = new System.Drawing.Point(6, 49);
		this.label76.Name = "label76";
		this.label76.Size = new System.Drawing.Size(34, 13);
		this.label76.TabIndex = 3;
		this.label76.Text = "Value";
		// 
		// btnKeyAddAES
		// 
		this.btnKeyAddAES.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnKeyAddAES.Location = new System.Drawing.Point(5, 72);
		this.btnKeyAddAES.Name = "btnKeyAddAES";
		this.btnKeyAddAES.Size = new System.Drawing.Size(75, 23);
		this.btnKeyAddAES.TabIndex = 12;
		this.btnKeyAddAES.Text = "Add Key";
		this.btnKeyAddAES.UseVisualStyleBackColor = true;
		this.btnKeyAddAES.Click += new System.EventHandler(this.btnKeyAddAES_Click);
		// 
		// label75
		// 
		this.label75.AutoSize = true;
		this.label75.Location = new System.Drawing.Point(6, 22);
		this.label75.Name = "label75";
		this.label75.Size = new System.Drawing.Size(47, 13);
		this.label75.TabIndex = 3;
		this.label75.Text = "Identifier";
		// 
		// txtAesValue
		// 
		this.txtAesValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtAesValue.Location = new System.Drawing.Point(74, 46);
		this.txtAesValue.Name = "txtAesValue";
		this.txtAesValue.Size = new System.Drawing.Size(105, 20);
		this.txtAesValue.TabIndex = 0;
		this.txtAesValue.TextChanged += new System.EventHandler(this.txtAesValue_TextChanged);
		// 
		// groupBoxKMSCommon
		// 
		this.groupBoxKMSCommon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxKMSCommon.Controls.Add(this.label3);
		this.groupBoxKMSCommon.Controls.Add(this.label2);
		this.groupBoxKMSCommon.Controls.Add(this.checkKeyEndDate);
		this.groupBoxKMSCommon.Controls.Add(this.dateKeyValidityStart);
		this.groupBoxKMSCommon.Controls.Add(this.dateKeyValidityEnd);
		this.groupBoxKMSCommon.Controls.Add(this.label77);
		this.groupBoxKMSCommon.Controls.Add(this.numKeyVersion);
		this.groupBoxKMSCommon.Location = new System.Drawing.Point(3, 3);
		this.groupBoxKMSCommon.Name = "groupBoxKMSCommon";
		this.groupBoxKMSCommon.Size = new System.Drawing.Size(770, 45);
		this.groupBoxKMSCommon.TabIndex = 25;
		this.groupBoxKMSCommon.TabStop = false;
		this.groupBoxKMSCommon.Text = "Common — Validity dates && Key Version";
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(274, 21);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(53, 13);
		this.label3.TabIndex = 8;
		this.label3.Text = "End date:";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(6, 21);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(56, 13);
		this.label2.TabIndex = 7;
		this.label2.Text = "Start date:";
		// 
		// checkKeyEndDate
		// 
		this.checkKeyEndDate.AutoSize = true;
		this.checkKeyEndDate.Location = new System.Drawing.Point(539, 21);
		this.checkKeyEndDate.Name = "checkKeyEndDate";
		this.checkKeyEndDate.Size = new System.Drawing.Size(15, 14);
		this.checkKeyEndDate.TabIndex = 6;
		this.checkKeyEndDate.UseVisualStyleBackColor = true;
		this.checkKeyEndDate.CheckedChanged += new System.EventHandler(this.checkKeyEndDate_CheckedChanged);
		// 
		// dateKeyValidityStart
		// 
		this.dateKeyValidityStart.Location = new System.Drawing.Point(68, 19);
		this.dateKeyValidityStart.Name = "dateKeyValidityStart";
		this.dateKeyValidityStart.Size = new System.Drawing.Size(200, 20);
		this.dateKeyValidityStart.TabIndex = 0;
		// 
		// dateKeyValidityEnd
		// 
		this.dateKeyValidityEnd.Enabled = false;
		this.dateKeyValidityEnd.Location = new System.Drawing.Point(333, 19);
		this.dateKeyValidityEnd.Name = "dateKeyValidityEnd";
		this.dateKeyValidityEnd.Size = new System.Drawing.Size(200, 20);
		this.dateKeyValidityEnd.TabIndex = 1;
		this.dateKeyValidityEnd.Value = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
		// 
		// label77
		// 
		this.label77.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.label77.AutoSize = true;
		this.label77.Location = new System.Drawing.Point(578, 21);
		this.label77.Name = "label77";
		this.label77.Size = new System.Drawing.Size(60, 13);
		this.label77.TabIndex = 5;
		this.label77.Text = "KeyVersion";
		// 
		// numKeyVersion
		// 
		this.numKeyVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.numKeyVersion.Location = new System.Drawing.Point(644, 19);
		this.numKeyVersion.Name = "numKeyVersion";
		this.numKeyVersion.Size = new System.Drawing.Size(120, 20);
		this.numKeyVersion.TabIndex = 2;
		// 
		// pageCardEncoder
		// 
		this.pageCardEncoder.Controls.Add(this.splitDesfireContent);
		this.pageCardEncoder.Controls.Add(this.groupBoxProfiles);
		this.pageCardEncoder.Controls.Add(this.groupBoxCardCommon);
		this.pageCardEncoder.Controls.Add(this.groupBoxIclass);
		this.pageCardEncoder.Controls.Add(this.groupBoxMifare);
		this.pageCardEncoder.Controls.Add(this.groupBoxEncoder);
		this.pageCardEncoder.Location = new System.Drawing.Point(4, 22);
		this.pageCardEncoder.Name = "pageCardEncoder";
		this.pageCardEncoder.Padding = new System.Windows.Forms.Padding(3);
		this.pageCardEncoder.Size = new System.Drawing.Size(776, 386);
		this.pageCardEncoder.TabIndex = 6;
		this.pageCardEncoder.Text = CARD_ENCODER_NAME;
		this.pageCardEncoder.UseVisualStyleBackColor = true;
		// 
		// splitDesfireContent
		// 
		this.splitDesfireContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.splitDesfireContent.Location = new System.Drawing.Point(203, 3);
		this.splitDesfireContent.Name = "splitDesfireContent";
		this.splitDesfireContent.Orientation = System.Windows.Forms.Orientation.Horizontal;
		// 
		// splitDesfireContent.Panel1
		// 
		this.splitDesfireContent.Panel1.Controls.Add(this.splitDesfireFileApp);
		this.splitDesfireContent.Panel1MinSize = 215;
		// 
		// splitDesfireContent.Panel2
		// 
		this.splitDesfireContent.Panel2.Controls.Add(this.groupBoxDesfireProfile);
		this.splitDesfireContent.Panel2MinSize = 116;
		this.splitDesfireContent.Size = new System.Drawing.Size(416, 335);
		this.splitDesfireContent.SplitterDistance = 215;
		this.splitDesfireContent.TabIndex = 19;
		// 
		// splitDesfireFileApp
		// 
		this.splitDesfireFileApp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.splitDesfireFileApp.Location = new System.Drawing.Point(0, 0);
		this.splitDesfireFileApp.Name = "splitDesfireFileApp";
		// 
		// splitDesfireFileApp.Panel1
		// 
		this.splitDesfireFileApp.Panel1.Controls.Add(this.groupBoxDesfireFile);
		this.splitDesfireFileApp.Panel1MinSize = 140;
		// 
		// splitDesfireFileApp.Panel2
		// 
		this.splitDesfireFileApp.Panel2.Controls.Add(this.groupBoxDesfireApplication);
		this.splitDesfireFileApp.Panel2MinSize = 260;
		this.splitDesfireFileApp.Size = new System.Drawing.Size(416, 212);
		this.splitDesfireFileApp.SplitterDistance = 140;
		this.splitDesfireFileApp.TabIndex = 18;
		// 
		// groupBoxDesfireFile
		// 
		this.groupBoxDesfireFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxDesfireFile.Controls.Add(this.btnDesfireAddFile);
		this.groupBoxDesfireFile.Controls.Add(this.numDesfireFileId);
		this.groupBoxDesfireFile.Controls.Add(this.comboDesfireFileReadWriteKey);
		this.groupBoxDesfireFile.Controls.Add(this.comboDesfireFileWriteKey);
		this.groupBoxDesfireFile.Controls.Add(this.comboDesfireFileReadKey);
		this.groupBoxDesfireFile.Controls.Add(this.comboDesfireFileSecurity);
		this.groupBoxDesfireFile.Controls.Add(this.comboDesfireFileAccessKey);
		this.groupBoxDesfireFile.Controls.Add(this.label73);
		this.groupBoxDesfireFile.Controls.Add(this.label74);
		this.groupBoxDesfireFile.Controls.Add(this.label72);
		this.groupBoxDesfireFile.Controls.Add(this.label71);
		this.groupBoxDesfireFile.Controls.Add(this.label70);
		this.groupBoxDesfireFile.Controls.Add(this.label65);
		this.groupBoxDesfireFile.Location = new System.Drawing.Point(0, 0);
		this.groupBoxDesfireFile.Name = "groupBoxDesfireFile";
		this.groupBoxDesfireFile.Size = new System.Drawing.Size(137, 209);
		this.groupBoxDesfireFile.TabIndex = 17;
		this.groupBoxDesfireFile.TabStop = false;
		this.groupBoxDesfireFile.Text = "DESFire File";
		// 
		// btnDesfireAddFile
		// 
		this.btnDesfireAddFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.btnDesfireAddFile.Location = new System.Drawing.Point(6, 180);
		this.btnDesfireAddFile.Name = "btnDesfireAddFile";
		this.btnDesfireAddFile.Size = new System.Drawing.Size(125, 23);
		this.btnDesfireAddFile.TabIndex = 19;
		this.btnDesfireAddFile.Text = "Add to application";
		this.btnDesfireAddFile.UseVisualStyleBackColor = true;
		this.btnDesfireAddFile.Click += new System.EventHandler(this.btnDesfireAddFile_Click);
		// 
		// numDesfireFileId
		// 
		this.numDesfireFileId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.numDesfireFileId.Location = new System.Drawing.Point(73, 19);
		this.numDesfireFileId.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
		this.numDesfireFileId.Name = "numDesfireFileId";
		this.numDesfireFileId.Size = new System.Drawing.Size(58, 20);
		this.numDesfireFileId.TabIndex = 17;
		// 
		// comboDesfireFileReadWriteKey
		// 
		this.comboDesfireFileReadWriteKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireFileReadWriteKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireFileReadWriteKey.FormattingEnabled = true;
		this.comboDesfireFileReadWriteKey.Location = new System.Drawing.Point(73, 126);
		this.comboDesfireFileReadWriteKey.Name = "comboDesfireFileReadWriteKey";
		this.comboDesfireFileReadWriteKey.Size = new System.Drawing.Size(58, 21);
		this.comboDesfireFileReadWriteKey.TabIndex = 15;
		// 
		// comboDesfireFileWriteKey
		// 
		this.comboDesfireFileWriteKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireFileWriteKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireFileWriteKey.FormattingEnabled = true;
		this.comboDesfireFileWriteKey.Location = new System.Drawing.Point(73, 99);
		this.comboDesfireFileWriteKey.Name = "comboDesfireFileWriteKey";
		this.comboDesfireFileWriteKey.Size = new System.Drawing.Size(58, 21);
		this.comboDesfireFileWriteKey.TabIndex = 15;
		// 
		// comboDesfireFileReadKey
		// 
		this.comboDesfireFileReadKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireFileReadKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireFileReadKey.FormattingEnabled = true;
		this.comboDesfireFileReadKey.Location = new System.Drawing.Point(73, 72);
		this.comboDesfireFileReadKey.Name = "comboDesfireFileReadKey";
		this.comboDesfireFileReadKey.Size = new System.Drawing.Size(58, 21);
		this.comboDesfireFileReadKey.TabIndex = 15;
		// 
		// comboDesfireFileSecurity
		// 
		this.comboDesfireFileSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireFileSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireFileSecurity.FormattingEnabled = true;
		this.comboDesfireFileSecurity.Location = new System.Drawing.Point(73, 45);
		this.comboDesfireFileSecurity.Name = "comboDesfireFileSecurity";
		this.comboDesfireFileSecurity.Size = new System.Drawing.Size(58, 21);
		this.comboDesfireFileSecurity.TabIndex = 15;
		// 
		// comboDesfireFileAccessKey
		// 
		this.comboDesfireFileAccessKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireFileAccessKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireFileAccessKey.FormattingEnabled = true;
		this.comboDesfireFileAccessKey.Location = new System.Drawing.Point(73, 153);
		this.comboDesfireFileAccessKey.Name = "comboDesfireFileAccessKey";
		this.comboDesfireFileAccessKey.Size = new System.Drawing.Size(58, 21);
		this.comboDesfireFileAccessKey.TabIndex = 15;
		// 
		// label73
		// 
		this.label73.AutoSize = true;
		this.label73.Location = new System.Drawing.Point(6, 129);
		this.label73.Name = "label73";
		this.label73.Size = new System.Drawing.Size(61, 13);
		this.label73.TabIndex = 14;
		this.label73.Text = "Read-Write";
		// 
		// label74
		// 
		this.label74.AutoSize = true;
		this.label74.Location = new System.Drawing.Point(6, 156);
		this.label74.Name = "label74";
		this.label74.Size = new System.Drawing.Size(65, 13);
		this.label74.TabIndex = 14;
		this.label74.Text = "Access right";
		// 
		// label72
		// 
		this.label72.AutoSize = true;
		this.label72.Location = new System.Drawing.Point(6, 75);
		this.label72.Name = "label72";
		this.label72.Size = new System.Drawing.Size(54, 13);
		this.label72.TabIndex = 14;
		this.label72.Text = "Read Key";
		// 
		// label71
		// 
		this.label71.AutoSize = true;
		this.label71.Location = new System.Drawing.Point(6, 102);
		this.label71.Name = "label71";
		this.label71.Size = new System.Drawing.Size(53, 13);
		this.label71.TabIndex = 14;
		this.label71.Text = "Write Key";
		// 
		// label70
		// 
		this.label70.AutoSize = true;
		this.label70.Location = new System.Drawing.Point(6, 48);
		this.label70.Name = "label70";
		this.label70.Size = new System.Drawing.Size(45, 13);
		this.label70.TabIndex = 14;
		this.label70.Text = "Security";
		// 
		// label65
		// 
		this.label65.AutoSize = true;
		this.label65.Location = new System.Drawing.Point(6, 21);
		this.label65.Name = "label65";
		this.label65.Size = new System.Drawing.Size(47, 13);
		this.label65.TabIndex = 14;
		this.label65.Text = "Identifier";
		// 
		// groupBoxDesfireApplication
		// 
		this.groupBoxDesfireApplication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxDesfireApplication.Controls.Add(this.comboDesfireAppKeyId);
		this.groupBoxDesfireApplication.Controls.Add(this.btnDesfireAddAccessKey);
		this.groupBoxDesfireApplication.Controls.Add(this.listDesfireAccessKey);
		this.groupBoxDesfireApplication.Controls.Add(this.listDesfireFile);
		this.groupBoxDesfireApplication.Controls.Add(this.btnDesfireAddApp);
		this.groupBoxDesfireApplication.Controls.Add(this.checkBoxDesfireDiversifyApp);
		this.groupBoxDesfireApplication.Controls.Add(this.label68);
		this.groupBoxDesfireApplication.Controls.Add(this.numDesfireAppId);
		this.groupBoxDesfireApplication.Controls.Add(this.label69);
		this.groupBoxDesfireApplication.Controls.Add(this.label66);
		this.groupBoxDesfireApplication.Controls.Add(this.comboDesfireAppKey);
		this.groupBoxDesfireApplication.Controls.Add(this.comboDesfireAppCipher);
		this.groupBoxDesfireApplication.Controls.Add(this.label67);
		this.groupBoxDesfireApplication.Location = new System.Drawing.Point(3, 0);
		this.groupBoxDesfireApplication.Name = "groupBoxDesfireApplication";
		this.groupBoxDesfireApplication.Size = new System.Drawing.Size(269, 209);
		this.groupBoxDesfireApplication.TabIndex = 12;
		this.groupBoxDesfireApplication.TabStop = false;
		this.groupBoxDesfireApplication.Text = "DESFire Application";
		// 
		// comboDesfireAppKeyId
		// 
		this.comboDesfireAppKeyId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireAppKeyId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireAppKeyId.FormattingEnabled = true;
		this.comboDesfireAppKeyId.Location = new System.Drawing.Point(205, 123);
		this.comboDesfireAppKeyId.Name = "comboDesfireAppKeyId";
		this.comboDesfireAppKeyId.Size = new System.Drawing.Size(58, 21);
		this.comboDesfireAppKeyId.TabIndex = 20;
		// 
		// btnDesfireAddAccessKey
		// 
		this.btnDesfireAddAccessKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.btnDesfireAddAccessKey.Location = new System.Drawing.Point(139, 150);
		this.btnDesfireAddAccessKey.Name = "btnDesfireAddAccessKey";
		this.btnDesfireAddAccessKey.Size = new System.Drawing.Size(124, 23);
		this.btnDesfireAddAccessKey.TabIndex = 19;
		this.btnDesfireAddAccessKey.Text = "Add Access Key";
		this.btnDesfireAddAccessKey.UseVisualStyleBackColor = true;
		this.btnDesfireAddAccessKey.Click += new System.EventHandler(this.btnDesfireAddAccessKey_Click);
		// 
		// listDesfireAccessKey
		// 
		this.listDesfireAccessKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left)));
		this.listDesfireAccessKey.FormattingEnabled = true;
		this.listDesfireAccessKey.Location = new System.Drawing.Point(6, 95);
		this.listDesfireAccessKey.Name = "listDesfireAccessKey";
		this.listDesfireAccessKey.Size = new System.Drawing.Size(124, 108);
		this.listDesfireAccessKey.TabIndex = 18;
		// 
		// listDesfireFile
		// 
		this.listDesfireFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.listDesfireFile.FormattingEnabled = true;
		this.listDesfireFile.Location = new System.Drawing.Point(166, 19);
		this.listDesfireFile.Name = "listDesfireFile";
		this.listDesfireFile.Size = new System.Drawing.Size(97, 69);
		this.listDesfireFile.TabIndex = 18;
		// 
		// btnDesfireAddApp
		// 
		this.btnDesfireAddApp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.btnDesfireAddApp.Location = new System.Drawing.Point(139, 180);
		this.btnDesfireAddApp.Name = "btnDesfireAddApp";
		this.btnDesfireAddApp.Size = new System.Drawing.Size(124, 23);
		this.btnDesfireAddApp.TabIndex = 18;
		this.btnDesfireAddApp.Text = "Add to profile";
		this.btnDesfireAddApp.UseVisualStyleBackColor = true;
		this.btnDesfireAddApp.Click += new System.EventHandler(this.btnDesfireAddApplication_Click);
		// 
		// checkBoxDesfireDiversifyApp
		// 
		this.checkBoxDesfireDiversifyApp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.checkBoxDesfireDiversifyApp.Checked = true;
		this.checkBoxDesfireDiversifyApp.CheckState = System.Windows.Forms.CheckState.Checked;
		this.checkBoxDesfireDiversifyApp.Location = new System.Drawing.Point(6, 45);
		this.checkBoxDesfireDiversifyApp.Name = "checkBoxDesfireDiversifyApp";
		this.checkBoxDesfireDiversifyApp.Size = new System.Drawing.Size(154, 17);
		this.checkBoxDesfireDiversifyApp.TabIndex = 15;
		this.checkBoxDesfireDiversifyApp.Text = "Diversify App Key";
		this.checkBoxDesfireDiversifyApp.UseVisualStyleBackColor = true;
		// 
		// label68
		// 
		this.label68.AutoSize = true;
		this.label68.Location = new System.Drawing.Point(6, 71);
		this.label68.Name = "label68";
		this.label68.Size = new System.Drawing.Size(61, 13);
		this.label68.TabIndex = 1;
		this.label68.Text = "Cipher Algo";
		// 
		// numDesfireAppId
		// 
		this.numDesfireAppId.Hexadecimal = true;
		this.numDesfireAppId.Location = new System.Drawing.Point(73, 19);
		this.numDesfireAppId.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
		this.numDesfireAppId.Name = "numDesfireAppId";
		this.numDesfireAppId.Size = new System.Drawing.Size(87, 20);
		this.numDesfireAppId.TabIndex = 17;
		this.numDesfireAppId.Value = new decimal(new int[] {
            4344143,
            0,
            0,
            0});
		// 
		// label69
		// 
		this.label69.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.label69.AutoSize = true;
		this.label69.Location = new System.Drawing.Point(136, 99);
		this.label69.Name = "label69";
		this.label69.Size = new System.Drawing.Size(63, 13);
		this.label69.TabIndex = 14;
		this.label69.Text = "Access Key";
		// 
		// label66
		// 
		this.label66.AutoSize = true;
		this.label66.Location = new System.Drawing.Point(6, 21);
		this.label66.Name = "label66";
		this.label66.Size = new System.Drawing.Size(47, 13);
		this.label66.TabIndex = 0;
		this.label66.Text = "Identifier";
		// 
		// comboDesfireAppKey
		// 
		this.comboDesfireAppKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireAppKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireAppKey.FormattingEnabled = true;
		this.comboDesfireAppKey.Location = new System.Drawing.Point(205, 96);
		this.comboDesfireAppKey.Name = "comboDesfireAppKey";
		this.comboDesfireAppKey.Size = new System.Drawing.Size(58, 21);
		this.comboDesfireAppKey.TabIndex = 5;
		// 
		// comboDesfireAppCipher
		// 
		this.comboDesfireAppCipher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireAppCipher.FormattingEnabled = true;
		this.comboDesfireAppCipher.Location = new System.Drawing.Point(73, 68);
		this.comboDesfireAppCipher.Name = "comboDesfireAppCipher";
		this.comboDesfireAppCipher.Size = new System.Drawing.Size(87, 21);
		this.comboDesfireAppCipher.TabIndex = 5;
		// 
		// label67
		// 
		this.label67.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.label67.AutoSize = true;
		this.label67.Location = new System.Drawing.Point(136, 126);
		this.label67.Name = "label67";
		this.label67.Size = new System.Drawing.Size(37, 13);
		this.label67.TabIndex = 14;
		this.label67.Text = "Key Id";
		// 
		// groupBoxDesfireProfile
		// 
		this.groupBoxDesfireProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxDesfireProfile.Controls.Add(this.btnDesfireResetPAF);
		this.groupBoxDesfireProfile.Controls.Add(this.listDesfireApplication);
		this.groupBoxDesfireProfile.Controls.Add(this.comboDesfireMasterKeyId);
		this.groupBoxDesfireProfile.Controls.Add(this.checkBoxDesfireFormat);
		this.groupBoxDesfireProfile.Controls.Add(this.checkBoxDesfireRotate);
		this.groupBoxDesfireProfile.Controls.Add(this.checkBoxDesfireDiversifyPICC);
		this.groupBoxDesfireProfile.Controls.Add(this.label64);
		this.groupBoxDesfireProfile.Controls.Add(this.btnRemoveDesfireProfile);
		this.groupBoxDesfireProfile.Controls.Add(this.comboDesfireCipher);
		this.groupBoxDesfireProfile.Controls.Add(this.label53);
		this.groupBoxDesfireProfile.Controls.Add(this.btnAddDesfireProfile);
		this.groupBoxDesfireProfile.Location = new System.Drawing.Point(0, 3);
		this.groupBoxDesfireProfile.Name = "groupBoxDesfireProfile";
		this.groupBoxDesfireProfile.Size = new System.Drawing.Size(416, 107);
		this.groupBoxDesfireProfile.TabIndex = 1;
		this.groupBoxDesfireProfile.TabStop = false;
		this.groupBoxDesfireProfile.Text = "Mifare DESFire";
		// 
		// btnDesfireResetPAF
		// 
		this.btnDesfireResetPAF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnDesfireResetPAF.Location = new System.Drawing.Point(6, 78);
		this.btnDesfireResetPAF.Name = "btnDesfireResetPAF";
		this.btnDesfireResetPAF.Size = new System.Drawing.Size(114, 23);
		this.btnDesfireResetPAF.TabIndex = 21;
		this.btnDesfireResetPAF.Text = "Reset DESFire";
		this.btnDesfireResetPAF.UseVisualStyleBackColor = true;
		this.btnDesfireResetPAF.Click += new System.EventHandler(this.btnDesfireResetPAF_Click);
		// 
		// listDesfireApplication
		// 
		this.listDesfireApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left)));
		this.listDesfireApplication.FormattingEnabled = true;
		this.listDesfireApplication.Location = new System.Drawing.Point(6, 14);
		this.listDesfireApplication.Name = "listDesfireApplication";
		this.listDesfireApplication.Size = new System.Drawing.Size(114, 56);
		this.listDesfireApplication.TabIndex = 19;
		// 
		// comboDesfireMasterKeyId
		// 
		this.comboDesfireMasterKeyId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireMasterKeyId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireMasterKeyId.FormattingEnabled = true;
		this.comboDesfireMasterKeyId.Location = new System.Drawing.Point(204, 19);
		this.comboDesfireMasterKeyId.Name = "comboDesfireMasterKeyId";
		this.comboDesfireMasterKeyId.Size = new System.Drawing.Size(64, 21);
		this.comboDesfireMasterKeyId.TabIndex = 20;
		// 
		// checkBoxDesfireFormat
		// 
		this.checkBoxDesfireFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.checkBoxDesfireFormat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.checkBoxDesfireFormat.Enabled = false;
		this.checkBoxDesfireFormat.Location = new System.Drawing.Point(274, 34);
		this.checkBoxDesfireFormat.Name = "checkBoxDesfireFormat";
		this.checkBoxDesfireFormat.Size = new System.Drawing.Size(136, 17);
		this.checkBoxDesfireFormat.TabIndex = 15;
		this.checkBoxDesfireFormat.Text = "Format before write";
		this.checkBoxDesfireFormat.UseVisualStyleBackColor = true;
		// 
		// checkBoxDesfireRotate
		// 
		this.checkBoxDesfireRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.checkBoxDesfireRotate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.checkBoxDesfireRotate.Enabled = false;
		this.checkBoxDesfireRotate.Location = new System.Drawing.Point(274, 57);
		this.checkBoxDesfireRotate.Name = "checkBoxDesfireRotate";
		this.checkBoxDesfireRotate.Size = new System.Drawing.Size(136, 17);
		this.checkBoxDesfireRotate.TabIndex = 15;
		this.checkBoxDesfireRotate.Text = "Key rotation on read";
		this.checkBoxDesfireRotate.UseVisualStyleBackColor = true;
		// 
		// checkBoxDesfireDiversifyPICC
		// 
		this.checkBoxDesfireDiversifyPICC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.checkBoxDesfireDiversifyPICC.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.checkBoxDesfireDiversifyPICC.Checked = true;
		this.checkBoxDesfireDiversifyPICC.CheckState = System.Windows.Forms.CheckState.Checked;
		this.checkBoxDesfireDiversifyPICC.Location = new System.Drawing.Point(274, 11);
		this.checkBoxDesfireDiversifyPICC.Name = "checkBoxDesfireDiversifyPICC";
		this.checkBoxDesfireDiversifyPICC.Size = new System.Drawing.Size(136, 17);
		this.checkBoxDesfireDiversifyPICC.TabIndex = 15;
		this.checkBoxDesfireDiversifyPICC.Text = "Diversify Master PICC";
		this.checkBoxDesfireDiversifyPICC.UseVisualStyleBackColor = true;
		// 
		// label64
		// 
		this.label64.AutoSize = true;
		this.label64.Location = new System.Drawing.Point(126, 22);
		this.label64.Name = "label64";
		this.label64.Size = new System.Drawing.Size(72, 13);
		this.label64.TabIndex = 13;
		this.label64.Text = "Master Key Id";
		// 
		// btnRemoveDesfireProfile
		// 
		this.btnRemoveDesfireProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnRemoveDesfireProfile.Location = new System.Drawing.Point(274, 78);
		this.btnRemoveDesfireProfile.Name = "btnRemoveDesfireProfile";
		this.btnRemoveDesfireProfile.Size = new System.Drawing.Size(136, 23);
		this.btnRemoveDesfireProfile.TabIndex = 8;
		this.btnRemoveDesfireProfile.Text = "Remove DESFire profile";
		this.btnRemoveDesfireProfile.UseVisualStyleBackColor = true;
		this.btnRemoveDesfireProfile.Click += new System.EventHandler(this.btnRemoveDesfireProfile_Click);
		// 
		// comboDesfireCipher
		// 
		this.comboDesfireCipher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.comboDesfireCipher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboDesfireCipher.FormattingEnabled = true;
		this.comboDesfireCipher.Location = new System.Drawing.Point(204, 46);
		this.comboDesfireCipher.Name = "comboDesfireCipher";
		this.comboDesfireCipher.Size = new System.Drawing.Size(64, 21);
		this.comboDesfireCipher.TabIndex = 5;
		// 
		// label53
		// 
		this.label53.AutoSize = true;
		this.label53.Location = new System.Drawing.Point(126, 49);
		this.label53.Name = "label53";
		this.label53.Size = new System.Drawing.Size(61, 13);
		this.label53.TabIndex = 11;
		this.label53.Text = "Cipher Algo";
		// 
		// btnAddDesfireProfile
		// 
		this.btnAddDesfireProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnAddDesfireProfile.Location = new System.Drawing.Point(132, 78);
		this.btnAddDesfireProfile.Name = "btnAddDesfireProfile";
		this.btnAddDesfireProfile.Size = new System.Drawing.Size(136, 23);
		this.btnAddDesfireProfile.TabIndex = 6;
		this.btnAddDesfireProfile.Text = "Add DESFire profile";
		this.btnAddDesfireProfile.UseVisualStyleBackColor = true;
		this.btnAddDesfireProfile.Click += new System.EventHandler(this.btnAddDesfireProfile_Click);
		// 
		// groupBoxProfiles
		// 
		this.groupBoxProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left)));
		this.groupBoxProfiles.Controls.Add(this.lblNbIclassProfiles);
		this.groupBoxProfiles.Controls.Add(this.lblNbMifareProfiles);
		this.groupBoxProfiles.Controls.Add(this.label63);
		this.groupBoxProfiles.Controls.Add(this.label62);
		this.groupBoxProfiles.Controls.Add(this.lblNbDESFireProfiles);
		this.groupBoxProfiles.Controls.Add(this.label61);
		this.groupBoxProfiles.Controls.Add(this.label60);
		this.groupBoxProfiles.Controls.Add(this.label25);
		this.groupBoxProfiles.Controls.Add(this.label6);
		this.groupBoxProfiles.Location = new System.Drawing.Point(3, 288);
		this.groupBoxProfiles.Name = "groupBoxProfiles";
		this.groupBoxProfiles.Size = new System.Drawing.Size(194, 95);
		this.groupBoxProfiles.TabIndex = 5;
		this.groupBoxProfiles.TabStop = false;
		this.groupBoxProfiles.Text = "Card Profile Set";
	}
}
}
