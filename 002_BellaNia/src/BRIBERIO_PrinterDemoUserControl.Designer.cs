namespace BellaNia
{
    partial class BRIBERIO_PrinterDemoUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.FolderComboBox = new System.Windows.Forms.ComboBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.FilesCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.OptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.RepeatPrintingCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.RepeatCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.RepeatDurationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ShufflePrintingCheckBox = new System.Windows.Forms.CheckBox();
            this.ReadPrintingJobStatusCheckBox = new System.Windows.Forms.CheckBox();
            this.PrintingDateTimeStampCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DelayBetweenFilesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.DataBlockSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.DelayBetweenBlocksNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.PrintCounterLabel = new System.Windows.Forms.Label();
            this.FolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.OptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepeatCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepeatDurationNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayBetweenFilesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataBlockSizeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayBetweenBlocksNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Folder:";
            // 
            // FolderComboBox
            // 
            this.FolderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.FolderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FolderComboBox.Location = new System.Drawing.Point(90, 8);
            this.FolderComboBox.Name = "FolderComboBox";
            this.FolderComboBox.TabIndex = 1;
            this.FolderComboBox.Size = new System.Drawing.Size(320, 21);
            this.FolderComboBox.SelectionChangeCommitted += new System.EventHandler(this.FolderComboBox_SelectionChangeCommitted);
            // 
            // BrowseButton
            // 
            this.BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.BrowseButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseButton.Location = new System.Drawing.Point(418, 6);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.TabIndex = 2;
            this.BrowseButton.Size = new System.Drawing.Size(84, 23);
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 38);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Files to Print:";
            // 
            // FilesCheckedListBox
            // 
            this.FilesCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.FilesCheckedListBox.CheckOnClick = true;
            this.FilesCheckedListBox.Location = new System.Drawing.Point(8, 55);
            this.FilesCheckedListBox.Name = "FilesCheckedListBox";
            this.FilesCheckedListBox.TabIndex = 4;
            this.FilesCheckedListBox.Size = new System.Drawing.Size(494, 199);
            // 
            // OptionsGroupBox
            // 
            this.OptionsGroupBox.Controls.Add(this.RepeatPrintingCheckBox);
            this.OptionsGroupBox.Controls.Add(this.label3);
            this.OptionsGroupBox.Controls.Add(this.RepeatCountNumericUpDown);
            this.OptionsGroupBox.Controls.Add(this.label4);
            this.OptionsGroupBox.Controls.Add(this.RepeatDurationNumericUpDown);
            this.OptionsGroupBox.Controls.Add(this.ShufflePrintingCheckBox);
            this.OptionsGroupBox.Controls.Add(this.ReadPrintingJobStatusCheckBox);
            this.OptionsGroupBox.Controls.Add(this.PrintingDateTimeStampCheckBox);
            this.OptionsGroupBox.Controls.Add(this.label5);
            this.OptionsGroupBox.Controls.Add(this.DelayBetweenFilesNumericUpDown);
            this.OptionsGroupBox.Controls.Add(this.label6);
            this.OptionsGroupBox.Controls.Add(this.DataBlockSizeNumericUpDown);
            this.OptionsGroupBox.Controls.Add(this.label7);
            this.OptionsGroupBox.Controls.Add(this.DelayBetweenBlocksNumericUpDown);
            this.OptionsGroupBox.Controls.Add(this.label8);
            this.OptionsGroupBox.Controls.Add(this.PrintCounterLabel);
            this.OptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.OptionsGroupBox.Location = new System.Drawing.Point(8, 262);
            this.OptionsGroupBox.Name = "OptionsGroupBox";
            this.OptionsGroupBox.TabIndex = 5;
            this.OptionsGroupBox.Size = new System.Drawing.Size(494, 165);
            this.OptionsGroupBox.Text = "Options";
            this.OptionsGroupBox.TabStop = false;
            // 
            // RepeatPrintingCheckBox
            // 
            this.RepeatPrintingCheckBox.AutoSize = true;
            this.RepeatPrintingCheckBox.Location = new System.Drawing.Point(10, 20);
            this.RepeatPrintingCheckBox.Name = "RepeatPrintingCheckBox";
            this.RepeatPrintingCheckBox.TabIndex = 0;
            this.RepeatPrintingCheckBox.Text = "Repeat printing";
            this.RepeatPrintingCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 45);
            this.label3.Name = "label3";
            this.label3.TabIndex = 1;
            this.label3.Text = "Repeat count (0 = until cancelled):";
            // 
            // RepeatCountNumericUpDown
            // 
            this.RepeatCountNumericUpDown.Location = new System.Drawing.Point(170, 43);
            this.RepeatCountNumericUpDown.Name = "RepeatCountNumericUpDown";
            this.RepeatCountNumericUpDown.TabIndex = 2;
            this.RepeatCountNumericUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.RepeatCountNumericUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.RepeatCountNumericUpDown.Size = new System.Drawing.Size(75, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 70);
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "Delay between repeats (seconds):";
            // 
            // RepeatDurationNumericUpDown
            // 
            this.RepeatDurationNumericUpDown.Location = new System.Drawing.Point(170, 68);
            this.RepeatDurationNumericUpDown.Name = "RepeatDurationNumericUpDown";
            this.RepeatDurationNumericUpDown.TabIndex = 4;
            this.RepeatDurationNumericUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.RepeatDurationNumericUpDown.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.RepeatDurationNumericUpDown.Size = new System.Drawing.Size(75, 20);
            // 
            // ShufflePrintingCheckBox
            // 
            this.ShufflePrintingCheckBox.AutoSize = true;
            this.ShufflePrintingCheckBox.Location = new System.Drawing.Point(10, 95);
            this.ShufflePrintingCheckBox.Name = "ShufflePrintingCheckBox";
            this.ShufflePrintingCheckBox.TabIndex = 5;
            this.ShufflePrintingCheckBox.Text = "Shuffle printing order";
            this.ShufflePrintingCheckBox.UseVisualStyleBackColor = true;
            // 
            // ReadPrintingJobStatusCheckBox
            // 
            this.ReadPrintingJobStatusCheckBox.AutoSize = true;
            this.ReadPrintingJobStatusCheckBox.Location = new System.Drawing.Point(10, 118);
            this.ReadPrintingJobStatusCheckBox.Name = "ReadPrintingJobStatusCheckBox";
            this.ReadPrintingJobStatusCheckBox.TabIndex = 6;
            this.ReadPrintingJobStatusCheckBox.Text = "Read printing job status";
            this.ReadPrintingJobStatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // PrintingDateTimeStampCheckBox
            // 
            this.PrintingDateTimeStampCheckBox.AutoSize = true;
            this.PrintingDateTimeStampCheckBox.Location = new System.Drawing.Point(10, 141);
            this.PrintingDateTimeStampCheckBox.Name = "PrintingDateTimeStampCheckBox";
            this.PrintingDateTimeStampCheckBox.TabIndex = 7;
            this.PrintingDateTimeStampCheckBox.Text = "Print a date/time stamp label";
            this.PrintingDateTimeStampCheckBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(260, 22);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Delay between files (ms):";
            // 
            // DelayBetweenFilesNumericUpDown
            // 
            this.DelayBetweenFilesNumericUpDown.Location = new System.Drawing.Point(410, 20);
            this.DelayBetweenFilesNumericUpDown.Name = "DelayBetweenFilesNumericUpDown";
            this.DelayBetweenFilesNumericUpDown.TabIndex = 9;
            this.DelayBetweenFilesNumericUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.DelayBetweenFilesNumericUpDown.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.DelayBetweenFilesNumericUpDown.Size = new System.Drawing.Size(75, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(260, 47);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Data block size (bytes):";
            // 
            // DataBlockSizeNumericUpDown
            // 
            this.DataBlockSizeNumericUpDown.Location = new System.Drawing.Point(410, 45);
            this.DataBlockSizeNumericUpDown.Name = "DataBlockSizeNumericUpDown";
            this.DataBlockSizeNumericUpDown.TabIndex = 11;
            this.DataBlockSizeNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.DataBlockSizeNumericUpDown.Maximum = new decimal(new int[] { 1048576, 0, 0, 0 });
            this.DataBlockSizeNumericUpDown.Size = new System.Drawing.Size(75, 20);
            this.DataBlockSizeNumericUpDown.Value = new decimal(new int[] { 1024, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(260, 72);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Delay between blocks (ms):";
            // 
            // DelayBetweenBlocksNumericUpDown
            // 
            this.DelayBetweenBlocksNumericUpDown.Location = new System.Drawing.Point(410, 70);
            this.DelayBetweenBlocksNumericUpDown.Name = "DelayBetweenBlocksNumericUpDown";
            this.DelayBetweenBlocksNumericUpDown.TabIndex = 13;
            this.DelayBetweenBlocksNumericUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.DelayBetweenBlocksNumericUpDown.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.DelayBetweenBlocksNumericUpDown.Size = new System.Drawing.Size(75, 20);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(260, 97);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "Printed passes:";
            // 
            // PrintCounterLabel
            // 
            this.PrintCounterLabel.AutoSize = true;
            this.PrintCounterLabel.Location = new System.Drawing.Point(410, 97);
            this.PrintCounterLabel.Name = "PrintCounterLabel";
            this.PrintCounterLabel.TabIndex = 15;
            this.PrintCounterLabel.Text = "0";
            // 
            // BRIBERIO_PrinterDemoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FolderComboBox);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FilesCheckedListBox);
            this.Controls.Add(this.OptionsGroupBox);
            this.MinimumSize = new System.Drawing.Size(511, 434);
            this.Name = "BRIBERIO_PrinterDemoUserControl";
            this.Size = new System.Drawing.Size(511, 434);
            ((System.ComponentModel.ISupportInitialize)(this.RepeatCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepeatDurationNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayBetweenFilesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataBlockSizeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayBetweenBlocksNumericUpDown)).EndInit();
            this.OptionsGroupBox.ResumeLayout(false);
            this.OptionsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox FolderComboBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox FilesCheckedListBox;
        private System.Windows.Forms.GroupBox OptionsGroupBox;
        private System.Windows.Forms.CheckBox RepeatPrintingCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown RepeatCountNumericUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown RepeatDurationNumericUpDown;
        private System.Windows.Forms.CheckBox ShufflePrintingCheckBox;
        private System.Windows.Forms.CheckBox ReadPrintingJobStatusCheckBox;
        private System.Windows.Forms.CheckBox PrintingDateTimeStampCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown DelayBetweenFilesNumericUpDown;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown DataBlockSizeNumericUpDown;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown DelayBetweenBlocksNumericUpDown;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label PrintCounterLabel;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowser;
    }
}
