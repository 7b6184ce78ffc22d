namespace BellaNia
{
    partial class BRIBERIOBoot1Boot2LoaderForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIOBoot1Boot2LoaderForm));
            this.Boot2FileComboBox = new System.Windows.Forms.ComboBox();
            this.BrowseForBoot2FileButton = new System.Windows.Forms.Button();
            this.SendBoot2LoaderFileButton = new System.Windows.Forms.Button();
            this.Boot2GroupBox = new System.Windows.Forms.GroupBox();
            this.Boot2PropertyButton = new System.Windows.Forms.Button();
            this.EraseSysUserPartionCheckBox = new System.Windows.Forms.CheckBox();
            this.EraseSysUserGroupBox = new System.Windows.Forms.GroupBox();
            this.EraseUserPartitionRadioButton = new System.Windows.Forms.RadioButton();
            this.EraseSysUserPartitionRadioButton = new System.Windows.Forms.RadioButton();
            this.DownloadBoot2FileCheckBox = new System.Windows.Forms.CheckBox();
            this.StartingBlockNumberComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.DelayTimeComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BlockSizeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Boot2LoaderOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BootFileLoaderBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.DoneButton = new System.Windows.Forms.Button();
            this.BOOT2ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.Boot2LoaderToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Boot1GroupBox = new System.Windows.Forms.GroupBox();
            this.BOOT1PropertyButton = new System.Windows.Forms.Button();
            this.DownloadBoot1FileCheckBox = new System.Windows.Forms.CheckBox();
            this.Boot1FileComboBox = new System.Windows.Forms.ComboBox();
            this.BrowseForBoot1FileCombobox = new System.Windows.Forms.Button();
            this.Boot1LoaderOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.RepeatOnCheckBox = new System.Windows.Forms.CheckBox();
            this.ToggleBoot1FileCheckBox = new System.Windows.Forms.CheckBox();
            this.DebugGroupBox = new System.Windows.Forms.GroupBox();
            this.GeneralGroupBox = new System.Windows.Forms.GroupBox();
            this.MBootGroupBox = new System.Windows.Forms.GroupBox();
            this.EraseMasterBootRecordCheckBox = new System.Windows.Forms.CheckBox();
            this.PropertyForMBootButton = new System.Windows.Forms.Button();
            this.MBootCheckBox = new System.Windows.Forms.CheckBox();
            this.MBootCombo = new System.Windows.Forms.ComboBox();
            this.BrowseForMBootFileButton = new System.Windows.Forms.Button();
            this.PrinterMemoryModelgroupBox = new System.Windows.Forms.GroupBox();
            this.NandFlashRadioButton = new System.Windows.Forms.RadioButton();
            this.ManagedFlashRadioButton = new System.Windows.Forms.RadioButton();
            this.Boot2GroupBox.SuspendLayout();
            this.EraseSysUserGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BOOT2ErrorProvider)).BeginInit();
            this.Boot1GroupBox.SuspendLayout();
            this.DebugGroupBox.SuspendLayout();
            this.GeneralGroupBox.SuspendLayout();
            this.MBootGroupBox.SuspendLayout();
            this.PrinterMemoryModelgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Boot2FileComboBox
            // 
            this.Boot2FileComboBox.AllowDrop = true;
            this.Boot2FileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot2FileComboBox.FormattingEnabled = true;
            this.Boot2FileComboBox.Location = new System.Drawing.Point(11, 33);
            this.Boot2FileComboBox.Name = "Boot2FileComboBox";
            this.Boot2FileComboBox.Size = new System.Drawing.Size(447, 21);
            this.Boot2FileComboBox.TabIndex = 2;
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
            this.BrowseForBoot2FileButton.Location = new System.Drawing.Point(462, 33);
            this.BrowseForBoot2FileButton.Name = "BrowseForBoot2FileButton";
            this.BrowseForBoot2FileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForBoot2FileButton.TabIndex = 3;
            this.BrowseForBoot2FileButton.Text = "Browse...";
            this.BrowseForBoot2FileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForBoot2FileButton.UseVisualStyleBackColor = true;
            this.BrowseForBoot2FileButton.Click += new System.EventHandler(this.BrowseForBoot2FileButton_Click);
            // 
            // SendBoot2LoaderFileButton
            // 
            this.SendBoot2LoaderFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendBoot2LoaderFileButton.Enabled = false;
            this.SendBoot2LoaderFileButton.Image = global::BellaNia.Properties.Resources.printer_a_test_label;
            this.SendBoot2LoaderFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SendBoot2LoaderFileButton.Location = new System.Drawing.Point(587, 10);
            this.SendBoot2LoaderFileButton.Name = "SendBoot2LoaderFileButton";
            this.SendBoot2LoaderFileButton.Size = new System.Drawing.Size(75, 23);
            this.SendBoot2LoaderFileButton.TabIndex = 5;
            this.SendBoot2LoaderFileButton.Text = "Send";
            this.SendBoot2LoaderFileButton.UseVisualStyleBackColor = true;
            this.SendBoot2LoaderFileButton.Click += new System.EventHandler(this.SendBoot2LoaderFileButton_Click);
            // 
            // Boot2GroupBox
            // 
            this.Boot2GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot2GroupBox.Controls.Add(this.Boot2PropertyButton);
            this.Boot2GroupBox.Controls.Add(this.EraseSysUserPartionCheckBox);
            this.Boot2GroupBox.Controls.Add(this.EraseSysUserGroupBox);
            this.Boot2GroupBox.Controls.Add(this.DownloadBoot2FileCheckBox);
            this.Boot2GroupBox.Controls.Add(this.Boot2FileComboBox);
            this.Boot2GroupBox.Controls.Add(this.BrowseForBoot2FileButton);
            this.Boot2GroupBox.Location = new System.Drawing.Point(3, 137);
            this.Boot2GroupBox.Name = "Boot2GroupBox";
            this.Boot2GroupBox.Size = new System.Drawing.Size(551, 141);
            this.Boot2GroupBox.TabIndex = 2;
            this.Boot2GroupBox.TabStop = false;
            this.Boot2GroupBox.Text = "BOOT 2 Information";
            // 
            // Boot2PropertyButton
            // 
            this.Boot2PropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot2PropertyButton.CausesValidation = false;
            this.Boot2PropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.Boot2PropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Boot2PropertyButton.Location = new System.Drawing.Point(462, 10);
            this.Boot2PropertyButton.Name = "Boot2PropertyButton";
            this.Boot2PropertyButton.Size = new System.Drawing.Size(75, 23);
            this.Boot2PropertyButton.TabIndex = 1;
            this.Boot2PropertyButton.Text = "Property";
            this.Boot2PropertyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Boot2PropertyButton.UseVisualStyleBackColor = true;
            this.Boot2PropertyButton.Click += new System.EventHandler(this.Boot2PropertyButton_Click);
            // 
            // EraseSysUserPartionCheckBox
            // 
            this.EraseSysUserPartionCheckBox.AutoSize = true;
            this.EraseSysUserPartionCheckBox.ForeColor = System.Drawing.Color.Red;
            this.EraseSysUserPartionCheckBox.Location = new System.Drawing.Point(56, 61);
            this.EraseSysUserPartionCheckBox.Name = "EraseSysUserPartionCheckBox";
            this.EraseSysUserPartionCheckBox.Size = new System.Drawing.Size(264, 17);
            this.EraseSysUserPartionCheckBox.TabIndex = 4;
            this.EraseSysUserPartionCheckBox.Text = "Erase App and/or User Area - Use With CAUTION";
            this.Boot2LoaderToolTip.SetToolTip(this.EraseSysUserPartionCheckBox, "Caution!  Select this check box if you want to erase the System and User area pri" +
                    "or to download Boot 2 into printer.");
            this.EraseSysUserPartionCheckBox.UseVisualStyleBackColor = true;
            this.EraseSysUserPartionCheckBox.CheckedChanged += new System.EventHandler(this.EraseSysUserPartionCheckBox_CheckedChanged);
            // 
            // EraseSysUserGroupBox
            // 
            this.EraseSysUserGroupBox.Controls.Add(this.EraseUserPartitionRadioButton);
            this.EraseSysUserGroupBox.Controls.Add(this.EraseSysUserPartitionRadioButton);
            this.EraseSysUserGroupBox.Enabled = false;
            this.EraseSysUserGroupBox.Location = new System.Drawing.Point(54, 74);
            this.EraseSysUserGroupBox.Name = "EraseSysUserGroupBox";
            this.EraseSysUserGroupBox.Size = new System.Drawing.Size(369, 51);
            this.EraseSysUserGroupBox.TabIndex = 5;
            this.EraseSysUserGroupBox.TabStop = false;
            // 
            // EraseUserPartitionRadioButton
            // 
            this.EraseUserPartitionRadioButton.AutoSize = true;
            this.EraseUserPartitionRadioButton.Location = new System.Drawing.Point(212, 16);
            this.EraseUserPartitionRadioButton.Name = "EraseUserPartitionRadioButton";
            this.EraseUserPartitionRadioButton.Size = new System.Drawing.Size(126, 17);
            this.EraseUserPartitionRadioButton.TabIndex = 1;
            this.EraseUserPartitionRadioButton.Text = "Erase User Area Only";
            this.EraseUserPartitionRadioButton.UseVisualStyleBackColor = true;
            // 
            // EraseSysUserPartitionRadioButton
            // 
            this.EraseSysUserPartitionRadioButton.AutoSize = true;
            this.EraseSysUserPartitionRadioButton.Checked = true;
            this.EraseSysUserPartitionRadioButton.Location = new System.Drawing.Point(28, 16);
            this.EraseSysUserPartitionRadioButton.Name = "EraseSysUserPartitionRadioButton";
            this.EraseSysUserPartitionRadioButton.Size = new System.Drawing.Size(145, 17);
            this.EraseSysUserPartitionRadioButton.TabIndex = 0;
            this.EraseSysUserPartitionRadioButton.TabStop = true;
            this.EraseSysUserPartitionRadioButton.Text = "Erase App and User Area";
            this.EraseSysUserPartitionRadioButton.UseVisualStyleBackColor = true;
            // 
            // DownloadBoot2FileCheckBox
            // 
            this.DownloadBoot2FileCheckBox.AutoSize = true;
            this.DownloadBoot2FileCheckBox.Location = new System.Drawing.Point(13, 16);
            this.DownloadBoot2FileCheckBox.Name = "DownloadBoot2FileCheckBox";
            this.DownloadBoot2FileCheckBox.Size = new System.Drawing.Size(181, 17);
            this.DownloadBoot2FileCheckBox.TabIndex = 0;
            this.DownloadBoot2FileCheckBox.Text = "Select and Download Boot 2 file:";
            this.DownloadBoot2FileCheckBox.UseVisualStyleBackColor = true;
            this.DownloadBoot2FileCheckBox.CheckedChanged += new System.EventHandler(this.DownloadBoot2FileCheckBox_CheckedChanged);
            // 
            // StartingBlockNumberComboBox
            // 
            this.StartingBlockNumberComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StartingBlockNumberComboBox.FormattingEnabled = true;
            this.StartingBlockNumberComboBox.Items.AddRange(new object[] {
            "0",
            "33"});
            this.StartingBlockNumberComboBox.Location = new System.Drawing.Point(244, 66);
            this.StartingBlockNumberComboBox.Name = "StartingBlockNumberComboBox";
            this.StartingBlockNumberComboBox.Size = new System.Drawing.Size(213, 21);
            this.StartingBlockNumberComboBox.TabIndex = 7;
            this.StartingBlockNumberComboBox.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(222, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Starting Block Number (0:firmware; 33:Boot2):";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(459, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "miliseconds";
            // 
            // DelayTimeComboBox
            // 
            this.DelayTimeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.DelayTimeComboBox.Location = new System.Drawing.Point(244, 40);
            this.DelayTimeComboBox.MaxLength = 6;
            this.DelayTimeComboBox.Name = "DelayTimeComboBox";
            this.DelayTimeComboBox.Size = new System.Drawing.Size(213, 21);
            this.DelayTimeComboBox.TabIndex = 4;
            this.DelayTimeComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.DelayTimeComboBox_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(213, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Delay between each package transmission:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(460, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "bytes";
            // 
            // BlockSizeComboBox
            // 
            this.BlockSizeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            "40960",
            "65536"});
            this.BlockSizeComboBox.Location = new System.Drawing.Point(244, 16);
            this.BlockSizeComboBox.MaxLength = 6;
            this.BlockSizeComboBox.Name = "BlockSizeComboBox";
            this.BlockSizeComboBox.Size = new System.Drawing.Size(213, 21);
            this.BlockSizeComboBox.TabIndex = 1;
            this.BlockSizeComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.BlockSizeComboBox_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Data block size for each package transmission:";
            // 
            // Boot2LoaderOpenFileDialog
            // 
            this.Boot2LoaderOpenFileDialog.DefaultExt = "bin";
            this.Boot2LoaderOpenFileDialog.Filter = "Boot2 files|*.bin|All files|*.*";
            this.Boot2LoaderOpenFileDialog.SupportMultiDottedExtensions = true;
            this.Boot2LoaderOpenFileDialog.Title = "Select a Boot2 file:";
            // 
            // BootFileLoaderBackgroundWorker
            // 
            this.BootFileLoaderBackgroundWorker.WorkerReportsProgress = true;
            this.BootFileLoaderBackgroundWorker.WorkerSupportsCancellation = true;
            this.BootFileLoaderBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Boot2LoaderBackgroundWorker_DoWork);
            this.BootFileLoaderBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Boot2LoaderBackgroundWorker_ProgressChanged);
            this.BootFileLoaderBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Boot2LoaderBackgroundWorker_RunWorkerCompleted);
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.CausesValidation = false;
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(587, 42);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 6;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // BOOT2ErrorProvider
            // 
            this.BOOT2ErrorProvider.ContainerControl = this;
            // 
            // Boot1GroupBox
            // 
            this.Boot1GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot1GroupBox.Controls.Add(this.BOOT1PropertyButton);
            this.Boot1GroupBox.Controls.Add(this.DownloadBoot1FileCheckBox);
            this.Boot1GroupBox.Controls.Add(this.Boot1FileComboBox);
            this.Boot1GroupBox.Controls.Add(this.BrowseForBoot1FileCombobox);
            this.Boot1GroupBox.Location = new System.Drawing.Point(3, 51);
            this.Boot1GroupBox.Name = "Boot1GroupBox";
            this.Boot1GroupBox.Size = new System.Drawing.Size(551, 77);
            this.Boot1GroupBox.TabIndex = 1;
            this.Boot1GroupBox.TabStop = false;
            this.Boot1GroupBox.Text = "BOOT 1 Information";
            // 
            // BOOT1PropertyButton
            // 
            this.BOOT1PropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BOOT1PropertyButton.CausesValidation = false;
            this.BOOT1PropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.BOOT1PropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BOOT1PropertyButton.Location = new System.Drawing.Point(464, 9);
            this.BOOT1PropertyButton.Name = "BOOT1PropertyButton";
            this.BOOT1PropertyButton.Size = new System.Drawing.Size(75, 23);
            this.BOOT1PropertyButton.TabIndex = 1;
            this.BOOT1PropertyButton.Text = "Property";
            this.BOOT1PropertyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BOOT1PropertyButton.UseVisualStyleBackColor = true;
            this.BOOT1PropertyButton.Click += new System.EventHandler(this.BOOT1PropertyButton_Click);
            // 
            // DownloadBoot1FileCheckBox
            // 
            this.DownloadBoot1FileCheckBox.AutoSize = true;
            this.DownloadBoot1FileCheckBox.Location = new System.Drawing.Point(13, 14);
            this.DownloadBoot1FileCheckBox.Name = "DownloadBoot1FileCheckBox";
            this.DownloadBoot1FileCheckBox.Size = new System.Drawing.Size(181, 17);
            this.DownloadBoot1FileCheckBox.TabIndex = 0;
            this.DownloadBoot1FileCheckBox.Text = "Select and Download Boot 1 file:";
            this.DownloadBoot1FileCheckBox.UseVisualStyleBackColor = true;
            this.DownloadBoot1FileCheckBox.CheckedChanged += new System.EventHandler(this.DownloadBoot1FileCheckBox_CheckedChanged);
            // 
            // Boot1FileComboBox
            // 
            this.Boot1FileComboBox.AllowDrop = true;
            this.Boot1FileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot1FileComboBox.FormattingEnabled = true;
            this.Boot1FileComboBox.Location = new System.Drawing.Point(11, 32);
            this.Boot1FileComboBox.Name = "Boot1FileComboBox";
            this.Boot1FileComboBox.Size = new System.Drawing.Size(447, 21);
            this.Boot1FileComboBox.TabIndex = 2;
            this.Boot1FileComboBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.Boot1FileComboBox_DragDrop);
            this.Boot1FileComboBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.Boot1FileComboBox_DragEnter);
            // 
            // BrowseForBoot1FileCombobox
            // 
            this.BrowseForBoot1FileCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForBoot1FileCombobox.CausesValidation = false;
            this.BrowseForBoot1FileCombobox.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForBoot1FileCombobox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForBoot1FileCombobox.Location = new System.Drawing.Point(464, 32);
            this.BrowseForBoot1FileCombobox.Name = "BrowseForBoot1FileCombobox";
            this.BrowseForBoot1FileCombobox.Size = new System.Drawing.Size(75, 23);
            this.BrowseForBoot1FileCombobox.TabIndex = 3;
            this.BrowseForBoot1FileCombobox.Text = "Browse...";
            this.BrowseForBoot1FileCombobox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForBoot1FileCombobox.UseVisualStyleBackColor = true;
            this.BrowseForBoot1FileCombobox.Click += new System.EventHandler(this.BrowseForBoot1FileCombobox_Click);
            // 
            // Boot1LoaderOpenFileDialog
            // 
            this.Boot1LoaderOpenFileDialog.DefaultExt = "bin";
            this.Boot1LoaderOpenFileDialog.Filter = "Boot1 files|*.bin|All files|*.*";
            this.Boot1LoaderOpenFileDialog.SupportMultiDottedExtensions = true;
            this.Boot1LoaderOpenFileDialog.Title = "Select a Boot1 file:";
            // 
            // RepeatOnCheckBox
            // 
            this.RepeatOnCheckBox.AutoSize = true;
            this.RepeatOnCheckBox.Location = new System.Drawing.Point(6, 35);
            this.RepeatOnCheckBox.Name = "RepeatOnCheckBox";
            this.RepeatOnCheckBox.Size = new System.Drawing.Size(78, 17);
            this.RepeatOnCheckBox.TabIndex = 0;
            this.RepeatOnCheckBox.Text = "Repeat On";
            this.RepeatOnCheckBox.UseVisualStyleBackColor = true;
            // 
            // ToggleBoot1FileCheckBox
            // 
            this.ToggleBoot1FileCheckBox.AutoSize = true;
            this.ToggleBoot1FileCheckBox.Location = new System.Drawing.Point(6, 57);
            this.ToggleBoot1FileCheckBox.Name = "ToggleBoot1FileCheckBox";
            this.ToggleBoot1FileCheckBox.Size = new System.Drawing.Size(87, 17);
            this.ToggleBoot1FileCheckBox.TabIndex = 1;
            this.ToggleBoot1FileCheckBox.Text = "ToggleBoot1";
            this.ToggleBoot1FileCheckBox.UseVisualStyleBackColor = true;
            // 
            // DebugGroupBox
            // 
            this.DebugGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DebugGroupBox.Controls.Add(this.ToggleBoot1FileCheckBox);
            this.DebugGroupBox.Controls.Add(this.RepeatOnCheckBox);
            this.DebugGroupBox.Location = new System.Drawing.Point(569, 151);
            this.DebugGroupBox.Name = "DebugGroupBox";
            this.DebugGroupBox.Size = new System.Drawing.Size(97, 100);
            this.DebugGroupBox.TabIndex = 7;
            this.DebugGroupBox.TabStop = false;
            this.DebugGroupBox.Text = "For Testing Boot1/Boot2";
            this.DebugGroupBox.Visible = false;
            // 
            // GeneralGroupBox
            // 
            this.GeneralGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GeneralGroupBox.Controls.Add(this.DelayTimeComboBox);
            this.GeneralGroupBox.Controls.Add(this.BlockSizeComboBox);
            this.GeneralGroupBox.Controls.Add(this.StartingBlockNumberComboBox);
            this.GeneralGroupBox.Controls.Add(this.label1);
            this.GeneralGroupBox.Controls.Add(this.label6);
            this.GeneralGroupBox.Controls.Add(this.label2);
            this.GeneralGroupBox.Controls.Add(this.label4);
            this.GeneralGroupBox.Controls.Add(this.label5);
            this.GeneralGroupBox.Location = new System.Drawing.Point(3, 409);
            this.GeneralGroupBox.Name = "GeneralGroupBox";
            this.GeneralGroupBox.Size = new System.Drawing.Size(550, 100);
            this.GeneralGroupBox.TabIndex = 4;
            this.GeneralGroupBox.TabStop = false;
            this.GeneralGroupBox.Text = "General";
            // 
            // MBootGroupBox
            // 
            this.MBootGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MBootGroupBox.Controls.Add(this.EraseMasterBootRecordCheckBox);
            this.MBootGroupBox.Controls.Add(this.PropertyForMBootButton);
            this.MBootGroupBox.Controls.Add(this.MBootCheckBox);
            this.MBootGroupBox.Controls.Add(this.MBootCombo);
            this.MBootGroupBox.Controls.Add(this.BrowseForMBootFileButton);
            this.MBootGroupBox.Location = new System.Drawing.Point(3, 289);
            this.MBootGroupBox.Name = "MBootGroupBox";
            this.MBootGroupBox.Size = new System.Drawing.Size(551, 112);
            this.MBootGroupBox.TabIndex = 3;
            this.MBootGroupBox.TabStop = false;
            this.MBootGroupBox.Text = "Managed Flash BOOT Information";
            this.MBootGroupBox.Visible = false;
            // 
            // EraseMasterBootRecordCheckBox
            // 
            this.EraseMasterBootRecordCheckBox.AutoSize = true;
            this.EraseMasterBootRecordCheckBox.ForeColor = System.Drawing.Color.Red;
            this.EraseMasterBootRecordCheckBox.Location = new System.Drawing.Point(54, 64);
            this.EraseMasterBootRecordCheckBox.Name = "EraseMasterBootRecordCheckBox";
            this.EraseMasterBootRecordCheckBox.Size = new System.Drawing.Size(414, 17);
            this.EraseMasterBootRecordCheckBox.TabIndex = 4;
            this.EraseMasterBootRecordCheckBox.Text = "Erase Master Boot Record (RePartitioning and ReFormating) - Use With CAUTION";
            this.EraseMasterBootRecordCheckBox.UseVisualStyleBackColor = true;
            // 
            // PropertyForMBootButton
            // 
            this.PropertyForMBootButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PropertyForMBootButton.CausesValidation = false;
            this.PropertyForMBootButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.PropertyForMBootButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PropertyForMBootButton.Location = new System.Drawing.Point(464, 11);
            this.PropertyForMBootButton.Name = "PropertyForMBootButton";
            this.PropertyForMBootButton.Size = new System.Drawing.Size(75, 23);
            this.PropertyForMBootButton.TabIndex = 1;
            this.PropertyForMBootButton.Text = "Property";
            this.PropertyForMBootButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PropertyForMBootButton.UseVisualStyleBackColor = true;
            this.PropertyForMBootButton.Click += new System.EventHandler(this.PropertyForMBootButton_Click);
            // 
            // MBootCheckBox
            // 
            this.MBootCheckBox.AutoSize = true;
            this.MBootCheckBox.Location = new System.Drawing.Point(13, 18);
            this.MBootCheckBox.Name = "MBootCheckBox";
            this.MBootCheckBox.Size = new System.Drawing.Size(184, 17);
            this.MBootCheckBox.TabIndex = 0;
            this.MBootCheckBox.Text = "Select and Download M Boot file:";
            this.MBootCheckBox.UseVisualStyleBackColor = true;
            this.MBootCheckBox.CheckedChanged += new System.EventHandler(this.MBootCheckBox_CheckedChanged);
            // 
            // MBootCombo
            // 
            this.MBootCombo.AllowDrop = true;
            this.MBootCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MBootCombo.FormattingEnabled = true;
            this.MBootCombo.Location = new System.Drawing.Point(11, 37);
            this.MBootCombo.Name = "MBootCombo";
            this.MBootCombo.Size = new System.Drawing.Size(447, 21);
            this.MBootCombo.TabIndex = 2;
            this.MBootCombo.DragDrop += new System.Windows.Forms.DragEventHandler(this.MBootCombo_DragDrop);
            this.MBootCombo.DragEnter += new System.Windows.Forms.DragEventHandler(this.MBootCombo_DragEnter);
            // 
            // BrowseForMBootFileButton
            // 
            this.BrowseForMBootFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForMBootFileButton.CausesValidation = false;
            this.BrowseForMBootFileButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForMBootFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForMBootFileButton.Location = new System.Drawing.Point(464, 36);
            this.BrowseForMBootFileButton.Name = "BrowseForMBootFileButton";
            this.BrowseForMBootFileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForMBootFileButton.TabIndex = 3;
            this.BrowseForMBootFileButton.Text = "Browse...";
            this.BrowseForMBootFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForMBootFileButton.UseVisualStyleBackColor = true;
            this.BrowseForMBootFileButton.Click += new System.EventHandler(this.BrowseForMBootFileButton_Click);
            // 
            // PrinterMemoryModelgroupBox
            // 
            this.PrinterMemoryModelgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrinterMemoryModelgroupBox.Controls.Add(this.ManagedFlashRadioButton);
            this.PrinterMemoryModelgroupBox.Controls.Add(this.NandFlashRadioButton);
            this.PrinterMemoryModelgroupBox.Location = new System.Drawing.Point(3, 3);
            this.PrinterMemoryModelgroupBox.Name = "PrinterMemoryModelgroupBox";
            this.PrinterMemoryModelgroupBox.Size = new System.Drawing.Size(552, 42);
            this.PrinterMemoryModelgroupBox.TabIndex = 0;
            this.PrinterMemoryModelgroupBox.TabStop = false;
            this.PrinterMemoryModelgroupBox.Text = "Select Printer Memory Model:";
            // 
            // NandFlashRadioButton
            // 
            this.NandFlashRadioButton.AutoSize = true;
            this.NandFlashRadioButton.Checked = true;
            this.NandFlashRadioButton.Location = new System.Drawing.Point(126, 20);
            this.NandFlashRadioButton.Name = "NandFlashRadioButton";
            this.NandFlashRadioButton.Size = new System.Drawing.Size(84, 17);
            this.NandFlashRadioButton.TabIndex = 0;
            this.NandFlashRadioButton.TabStop = true;
            this.NandFlashRadioButton.Text = "NAND Flash";
            this.NandFlashRadioButton.UseVisualStyleBackColor = true;
            // 
            // ManagedFlashRadioButton
            // 
            this.ManagedFlashRadioButton.AutoSize = true;
            this.ManagedFlashRadioButton.Location = new System.Drawing.Point(306, 20);
            this.ManagedFlashRadioButton.Name = "ManagedFlashRadioButton";
            this.ManagedFlashRadioButton.Size = new System.Drawing.Size(98, 17);
            this.ManagedFlashRadioButton.TabIndex = 1;
            this.ManagedFlashRadioButton.Text = "Managed Flash";
            this.ManagedFlashRadioButton.UseVisualStyleBackColor = true;
            this.ManagedFlashRadioButton.CheckedChanged += new System.EventHandler(this.ManagedFlashRadioButton_CheckedChanged);
            // 
            // BRIBERIOBoot1Boot2LoaderForm
            // 
            this.AcceptButton = this.SendBoot2LoaderFileButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.DoneButton;
            this.ClientSize = new System.Drawing.Size(672, 522);
            this.Controls.Add(this.PrinterMemoryModelgroupBox);
            this.Controls.Add(this.MBootGroupBox);
            this.Controls.Add(this.DebugGroupBox);
            this.Controls.Add(this.Boot1GroupBox);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.Boot2GroupBox);
            this.Controls.Add(this.SendBoot2LoaderFileButton);
            this.Controls.Add(this.GeneralGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(540, 350);
            this.Name = "BRIBERIOBoot1Boot2LoaderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Boot File Loader using RS232 Serial Port ONLY";
            this.Load += new System.EventHandler(this.BRIBERIOBoot2Loader_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BRIBERIOBoot2Loader_MouseClick);
            this.Boot2GroupBox.ResumeLayout(false);
            this.Boot2GroupBox.PerformLayout();
            this.EraseSysUserGroupBox.ResumeLayout(false);
            this.EraseSysUserGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BOOT2ErrorProvider)).EndInit();
            this.Boot1GroupBox.ResumeLayout(false);
            this.Boot1GroupBox.PerformLayout();
            this.DebugGroupBox.ResumeLayout(false);
            this.DebugGroupBox.PerformLayout();
            this.GeneralGroupBox.ResumeLayout(false);
            this.GeneralGroupBox.PerformLayout();
            this.MBootGroupBox.ResumeLayout(false);
            this.MBootGroupBox.PerformLayout();
            this.PrinterMemoryModelgroupBox.ResumeLayout(false);
            this.PrinterMemoryModelgroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
