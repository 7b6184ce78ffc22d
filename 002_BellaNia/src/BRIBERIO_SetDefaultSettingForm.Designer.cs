namespace BellaNia
{
    partial class BRIBERIO_SetDefaultSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button DOCancelButton;
        private System.Windows.Forms.Button SetButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox SetDefaultSettingOptionComboBox;
        private System.ComponentModel.BackgroundWorker SetDefaultSettingBackgroundWorker;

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
            this.DOCancelButton = new System.Windows.Forms.Button();
            this.SetButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SetDefaultSettingOptionComboBox = new System.Windows.Forms.ComboBox();
            this.SetDefaultSettingBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DOCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DOCancelButton.Location = new System.Drawing.Point(574, 46);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DOCancelButton.TabIndex = 7;
            this.DOCancelButton.Text = "Done";
            this.DOCancelButton.UseVisualStyleBackColor = true;
            // 
            // SetButton
            // 
            this.SetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetButton.Location = new System.Drawing.Point(574, 20);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(75, 23);
            this.SetButton.TabIndex = 6;
            this.SetButton.Text = "Send";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.SetDefaultSettingOptionComboBox);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(554, 57);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select the default settings to restore on the printer:";
            // 
            // SetDefaultSettingOptionComboBox
            // 
            this.SetDefaultSettingOptionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetDefaultSettingOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SetDefaultSettingOptionComboBox.FormattingEnabled = true;
            this.SetDefaultSettingOptionComboBox.Items.AddRange(new object[] {
            "1 - Restore Firmware Default Setting.",
            "2 - Factory Default Setting or Restoring the Factory Setting File, if saved.",
            "3 - Factory Default Setting and Clears Calibration and Custom Adjustments."});
            this.SetDefaultSettingOptionComboBox.Location = new System.Drawing.Point(6, 19);
            this.SetDefaultSettingOptionComboBox.Name = "SetDefaultSettingOptionComboBox";
            this.SetDefaultSettingOptionComboBox.Size = new System.Drawing.Size(538, 21);
            this.SetDefaultSettingOptionComboBox.TabIndex = 1;
            // 
            // SetDefaultSettingBackgroundWorker
            // 
            this.SetDefaultSettingBackgroundWorker.WorkerReportsProgress = true;
            this.SetDefaultSettingBackgroundWorker.WorkerSupportsCancellation = true;
            this.SetDefaultSettingBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SetDefaultSettingBackgroundWorker_DoWork);
            this.SetDefaultSettingBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.SetDefaultSettingBackgroundWorker_ProgressChanged);
            this.SetDefaultSettingBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SetDefaultSettingBackgroundWorker_RunWorkerCompleted);
            // 
            // BRIBERIO_SetDefaultSettingForm
            // 
            this.AcceptButton = this.SetButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(660, 88);
            this.Controls.Add(this.DOCancelButton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(676, 124);
            this.Name = "BRIBERIO_SetDefaultSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Default Settings to Printer...";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
