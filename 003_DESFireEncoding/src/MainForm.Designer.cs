using DESFireEncoding.Properties;

namespace DESFireEncoding
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ReaderIsMA2G = new System.Windows.Forms.RadioButton();
            ReaderIsMA5G = new System.Windows.Forms.RadioButton();
            ReaderAddress = new System.Windows.Forms.TextBox();
            ReaderPort = new System.Windows.Forms.NumericUpDown();
            ReadCardButton = new System.Windows.Forms.Button();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            CardKey = new System.Windows.Forms.TextBox();
            AppKey = new System.Windows.Forms.TextBox();
            ReadKey = new System.Windows.Forms.TextBox();
            UserId = new System.Windows.Forms.TextBox();
            UserName = new System.Windows.Forms.TextBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            EncoderIsMA2G = new System.Windows.Forms.RadioButton();
            EncoderIsMA5G = new System.Windows.Forms.RadioButton();
            EncoderAddress = new System.Windows.Forms.TextBox();
            EncoderPort = new System.Windows.Forms.NumericUpDown();
            EncodeCardButton = new System.Windows.Forms.Button();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            OutputBox = new System.Windows.Forms.RichTextBox();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ClearOutputButton = new System.Windows.Forms.Button();
            DeleteCardButton = new System.Windows.Forms.Button();
            var groupBox2 = new System.Windows.Forms.GroupBox();
            var label4 = new System.Windows.Forms.Label();
            var label5 = new System.Windows.Forms.Label();
            var label6 = new System.Windows.Forms.Label();
            var groupBox3 = new System.Windows.Forms.GroupBox();
            var label8 = new System.Windows.Forms.Label();
            var label9 = new System.Windows.Forms.Label();
            var label10 = new System.Windows.Forms.Label();
            var label7 = new System.Windows.Forms.Label();
            var label11 = new System.Windows.Forms.Label();
            var groupBox1 = new System.Windows.Forms.GroupBox();
            var label2 = new System.Windows.Forms.Label();
            var label3 = new System.Windows.Forms.Label();
            var label1 = new System.Windows.Forms.Label();
            groupBox2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ReaderPort).BeginInit();
            groupBox3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)EncoderPort).BeginInit();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox2.Controls.Add(tableLayoutPanel2);
            groupBox2.Location = new System.Drawing.Point(3, 285);
            groupBox2.MinimumSize = new System.Drawing.Size(286, 135);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(286, 135);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Reader";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.Controls.Add(ReaderIsMA2G, 1, 2);
            tableLayoutPanel2.Controls.Add(label4, 0, 2);
            tableLayoutPanel2.Controls.Add(ReaderIsMA5G, 2, 2);
            tableLayoutPanel2.Controls.Add(label5, 0, 0);
            tableLayoutPanel2.Controls.Add(ReaderAddress, 1, 0);
            tableLayoutPanel2.Controls.Add(label6, 0, 1);
            tableLayoutPanel2.Controls.Add(ReaderPort, 1, 1);
            tableLayoutPanel2.Controls.Add(ReadCardButton, 1, 3);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel2.Size = new System.Drawing.Size(280, 116);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // ReaderIsMA2G
            // 
            ReaderIsMA2G.Anchor = System.Windows.Forms.AnchorStyles.None;
            ReaderIsMA2G.Appearance = System.Windows.Forms.Appearance.Button;
            ReaderIsMA2G.AutoSize = true;
            ReaderIsMA2G.Checked = Settings.Default.ReaderIsMA2G;
            ReaderIsMA2G.Location = new System.Drawing.Point(59, 61);
            ReaderIsMA2G.Name = "ReaderIsMA2G";
            ReaderIsMA2G.Size = new System.Drawing.Size(50, 23);
            ReaderIsMA2G.TabIndex = 5;
            ReaderIsMA2G.Text = "MA 2G";
            ReaderIsMA2G.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 66);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(50, 13);
            label4.TabIndex = 4;
            label4.Text = "Terminal:";
            // 
            // ReaderIsMA5G
            // 
            ReaderIsMA5G.Anchor = System.Windows.Forms.AnchorStyles.None;
            ReaderIsMA5G.Appearance = System.Windows.Forms.Appearance.Button;
            ReaderIsMA5G.AutoSize = true;
            ReaderIsMA5G.Location = new System.Drawing.Point(115, 61);
            ReaderIsMA5G.Name = "ReaderIsMA5G";
            ReaderIsMA5G.Size = new System.Drawing.Size(50, 23);
            ReaderIsMA5G.TabIndex = 6;
            ReaderIsMA5G.Text = "MA 5G";
            ReaderIsMA5G.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(5, 8);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(48, 13);
            label5.TabIndex = 0;
            label5.Text = "Address:";
            // 
            // ReaderAddress
            // 
            ReaderAddress.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(ReaderAddress, 3);
            ReaderAddress.Location = new System.Drawing.Point(59, 4);
            ReaderAddress.Name = "ReaderAddress";
            ReaderAddress.Size = new System.Drawing.Size(218, 20);
            ReaderAddress.TabIndex = 1;
            ReaderAddress.Text = Settings.Default.ReaderAddress;
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(24, 37);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(29, 13);
            label6.TabIndex = 2;
            label6.Text = "Port:";
            // 
            // ReaderPort
            // 
            ReaderPort.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(ReaderPort, 2);
            ReaderPort.Location = new System.Drawing.Point(59, 33);
            ReaderPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            ReaderPort.Minimum = new decimal(new int[] { 1024, 0, 0, 0 });
            ReaderPort.Name = "ReaderPort";
            ReaderPort.Size = new System.Drawing.Size(106, 20);
            ReaderPort.TabIndex = 3;
            ReaderPort.Value = Settings.Default.ReaderPort;
            // 
            // ReadCardButton
            // 
            ReadCardButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            ReadCardButton.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(ReadCardButton, 2);
            ReadCardButton.Location = new System.Drawing.Point(74, 90);
            ReadCardButton.Name = "ReadCardButton";
            ReadCardButton.Size = new System.Drawing.Size(75, 23);
            ReadCardButton.TabIndex = 7;
            ReadCardButton.Text = "&Read Card";
            ReadCardButton.UseVisualStyleBackColor = true;
            ReadCardButton.Click += ReadCardButton_Click;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBox3.Controls.Add(tableLayoutPanel4);
            groupBox3.Location = new System.Drawing.Point(3, 3);
            groupBox3.MinimumSize = new System.Drawing.Size(286, 135);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(286, 135);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            groupBox3.Text = "Card Data";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(label8, 0, 2);
            tableLayoutPanel4.Controls.Add(label9, 0, 3);
            tableLayoutPanel4.Controls.Add(label10, 0, 4);
            tableLayoutPanel4.Controls.Add(CardKey, 1, 2);
            tableLayoutPanel4.Controls.Add(AppKey, 1, 3);
            tableLayoutPanel4.Controls.Add(ReadKey, 1, 4);
            tableLayoutPanel4.Controls.Add(label7, 0, 0);
            tableLayoutPanel4.Controls.Add(UserId, 1, 0);
            tableLayoutPanel4.Controls.Add(label11, 0, 1);
            tableLayoutPanel4.Controls.Add(UserName, 1, 1);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 5;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.Size = new System.Drawing.Size(280, 116);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(13, 51);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(53, 13);
            label8.TabIndex = 4;
            label8.Text = "Card Key:";
            // 
            // CardKey
            // 
            CardKey.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CardKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            CardKey.Location = new System.Drawing.Point(72, 49);
            CardKey.MaxLength = 32;
            CardKey.Name = "CardKey";
            CardKey.Size = new System.Drawing.Size(205, 20);
            CardKey.TabIndex = 5;
            CardKey.Text = Settings.Default.CardKey;
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(16, 74);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(50, 13);
            label9.TabIndex = 6;
            label9.Text = "App Key:";
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(9, 97);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(57, 13);
            label10.TabIndex = 8;
            label10.Text = "Read Key:";
            // 
            // AppKey
            // 
            AppKey.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            AppKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            AppKey.Location = new System.Drawing.Point(72, 72);
            AppKey.MaxLength = 32;
            AppKey.Name = "AppKey";
            AppKey.Size = new System.Drawing.Size(205, 20);
            AppKey.TabIndex = 7;
            AppKey.Text = Settings.Default.AppKey;
            // 
            // ReadKey
            // 
            ReadKey.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ReadKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ReadKey.Location = new System.Drawing.Point(72, 95);
            ReadKey.MaxLength = 32;
            ReadKey.Name = "ReadKey";
            ReadKey.Size = new System.Drawing.Size(205, 20);
            ReadKey.TabIndex = 9;
            ReadKey.Text = Settings.Default.ReadKey;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(20, 5);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(46, 13);
            label7.TabIndex = 0;
            label7.Text = "User ID:";
            // 
            // UserId
            // 
            UserId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UserId.DataBindings.Add(new System.Windows.Forms.Binding("Text", Properties.Settings.Default, "UserId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            UserId.Location = new System.Drawing.Point(72, 3);
            UserId.Name = "UserId";
            UserId.Size = new System.Drawing.Size(205, 20);
            UserId.TabIndex = 1;
            UserId.Text = Settings.Default.UserId;
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(3, 28);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(63, 13);
            label11.TabIndex = 2;
            label11.Text = "User Name:";
            // 
            // UserName
            // 
            UserName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UserName.Location = new System.Drawing.Point(72, 26);
            UserName.Name = "UserName";
            UserName.Size = new System.Drawing.Size(205, 20);
            UserName.TabIndex = 3;
            UserName.Text = Settings.Default.UserName;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Location = new System.Drawing.Point(3, 144);
            groupBox1.MinimumSize = new System.Drawing.Size(286, 135);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(286, 135);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Encoder";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(EncoderIsMA2G, 1, 2);
            tableLayoutPanel1.Controls.Add(label2, 0, 2);
            tableLayoutPanel1.Controls.Add(EncoderIsMA5G, 2, 2);
            tableLayoutPanel1.Controls.Add(EncoderAddress, 1, 0);
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Controls.Add(EncoderPort, 1, 1);
            tableLayoutPanel1.Controls.Add(EncodeCardButton, 1, 3);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(DeleteCardButton, 3, 3);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.Size = new System.Drawing.Size(280, 116);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // EncoderIsMA2G
            // 
            EncoderIsMA2G.Anchor = System.Windows.Forms.AnchorStyles.None;
            EncoderIsMA2G.Appearance = System.Windows.Forms.Appearance.Button;
            EncoderIsMA2G.AutoSize = true;
            EncoderIsMA2G.Checked = Settings.Default.EncoderIsMA2G;
            EncoderIsMA2G.Location = new System.Drawing.Point(59, 61);
            EncoderIsMA2G.Name = "EncoderIsMA2G";
            EncoderIsMA2G.Size = new System.Drawing.Size(50, 23);
            EncoderIsMA2G.TabIndex = 5;
            EncoderIsMA2G.TabStop = true;
            EncoderIsMA2G.Text = "MA 2G";
            EncoderIsMA2G.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 66);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(50, 13);
            label2.TabIndex = 4;
            label2.Text = "Terminal:";
            // 
            // EncoderIsMA5G
            // 
            EncoderIsMA5G.Anchor = System.Windows.Forms.AnchorStyles.None;
            EncoderIsMA5G.Appearance = System.Windows.Forms.Appearance.Button;
            EncoderIsMA5G.AutoSize = true;
            EncoderIsMA5G.Location = new System.Drawing.Point(115, 61);
            EncoderIsMA5G.Name = "EncoderIsMA5G";
            EncoderIsMA5G.Size = new System.Drawing.Size(50, 23);
            EncoderIsMA5G.TabIndex = 6;
            EncoderIsMA5G.Text = "MA 5G";
            EncoderIsMA5G.UseVisualStyleBackColor = true;
            // 
            // EncoderAddress
            // 
            EncoderAddress.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(EncoderAddress, 3);
            EncoderAddress.Location = new System.Drawing.Point(59, 4);
            EncoderAddress.Name = "EncoderAddress";
            EncoderAddress.Size = new System.Drawing.Size(218, 20);
            EncoderAddress.TabIndex = 1;
            EncoderAddress.Text = Settings.Default.EncoderAddress;
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(24, 37);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 13);
            label3.TabIndex = 2;
            label3.Text = "Port:";
            // 
            // EncoderPort
            // 
            EncoderPort.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(EncoderPort, 2);
            EncoderPort.Location = new System.Drawing.Point(59, 33);
            EncoderPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            EncoderPort.Minimum = new decimal(new int[] { 1024, 0, 0, 0 });
            EncoderPort.Name = "EncoderPort";
            EncoderPort.Size = new System.Drawing.Size(106, 20);
            EncoderPort.TabIndex = 3;
            EncoderPort.Value = Settings.Default.EncoderPort;
            // 
            // EncodeCardButton
            // 
            EncodeCardButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            EncodeCardButton.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(EncodeCardButton, 2);
            EncodeCardButton.Location = new System.Drawing.Point(72, 90);
            EncodeCardButton.Name = "EncodeCardButton";
            EncodeCardButton.Size = new System.Drawing.Size(79, 23);
            EncodeCardButton.TabIndex = 7;
            EncodeCardButton.Text = "&Encode Card";
            EncodeCardButton.UseVisualStyleBackColor = true;
            EncodeCardButton.Click += EncodeCardButton_Click;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(5, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(48, 13);
            label1.TabIndex = 0;
            label1.Text = "Address:";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel5.Controls.Add(groupBox2, 0, 2);
            tableLayoutPanel5.Controls.Add(groupBox1, 0, 1);
            tableLayoutPanel5.Controls.Add(groupBox3, 0, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new System.Drawing.Size(292, 422);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(OutputBox, 0, 0);
            tableLayoutPanel3.Controls.Add(flowLayoutPanel1, 0, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(292, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(592, 422);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // OutputBox
            // 
            OutputBox.Dock = System.Windows.Forms.DockStyle.Fill;
            OutputBox.Location = new System.Drawing.Point(3, 3);
            OutputBox.Name = "OutputBox";
            OutputBox.Size = new System.Drawing.Size(586, 381);
            OutputBox.TabIndex = 0;
            OutputBox.Text = "";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            flowLayoutPanel1.Controls.Add(ClearOutputButton);
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 390);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(586, 29);
            flowLayoutPanel1.TabIndex = 1;
            // 
            // ClearOutputButton
            // 
            ClearOutputButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            ClearOutputButton.AutoSize = true;
            ClearOutputButton.Location = new System.Drawing.Point(3, 3);
            ClearOutputButton.Name = "ClearOutputButton";
            ClearOutputButton.Size = new System.Drawing.Size(75, 23);
            ClearOutputButton.TabIndex = 0;
            ClearOutputButton.Text = "&Clear";
            ClearOutputButton.UseVisualStyleBackColor = true;
            ClearOutputButton.Click += ClearOutputButton_Click;
            // 
            // DeleteCardButton
            // 
            DeleteCardButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            DeleteCardButton.Location = new System.Drawing.Point(186, 90);
            DeleteCardButton.Name = "DeleteCardButton";
            DeleteCardButton.Size = new System.Drawing.Size(75, 23);
            DeleteCardButton.TabIndex = 8;
            DeleteCardButton.Text = "&DeleteCard";
            DeleteCardButton.UseVisualStyleBackColor = true;
            DeleteCardButton.Click += DeleteCardButton_Click;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(884, 422);
            Controls.Add(tableLayoutPanel3);
            Controls.Add(tableLayoutPanel5);
            MinimumSize = new System.Drawing.Size(900, 460);
            Name = "MainForm";
            Text = "Desfire Encoding Test Application";
            groupBox2.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ReaderPort).EndInit();
            groupBox3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)EncoderPort).EndInit();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton ReaderIsMA2G;
        private System.Windows.Forms.RadioButton ReaderIsMA5G;
        private System.Windows.Forms.TextBox ReaderAddress;
        private System.Windows.Forms.NumericUpDown ReaderPort;
        private System.Windows.Forms.Button ReadCardButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox UserId;
        private System.Windows.Forms.TextBox CardKey;
        private System.Windows.Forms.TextBox AppKey;
        private System.Windows.Forms.TextBox ReadKey;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton EncoderIsMA2G;
        private System.Windows.Forms.RadioButton EncoderIsMA5G;
        private System.Windows.Forms.TextBox EncoderAddress;
        private System.Windows.Forms.NumericUpDown EncoderPort;
        private System.Windows.Forms.Button EncodeCardButton;
        private System.Windows.Forms.TextBox UserName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.RichTextBox OutputBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button ClearOutputButton;
        private System.Windows.Forms.Button DeleteCardButton;
    }
}
