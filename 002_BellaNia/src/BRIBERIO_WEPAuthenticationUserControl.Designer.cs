namespace BellaNia
{
    partial class BRIBERIO_WEPAuthenticationUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.WEPKey4SizeComboBox = new System.Windows.Forms.ComboBox();
            this.WEPKey3SizeComboBox = new System.Windows.Forms.ComboBox();
            this.WEPKey2SizeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.WEPKey4TextBox = new System.Windows.Forms.TextBox();
            this.WEPKey4CheckBox = new System.Windows.Forms.CheckBox();
            this.WEPKey3TextBox = new System.Windows.Forms.TextBox();
            this.WEPKey3CheckBox = new System.Windows.Forms.CheckBox();
            this.WEPKey2TextBox = new System.Windows.Forms.TextBox();
            this.WEPKey2CheckBox = new System.Windows.Forms.CheckBox();
            this.WEPKey1SizeComboBox = new System.Windows.Forms.ComboBox();
            this.WEPKey1TextBox = new System.Windows.Forms.TextBox();
            this.WEPKey1CheckBox = new System.Windows.Forms.CheckBox();
            this.WEPSettingErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WEPSettingErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.WEPKey4SizeComboBox);
            this.groupBox1.Controls.Add(this.WEPKey3SizeComboBox);
            this.groupBox1.Controls.Add(this.WEPKey2SizeComboBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.WEPKey4TextBox);
            this.groupBox1.Controls.Add(this.WEPKey4CheckBox);
            this.groupBox1.Controls.Add(this.WEPKey3TextBox);
            this.groupBox1.Controls.Add(this.WEPKey3CheckBox);
            this.groupBox1.Controls.Add(this.WEPKey2TextBox);
            this.groupBox1.Controls.Add(this.WEPKey2CheckBox);
            this.groupBox1.Controls.Add(this.WEPKey1SizeComboBox);
            this.groupBox1.Controls.Add(this.WEPKey1TextBox);
            this.groupBox1.Controls.Add(this.WEPKey1CheckBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(839, 215);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // WEPKey4SizeComboBox
            // 
            this.WEPKey4SizeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPKey4SizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WEPKey4SizeComboBox.FormattingEnabled = true;
            this.WEPKey4SizeComboBox.Items.AddRange(new object[] {
            "Not Set",
            "40-bit",
            "128-bit"});
            this.WEPKey4SizeComboBox.Location = new System.Drawing.Point(680, 134);
            this.WEPKey4SizeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey4SizeComboBox.Name = "WEPKey4SizeComboBox";
            this.WEPKey4SizeComboBox.Size = new System.Drawing.Size(143, 24);
            this.WEPKey4SizeComboBox.TabIndex = 13;
            // 
            // WEPKey3SizeComboBox
            // 
            this.WEPKey3SizeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPKey3SizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WEPKey3SizeComboBox.FormattingEnabled = true;
            this.WEPKey3SizeComboBox.Items.AddRange(new object[] {
            "Not Set",
            "40-bit",
            "128-bit"});
            this.WEPKey3SizeComboBox.Location = new System.Drawing.Point(680, 101);
            this.WEPKey3SizeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey3SizeComboBox.Name = "WEPKey3SizeComboBox";
            this.WEPKey3SizeComboBox.Size = new System.Drawing.Size(143, 24);
            this.WEPKey3SizeComboBox.TabIndex = 10;
            // 
            // WEPKey2SizeComboBox
            // 
            this.WEPKey2SizeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPKey2SizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WEPKey2SizeComboBox.FormattingEnabled = true;
            this.WEPKey2SizeComboBox.Items.AddRange(new object[] {
            "Not Set",
            "40-bit",
            "128-bit"});
            this.WEPKey2SizeComboBox.Location = new System.Drawing.Point(681, 69);
            this.WEPKey2SizeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey2SizeComboBox.Name = "WEPKey2SizeComboBox";
            this.WEPKey2SizeComboBox.Size = new System.Drawing.Size(141, 24);
            this.WEPKey2SizeComboBox.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(25, 170);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(651, 17);
            this.label3.TabIndex = 14;
            this.label3.Text = "Note: 40-bit WEP keys as 10 hexadecimal digits; 128-bit WEP keys as 26 hexadecimal" +
    " digits (0-9, A-F)";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(679, 18);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Key Size";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(140, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Static WEP Keys:";
            // 
            // WEPKey4TextBox
            // 
            this.WEPKey4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPKey4TextBox.Location = new System.Drawing.Point(140, 134);
            this.WEPKey4TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey4TextBox.MaxLength = 26;
            this.WEPKey4TextBox.Name = "WEPKey4TextBox";
            this.WEPKey4TextBox.Size = new System.Drawing.Size(531, 22);
            this.WEPKey4TextBox.TabIndex = 12;
            this.WEPKey4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.WEPKey4TextBox_Validating);
            // 
            // WEPKey4CheckBox
            // 
            this.WEPKey4CheckBox.AutoSize = true;
            this.WEPKey4CheckBox.Location = new System.Drawing.Point(25, 138);
            this.WEPKey4CheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey4CheckBox.Name = "WEPKey4CheckBox";
            this.WEPKey4CheckBox.Size = new System.Drawing.Size(113, 21);
            this.WEPKey4CheckBox.TabIndex = 11;
            this.WEPKey4CheckBox.Text = "WEP Key #4:";
            this.WEPKey4CheckBox.UseVisualStyleBackColor = true;
            // 
            // WEPKey3TextBox
            // 
            this.WEPKey3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPKey3TextBox.Location = new System.Drawing.Point(140, 102);
            this.WEPKey3TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey3TextBox.MaxLength = 26;
            this.WEPKey3TextBox.Name = "WEPKey3TextBox";
            this.WEPKey3TextBox.Size = new System.Drawing.Size(531, 22);
            this.WEPKey3TextBox.TabIndex = 9;
            this.WEPKey3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.WEPKey3TextBox_Validating);
            // 
            // WEPKey3CheckBox
            // 
            this.WEPKey3CheckBox.AutoSize = true;
            this.WEPKey3CheckBox.Location = new System.Drawing.Point(25, 106);
            this.WEPKey3CheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey3CheckBox.Name = "WEPKey3CheckBox";
            this.WEPKey3CheckBox.Size = new System.Drawing.Size(113, 21);
            this.WEPKey3CheckBox.TabIndex = 8;
            this.WEPKey3CheckBox.Text = "WEP Key #3:";
            this.WEPKey3CheckBox.UseVisualStyleBackColor = true;
            // 
            // WEPKey2TextBox
            // 
            this.WEPKey2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPKey2TextBox.Location = new System.Drawing.Point(140, 70);
            this.WEPKey2TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey2TextBox.MaxLength = 26;
            this.WEPKey2TextBox.Name = "WEPKey2TextBox";
            this.WEPKey2TextBox.Size = new System.Drawing.Size(531, 22);
            this.WEPKey2TextBox.TabIndex = 6;
            this.WEPKey2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.WEPKey2TextBox_Validating);
            // 
            // WEPKey2CheckBox
            // 
            this.WEPKey2CheckBox.AutoSize = true;
            this.WEPKey2CheckBox.Location = new System.Drawing.Point(25, 74);
            this.WEPKey2CheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey2CheckBox.Name = "WEPKey2CheckBox";
            this.WEPKey2CheckBox.Size = new System.Drawing.Size(113, 21);
            this.WEPKey2CheckBox.TabIndex = 5;
            this.WEPKey2CheckBox.Text = "WEP Key #2:";
            this.WEPKey2CheckBox.UseVisualStyleBackColor = true;
            // 
            // WEPKey1SizeComboBox
            // 
            this.WEPKey1SizeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPKey1SizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WEPKey1SizeComboBox.FormattingEnabled = true;
            this.WEPKey1SizeComboBox.Items.AddRange(new object[] {
            "Not Set",
            "40-bit",
            "128-bit"});
            this.WEPKey1SizeComboBox.Location = new System.Drawing.Point(680, 38);
            this.WEPKey1SizeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey1SizeComboBox.Name = "WEPKey1SizeComboBox";
            this.WEPKey1SizeComboBox.Size = new System.Drawing.Size(143, 24);
            this.WEPKey1SizeComboBox.TabIndex = 4;
            // 
            // WEPKey1TextBox
            // 
            this.WEPKey1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPKey1TextBox.Location = new System.Drawing.Point(140, 38);
            this.WEPKey1TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey1TextBox.MaxLength = 26;
            this.WEPKey1TextBox.Name = "WEPKey1TextBox";
            this.WEPKey1TextBox.Size = new System.Drawing.Size(531, 22);
            this.WEPKey1TextBox.TabIndex = 3;
            this.WEPKey1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.WEPKey1TextBox_Validating);
            // 
            // WEPKey1CheckBox
            // 
            this.WEPKey1CheckBox.AutoSize = true;
            this.WEPKey1CheckBox.Location = new System.Drawing.Point(25, 42);
            this.WEPKey1CheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.WEPKey1CheckBox.Name = "WEPKey1CheckBox";
            this.WEPKey1CheckBox.Size = new System.Drawing.Size(113, 21);
            this.WEPKey1CheckBox.TabIndex = 2;
            this.WEPKey1CheckBox.Text = "WEP Key #1:";
            this.WEPKey1CheckBox.UseVisualStyleBackColor = true;
            // 
            // WEPSettingErrorProvider
            // 
            this.WEPSettingErrorProvider.ContainerControl = this;
            // 
            // BRIBERIO_WEPAuthenticationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BRIBERIO_WEPAuthenticationUserControl";
            this.Size = new System.Drawing.Size(839, 215);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WEPSettingErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox WEPKey1SizeComboBox;
        public System.Windows.Forms.ComboBox WEPKey2SizeComboBox;
        public System.Windows.Forms.ComboBox WEPKey4SizeComboBox;
        public System.Windows.Forms.ComboBox WEPKey3SizeComboBox;
        public System.Windows.Forms.CheckBox WEPKey1CheckBox;
        public System.Windows.Forms.TextBox WEPKey1TextBox;
        public System.Windows.Forms.TextBox WEPKey4TextBox;
        public System.Windows.Forms.CheckBox WEPKey4CheckBox;
        public System.Windows.Forms.TextBox WEPKey3TextBox;
        public System.Windows.Forms.CheckBox WEPKey3CheckBox;
        public System.Windows.Forms.TextBox WEPKey2TextBox;
        public System.Windows.Forms.CheckBox WEPKey2CheckBox;
        private System.Windows.Forms.ErrorProvider WEPSettingErrorProvider;
        public string[] KeySizeOptStr = { "Not Set", "40-bit", "128-bit" };
    }
}
