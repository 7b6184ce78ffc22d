namespace ValleVo.DO_TCPIP
{
    partial class DO_ICMP_Ping_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DO_ICMP_Ping_Form));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.PingIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.PingSentLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.PingRetryComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PingSizeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PingResultListBox = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.IPAddressTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.PingBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.StartPingButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.PingIntervalComboBox);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.PingSentLabel);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.PingRetryComboBox);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.PingSizeComboBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.PingResultListBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.IPAddressTextBox);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 289);
            this.panel1.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(222, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "miliseconds";
            // 
            // PingIntervalComboBox
            // 
            this.PingIntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PingIntervalComboBox.FormattingEnabled = true;
            this.PingIntervalComboBox.Location = new System.Drawing.Point(101, 81);
            this.PingIntervalComboBox.Name = "PingIntervalComboBox";
            this.PingIntervalComboBox.Size = new System.Drawing.Size(121, 21);
            this.PingIntervalComboBox.TabIndex = 12;
            this.PingIntervalComboBox.SelectedValueChanged += new System.EventHandler(this.PingIntervalComboBox_SelectedValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Ping Interval:";
            // 
            // PingSentLabel
            // 
            this.PingSentLabel.AutoSize = true;
            this.PingSentLabel.Location = new System.Drawing.Point(102, 107);
            this.PingSentLabel.Name = "PingSentLabel";
            this.PingSentLabel.Size = new System.Drawing.Size(13, 13);
            this.PingSentLabel.TabIndex = 10;
            this.PingSentLabel.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(222, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "( 0: forever)";
            // 
            // PingRetryComboBox
            // 
            this.PingRetryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PingRetryComboBox.FormattingEnabled = true;
            this.PingRetryComboBox.Location = new System.Drawing.Point(101, 56);
            this.PingRetryComboBox.Name = "PingRetryComboBox";
            this.PingRetryComboBox.Size = new System.Drawing.Size(121, 21);
            this.PingRetryComboBox.TabIndex = 6;
            this.PingRetryComboBox.SelectedValueChanged += new System.EventHandler(this.PingRetryComboBox_SelectedValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(223, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Bytes";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Number of Pings:";
            // 
            // PingSizeComboBox
            // 
            this.PingSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PingSizeComboBox.FormattingEnabled = true;
            this.PingSizeComboBox.Location = new System.Drawing.Point(101, 29);
            this.PingSizeComboBox.Name = "PingSizeComboBox";
            this.PingSizeComboBox.Size = new System.Drawing.Size(121, 21);
            this.PingSizeComboBox.TabIndex = 3;
            this.PingSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.PingSizeComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(67, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Size:";
            // 
            // PingResultListBox
            // 
            this.PingResultListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PingResultListBox.FormattingEnabled = true;
            this.PingResultListBox.HorizontalExtent = 2000;
            this.PingResultListBox.HorizontalScrollbar = true;
            this.PingResultListBox.Location = new System.Drawing.Point(7, 125);
            this.PingResultListBox.Name = "PingResultListBox";
            this.PingResultListBox.Size = new System.Drawing.Size(378, 147);
            this.PingResultListBox.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Ping Result:";
            // 
            // IPAddressTextBox
            // 
            this.IPAddressTextBox.Location = new System.Drawing.Point(101, 6);
            this.IPAddressTextBox.MaxLength = 15;
            this.IPAddressTextBox.Name = "IPAddressTextBox";
            this.IPAddressTextBox.Size = new System.Drawing.Size(121, 20);
            this.IPAddressTextBox.TabIndex = 1;
            this.IPAddressTextBox.TextChanged += new System.EventHandler(this.IPAddressTextBox_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "IP Address:";
            // 
            // PingBackgroundWorker
            // 
            this.PingBackgroundWorker.WorkerReportsProgress = true;
            this.PingBackgroundWorker.WorkerSupportsCancellation = true;
            this.PingBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PingBackgroundWorker_DoWork);
            this.PingBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PingBackgroundWorker_RunWorkerCompleted);
            this.PingBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PingBackgroundWorker_ProgressChanged);
            // 
            // StartPingButton
            // 
            this.StartPingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.StartPingButton.Image = global::ValleVo.Properties.Resources.ping;
            this.StartPingButton.Location = new System.Drawing.Point(166, 308);
            this.StartPingButton.Name = "StartPingButton";
            this.StartPingButton.Size = new System.Drawing.Size(75, 23);
            this.StartPingButton.TabIndex = 1;
            this.StartPingButton.Text = "Start";
            this.StartPingButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.StartPingButton.UseVisualStyleBackColor = true;
            this.StartPingButton.Click += new System.EventHandler(this.StartPingButton_Click);
            // 
            // StopButton
            // 
            this.StopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.StopButton.Enabled = false;
            this.StopButton.Image = global::ValleVo.Properties.Resources.cancel;
            this.StopButton.Location = new System.Drawing.Point(86, 308);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(75, 23);
            this.StopButton.TabIndex = 3;
            this.StopButton.Text = "Stop";
            this.StopButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::ValleVo.Properties.Resources.accept;
            this.DoneButton.Location = new System.Drawing.Point(244, 308);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 2;
            this.DoneButton.Text = "Done";
            this.DoneButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // DO_ICMP_Ping_Form
            // 
            this.AcceptButton = this.StartPingButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 344);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.StartPingButton);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DO_ICMP_Ping_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ICMP Ping...";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox PingResultListBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox IPAddressTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button StartPingButton;
        private System.Windows.Forms.Button DoneButton;
        private System.Windows.Forms.ComboBox PingRetryComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox PingSizeComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.ComponentModel.BackgroundWorker PingBackgroundWorker;
        private System.Windows.Forms.Button StopButton;
        private System.Windows.Forms.Label PingSentLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox PingIntervalComboBox;
        private System.Windows.Forms.Label label7;
    }
}
