namespace BellaNia
{
    partial class BRIBERIO_FirmwareLoaderForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_FirmwareLoaderForm));
            this.DoneButton = new System.Windows.Forms.Button();
            this.FirmwareLoaderOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.FirmwareLoaderBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.FirmwareErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SendFirmwareLoaderFileButton = new System.Windows.Forms.Button();
            this.EraseConfigurationCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BlockSizeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.IncludeDownloadCmdCheckBox = new System.Windows.Forms.CheckBox();
            this.DelayTimeComboBox = new System.Windows.Forms.ComboBox();
            this.LoadFirmwareWithinAppContextCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.FirmwareSelectGroupBox = new System.Windows.Forms.GroupBox();
            this.MFirmwareRadioButton = new System.Windows.Forms.RadioButton();
            this.MFirmwareFileComboBox = new System.Windows.Forms.ComboBox();
            this.MFirmwareFileBrowse = new System.Windows.Forms.Button();
            this.MFirmwarePropertyButton = new System.Windows.Forms.Button();
            this.FirmwareRadioButton = new System.Windows.Forms.RadioButton();
            this.FirmwareFileComboBox = new System.Windows.Forms.ComboBox();
            this.BrowseForFirmwareFileButton = new System.Windows.Forms.Button();
            this.PropertyButton = new System.Windows.Forms.Button();
            this.DownloadFirmwareFileCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.FirmwareErrorProvider)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.FirmwareSelectGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DoneButton
            //
            this.DoneButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.DoneButton.CausesValidation = false;
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(738, 43);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 2;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // FirmwareLoaderOpenFileDialog
            // 
            this.FirmwareLoaderOpenFileDialog.DefaultExt = "bin";
            this.FirmwareLoaderOpenFileDialog.Filter = "Firmware files|*.bin|All files|*.*";
            this.FirmwareLoaderOpenFileDialog.SupportMultiDottedExtensions = true;
            this.FirmwareLoaderOpenFileDialog.Title = "Select a Firmware file:";
            // 
            // FirmwareLoaderBackgroundWorker
            // 
            this.FirmwareLoaderBackgroundWorker.WorkerReportsProgress = true;
            this.FirmwareLoaderBackgroundWorker.WorkerSupportsCancellation = true;
            this.FirmwareLoaderBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FirmwareLoaderBackgroundWorker_DoWork);
            this.FirmwareLoaderBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.FirmwareLoaderBackgroundWorker_ProgressChanged);
            this.FirmwareLoaderBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FirmwareLoaderBackgroundWorker_RunWorkerCompleted);
            // 
            // FirmwareErrorProvider
            // 
            this.FirmwareErrorProvider.ContainerControl = this;
            // 
            // SendFirmwareLoaderFileButton
            //
            this.SendFirmwareLoaderFileButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.SendFirmwareLoaderFileButton.Enabled = false;
            this.SendFirmwareLoaderFileButton.Image = global::BellaNia.Properties.Resources.printer_a_test_label;
            this.SendFirmwareLoaderFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SendFirmwareLoaderFileButton.Location = new System.Drawing.Point(738, 14);
            this.SendFirmwareLoaderFileButton.Name = "SendFirmwareLoaderFileButton";
            this.SendFirmwareLoaderFileButton.Size = new System.Drawing.Size(75, 23);
            this.SendFirmwareLoaderFileButton.TabIndex = 1;
            this.SendFirmwareLoaderFileButton.Text = "Send";
            this.SendFirmwareLoaderFileButton.UseVisualStyleBackColor = true;
            this.SendFirmwareLoaderFileButton.Click += new System.EventHandler(this.SendFirmwareLoaderFileButton_Click);
            // 
            // EraseConfigurationCheckBox
            // 
            this.EraseConfigurationCheckBox.AutoSize = true;
            this.EraseConfigurationCheckBox.ForeColor = System.Drawing.Color.Red;
            this.EraseConfigurationCheckBox.Location = new System.Drawing.Point(16, 117);
            this.EraseConfigurationCheckBox.Name = "EraseConfigurationCheckBox";
            this.EraseConfigurationCheckBox.Size = new System.Drawing.Size(311, 17);
            this.EraseConfigurationCheckBox.TabIndex = 2;
            this.EraseConfigurationCheckBox.Text = "Erase Configuration Area (NOR Flash)  - Use With CAUTION";
            this.EraseConfigurationCheckBox.UseVisualStyleBackColor = true;
            this.EraseConfigurationCheckBox.CheckedChanged += new System.EventHandler(this.EraseConfigurationCheckBox_CheckedChanged);
            //
            // groupBox2
            //
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.BlockSizeComboBox);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.IncludeDownloadCmdCheckBox);
            this.groupBox2.Controls.Add(this.DelayTimeComboBox);
            this.groupBox2.Controls.Add(this.LoadFirmwareWithinAppContextCheckBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(13, 172);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(695, 87);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "General";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(213, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Delay between each package transmission:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Data block size for each package transmission:";
            //
            // BlockSizeComboBox
            //
            this.BlockSizeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.BlockSizeComboBox.FormattingEnabled = true;
            this.BlockSizeComboBox.Items.AddRange(new object[] {
            "16",
            "32",
            "64",
            "128",
            "256",
            "512",
            "1024",
            "2048",
            "4096",
            "8192",
            "16384",
            "32768",
            "65536"});
            this.BlockSizeComboBox.Location = new System.Drawing.Point(243, 17);
            this.BlockSizeComboBox.MaxLength = 6;
            this.BlockSizeComboBox.Name = "BlockSizeComboBox";
            this.BlockSizeComboBox.Size = new System.Drawing.Size(285, 21);
            this.BlockSizeComboBox.TabIndex = 6;
            this.BlockSizeComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.BlockSizeComboBox_Validating);
            // 
            // label1
            //
            this.label1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(531, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "bytes";
            // 
            // IncludeDownloadCmdCheckBox
            // 
            this.IncludeDownloadCmdCheckBox.AutoSize = true;
            this.IncludeDownloadCmdCheckBox.Location = new System.Drawing.Point(436, 68);
            this.IncludeDownloadCmdCheckBox.Name = "IncludeDownloadCmdCheckBox";
            this.IncludeDownloadCmdCheckBox.Size = new System.Drawing.Size(162, 17);
            this.IncludeDownloadCmdCheckBox.TabIndex = 12;
            this.IncludeDownloadCmdCheckBox.Text = "Include Download Command";
            this.IncludeDownloadCmdCheckBox.UseVisualStyleBackColor = true;
            this.IncludeDownloadCmdCheckBox.Visible = false;
            //
            // DelayTimeComboBox
            //
            this.DelayTimeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.DelayTimeComboBox.FormattingEnabled = true;
            this.DelayTimeComboBox.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "400",
            "500",
            "600",
            "700",
            "800",
            "900",
            "1000",
            "2000",
            "3000",
            "4000",
            "5000",
            "6000",
            "7000",
            "8000",
            "9000"});
            this.DelayTimeComboBox.Location = new System.Drawing.Point(243, 41);
            this.DelayTimeComboBox.MaxLength = 6;
            this.DelayTimeComboBox.Name = "DelayTimeComboBox";
            this.DelayTimeComboBox.Size = new System.Drawing.Size(285, 21);
            this.DelayTimeComboBox.TabIndex = 9;
            this.DelayTimeComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.DelayTimeComboBox_Validating);
            // 
            // LoadFirmwareWithinAppContextCheckBox
            //
            this.LoadFirmwareWithinAppContextCheckBox.AutoSize = true;
            this.LoadFirmwareWithinAppContextCheckBox.Location = new System.Drawing.Point(11, 68);
            this.LoadFirmwareWithinAppContextCheckBox.Name = "LoadFirmwareWithinAppContextCheckBox";
            this.LoadFirmwareWithinAppContextCheckBox.Size = new System.Drawing.Size(372, 17);
            this.LoadFirmwareWithinAppContextCheckBox.TabIndex = 11;
            this.LoadFirmwareWithinAppContextCheckBox.Text = "Force to load Firmware using Copy File method within Application Context.";
            this.LoadFirmwareWithinAppContextCheckBox.UseVisualStyleBackColor = true;
            this.LoadFirmwareWithinAppContextCheckBox.Visible = false;
            // 
            // label5
            //
            this.label5.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(530, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "miliseconds";
            //
            // FirmwareSelectGroupBox
            //
            this.FirmwareSelectGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.FirmwareSelectGroupBox.Controls.Add(this.MFirmwareRadioButton);
            this.FirmwareSelectGroupBox.Controls.Add(this.MFirmwareFileComboBox);
            this.FirmwareSelectGroupBox.Controls.Add(this.MFirmwareFileBrowse);
            this.FirmwareSelectGroupBox.Controls.Add(this.MFirmwarePropertyButton);
            this.FirmwareSelectGroupBox.Controls.Add(this.FirmwareRadioButton);
            this.FirmwareSelectGroupBox.Controls.Add(this.FirmwareFileComboBox);
            this.FirmwareSelectGroupBox.Controls.Add(this.BrowseForFirmwareFileButton);
            this.FirmwareSelectGroupBox.Controls.Add(this.PropertyButton);
            this.FirmwareSelectGroupBox.Location = new System.Drawing.Point(13, 29);
            this.FirmwareSelectGroupBox.Name = "FirmwareSelectGroupBox";
            this.FirmwareSelectGroupBox.Size = new System.Drawing.Size(695, 69);
            this.FirmwareSelectGroupBox.TabIndex = 15;
            this.FirmwareSelectGroupBox.TabStop = false;
            // 
            // MFirmwareRadioButton
            // 
            this.MFirmwareRadioButton.AutoSize = true;
            this.MFirmwareRadioButton.Location = new System.Drawing.Point(109, 42);
            this.MFirmwareRadioButton.Name = "MFirmwareRadioButton";
            this.MFirmwareRadioButton.Size = new System.Drawing.Size(98, 17);
            this.MFirmwareRadioButton.TabIndex = 8;
            this.MFirmwareRadioButton.Text = "Managed Flash";
            this.MFirmwareRadioButton.UseVisualStyleBackColor = true;
            this.MFirmwareRadioButton.Visible = false;
            // 
            // MFirmwareFileComboBox
            //
            this.MFirmwareFileComboBox.AllowDrop = true;
            this.MFirmwareFileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.MFirmwareFileComboBox.FormattingEnabled = true;
            this.MFirmwareFileComboBox.Location = new System.Drawing.Point(212, 42);
            this.MFirmwareFileComboBox.Name = "MFirmwareFileComboBox";
            this.MFirmwareFileComboBox.Size = new System.Drawing.Size(316, 21);
            this.MFirmwareFileComboBox.TabIndex = 6;
            this.MFirmwareFileComboBox.Visible = false;
            this.MFirmwareFileComboBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.MFirmwareFileComboBox_DragDrop);
            this.MFirmwareFileComboBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.MFirmwareFileComboBox_DragEnter);
            // 
            // MFirmwareFileBrowse
            //
            this.MFirmwareFileBrowse.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.MFirmwareFileBrowse.CausesValidation = false;
            this.MFirmwareFileBrowse.Image = global::BellaNia.Properties.Resources.browse;
            this.MFirmwareFileBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MFirmwareFileBrowse.Location = new System.Drawing.Point(611, 42);
            this.MFirmwareFileBrowse.Name = "MFirmwareFileBrowse";
            this.MFirmwareFileBrowse.Size = new System.Drawing.Size(75, 23);
            this.MFirmwareFileBrowse.TabIndex = 7;
            this.MFirmwareFileBrowse.Text = "Browse...";
            this.MFirmwareFileBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MFirmwareFileBrowse.UseVisualStyleBackColor = true;
            this.MFirmwareFileBrowse.Visible = false;
            this.MFirmwareFileBrowse.Click += new System.EventHandler(this.MFirmwareFileBrowse_Click);
            // 
            // MFirmwarePropertyButton
            //
            this.MFirmwarePropertyButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.MFirmwarePropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.MFirmwarePropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MFirmwarePropertyButton.Location = new System.Drawing.Point(535, 42);
            this.MFirmwarePropertyButton.Name = "MFirmwarePropertyButton";
            this.MFirmwarePropertyButton.Size = new System.Drawing.Size(75, 23);
            this.MFirmwarePropertyButton.TabIndex = 5;
            this.MFirmwarePropertyButton.Text = "Property...";
            this.MFirmwarePropertyButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.MFirmwarePropertyButton.UseVisualStyleBackColor = true;
            this.MFirmwarePropertyButton.Visible = false;
            this.MFirmwarePropertyButton.Click += new System.EventHandler(this.MFirmwarePropertyButton_Click);
            // 
            // FirmwareRadioButton
            // 
            this.FirmwareRadioButton.AutoSize = true;
            this.FirmwareRadioButton.Checked = true;
            this.FirmwareRadioButton.Location = new System.Drawing.Point(13, 42);
            this.FirmwareRadioButton.Name = "FirmwareRadioButton";
            this.FirmwareRadioButton.Size = new System.Drawing.Size(84, 17);
            this.FirmwareRadioButton.TabIndex = 4;
            this.FirmwareRadioButton.TabStop = true;
            this.FirmwareRadioButton.Text = "NAND Flash";
            this.FirmwareRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.FirmwareRadioButton.UseVisualStyleBackColor = true;
            this.FirmwareRadioButton.Visible = false;
            // 
            // FirmwareFileComboBox
            //
            this.FirmwareFileComboBox.AllowDrop = true;
            this.FirmwareFileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.FirmwareFileComboBox.FormattingEnabled = true;
            this.FirmwareFileComboBox.Location = new System.Drawing.Point(13, 19);
            this.FirmwareFileComboBox.Name = "FirmwareFileComboBox";
            this.FirmwareFileComboBox.Size = new System.Drawing.Size(515, 21);
            this.FirmwareFileComboBox.TabIndex = 2;
            this.FirmwareFileComboBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.FirmwareFileComboBox_DragDrop);
            this.FirmwareFileComboBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.FirmwareFileComboBox_DragEnter);
            this.FirmwareFileComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.FirmwareFileComboBox_Validating);
            // 
            // BrowseForFirmwareFileButton
            //
            this.BrowseForFirmwareFileButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.BrowseForFirmwareFileButton.CausesValidation = false;
            this.BrowseForFirmwareFileButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForFirmwareFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForFirmwareFileButton.Location = new System.Drawing.Point(534, 16);
            this.BrowseForFirmwareFileButton.Name = "BrowseForFirmwareFileButton";
            this.BrowseForFirmwareFileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForFirmwareFileButton.TabIndex = 3;
            this.BrowseForFirmwareFileButton.Text = "Browse...";
            this.BrowseForFirmwareFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForFirmwareFileButton.UseVisualStyleBackColor = true;
            this.BrowseForFirmwareFileButton.Click += new System.EventHandler(this.BrowseForFirmwareFileButton_Click);
            // 
            // PropertyButton
            //
            this.PropertyButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.PropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.PropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PropertyButton.Location = new System.Drawing.Point(611, 16);
            this.PropertyButton.Name = "PropertyButton";
            this.PropertyButton.Size = new System.Drawing.Size(75, 23);
            this.PropertyButton.TabIndex = 0;
            this.PropertyButton.Text = "Property...";
            this.PropertyButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PropertyButton.UseVisualStyleBackColor = true;
            this.PropertyButton.Click += new System.EventHandler(this.PropertyButton_Click);
            // 
            // DownloadFirmwareFileCheckBox
            // 
            this.DownloadFirmwareFileCheckBox.AutoSize = true;
            this.DownloadFirmwareFileCheckBox.Location = new System.Drawing.Point(16, 23);
            this.DownloadFirmwareFileCheckBox.Name = "DownloadFirmwareFileCheckBox";
            this.DownloadFirmwareFileCheckBox.Size = new System.Drawing.Size(192, 17);
            this.DownloadFirmwareFileCheckBox.TabIndex = 13;
            this.DownloadFirmwareFileCheckBox.Text = "Select and Download Firmware file:";
            this.DownloadFirmwareFileCheckBox.UseVisualStyleBackColor = true;
            this.DownloadFirmwareFileCheckBox.CheckedChanged += new System.EventHandler(this.DownloadFirmwareFileCheckBox_CheckedChanged);
            // 
            // groupBox1
            //
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.DownloadFirmwareFileCheckBox);
            this.groupBox1.Controls.Add(this.FirmwareSelectGroupBox);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.EraseConfigurationCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(9, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(723, 275);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // BRIBERIO_FirmwareLoaderForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 291);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SendFirmwareLoaderFileButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(579, 228);
            this.Name = "BRIBERIO_FirmwareLoaderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Loader";
            this.Load += new System.EventHandler(this.BRIBERIOFirmwareLoader_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FirmwareErrorProvider)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.FirmwareSelectGroupBox.ResumeLayout(false);
            this.FirmwareSelectGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button DoneButton;
        private System.Windows.Forms.OpenFileDialog FirmwareLoaderOpenFileDialog;
        private System.ComponentModel.BackgroundWorker FirmwareLoaderBackgroundWorker;
        private System.Windows.Forms.ErrorProvider FirmwareErrorProvider;
        private System.Windows.Forms.Button SendFirmwareLoaderFileButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox DownloadFirmwareFileCheckBox;
        private System.Windows.Forms.GroupBox FirmwareSelectGroupBox;
        private System.Windows.Forms.RadioButton MFirmwareRadioButton;
        private System.Windows.Forms.ComboBox MFirmwareFileComboBox;
        private System.Windows.Forms.Button MFirmwareFileBrowse;
        private System.Windows.Forms.Button MFirmwarePropertyButton;
        private System.Windows.Forms.RadioButton FirmwareRadioButton;
        private System.Windows.Forms.ComboBox FirmwareFileComboBox;
        private System.Windows.Forms.Button BrowseForFirmwareFileButton;
        private System.Windows.Forms.Button PropertyButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox BlockSizeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox IncludeDownloadCmdCheckBox;
        private System.Windows.Forms.ComboBox DelayTimeComboBox;
        private System.Windows.Forms.CheckBox LoadFirmwareWithinAppContextCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox EraseConfigurationCheckBox;
    }
}
