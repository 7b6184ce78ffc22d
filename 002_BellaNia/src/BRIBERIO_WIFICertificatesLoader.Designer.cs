namespace BellaNia
{
    partial class BRIBERIO_WIFICertificatesLoader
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_WIFICertificatesLoader));
            this.DoneButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CACertPropertyButton = new System.Windows.Forms.Button();
            this.CACertificateTextBox = new System.Windows.Forms.TextBox();
            this.CACertificateCheckBox = new System.Windows.Forms.CheckBox();
            this.BrowseForWIFIServerCertificate1FileButton = new System.Windows.Forms.Button();
            this.SendFileButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CommonNameCheckBox = new System.Windows.Forms.CheckBox();
            this.CommonNameTextBox = new System.Windows.Forms.TextBox();
            this.ClientCertPropertyButton = new System.Windows.Forms.Button();
            this.ClientPrivateKeyPropertyButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DoNotUseClientCertificate = new System.Windows.Forms.RadioButton();
            this.UseClientCertificateRadioButton = new System.Windows.Forms.RadioButton();
            this.UseClientCertificateCheckBox = new System.Windows.Forms.CheckBox();
            this.ClientPrivateKeyPasswordCountLabel = new System.Windows.Forms.Label();
            this.ClientPrivateKeyPasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.ClientCertificateTextBox = new System.Windows.Forms.TextBox();
            this.ClientPrivateKeyPasswordTextBox = new System.Windows.Forms.TextBox();
            this.ClientCertificateCheckBox = new System.Windows.Forms.CheckBox();
            this.BrowseForWIFIClientCertificate1FileButton = new System.Windows.Forms.Button();
            this.BrowseForPrivateKey1FileButton = new System.Windows.Forms.Button();
            this.ClientPrivateKeyTextBox = new System.Windows.Forms.TextBox();
            this.ClientPrivateKeyCheckBox = new System.Windows.Forms.CheckBox();
            this.CertificateLoaderOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.WIFICertificateLoaderBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.CausesValidation = false;
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(660, 37);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 12;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CACertPropertyButton);
            this.groupBox1.Controls.Add(this.CACertificateTextBox);
            this.groupBox1.Controls.Add(this.CACertificateCheckBox);
            this.groupBox1.Controls.Add(this.BrowseForWIFIServerCertificate1FileButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(643, 70);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WIFI Certificate for Printer to validate RADIUS server";
            // 
            // CACertPropertyButton
            // 
            this.CACertPropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CACertPropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.CACertPropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CACertPropertyButton.Location = new System.Drawing.Point(560, 37);
            this.CACertPropertyButton.Name = "CACertPropertyButton";
            this.CACertPropertyButton.Size = new System.Drawing.Size(75, 23);
            this.CACertPropertyButton.TabIndex = 7;
            this.CACertPropertyButton.Text = "Property";
            this.CACertPropertyButton.UseVisualStyleBackColor = true;
            this.CACertPropertyButton.Click += new System.EventHandler(this.CACertPropertyButton_Click);
            // 
            // CACertificateTextBox
            // 
            this.CACertificateTextBox.AllowDrop = true;
            this.CACertificateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CACertificateTextBox.Location = new System.Drawing.Point(11, 39);
            this.CACertificateTextBox.Name = "CACertificateTextBox";
            this.CACertificateTextBox.ReadOnly = true;
            this.CACertificateTextBox.Size = new System.Drawing.Size(467, 20);
            this.CACertificateTextBox.TabIndex = 6;
            this.CACertificateTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.CACertificateTextBox_DragDrop);
            this.CACertificateTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.CACertificateTextBox_DragEnter);
            // 
            // CACertificateCheckBox
            // 
            this.CACertificateCheckBox.AutoSize = true;
            this.CACertificateCheckBox.Location = new System.Drawing.Point(11, 21);
            this.CACertificateCheckBox.Name = "CACertificateCheckBox";
            this.CACertificateCheckBox.Size = new System.Drawing.Size(141, 17);
            this.CACertificateCheckBox.TabIndex = 2;
            this.CACertificateCheckBox.Text = "Download CA Certificate";
            this.CACertificateCheckBox.UseVisualStyleBackColor = true;
            // 
            // BrowseForWIFIServerCertificate1FileButton
            // 
            this.BrowseForWIFIServerCertificate1FileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForWIFIServerCertificate1FileButton.CausesValidation = false;
            this.BrowseForWIFIServerCertificate1FileButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForWIFIServerCertificate1FileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForWIFIServerCertificate1FileButton.Location = new System.Drawing.Point(484, 37);
            this.BrowseForWIFIServerCertificate1FileButton.Name = "BrowseForWIFIServerCertificate1FileButton";
            this.BrowseForWIFIServerCertificate1FileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForWIFIServerCertificate1FileButton.TabIndex = 1;
            this.BrowseForWIFIServerCertificate1FileButton.Text = "Browse...";
            this.BrowseForWIFIServerCertificate1FileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForWIFIServerCertificate1FileButton.UseVisualStyleBackColor = true;
            this.BrowseForWIFIServerCertificate1FileButton.Click += new System.EventHandler(this.BrowseForWIFIServerCertificate1FileButton_Click);
            // 
            // SendFileButton
            // 
            this.SendFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendFileButton.Image = global::BellaNia.Properties.Resources.printer_a_test_label;
            this.SendFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SendFileButton.Location = new System.Drawing.Point(660, 8);
            this.SendFileButton.Name = "SendFileButton";
            this.SendFileButton.Size = new System.Drawing.Size(75, 23);
            this.SendFileButton.TabIndex = 10;
            this.SendFileButton.Text = "Send";
            this.SendFileButton.UseVisualStyleBackColor = true;
            this.SendFileButton.Click += new System.EventHandler(this.SendFileButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.CommonNameCheckBox);
            this.groupBox2.Controls.Add(this.CommonNameTextBox);
            this.groupBox2.Controls.Add(this.ClientCertPropertyButton);
            this.groupBox2.Controls.Add(this.ClientPrivateKeyPropertyButton);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.ClientPrivateKeyPasswordCountLabel);
            this.groupBox2.Controls.Add(this.ClientPrivateKeyPasswordCheckBox);
            this.groupBox2.Controls.Add(this.ClientCertificateTextBox);
            this.groupBox2.Controls.Add(this.ClientPrivateKeyPasswordTextBox);
            this.groupBox2.Controls.Add(this.ClientCertificateCheckBox);
            this.groupBox2.Controls.Add(this.BrowseForWIFIClientCertificate1FileButton);
            this.groupBox2.Controls.Add(this.BrowseForPrivateKey1FileButton);
            this.groupBox2.Controls.Add(this.ClientPrivateKeyTextBox);
            this.groupBox2.Controls.Add(this.ClientPrivateKeyCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(643, 218);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "WIFI Client Certificates for RADIUS server to validate Printer";
            // 
            // CommonNameCheckBox
            // 
            this.CommonNameCheckBox.AutoSize = true;
            this.CommonNameCheckBox.Location = new System.Drawing.Point(11, 160);
            this.CommonNameCheckBox.Name = "CommonNameCheckBox";
            this.CommonNameCheckBox.Size = new System.Drawing.Size(415, 17);
            this.CommonNameCheckBox.TabIndex = 15;
            this.CommonNameCheckBox.Text = "Download Common Name (CN) for Client Certificate (This is as same as UserName)";
            this.CommonNameCheckBox.UseVisualStyleBackColor = true;
            // 
            // CommonNameTextBox
            // 
            this.CommonNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CommonNameTextBox.Location = new System.Drawing.Point(11, 178);
            this.CommonNameTextBox.MaxLength = 128;
            this.CommonNameTextBox.Name = "CommonNameTextBox";
            this.CommonNameTextBox.Size = new System.Drawing.Size(467, 20);
            this.CommonNameTextBox.TabIndex = 14;
            // 
            // ClientCertPropertyButton
            // 
            this.ClientCertPropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientCertPropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.ClientCertPropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClientCertPropertyButton.Location = new System.Drawing.Point(560, 39);
            this.ClientCertPropertyButton.Name = "ClientCertPropertyButton";
            this.ClientCertPropertyButton.Size = new System.Drawing.Size(75, 23);
            this.ClientCertPropertyButton.TabIndex = 13;
            this.ClientCertPropertyButton.Text = "Property";
            this.ClientCertPropertyButton.UseVisualStyleBackColor = true;
            this.ClientCertPropertyButton.Click += new System.EventHandler(this.ClientCertPropertyButton_Click);
            // 
            // ClientPrivateKeyPropertyButton
            // 
            this.ClientPrivateKeyPropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientPrivateKeyPropertyButton.Image = global::BellaNia.Properties.Resources.PropertiesHS;
            this.ClientPrivateKeyPropertyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClientPrivateKeyPropertyButton.Location = new System.Drawing.Point(562, 83);
            this.ClientPrivateKeyPropertyButton.Name = "ClientPrivateKeyPropertyButton";
            this.ClientPrivateKeyPropertyButton.Size = new System.Drawing.Size(75, 23);
            this.ClientPrivateKeyPropertyButton.TabIndex = 8;
            this.ClientPrivateKeyPropertyButton.Text = "Property";
            this.ClientPrivateKeyPropertyButton.UseVisualStyleBackColor = true;
            this.ClientPrivateKeyPropertyButton.Click += new System.EventHandler(this.ClientPrivateKeyPropertyButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.DoNotUseClientCertificate);
            this.groupBox3.Controls.Add(this.UseClientCertificateRadioButton);
            this.groupBox3.Controls.Add(this.UseClientCertificateCheckBox);
            this.groupBox3.Location = new System.Drawing.Point(11, 203);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(467, 0);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(446, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "NOTE:  Printer will RESET automatically after sending  this request to printer.";
            // 
            // DoNotUseClientCertificate
            // 
            this.DoNotUseClientCertificate.AutoSize = true;
            this.DoNotUseClientCertificate.Checked = true;
            this.DoNotUseClientCertificate.Location = new System.Drawing.Point(216, 42);
            this.DoNotUseClientCertificate.Name = "DoNotUseClientCertificate";
            this.DoNotUseClientCertificate.Size = new System.Drawing.Size(39, 17);
            this.DoNotUseClientCertificate.TabIndex = 13;
            this.DoNotUseClientCertificate.TabStop = true;
            this.DoNotUseClientCertificate.Text = "No";
            this.DoNotUseClientCertificate.UseVisualStyleBackColor = true;
            // 
            // UseClientCertificateRadioButton
            // 
            this.UseClientCertificateRadioButton.AutoSize = true;
            this.UseClientCertificateRadioButton.Location = new System.Drawing.Point(98, 42);
            this.UseClientCertificateRadioButton.Name = "UseClientCertificateRadioButton";
            this.UseClientCertificateRadioButton.Size = new System.Drawing.Size(43, 17);
            this.UseClientCertificateRadioButton.TabIndex = 12;
            this.UseClientCertificateRadioButton.Text = "Yes";
            this.UseClientCertificateRadioButton.UseVisualStyleBackColor = true;
            // 
            // UseClientCertificateCheckBox
            // 
            this.UseClientCertificateCheckBox.AutoSize = true;
            this.UseClientCertificateCheckBox.Location = new System.Drawing.Point(10, 0);
            this.UseClientCertificateCheckBox.Name = "UseClientCertificateCheckBox";
            this.UseClientCertificateCheckBox.Size = new System.Drawing.Size(323, 17);
            this.UseClientCertificateCheckBox.TabIndex = 11;
            this.UseClientCertificateCheckBox.Text = "Use Client Certificate for EAP-PEAP, EAP-FAST, or EAP_TTLS";
            this.UseClientCertificateCheckBox.UseVisualStyleBackColor = true;
            // 
            // ClientPrivateKeyPasswordCountLabel
            // 
            this.ClientPrivateKeyPasswordCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientPrivateKeyPasswordCountLabel.AutoSize = true;
            this.ClientPrivateKeyPasswordCountLabel.Location = new System.Drawing.Point(484, 138);
            this.ClientPrivateKeyPasswordCountLabel.Name = "ClientPrivateKeyPasswordCountLabel";
            this.ClientPrivateKeyPasswordCountLabel.Size = new System.Drawing.Size(39, 13);
            this.ClientPrivateKeyPasswordCountLabel.TabIndex = 10;
            this.ClientPrivateKeyPasswordCountLabel.Text = "(Bytes)";
            // 
            // ClientPrivateKeyPasswordCheckBox
            // 
            this.ClientPrivateKeyPasswordCheckBox.AutoSize = true;
            this.ClientPrivateKeyPasswordCheckBox.Location = new System.Drawing.Point(11, 113);
            this.ClientPrivateKeyPasswordCheckBox.Name = "ClientPrivateKeyPasswordCheckBox";
            this.ClientPrivateKeyPasswordCheckBox.Size = new System.Drawing.Size(360, 17);
            this.ClientPrivateKeyPasswordCheckBox.TabIndex = 9;
            this.ClientPrivateKeyPasswordCheckBox.Text = "Download Password for Client Private Key (Max. 128 ASCII characters)";
            this.ClientPrivateKeyPasswordCheckBox.UseVisualStyleBackColor = true;
            // 
            // ClientCertificateTextBox
            // 
            this.ClientCertificateTextBox.AcceptsReturn = true;
            this.ClientCertificateTextBox.AllowDrop = true;
            this.ClientCertificateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientCertificateTextBox.Location = new System.Drawing.Point(11, 39);
            this.ClientCertificateTextBox.Name = "ClientCertificateTextBox";
            this.ClientCertificateTextBox.ReadOnly = true;
            this.ClientCertificateTextBox.Size = new System.Drawing.Size(467, 20);
            this.ClientCertificateTextBox.TabIndex = 8;
            this.ClientCertificateTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.ClientCertificateTextBox_DragDrop);
            this.ClientCertificateTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.ClientCertificateTextBox_DragEnter);
            // 
            // ClientPrivateKeyPasswordTextBox
            // 
            this.ClientPrivateKeyPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientPrivateKeyPasswordTextBox.Location = new System.Drawing.Point(11, 131);
            this.ClientPrivateKeyPasswordTextBox.MaxLength = 128;
            this.ClientPrivateKeyPasswordTextBox.Name = "ClientPrivateKeyPasswordTextBox";
            this.ClientPrivateKeyPasswordTextBox.Size = new System.Drawing.Size(467, 20);
            this.ClientPrivateKeyPasswordTextBox.TabIndex = 4;
            this.ClientPrivateKeyPasswordTextBox.TextChanged += new System.EventHandler(this.ClientPrivateKeyPasswordTextBox_TextChanged);
            // 
            // ClientCertificateCheckBox
            // 
            this.ClientCertificateCheckBox.AutoSize = true;
            this.ClientCertificateCheckBox.Location = new System.Drawing.Point(11, 21);
            this.ClientCertificateCheckBox.Name = "ClientCertificateCheckBox";
            this.ClientCertificateCheckBox.Size = new System.Drawing.Size(153, 17);
            this.ClientCertificateCheckBox.TabIndex = 2;
            this.ClientCertificateCheckBox.Text = "Download Client Certificate";
            this.ClientCertificateCheckBox.UseVisualStyleBackColor = true;
            // 
            // BrowseForWIFIClientCertificate1FileButton
            // 
            this.BrowseForWIFIClientCertificate1FileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForWIFIClientCertificate1FileButton.CausesValidation = false;
            this.BrowseForWIFIClientCertificate1FileButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForWIFIClientCertificate1FileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForWIFIClientCertificate1FileButton.Location = new System.Drawing.Point(484, 39);
            this.BrowseForWIFIClientCertificate1FileButton.Name = "BrowseForWIFIClientCertificate1FileButton";
            this.BrowseForWIFIClientCertificate1FileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForWIFIClientCertificate1FileButton.TabIndex = 1;
            this.BrowseForWIFIClientCertificate1FileButton.Text = "Browse...";
            this.BrowseForWIFIClientCertificate1FileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForWIFIClientCertificate1FileButton.UseVisualStyleBackColor = true;
            this.BrowseForWIFIClientCertificate1FileButton.Click += new System.EventHandler(this.BrowseForWIFIClientCertificate1FileButton_Click);
            // 
            // BrowseForPrivateKey1FileButton
            // 
            this.BrowseForPrivateKey1FileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForPrivateKey1FileButton.CausesValidation = false;
            this.BrowseForPrivateKey1FileButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseForPrivateKey1FileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseForPrivateKey1FileButton.Location = new System.Drawing.Point(484, 83);
            this.BrowseForPrivateKey1FileButton.Name = "BrowseForPrivateKey1FileButton";
            this.BrowseForPrivateKey1FileButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseForPrivateKey1FileButton.TabIndex = 2;
            this.BrowseForPrivateKey1FileButton.Text = "Browse...";
            this.BrowseForPrivateKey1FileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseForPrivateKey1FileButton.UseVisualStyleBackColor = true;
            this.BrowseForPrivateKey1FileButton.Click += new System.EventHandler(this.BrowseForPrivateKey1FileButton_Click);
            // 
            // ClientPrivateKeyTextBox
            // 
            this.ClientPrivateKeyTextBox.AllowDrop = true;
            this.ClientPrivateKeyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientPrivateKeyTextBox.Location = new System.Drawing.Point(11, 83);
            this.ClientPrivateKeyTextBox.Name = "ClientPrivateKeyTextBox";
            this.ClientPrivateKeyTextBox.ReadOnly = true;
            this.ClientPrivateKeyTextBox.Size = new System.Drawing.Size(467, 20);
            this.ClientPrivateKeyTextBox.TabIndex = 1;
            this.ClientPrivateKeyTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.ClientPrivateKeyTextBox_DragDrop);
            this.ClientPrivateKeyTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.ClientPrivateKeyTextBox_DragEnter);
            // 
            // ClientPrivateKeyCheckBox
            // 
            this.ClientPrivateKeyCheckBox.AutoSize = true;
            this.ClientPrivateKeyCheckBox.Location = new System.Drawing.Point(11, 66);
            this.ClientPrivateKeyCheckBox.Name = "ClientPrivateKeyCheckBox";
            this.ClientPrivateKeyCheckBox.Size = new System.Drawing.Size(160, 17);
            this.ClientPrivateKeyCheckBox.TabIndex = 0;
            this.ClientPrivateKeyCheckBox.Text = "Download Client Private Key";
            this.ClientPrivateKeyCheckBox.UseVisualStyleBackColor = true;
            // 
            // CertificateLoaderOpenFileDialog
            // 
            this.CertificateLoaderOpenFileDialog.DefaultExt = "cer";
            this.CertificateLoaderOpenFileDialog.Filter = "Certificate files|*.cer|All files|*.*";
            this.CertificateLoaderOpenFileDialog.SupportMultiDottedExtensions = true;
            this.CertificateLoaderOpenFileDialog.Title = "Select a Certificate file:";
            // 
            // WIFICertificateLoaderBackgroundWorker
            // 
            this.WIFICertificateLoaderBackgroundWorker.WorkerReportsProgress = true;
            this.WIFICertificateLoaderBackgroundWorker.WorkerSupportsCancellation = true;
            this.WIFICertificateLoaderBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WIFICertificateLoaderBackgroundWorker_DoWork);
            this.WIFICertificateLoaderBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WIFICertificateLoaderBackgroundWorker_RunWorkerCompleted);
            this.WIFICertificateLoaderBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.WIFICertificateLoaderBackgroundWorker_ProgressChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(376, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Note:  Printer will automatically reset when download Common Name to printer.";
            // 
            // BRIBERIO_WIFICertificatesLoader
            // 
            this.AcceptButton = this.SendFileButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DoneButton;
            this.ClientSize = new System.Drawing.Size(741, 317);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SendFileButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(757, 353);
            this.Name = "BRIBERIO_WIFICertificatesLoader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WIFI Certificates Loader";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button DoneButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BrowseForWIFIServerCertificate1FileButton;
        private System.Windows.Forms.Button SendFileButton;
        private System.Windows.Forms.CheckBox CACertificateCheckBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ClientCertificateCheckBox;
        private System.Windows.Forms.Button BrowseForWIFIClientCertificate1FileButton;
        private System.Windows.Forms.TextBox CACertificateTextBox;
        private System.Windows.Forms.TextBox ClientCertificateTextBox;
        private System.Windows.Forms.OpenFileDialog CertificateLoaderOpenFileDialog;
        private System.ComponentModel.BackgroundWorker WIFICertificateLoaderBackgroundWorker;
        private System.Windows.Forms.TextBox ClientPrivateKeyPasswordTextBox;
        private System.Windows.Forms.TextBox ClientPrivateKeyTextBox;
        private System.Windows.Forms.Button BrowseForPrivateKey1FileButton;
        private System.Windows.Forms.CheckBox ClientPrivateKeyCheckBox;
        private System.Windows.Forms.CheckBox ClientPrivateKeyPasswordCheckBox;
        private System.Windows.Forms.Label ClientPrivateKeyPasswordCountLabel;
        private System.Windows.Forms.Button CACertPropertyButton;
        private System.Windows.Forms.CheckBox UseClientCertificateCheckBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton DoNotUseClientCertificate;
        private System.Windows.Forms.RadioButton UseClientCertificateRadioButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ClientCertPropertyButton;
        private System.Windows.Forms.Button ClientPrivateKeyPropertyButton;
        private System.Windows.Forms.CheckBox CommonNameCheckBox;
        private System.Windows.Forms.TextBox CommonNameTextBox;
        private System.Windows.Forms.Label label2;
    }
}
