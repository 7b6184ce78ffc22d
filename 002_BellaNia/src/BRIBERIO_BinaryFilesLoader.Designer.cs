namespace BellaNia
{
    partial class BRIBERIO_BinaryFilesLoader
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_BinaryFilesLoader));
            this.DoneButton = new System.Windows.Forms.Button();
            this.SelectFilesGroupBox = new System.Windows.Forms.GroupBox();
            this.NoteLabel = new System.Windows.Forms.Label();
            this.FirmwareFileCheckBox = new System.Windows.Forms.CheckBox();
            this.FirmwareFilePropertyButton = new System.Windows.Forms.Button();
            this.FirmwareFileComboBox = new System.Windows.Forms.ComboBox();
            this.BrowseForFirmwareFileButton = new System.Windows.Forms.Button();
            this.Boot2FileCheckBox = new System.Windows.Forms.CheckBox();
            this.Boot2FilePropertyButton = new System.Windows.Forms.Button();
            this.Boot2FileComboBox = new System.Windows.Forms.ComboBox();
            this.BrowseForBoot2FileButton = new System.Windows.Forms.Button();
            this.Boot1CheckBox = new System.Windows.Forms.CheckBox();
            this.Boot1FilePropertyButton = new System.Windows.Forms.Button();
            this.DelayUnitLabel = new System.Windows.Forms.Label();
            this.DelayTimeComboBox = new System.Windows.Forms.ComboBox();
            this.DelayLabel = new System.Windows.Forms.Label();
            this.DataBlockSizeUnitLabel = new System.Windows.Forms.Label();
            this.BlockSizeComboBox = new System.Windows.Forms.ComboBox();
            this.Boot1FileComboBox = new System.Windows.Forms.ComboBox();
            this.DataBlockSizeLabel = new System.Windows.Forms.Label();
            this.BrowseForBoot1FileButton = new System.Windows.Forms.Button();
            this.SendFirmwareLoaderFileButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ApplicationRadioButton = new System.Windows.Forms.RadioButton();
            this.Boot2RadioButton = new System.Windows.Forms.RadioButton();
            this.Boot1RadioButon = new System.Windows.Forms.RadioButton();
            this.BinaryLoaderBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.BinaryFileErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.InformationTextBox = new System.Windows.Forms.TextBox();
            this.Boot1GroupBox = new System.Windows.Forms.GroupBox();
            this.Boot2MGroupBox = new System.Windows.Forms.GroupBox();
            this.FirmwareGroupBox = new System.Windows.Forms.GroupBox();
            this.SelectFilesGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryFileErrorProvider)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.Boot1GroupBox.SuspendLayout();
            this.Boot2MGroupBox.SuspendLayout();
            this.FirmwareGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.CausesValidation = false;
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(711, 52);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 12;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // SelectFilesGroupBox
            // 
            this.SelectFilesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectFilesGroupBox.Controls.Add(this.FirmwareGroupBox);
            this.SelectFilesGroupBox.Controls.Add(this.Boot2MGroupBox);
            this.SelectFilesGroupBox.Controls.Add(this.Boot1GroupBox);
            this.SelectFilesGroupBox.Controls.Add(this.NoteLabel);
            this.SelectFilesGroupBox.Controls.Add(this.DelayUnitLabel);
            this.SelectFilesGroupBox.Controls.Add(this.DelayTimeComboBox);
            this.SelectFilesGroupBox.Controls.Add(this.DelayLabel);
            this.SelectFilesGroupBox.Controls.Add(this.DataBlockSizeUnitLabel);
            this.SelectFilesGroupBox.Controls.Add(this.BlockSizeComboBox);
            this.SelectFilesGroupBox.Controls.Add(this.DataBlockSizeLabel);
            this.SelectFilesGroupBox.Location = new System.Drawing.Point(12, 172);
            this.SelectFilesGroupBox.Name = "SelectFilesGroupBox";
            this.SelectFilesGroupBox.Size = new System.Drawing.Size(687, 256);
            this.SelectFilesGroupBox.TabIndex = 11;
            this.SelectFilesGroupBox.TabStop = false;
            this.SelectFilesGroupBox.Text = "Select File(s) to be sent to printer:";
            // 
            // NoteLabel
            // 
            this.NoteLabel.AutoSize = true;
            this.NoteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoteLabel.Location = new System.Drawing.Point(12, 169);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new System.Drawing.Size(394, 13);
            this.NoteLabel.TabIndex = 24;
            this.NoteLabel.Text = "(Note: The order of downloading file to printer is: Boot1, Boot2, and then Firmware)";
            // 
            // FirmwareFileCheckBox
            // 
            this.FirmwareFileCheckBox.AutoSize = true;
            this.FirmwareFileCheckBox.Location = new System.Drawing.Point(10, 18);
            this.FirmwareFileCheckBox.Name = "FirmwareFileCheckBox";
            this.FirmwareFileCheckBox.Size = new System.Drawing.Size(71, 17);
            this.FirmwareFileCheckBox.TabIndex = 23;
            this.FirmwareFileCheckBox.Text = "Firmware:";
            this.FirmwareFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // FirmwareFilePropertyButton
            // 
            this.FirmwareFilePropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FirmwareFilePropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.FirmwareFilePropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FirmwareFilePropertyButton.Location = new System.Drawing.Point(594, 12);
            this.FirmwareFilePropertyButton.Name = "FirmwareFilePropertyButton";
            this.FirmwareFilePropertyButton.Size = new System.Drawing.Size(75, 23);
            this.FirmwareFilePropertyButton.TabIndex = 22;
            this.FirmwareFilePropertyButton.Text = "Property...";
            this.FirmwareFilePropertyButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.FirmwareFilePropertyButton.UseVisualStyleBackColor = true;
            this.FirmwareFilePropertyButton.Click += new System.EventHandler(this.FirmwareFilePropertyButton_Click);
            // 
            // FirmwareFileComboBox
            // 
            this.FirmwareFileComboBox.AllowDrop = true;
            this.FirmwareFileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FirmwareFileComboBox.FormattingEnabled = true;
            this.FirmwareFileComboBox.Location = new System.Drawing.Point(77, 16);
            this.FirmwareFileComboBox.Name = "FirmwareFileComboBox";
            this.FirmwareFileComboBox.Size = new System.Drawing.Size(430, 21);
            this.FirmwareFileComboBox.TabIndex = 20;
            this.FirmwareFileComboBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.FirmwareFileComboBox_DragDrop);
            this.FirmwareFileComboBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.FirmwareFileComboBox_DragEnter);
            this.FirmwareFileComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.FirmwareFileComboBox_Validating);
            // 
            // BrowseForFirmwareFileButton
            // 
            this.BrowseForFirmwareFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForFirmwareFileButton.CausesValidation = false;
            this.BrowseForFirmwareFileButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForFirmwareFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForFirmwareFileButton.Location = new System.Drawing.Point(513, 14);
            this.BrowseForFirmwareFileButton.Name = "BrowseForFirmwareFileButton";
            this.BrowseForFirmwareFileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForFirmwareFileButton.TabIndex = 21;
            this.BrowseForFirmwareFileButton.Text = "Browse...";
            this.BrowseForFirmwareFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForFirmwareFileButton.UseVisualStyleBackColor = true;
            this.BrowseForFirmwareFileButton.Click += new System.EventHandler(this.BrowseForFirmwareFileButton_Click);
            // 
            // Boot2FileCheckBox
            // 
            this.Boot2FileCheckBox.AutoSize = true;
            this.Boot2FileCheckBox.Location = new System.Drawing.Point(11, 21);
            this.Boot2FileCheckBox.Name = "Boot2FileCheckBox";
            this.Boot2FileCheckBox.Size = new System.Drawing.Size(57, 17);
            this.Boot2FileCheckBox.TabIndex = 19;
            this.Boot2FileCheckBox.Text = "Boot2:";
            this.Boot2FileCheckBox.UseVisualStyleBackColor = true;
            // 
            // Boot2FilePropertyButton
            // 
            this.Boot2FilePropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot2FilePropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.Boot2FilePropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Boot2FilePropertyButton.Location = new System.Drawing.Point(594, 17);
            this.Boot2FilePropertyButton.Name = "Boot2FilePropertyButton";
            this.Boot2FilePropertyButton.Size = new System.Drawing.Size(75, 23);
            this.Boot2FilePropertyButton.TabIndex = 18;
            this.Boot2FilePropertyButton.Text = "Property...";
            this.Boot2FilePropertyButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Boot2FilePropertyButton.UseVisualStyleBackColor = true;
            this.Boot2FilePropertyButton.Click += new System.EventHandler(this.Boot2FilePropertyButton_Click);
            // 
            // Boot2FileComboBox
            // 
            this.Boot2FileComboBox.AllowDrop = true;
            this.Boot2FileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot2FileComboBox.FormattingEnabled = true;
            this.Boot2FileComboBox.Location = new System.Drawing.Point(78, 19);
            this.Boot2FileComboBox.Name = "Boot2FileComboBox";
            this.Boot2FileComboBox.Size = new System.Drawing.Size(429, 21);
            this.Boot2FileComboBox.TabIndex = 16;
            this.Boot2FileComboBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.Boot2FileComboBox_DragDrop);
            this.Boot2FileComboBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.Boot2FileComboBox_DragEnter);
            this.Boot2FileComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.Boot2FileComboBox_Validating);
            // 
            // BrowseForBoot2FileButton
            // 
            this.BrowseForBoot2FileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForBoot2FileButton.CausesValidation = false;
            this.BrowseForBoot2FileButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForBoot2FileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForBoot2FileButton.Location = new System.Drawing.Point(513, 19);
            this.BrowseForBoot2FileButton.Name = "BrowseForBoot2FileButton";
            this.BrowseForBoot2FileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForBoot2FileButton.TabIndex = 17;
            this.BrowseForBoot2FileButton.Text = "Browse...";
            this.BrowseForBoot2FileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForBoot2FileButton.UseVisualStyleBackColor = true;
            this.BrowseForBoot2FileButton.Click += new System.EventHandler(this.BrowseForBoot2FileButton_Click);
            // 
            // Boot1CheckBox
            // 
            this.Boot1CheckBox.AutoSize = true;
            this.Boot1CheckBox.Location = new System.Drawing.Point(12, 20);
            this.Boot1CheckBox.Name = "Boot1CheckBox";
            this.Boot1CheckBox.Size = new System.Drawing.Size(57, 17);
            this.Boot1CheckBox.TabIndex = 15;
            this.Boot1CheckBox.Text = "Boot1:";
            this.Boot1CheckBox.UseVisualStyleBackColor = true;
            // 
            // Boot1FilePropertyButton
            // 
            this.Boot1FilePropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot1FilePropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.Boot1FilePropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Boot1FilePropertyButton.Location = new System.Drawing.Point(594, 16);
            this.Boot1FilePropertyButton.Name = "Boot1FilePropertyButton";
            this.Boot1FilePropertyButton.Size = new System.Drawing.Size(75, 23);
            this.Boot1FilePropertyButton.TabIndex = 14;
            this.Boot1FilePropertyButton.Text = "Property...";
            this.Boot1FilePropertyButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Boot1FilePropertyButton.UseVisualStyleBackColor = true;
            this.Boot1FilePropertyButton.Click += new System.EventHandler(this.Boot1FilePropertyButton_Click);
            // 
            // DelayUnitLabel
            // 
            this.DelayUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DelayUnitLabel.AutoSize = true;
            this.DelayUnitLabel.Location = new System.Drawing.Point(598, 224);
            this.DelayUnitLabel.Name = "DelayUnitLabel";
            this.DelayUnitLabel.Size = new System.Drawing.Size(61, 13);
            this.DelayUnitLabel.TabIndex = 11;
            this.DelayUnitLabel.Text = "miliseconds";
            // 
            // DelayTimeComboBox
            // 
            this.DelayTimeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.DelayTimeComboBox.Location = new System.Drawing.Point(245, 221);
            this.DelayTimeComboBox.MaxLength = 6;
            this.DelayTimeComboBox.Name = "DelayTimeComboBox";
            this.DelayTimeComboBox.Size = new System.Drawing.Size(346, 21);
            this.DelayTimeComboBox.TabIndex = 10;
            // 
            // DelayLabel
            // 
            this.DelayLabel.AutoSize = true;
            this.DelayLabel.Location = new System.Drawing.Point(29, 226);
            this.DelayLabel.Name = "DelayLabel";
            this.DelayLabel.Size = new System.Drawing.Size(213, 13);
            this.DelayLabel.TabIndex = 9;
            this.DelayLabel.Text = "Delay between each package transmission:";
            // 
            // DataBlockSizeUnitLabel
            // 
            this.DataBlockSizeUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataBlockSizeUnitLabel.AutoSize = true;
            this.DataBlockSizeUnitLabel.Location = new System.Drawing.Point(598, 200);
            this.DataBlockSizeUnitLabel.Name = "DataBlockSizeUnitLabel";
            this.DataBlockSizeUnitLabel.Size = new System.Drawing.Size(32, 13);
            this.DataBlockSizeUnitLabel.TabIndex = 8;
            this.DataBlockSizeUnitLabel.Text = "bytes";
            // 
            // BlockSizeComboBox
            // 
            this.BlockSizeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.BlockSizeComboBox.Location = new System.Drawing.Point(245, 197);
            this.BlockSizeComboBox.MaxLength = 6;
            this.BlockSizeComboBox.Name = "BlockSizeComboBox";
            this.BlockSizeComboBox.Size = new System.Drawing.Size(346, 21);
            this.BlockSizeComboBox.TabIndex = 7;
            // 
            // Boot1FileComboBox
            // 
            this.Boot1FileComboBox.AllowDrop = true;
            this.Boot1FileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot1FileComboBox.FormattingEnabled = true;
            this.Boot1FileComboBox.Location = new System.Drawing.Point(79, 18);
            this.Boot1FileComboBox.Name = "Boot1FileComboBox";
            this.Boot1FileComboBox.Size = new System.Drawing.Size(428, 21);
            this.Boot1FileComboBox.TabIndex = 0;
            this.Boot1FileComboBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.Boot1FileComboBox_DragDrop);
            this.Boot1FileComboBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.Boot1FileComboBox_DragEnter);
            this.Boot1FileComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.Boot1FileComboBox_Validating);
            // 
            // DataBlockSizeLabel
            // 
            this.DataBlockSizeLabel.AutoSize = true;
            this.DataBlockSizeLabel.Location = new System.Drawing.Point(12, 200);
            this.DataBlockSizeLabel.Name = "DataBlockSizeLabel";
            this.DataBlockSizeLabel.Size = new System.Drawing.Size(230, 13);
            this.DataBlockSizeLabel.TabIndex = 6;
            this.DataBlockSizeLabel.Text = "Data block size for each package transmission:";
            // 
            // BrowseForBoot1FileButton
            // 
            this.BrowseForBoot1FileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForBoot1FileButton.CausesValidation = false;
            this.BrowseForBoot1FileButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForBoot1FileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForBoot1FileButton.Location = new System.Drawing.Point(513, 16);
            this.BrowseForBoot1FileButton.Name = "BrowseForBoot1FileButton";
            this.BrowseForBoot1FileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForBoot1FileButton.TabIndex = 1;
            this.BrowseForBoot1FileButton.Text = "Browse...";
            this.BrowseForBoot1FileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForBoot1FileButton.UseVisualStyleBackColor = true;
            this.BrowseForBoot1FileButton.Click += new System.EventHandler(this.BrowseForBoot1FileButton_Click);
            // 
            // SendFirmwareLoaderFileButton
            // 
            this.SendFirmwareLoaderFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendFirmwareLoaderFileButton.Image = global::BellaNia.Properties.Resources.printer_a_test_label;
            this.SendFirmwareLoaderFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SendFirmwareLoaderFileButton.Location = new System.Drawing.Point(711, 23);
            this.SendFirmwareLoaderFileButton.Name = "SendFirmwareLoaderFileButton";
            this.SendFirmwareLoaderFileButton.Size = new System.Drawing.Size(75, 23);
            this.SendFirmwareLoaderFileButton.TabIndex = 10;
            this.SendFirmwareLoaderFileButton.Text = "Send";
            this.SendFirmwareLoaderFileButton.UseVisualStyleBackColor = true;
            this.SendFirmwareLoaderFileButton.Click += new System.EventHandler(this.SendFirmwareLoaderFileButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ApplicationRadioButton);
            this.groupBox2.Controls.Add(this.Boot2RadioButton);
            this.groupBox2.Controls.Add(this.Boot1RadioButon);
            this.groupBox2.Location = new System.Drawing.Point(13, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(686, 48);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Perform updating while printer is running in:";
            // 
            // ApplicationRadioButton
            // 
            this.ApplicationRadioButton.AutoSize = true;
            this.ApplicationRadioButton.Checked = true;
            this.ApplicationRadioButton.Location = new System.Drawing.Point(347, 20);
            this.ApplicationRadioButton.Name = "ApplicationRadioButton";
            this.ApplicationRadioButton.Size = new System.Drawing.Size(107, 17);
            this.ApplicationRadioButton.TabIndex = 2;
            this.ApplicationRadioButton.TabStop = true;
            this.ApplicationRadioButton.Text = "Application Mode";
            this.ApplicationRadioButton.UseVisualStyleBackColor = true;
            // 
            // Boot2RadioButton
            // 
            this.Boot2RadioButton.AutoSize = true;
            this.Boot2RadioButton.Location = new System.Drawing.Point(187, 20);
            this.Boot2RadioButton.Name = "Boot2RadioButton";
            this.Boot2RadioButton.Size = new System.Drawing.Size(86, 17);
            this.Boot2RadioButton.TabIndex = 1;
            this.Boot2RadioButton.Text = "Boot 2 Mode";
            this.Boot2RadioButton.UseVisualStyleBackColor = true;
            this.Boot2RadioButton.CheckedChanged += new System.EventHandler(this.Boot2RadioButton_CheckedChanged);
            // 
            // Boot1RadioButon
            // 
            this.Boot1RadioButon.AutoSize = true;
            this.Boot1RadioButon.Location = new System.Drawing.Point(31, 20);
            this.Boot1RadioButon.Name = "Boot1RadioButon";
            this.Boot1RadioButon.Size = new System.Drawing.Size(86, 17);
            this.Boot1RadioButon.TabIndex = 0;
            this.Boot1RadioButon.Text = "Boot 1 Mode";
            this.Boot1RadioButon.UseVisualStyleBackColor = true;
            this.Boot1RadioButon.CheckedChanged += new System.EventHandler(this.Boot1RadioButon_CheckedChanged);
            // 
            // BinaryLoaderBackgroundWorker
            // 
            this.BinaryLoaderBackgroundWorker.WorkerReportsProgress = true;
            this.BinaryLoaderBackgroundWorker.WorkerSupportsCancellation = true;
            this.BinaryLoaderBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BinaryLoaderBackgroundWorker_DoWork);
            this.BinaryLoaderBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BinaryLoaderBackgroundWorker_ProgressChanged);
            this.BinaryLoaderBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BinaryLoaderBackgroundWorker_RunWorkerCompleted);
            // 
            // BinaryFileErrorProvider
            // 
            this.BinaryFileErrorProvider.ContainerControl = this;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.InformationTextBox);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(13, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(686, 99);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "NOTE:  This method ONLY supports for following firmwares";
            // 
            // InformationTextBox
            // 
            this.InformationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.InformationTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InformationTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InformationTextBox.Location = new System.Drawing.Point(31, 19);
            this.InformationTextBox.Multiline = true;
            this.InformationTextBox.Name = "InformationTextBox";
            this.InformationTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.InformationTextBox.Size = new System.Drawing.Size(649, 72);
            this.InformationTextBox.TabIndex = 1;
            this.InformationTextBox.Text = resources.GetString("InformationTextBox.Text");
            // 
            // Boot1GroupBox
            // 
            this.Boot1GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot1GroupBox.Controls.Add(this.Boot1FileComboBox);
            this.Boot1GroupBox.Controls.Add(this.BrowseForBoot1FileButton);
            this.Boot1GroupBox.Controls.Add(this.Boot1FilePropertyButton);
            this.Boot1GroupBox.Controls.Add(this.Boot1CheckBox);
            this.Boot1GroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Boot1GroupBox.Location = new System.Drawing.Point(6, 15);
            this.Boot1GroupBox.Name = "Boot1GroupBox";
            this.Boot1GroupBox.Size = new System.Drawing.Size(674, 51);
            this.Boot1GroupBox.TabIndex = 25;
            this.Boot1GroupBox.TabStop = false;
            // 
            // Boot2MGroupBox
            // 
            this.Boot2MGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot2MGroupBox.Controls.Add(this.Boot2FileComboBox);
            this.Boot2MGroupBox.Controls.Add(this.BrowseForBoot2FileButton);
            this.Boot2MGroupBox.Controls.Add(this.Boot2FilePropertyButton);
            this.Boot2MGroupBox.Controls.Add(this.Boot2FileCheckBox);
            this.Boot2MGroupBox.Location = new System.Drawing.Point(6, 68);
            this.Boot2MGroupBox.Name = "Boot2MGroupBox";
            this.Boot2MGroupBox.Size = new System.Drawing.Size(674, 51);
            this.Boot2MGroupBox.TabIndex = 26;
            this.Boot2MGroupBox.TabStop = false;
            // 
            // FirmwareGroupBox
            // 
            this.FirmwareGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FirmwareGroupBox.Controls.Add(this.FirmwareFileComboBox);
            this.FirmwareGroupBox.Controls.Add(this.BrowseForFirmwareFileButton);
            this.FirmwareGroupBox.Controls.Add(this.FirmwareFilePropertyButton);
            this.FirmwareGroupBox.Controls.Add(this.FirmwareFileCheckBox);
            this.FirmwareGroupBox.Location = new System.Drawing.Point(6, 118);
            this.FirmwareGroupBox.Name = "FirmwareGroupBox";
            this.FirmwareGroupBox.Size = new System.Drawing.Size(674, 51);
            this.FirmwareGroupBox.TabIndex = 27;
            this.FirmwareGroupBox.TabStop = false;
            // 
            // BRIBERIO_BinaryFilesLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 443);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.SendFirmwareLoaderFileButton);
            this.Controls.Add(this.SelectFilesGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(814, 482);
            this.Name = "BRIBERIO_BinaryFilesLoader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Printer via File Streaming Method...";
            this.Load += new System.EventHandler(this.BRIBERIO_BinaryFilesLoader_Load);
            this.SelectFilesGroupBox.ResumeLayout(false);
            this.SelectFilesGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryFileErrorProvider)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.Boot1GroupBox.ResumeLayout(false);
            this.Boot1GroupBox.PerformLayout();
            this.Boot2MGroupBox.ResumeLayout(false);
            this.Boot2MGroupBox.PerformLayout();
            this.FirmwareGroupBox.ResumeLayout(false);
            this.FirmwareGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button DoneButton;
        private System.Windows.Forms.GroupBox SelectFilesGroupBox;
        private System.Windows.Forms.Button Boot1FilePropertyButton;
        private System.Windows.Forms.Label DelayUnitLabel;
        private System.Windows.Forms.ComboBox DelayTimeComboBox;
        private System.Windows.Forms.Label DelayLabel;
        private System.Windows.Forms.Label DataBlockSizeUnitLabel;
        private System.Windows.Forms.ComboBox BlockSizeComboBox;
        private System.Windows.Forms.ComboBox Boot1FileComboBox;
        private System.Windows.Forms.Label DataBlockSizeLabel;
        private System.Windows.Forms.Button BrowseForBoot1FileButton;
        private System.Windows.Forms.Button SendFirmwareLoaderFileButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton ApplicationRadioButton;
        private System.Windows.Forms.RadioButton Boot2RadioButton;
        private System.Windows.Forms.RadioButton Boot1RadioButon;
        private System.Windows.Forms.CheckBox FirmwareFileCheckBox;
        private System.Windows.Forms.Button FirmwareFilePropertyButton;
        private System.Windows.Forms.ComboBox FirmwareFileComboBox;
        private System.Windows.Forms.Button BrowseForFirmwareFileButton;
        private System.Windows.Forms.CheckBox Boot2FileCheckBox;
        private System.Windows.Forms.Button Boot2FilePropertyButton;
        private System.Windows.Forms.ComboBox Boot2FileComboBox;
        private System.Windows.Forms.Button BrowseForBoot2FileButton;
        private System.Windows.Forms.CheckBox Boot1CheckBox;
        private System.ComponentModel.BackgroundWorker BinaryLoaderBackgroundWorker;
        private System.Windows.Forms.ErrorProvider BinaryFileErrorProvider;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox InformationTextBox;
        private System.Windows.Forms.Label NoteLabel;
        private System.Windows.Forms.GroupBox FirmwareGroupBox;
        private System.Windows.Forms.GroupBox Boot2MGroupBox;
        private System.Windows.Forms.GroupBox Boot1GroupBox;
    }
}
