namespace BellaNia
{
    partial class BRIBERIO_DiagnosticUserControl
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
            this.label1 = new System.Windows.Forms.Label();
            this.CommandComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ClearResultLogInVerySendCheckBox = new System.Windows.Forms.CheckBox();
            this.LogResultToFileCheckBox = new System.Windows.Forms.CheckBox();
            this.DiagnoseLogFileTextBox = new System.Windows.Forms.TextBox();
            this.RepeatCheckBox = new System.Windows.Forms.CheckBox();
            this.TimeIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CounterNumberComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ResultListBox = new System.Windows.Forms.ListBox();
            this.BRIBERIODiagUserControlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.RemoveCmdButton = new System.Windows.Forms.Button();
            this.AddCmdButton = new System.Windows.Forms.Button();
            this.CopyLogToClibBoardButton = new System.Windows.Forms.Button();
            this.RepeatedCounterTextBox = new System.Windows.Forms.TextBox();
            this.DelayCountDownTextBox = new System.Windows.Forms.TextBox();
            this.DiagnoseSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.ClearLogButton = new System.Windows.Forms.Button();
            this.AppendSuffixCheckBox = new System.Windows.Forms.CheckBox();
            this.SuffixComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DiagnoseSettingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(342, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select a predefined command or enter a command to be sent to printer:";
            // 
            // CommandComboBox
            // 
            this.CommandComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CommandComboBox.FormattingEnabled = true;
            this.CommandComboBox.Location = new System.Drawing.Point(13, 22);
            this.CommandComboBox.Name = "CommandComboBox";
            this.CommandComboBox.Size = new System.Drawing.Size(462, 21);
            this.CommandComboBox.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Result";
            // 
            // ClearResultLogInVerySendCheckBox
            // 
            this.ClearResultLogInVerySendCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ClearResultLogInVerySendCheckBox.AutoSize = true;
            this.ClearResultLogInVerySendCheckBox.Location = new System.Drawing.Point(6, 20);
            this.ClearResultLogInVerySendCheckBox.Name = "ClearResultLogInVerySendCheckBox";
            this.ClearResultLogInVerySendCheckBox.Size = new System.Drawing.Size(175, 17);
            this.ClearResultLogInVerySendCheckBox.TabIndex = 0;
            this.ClearResultLogInVerySendCheckBox.Text = "Clear Result log for every Send.";
            this.ClearResultLogInVerySendCheckBox.UseVisualStyleBackColor = true;
            // 
            // LogResultToFileCheckBox
            // 
            this.LogResultToFileCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LogResultToFileCheckBox.AutoSize = true;
            this.LogResultToFileCheckBox.Location = new System.Drawing.Point(6, 72);
            this.LogResultToFileCheckBox.Name = "LogResultToFileCheckBox";
            this.LogResultToFileCheckBox.Size = new System.Drawing.Size(105, 17);
            this.LogResultToFileCheckBox.TabIndex = 7;
            this.LogResultToFileCheckBox.Text = "Log Result to file";
            this.LogResultToFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // DiagnoseLogFileTextBox
            // 
            this.DiagnoseLogFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseLogFileTextBox.Location = new System.Drawing.Point(111, 69);
            this.DiagnoseLogFileTextBox.Name = "DiagnoseLogFileTextBox";
            this.DiagnoseLogFileTextBox.Size = new System.Drawing.Size(351, 20);
            this.DiagnoseLogFileTextBox.TabIndex = 8;
            this.DiagnoseLogFileTextBox.Text = "<browse for a file name>";
            // 
            // RepeatCheckBox
            // 
            this.RepeatCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RepeatCheckBox.AutoSize = true;
            this.RepeatCheckBox.Location = new System.Drawing.Point(6, 44);
            this.RepeatCheckBox.Name = "RepeatCheckBox";
            this.RepeatCheckBox.Size = new System.Drawing.Size(101, 17);
            this.RepeatCheckBox.TabIndex = 1;
            this.RepeatCheckBox.Text = "Repeat in every";
            this.RepeatCheckBox.UseVisualStyleBackColor = true;
            // 
            // TimeIntervalComboBox
            // 
            this.TimeIntervalComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TimeIntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeIntervalComboBox.FormattingEnabled = true;
            this.TimeIntervalComboBox.Location = new System.Drawing.Point(112, 41);
            this.TimeIntervalComboBox.Name = "TimeIntervalComboBox";
            this.TimeIntervalComboBox.Size = new System.Drawing.Size(50, 21);
            this.TimeIntervalComboBox.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "seconds, for";
            // 
            // CounterNumberComboBox
            // 
            this.CounterNumberComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CounterNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CounterNumberComboBox.FormattingEnabled = true;
            this.CounterNumberComboBox.Location = new System.Drawing.Point(228, 41);
            this.CounterNumberComboBox.Name = "CounterNumberComboBox";
            this.CounterNumberComboBox.Size = new System.Drawing.Size(56, 21);
            this.CounterNumberComboBox.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(285, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "times (0 = forever).";
            // 
            // ResultListBox
            // 
            this.ResultListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultListBox.FormattingEnabled = true;
            this.ResultListBox.HorizontalScrollbar = true;
            this.ResultListBox.Location = new System.Drawing.Point(13, 90);
            this.ResultListBox.Name = "ResultListBox";
            this.ResultListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ResultListBox.Size = new System.Drawing.Size(462, 160);
            this.ResultListBox.TabIndex = 7;
            this.ResultListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ResultListBox_KeyPress);
            // 
            // RemoveCmdButton
            // 
            this.RemoveCmdButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoveCmdButton.Image = global::BellaNia.Properties.Resources.delete;
            this.RemoveCmdButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RemoveCmdButton.Location = new System.Drawing.Point(491, 42);
            this.RemoveCmdButton.Name = "RemoveCmdButton";
            this.RemoveCmdButton.Size = new System.Drawing.Size(76, 23);
            this.RemoveCmdButton.TabIndex = 10;
            this.RemoveCmdButton.Text = "Remove";
            this.RemoveCmdButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BRIBERIODiagUserControlToolTip.SetToolTip(this.RemoveCmdButton, "Remove current selected command from the list.");
            this.RemoveCmdButton.UseVisualStyleBackColor = true;
            this.RemoveCmdButton.Click += new System.EventHandler(this.RemoveCmdButton_Click);
            // 
            // AddCmdButton
            // 
            this.AddCmdButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddCmdButton.Image = global::BellaNia.Properties.Resources.@add;
            this.AddCmdButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddCmdButton.Location = new System.Drawing.Point(491, 19);
            this.AddCmdButton.Name = "AddCmdButton";
            this.AddCmdButton.Size = new System.Drawing.Size(76, 23);
            this.AddCmdButton.TabIndex = 9;
            this.AddCmdButton.Text = "Add";
            this.BRIBERIODiagUserControlToolTip.SetToolTip(this.AddCmdButton, "Add the input command to the list of commands");
            this.AddCmdButton.UseVisualStyleBackColor = true;
            this.AddCmdButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // CopyLogToClibBoardButton
            // 
            this.CopyLogToClibBoardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CopyLogToClibBoardButton.Image = global::BellaNia.Properties.Resources.upload_file;
            this.CopyLogToClibBoardButton.Location = new System.Drawing.Point(491, 114);
            this.CopyLogToClibBoardButton.Name = "CopyLogToClibBoardButton";
            this.CopyLogToClibBoardButton.Size = new System.Drawing.Size(76, 38);
            this.CopyLogToClibBoardButton.TabIndex = 12;
            this.CopyLogToClibBoardButton.Text = "Copy To ClipBoard";
            this.CopyLogToClibBoardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BRIBERIODiagUserControlToolTip.SetToolTip(this.CopyLogToClibBoardButton, "Copy selected lines from Result list box to Clipboard.");
            this.CopyLogToClibBoardButton.UseVisualStyleBackColor = true;
            this.CopyLogToClibBoardButton.Click += new System.EventHandler(this.CopyLogToClipBoardButton_Click);
            // 
            // RepeatedCounterTextBox
            // 
            this.RepeatedCounterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RepeatedCounterTextBox.Location = new System.Drawing.Point(423, 67);
            this.RepeatedCounterTextBox.Name = "RepeatedCounterTextBox";
            this.RepeatedCounterTextBox.ReadOnly = true;
            this.RepeatedCounterTextBox.Size = new System.Drawing.Size(51, 20);
            this.RepeatedCounterTextBox.TabIndex = 6;
            this.RepeatedCounterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DelayCountDownTextBox
            // 
            this.DelayCountDownTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DelayCountDownTextBox.Location = new System.Drawing.Point(411, 39);
            this.DelayCountDownTextBox.Name = "DelayCountDownTextBox";
            this.DelayCountDownTextBox.ReadOnly = true;
            this.DelayCountDownTextBox.Size = new System.Drawing.Size(51, 20);
            this.DelayCountDownTextBox.TabIndex = 6;
            this.DelayCountDownTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DiagnoseSettingsGroupBox
            // 
            this.DiagnoseSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseSettingsGroupBox.Controls.Add(this.label5);
            this.DiagnoseSettingsGroupBox.Controls.Add(this.DelayCountDownTextBox);
            this.DiagnoseSettingsGroupBox.Controls.Add(this.ClearResultLogInVerySendCheckBox);
            this.DiagnoseSettingsGroupBox.Controls.Add(this.LogResultToFileCheckBox);
            this.DiagnoseSettingsGroupBox.Controls.Add(this.DiagnoseLogFileTextBox);
            this.DiagnoseSettingsGroupBox.Controls.Add(this.CounterNumberComboBox);
            this.DiagnoseSettingsGroupBox.Controls.Add(this.RepeatCheckBox);
            this.DiagnoseSettingsGroupBox.Controls.Add(this.label4);
            this.DiagnoseSettingsGroupBox.Controls.Add(this.TimeIntervalComboBox);
            this.DiagnoseSettingsGroupBox.Location = new System.Drawing.Point(13, 253);
            this.DiagnoseSettingsGroupBox.Name = "DiagnoseSettingsGroupBox";
            this.DiagnoseSettingsGroupBox.Size = new System.Drawing.Size(468, 95);
            this.DiagnoseSettingsGroupBox.TabIndex = 8;
            this.DiagnoseSettingsGroupBox.TabStop = false;
            this.DiagnoseSettingsGroupBox.Text = "Settings";
            // 
            // ClearLogButton
            // 
            this.ClearLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearLogButton.Image = global::BellaNia.Properties.Resources.ClearLog;
            this.ClearLogButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ClearLogButton.Location = new System.Drawing.Point(491, 90);
            this.ClearLogButton.Name = "ClearLogButton";
            this.ClearLogButton.Size = new System.Drawing.Size(76, 23);
            this.ClearLogButton.TabIndex = 11;
            this.ClearLogButton.Text = "Clear Log";
            this.ClearLogButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ClearLogButton.UseVisualStyleBackColor = true;
            this.ClearLogButton.Click += new System.EventHandler(this.ClearLogButton_Click);
            // 
            // AppendSuffixCheckBox
            // 
            this.AppendSuffixCheckBox.AutoSize = true;
            this.AppendSuffixCheckBox.Checked = true;
            this.AppendSuffixCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AppendSuffixCheckBox.Location = new System.Drawing.Point(13, 47);
            this.AppendSuffixCheckBox.Name = "AppendSuffixCheckBox";
            this.AppendSuffixCheckBox.Size = new System.Drawing.Size(63, 17);
            this.AppendSuffixCheckBox.TabIndex = 2;
            this.AppendSuffixCheckBox.Text = "Append";
            this.AppendSuffixCheckBox.UseVisualStyleBackColor = true;
            // 
            // SuffixComboBox
            // 
            this.SuffixComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SuffixComboBox.FormattingEnabled = true;
            this.SuffixComboBox.Items.AddRange(new object[] {
            "\\x0D",
            "\\x0D\\x0A"});
            this.SuffixComboBox.Location = new System.Drawing.Point(75, 44);
            this.SuffixComboBox.Name = "SuffixComboBox";
            this.SuffixComboBox.Size = new System.Drawing.Size(85, 21);
            this.SuffixComboBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "to entered command.";
            // 
            // BRIBERIO_DiagnosticUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CopyLogToClibBoardButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SuffixComboBox);
            this.Controls.Add(this.AppendSuffixCheckBox);
            this.Controls.Add(this.DiagnoseSettingsGroupBox);
            this.Controls.Add(this.ResultListBox);
            this.Controls.Add(this.ClearLogButton);
            this.Controls.Add(this.RepeatedCounterTextBox);
            this.Controls.Add(this.RemoveCmdButton);
            this.Controls.Add(this.AddCmdButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CommandComboBox);
            this.Controls.Add(this.label1);
            this.Name = "BRIBERIO_DiagnosticUserControl";
            this.Size = new System.Drawing.Size(579, 361);
            this.DiagnoseSettingsGroupBox.ResumeLayout(false);
            this.DiagnoseSettingsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CommandComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ClearResultLogInVerySendCheckBox;
        private System.Windows.Forms.CheckBox LogResultToFileCheckBox;
        private System.Windows.Forms.TextBox DiagnoseLogFileTextBox;
        private System.Windows.Forms.Button AddCmdButton;
        private System.Windows.Forms.Button RemoveCmdButton;
        private System.Windows.Forms.Button ClearLogButton;
        private System.Windows.Forms.CheckBox RepeatCheckBox;
        private System.Windows.Forms.ComboBox TimeIntervalComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CounterNumberComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox ResultListBox;
        private System.Windows.Forms.ToolTip BRIBERIODiagUserControlToolTip;
        private System.Windows.Forms.TextBox RepeatedCounterTextBox;
        private System.Windows.Forms.TextBox DelayCountDownTextBox;
        public System.Windows.Forms.GroupBox DiagnoseSettingsGroupBox;
        private System.Windows.Forms.CheckBox AppendSuffixCheckBox;
        private System.Windows.Forms.ComboBox SuffixComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button CopyLogToClibBoardButton;
    }
}
