namespace BellaNia
{
    partial class BRIBERIO_ApplicationSettingOptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox AutoCloseProgressFormCheckBox;
        private System.Windows.Forms.Label DataBlockSizeLabel;
        private System.Windows.Forms.TextBox DataBlockSizeTextBox;
        private System.Windows.Forms.Label TransmissionDelayLabel;
        private System.Windows.Forms.TextBox TransmissionDelayTextBox;
        private System.Windows.Forms.Label PrinterResetDelayLabel;
        private System.Windows.Forms.TextBox PrinterResetDelayTextBox;
        private System.Windows.Forms.Label SwitchingBaudrateDelayLabel;
        private System.Windows.Forms.TextBox SwitchingBaudrateDelayTextBox;
        private System.Windows.Forms.Label PrinterConfigFilesFolderLabel;
        private System.Windows.Forms.TextBox PrinterConfigFilesFolderTextBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.GroupBox ControlCodeGroupBox;
        private System.Windows.Forms.ComboBox ControlCodeModeComboBox;
        private System.Windows.Forms.Label SOHLabel;
        private System.Windows.Forms.TextBox SOHTextBox;
        private System.Windows.Forms.Label STXLabel;
        private System.Windows.Forms.TextBox STXTextBox;
        private System.Windows.Forms.Label CRLabel;
        private System.Windows.Forms.TextBox CRTextBox;
        private System.Windows.Forms.Label ESCLabel;
        private System.Windows.Forms.TextBox ESCTextBox;
        private System.Windows.Forms.CheckBox SaveToFileCheckBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.AutoCloseProgressFormCheckBox = new System.Windows.Forms.CheckBox();
            this.DataBlockSizeLabel = new System.Windows.Forms.Label();
            this.DataBlockSizeTextBox = new System.Windows.Forms.TextBox();
            this.TransmissionDelayLabel = new System.Windows.Forms.Label();
            this.TransmissionDelayTextBox = new System.Windows.Forms.TextBox();
            this.PrinterResetDelayLabel = new System.Windows.Forms.Label();
            this.PrinterResetDelayTextBox = new System.Windows.Forms.TextBox();
            this.SwitchingBaudrateDelayLabel = new System.Windows.Forms.Label();
            this.SwitchingBaudrateDelayTextBox = new System.Windows.Forms.TextBox();
            this.PrinterConfigFilesFolderLabel = new System.Windows.Forms.Label();
            this.PrinterConfigFilesFolderTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.ControlCodeGroupBox = new System.Windows.Forms.GroupBox();
            this.ControlCodeModeComboBox = new System.Windows.Forms.ComboBox();
            this.SOHLabel = new System.Windows.Forms.Label();
            this.SOHTextBox = new System.Windows.Forms.TextBox();
            this.STXLabel = new System.Windows.Forms.Label();
            this.STXTextBox = new System.Windows.Forms.TextBox();
            this.CRLabel = new System.Windows.Forms.Label();
            this.CRTextBox = new System.Windows.Forms.TextBox();
            this.ESCLabel = new System.Windows.Forms.Label();
            this.ESCTextBox = new System.Windows.Forms.TextBox();
            this.SaveToFileCheckBox = new System.Windows.Forms.CheckBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ControlCodeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoCloseProgressFormCheckBox
            // 
            this.AutoCloseProgressFormCheckBox.AutoSize = true;
            this.AutoCloseProgressFormCheckBox.Location = new System.Drawing.Point(12, 12);
            this.AutoCloseProgressFormCheckBox.Name = "AutoCloseProgressFormCheckBox";
            this.AutoCloseProgressFormCheckBox.Size = new System.Drawing.Size(330, 17);
            this.AutoCloseProgressFormCheckBox.TabIndex = 0;
            this.AutoCloseProgressFormCheckBox.Text = "Close the progress window automatically when a job succeeds";
            this.AutoCloseProgressFormCheckBox.UseVisualStyleBackColor = true;
            // 
            // DataBlockSizeLabel
            // 
            this.DataBlockSizeLabel.AutoSize = true;
            this.DataBlockSizeLabel.Location = new System.Drawing.Point(12, 43);
            this.DataBlockSizeLabel.Name = "DataBlockSizeLabel";
            this.DataBlockSizeLabel.Text = "Data block size (bytes):";
            // 
            // DataBlockSizeTextBox
            // 
            this.DataBlockSizeTextBox.Location = new System.Drawing.Point(250, 40);
            this.DataBlockSizeTextBox.Name = "DataBlockSizeTextBox";
            this.DataBlockSizeTextBox.Size = new System.Drawing.Size(100, 20);
            this.DataBlockSizeTextBox.TabIndex = 1;
            // 
            // TransmissionDelayLabel
            // 
            this.TransmissionDelayLabel.AutoSize = true;
            this.TransmissionDelayLabel.Location = new System.Drawing.Point(12, 69);
            this.TransmissionDelayLabel.Name = "TransmissionDelayLabel";
            this.TransmissionDelayLabel.Text = "Delay between data blocks (milliseconds):";
            // 
            // TransmissionDelayTextBox
            // 
            this.TransmissionDelayTextBox.Location = new System.Drawing.Point(250, 66);
            this.TransmissionDelayTextBox.Name = "TransmissionDelayTextBox";
            this.TransmissionDelayTextBox.Size = new System.Drawing.Size(100, 20);
            this.TransmissionDelayTextBox.TabIndex = 2;
            // 
            // PrinterResetDelayLabel
            // 
            this.PrinterResetDelayLabel.AutoSize = true;
            this.PrinterResetDelayLabel.Location = new System.Drawing.Point(12, 95);
            this.PrinterResetDelayLabel.Name = "PrinterResetDelayLabel";
            this.PrinterResetDelayLabel.Text = "Wait for the printer after a reset (milliseconds):";
            // 
            // PrinterResetDelayTextBox
            // 
            this.PrinterResetDelayTextBox.Location = new System.Drawing.Point(250, 92);
            this.PrinterResetDelayTextBox.Name = "PrinterResetDelayTextBox";
            this.PrinterResetDelayTextBox.Size = new System.Drawing.Size(100, 20);
            this.PrinterResetDelayTextBox.TabIndex = 3;
            // 
            // SwitchingBaudrateDelayLabel
            // 
            this.SwitchingBaudrateDelayLabel.AutoSize = true;
            this.SwitchingBaudrateDelayLabel.Location = new System.Drawing.Point(12, 121);
            this.SwitchingBaudrateDelayLabel.Name = "SwitchingBaudrateDelayLabel";
            this.SwitchingBaudrateDelayLabel.Text = "Wait after a baud rate switch (milliseconds):";
            // 
            // SwitchingBaudrateDelayTextBox
            // 
            this.SwitchingBaudrateDelayTextBox.Location = new System.Drawing.Point(250, 118);
            this.SwitchingBaudrateDelayTextBox.Name = "SwitchingBaudrateDelayTextBox";
            this.SwitchingBaudrateDelayTextBox.Size = new System.Drawing.Size(100, 20);
            this.SwitchingBaudrateDelayTextBox.TabIndex = 4;
            // 
            // PrinterConfigFilesFolderLabel
            // 
            this.PrinterConfigFilesFolderLabel.AutoSize = true;
            this.PrinterConfigFilesFolderLabel.Location = new System.Drawing.Point(12, 147);
            this.PrinterConfigFilesFolderLabel.Name = "PrinterConfigFilesFolderLabel";
            this.PrinterConfigFilesFolderLabel.Text = "Folder of printer configuration files (*.cfg):";
            // 
            // PrinterConfigFilesFolderTextBox
            // 
            this.PrinterConfigFilesFolderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrinterConfigFilesFolderTextBox.Location = new System.Drawing.Point(12, 165);
            this.PrinterConfigFilesFolderTextBox.Name = "PrinterConfigFilesFolderTextBox";
            this.PrinterConfigFilesFolderTextBox.Size = new System.Drawing.Size(374, 20);
            this.PrinterConfigFilesFolderTextBox.TabIndex = 5;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseButton.Location = new System.Drawing.Point(392, 163);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 6;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // ControlCodeGroupBox
            // 
            this.ControlCodeGroupBox.Controls.Add(this.ControlCodeModeComboBox);
            this.ControlCodeGroupBox.Controls.Add(this.SOHLabel);
            this.ControlCodeGroupBox.Controls.Add(this.SOHTextBox);
            this.ControlCodeGroupBox.Controls.Add(this.STXLabel);
            this.ControlCodeGroupBox.Controls.Add(this.STXTextBox);
            this.ControlCodeGroupBox.Controls.Add(this.CRLabel);
            this.ControlCodeGroupBox.Controls.Add(this.CRTextBox);
            this.ControlCodeGroupBox.Controls.Add(this.ESCLabel);
            this.ControlCodeGroupBox.Controls.Add(this.ESCTextBox);
            this.ControlCodeGroupBox.Location = new System.Drawing.Point(12, 196);
            this.ControlCodeGroupBox.Name = "ControlCodeGroupBox";
            this.ControlCodeGroupBox.Size = new System.Drawing.Size(455, 78);
            this.ControlCodeGroupBox.TabIndex = 7;
            this.ControlCodeGroupBox.TabStop = false;
            this.ControlCodeGroupBox.Text = "Control codes (hex)";
            // 
            // ControlCodeModeComboBox
            // 
            this.ControlCodeModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ControlCodeModeComboBox.Location = new System.Drawing.Point(10, 20);
            this.ControlCodeModeComboBox.Name = "ControlCodeModeComboBox";
            this.ControlCodeModeComboBox.Size = new System.Drawing.Size(200, 21);
            this.ControlCodeModeComboBox.TabIndex = 0;
            this.ControlCodeModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ControlCodeModeComboBox_SelectedIndexChanged);
            // 
            // SOHLabel
            // 
            this.SOHLabel.AutoSize = true;
            this.SOHLabel.Location = new System.Drawing.Point(10, 51);
            this.SOHLabel.Name = "SOHLabel";
            this.SOHLabel.Text = "SOH:";
            // 
            // SOHTextBox
            // 
            this.SOHTextBox.Location = new System.Drawing.Point(46, 48);
            this.SOHTextBox.MaxLength = 4;
            this.SOHTextBox.Name = "SOHTextBox";
            this.SOHTextBox.Size = new System.Drawing.Size(40, 20);
            this.SOHTextBox.TabIndex = 1;
            // 
            // STXLabel
            // 
            this.STXLabel.AutoSize = true;
            this.STXLabel.Location = new System.Drawing.Point(110, 51);
            this.STXLabel.Name = "STXLabel";
            this.STXLabel.Text = "STX:";
            // 
            // STXTextBox
            // 
            this.STXTextBox.Location = new System.Drawing.Point(146, 48);
            this.STXTextBox.MaxLength = 4;
            this.STXTextBox.Name = "STXTextBox";
            this.STXTextBox.Size = new System.Drawing.Size(40, 20);
            this.STXTextBox.TabIndex = 2;
            // 
            // CRLabel
            // 
            this.CRLabel.AutoSize = true;
            this.CRLabel.Location = new System.Drawing.Point(210, 51);
            this.CRLabel.Name = "CRLabel";
            this.CRLabel.Text = "CR:";
            // 
            // CRTextBox
            // 
            this.CRTextBox.Location = new System.Drawing.Point(246, 48);
            this.CRTextBox.MaxLength = 4;
            this.CRTextBox.Name = "CRTextBox";
            this.CRTextBox.Size = new System.Drawing.Size(40, 20);
            this.CRTextBox.TabIndex = 3;
            // 
            // ESCLabel
            // 
            this.ESCLabel.AutoSize = true;
            this.ESCLabel.Location = new System.Drawing.Point(310, 51);
            this.ESCLabel.Name = "ESCLabel";
            this.ESCLabel.Text = "ESC:";
            // 
            // ESCTextBox
            // 
            this.ESCTextBox.Location = new System.Drawing.Point(346, 48);
            this.ESCTextBox.MaxLength = 4;
            this.ESCTextBox.Name = "ESCTextBox";
            this.ESCTextBox.Size = new System.Drawing.Size(40, 20);
            this.ESCTextBox.TabIndex = 4;
            // 
            // SaveToFileCheckBox
            // 
            this.SaveToFileCheckBox.AutoSize = true;
            this.SaveToFileCheckBox.Checked = true;
            this.SaveToFileCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SaveToFileCheckBox.Location = new System.Drawing.Point(12, 284);
            this.SaveToFileCheckBox.Name = "SaveToFileCheckBox";
            this.SaveToFileCheckBox.Size = new System.Drawing.Size(220, 17);
            this.SaveToFileCheckBox.TabIndex = 8;
            this.SaveToFileCheckBox.Text = "Also save these options to the settings file";
            this.SaveToFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(311, 310);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 9;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(392, 310);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // BRIBERIO_ApplicationSettingOptionsForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(479, 345);
            this.Controls.Add(this.AutoCloseProgressFormCheckBox);
            this.Controls.Add(this.DataBlockSizeLabel);
            this.Controls.Add(this.DataBlockSizeTextBox);
            this.Controls.Add(this.TransmissionDelayLabel);
            this.Controls.Add(this.TransmissionDelayTextBox);
            this.Controls.Add(this.PrinterResetDelayLabel);
            this.Controls.Add(this.PrinterResetDelayTextBox);
            this.Controls.Add(this.SwitchingBaudrateDelayLabel);
            this.Controls.Add(this.SwitchingBaudrateDelayTextBox);
            this.Controls.Add(this.PrinterConfigFilesFolderLabel);
            this.Controls.Add(this.PrinterConfigFilesFolderTextBox);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.ControlCodeGroupBox);
            this.Controls.Add(this.SaveToFileCheckBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_ApplicationSettingOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ControlCodeGroupBox.ResumeLayout(false);
            this.ControlCodeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
