namespace BellaNia
{
    partial class BRIBERIO_WIFISettingUserControl
    {
        #region Windows Form Designer generated code

        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.WIFISplitContainer = new System.Windows.Forms.SplitContainer();
            this.GENERAL_WIFI_SETTINGS_GROUPBOX = new System.Windows.Forms.GroupBox();
            this.GeneralWIFICheckBox = new System.Windows.Forms.CheckBox();
            this.GeneralWIFIDataGridView = new System.Windows.Forms.DataGridView();
            this.RadioStatusLabel = new System.Windows.Forms.Label();
            this.RadioOnOffPictureBox = new System.Windows.Forms.PictureBox();
            this.AuthenticationWIFIGroupBox = new System.Windows.Forms.GroupBox();
            this.AuthenticationSplitContainer = new System.Windows.Forms.SplitContainer();
            this.SpecificWEPAuthenticationSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.SpecificWEPAuthenticationSettingDataGridView = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.NoneRadioButton = new System.Windows.Forms.RadioButton();
            this.WPA_WPA2_AuthenticationRadioButton = new System.Windows.Forms.RadioButton();
            this.WEPAuthenticationRadioButton = new System.Windows.Forms.RadioButton();
            this.DOCPWIFISettingToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.WIFISetttingUserControlBackGroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView = new System.Windows.Forms.DataGridView();
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.WIFISplitContainer.Panel1.SuspendLayout();
            this.WIFISplitContainer.Panel2.SuspendLayout();
            this.WIFISplitContainer.SuspendLayout();
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralWIFIDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadioOnOffPictureBox)).BeginInit();
            this.AuthenticationWIFIGroupBox.SuspendLayout();
            this.AuthenticationSplitContainer.Panel1.SuspendLayout();
            this.AuthenticationSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpecificWEPAuthenticationSettingDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecificWPA_WPA2AuthenticationSettingDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // WIFISplitContainer
            // 
            this.WIFISplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WIFISplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WIFISplitContainer.Location = new System.Drawing.Point(0, 0);
            this.WIFISplitContainer.Margin = new System.Windows.Forms.Padding(4);
            this.WIFISplitContainer.Name = "WIFISplitContainer";
            this.WIFISplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // WIFISplitContainer.Panel1
            // 
            this.WIFISplitContainer.Panel1.Controls.Add(this.GENERAL_WIFI_SETTINGS_GROUPBOX);
            // 
            // WIFISplitContainer.Panel2
            // 
            this.WIFISplitContainer.Panel2.Controls.Add(this.AuthenticationWIFIGroupBox);
            this.WIFISplitContainer.Size = new System.Drawing.Size(811, 597);
            this.WIFISplitContainer.SplitterDistance = 243;
            this.WIFISplitContainer.SplitterWidth = 5;
            this.WIFISplitContainer.TabIndex = 0;
            // 
            // GENERAL_WIFI_SETTINGS_GROUPBOX
            // 
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Controls.Add(this.GeneralWIFICheckBox);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Controls.Add(this.GeneralWIFIDataGridView);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Controls.Add(this.RadioStatusLabel);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Controls.Add(this.RadioOnOffPictureBox);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Location = new System.Drawing.Point(0, 0);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Margin = new System.Windows.Forms.Padding(4);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Name = "GENERAL_WIFI_SETTINGS_GROUPBOX";
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Padding = new System.Windows.Forms.Padding(4);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Size = new System.Drawing.Size(807, 239);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.TabIndex = 0;
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.TabStop = false;
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.Text = "General WIFI settings";
            // 
            // GeneralWIFICheckBox
            // 
            this.GeneralWIFICheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GeneralWIFICheckBox.AutoSize = true;
            this.GeneralWIFICheckBox.Location = new System.Drawing.Point(8, 211);
            this.GeneralWIFICheckBox.Name = "GeneralWIFICheckBox";
            this.GeneralWIFICheckBox.Size = new System.Drawing.Size(88, 21);
            this.GeneralWIFICheckBox.TabIndex = 5;
            this.GeneralWIFICheckBox.Text = "Select All";
            this.GeneralWIFICheckBox.UseVisualStyleBackColor = true;
            this.GeneralWIFICheckBox.CheckedChanged += new System.EventHandler(this.GeneralWIFICheckBox_CheckedChanged);
            // 
            // GeneralWIFIDataGridView
            // 
            this.GeneralWIFIDataGridView.AllowUserToAddRows = false;
            this.GeneralWIFIDataGridView.AllowUserToDeleteRows = false;
            this.GeneralWIFIDataGridView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.GeneralWIFIDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GeneralWIFIDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GeneralWIFIDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GeneralWIFIDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GeneralWIFIDataGridView.Location = new System.Drawing.Point(8, 19);
            this.GeneralWIFIDataGridView.Name = "GeneralWIFIDataGridView";
            this.GeneralWIFIDataGridView.RowTemplate.Height = 24;
            this.GeneralWIFIDataGridView.Size = new System.Drawing.Size(792, 186);
            this.GeneralWIFIDataGridView.TabIndex = 4;
            this.GeneralWIFIDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GeneralWIFIDataGridView_CellContentClick);
            this.GeneralWIFIDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GeneralWIFIDataGridView_CellValueChanged);
            // 
            // RadioStatusLabel
            // 
            this.RadioStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RadioStatusLabel.AutoSize = true;
            this.RadioStatusLabel.Location = new System.Drawing.Point(703, 218);
            this.RadioStatusLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RadioStatusLabel.Name = "RadioStatusLabel";
            this.RadioStatusLabel.Size = new System.Drawing.Size(101, 17);
            this.RadioStatusLabel.TabIndex = 3;
            this.RadioStatusLabel.Text = "Radio ON/OFF";
            this.RadioStatusLabel.Visible = false;
            // 
            // RadioOnOffPictureBox
            // 
            this.RadioOnOffPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RadioOnOffPictureBox.ErrorImage = global::BellaNia.Properties.Resources.wifi_off;
            this.RadioOnOffPictureBox.Image = global::BellaNia.Properties.Resources.wifi_off;
            this.RadioOnOffPictureBox.InitialImage = global::BellaNia.Properties.Resources.wifi_off;
            this.RadioOnOffPictureBox.Location = new System.Drawing.Point(662, 203);
            this.RadioOnOffPictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.RadioOnOffPictureBox.Name = "RadioOnOffPictureBox";
            this.RadioOnOffPictureBox.Size = new System.Drawing.Size(37, 32);
            this.RadioOnOffPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.RadioOnOffPictureBox.TabIndex = 2;
            this.RadioOnOffPictureBox.TabStop = false;
            this.DOCPWIFISettingToolTip.SetToolTip(this.RadioOnOffPictureBox, "Click to turn Radio ON/OFF.");
            this.RadioOnOffPictureBox.Visible = false;
            this.RadioOnOffPictureBox.Click += new System.EventHandler(this.RadioOnOffPictureBox_Click);
            this.RadioOnOffPictureBox.MouseHover += new System.EventHandler(this.RadioOnOffPictureBox_MouseHover);
            // 
            // AuthenticationWIFIGroupBox
            // 
            this.AuthenticationWIFIGroupBox.Controls.Add(this.AuthenticationSplitContainer);
            this.AuthenticationWIFIGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthenticationWIFIGroupBox.Location = new System.Drawing.Point(0, 0);
            this.AuthenticationWIFIGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.AuthenticationWIFIGroupBox.Name = "AuthenticationWIFIGroupBox";
            this.AuthenticationWIFIGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.AuthenticationWIFIGroupBox.Size = new System.Drawing.Size(807, 345);
            this.AuthenticationWIFIGroupBox.TabIndex = 0;
            this.AuthenticationWIFIGroupBox.TabStop = false;
            this.AuthenticationWIFIGroupBox.Text = "Authentication Settings For:";
            // 
            // AuthenticationSplitContainer
            // 
            this.AuthenticationSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AuthenticationSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AuthenticationSplitContainer.Location = new System.Drawing.Point(4, 19);
            this.AuthenticationSplitContainer.Margin = new System.Windows.Forms.Padding(4);
            this.AuthenticationSplitContainer.Name = "AuthenticationSplitContainer";
            this.AuthenticationSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // AuthenticationSplitContainer.Panel1
            // 
            this.AuthenticationSplitContainer.Panel1.Controls.Add(this.SpecificWPA_WPA2_AuthenticationSettingCheckBox);
            this.AuthenticationSplitContainer.Panel1.Controls.Add(this.SpecificWPA_WPA2AuthenticationSettingDataGridView);
            this.AuthenticationSplitContainer.Panel1.Controls.Add(this.SpecificWEPAuthenticationSettingCheckBox);
            this.AuthenticationSplitContainer.Panel1.Controls.Add(this.SpecificWEPAuthenticationSettingDataGridView);
            this.AuthenticationSplitContainer.Panel1.Controls.Add(this.label1);
            this.AuthenticationSplitContainer.Panel1.Controls.Add(this.NoneRadioButton);
            this.AuthenticationSplitContainer.Panel1.Controls.Add(this.WPA_WPA2_AuthenticationRadioButton);
            this.AuthenticationSplitContainer.Panel1.Controls.Add(this.WEPAuthenticationRadioButton);
            this.AuthenticationSplitContainer.Panel1MinSize = 30;            
            this.AuthenticationSplitContainer.Size = new System.Drawing.Size(799, 322);
            this.AuthenticationSplitContainer.SplitterDistance = 166;
            this.AuthenticationSplitContainer.SplitterWidth = 5;
            this.AuthenticationSplitContainer.TabIndex = 0;
            // 
            // SpecificWEPAuthenticationSettingCheckBox
            // 
            this.SpecificWEPAuthenticationSettingCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SpecificWEPAuthenticationSettingCheckBox.AutoSize = true;
            this.SpecificWEPAuthenticationSettingCheckBox.Location = new System.Drawing.Point(5, 139);
            this.SpecificWEPAuthenticationSettingCheckBox.Name = "SpecificWEPAuthenticationSettingCheckBox";
            this.SpecificWEPAuthenticationSettingCheckBox.Size = new System.Drawing.Size(88, 21);
            this.SpecificWEPAuthenticationSettingCheckBox.TabIndex = 5;
            this.SpecificWEPAuthenticationSettingCheckBox.Text = "Select All";
            this.SpecificWEPAuthenticationSettingCheckBox.UseVisualStyleBackColor = true;
            this.SpecificWEPAuthenticationSettingCheckBox.CheckedChanged += new System.EventHandler(this.SpecificAuthenticationSettingCheckBox_CheckedChanged);
            // 
            // SpecificWEPAuthenticationSettingDataGridView
            // 
            this.SpecificWEPAuthenticationSettingDataGridView.AllowUserToAddRows = false;
            this.SpecificWEPAuthenticationSettingDataGridView.AllowUserToDeleteRows = false;
            this.SpecificWEPAuthenticationSettingDataGridView.AllowUserToOrderColumns = true;
            this.SpecificWEPAuthenticationSettingDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            this.SpecificWEPAuthenticationSettingDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.SpecificWEPAuthenticationSettingDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SpecificWEPAuthenticationSettingDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SpecificWEPAuthenticationSettingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SpecificWEPAuthenticationSettingDataGridView.ColumnHeadersVisible = false;
            this.SpecificWEPAuthenticationSettingDataGridView.Location = new System.Drawing.Point(3, 35);
            this.SpecificWEPAuthenticationSettingDataGridView.Name = "SpecificWEPAuthenticationSettingDataGridView";
            this.SpecificWEPAuthenticationSettingDataGridView.RowTemplate.Height = 24;
            this.SpecificWEPAuthenticationSettingDataGridView.Size = new System.Drawing.Size(789, 103);
            this.SpecificWEPAuthenticationSettingDataGridView.TabIndex = 4;
            this.SpecificWEPAuthenticationSettingDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SpecificWEPAuthenticationSettingDataGridView_CellContentClick);
            this.SpecificWEPAuthenticationSettingDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.SpecificWEPAuthenticationSettingDataGridView_CellValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(361, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "(IMPORTANT: Verify Group Cipher Setting)";
            // 
            // NoneRadioButton
            // 
            this.NoneRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.NoneRadioButton.AutoSize = true;
            this.NoneRadioButton.Location = new System.Drawing.Point(721, 7);
            this.NoneRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.NoneRadioButton.Name = "NoneRadioButton";
            this.NoneRadioButton.Size = new System.Drawing.Size(63, 21);
            this.NoneRadioButton.TabIndex = 2;
            this.NoneRadioButton.Text = "None";
            this.NoneRadioButton.UseVisualStyleBackColor = true;
            this.NoneRadioButton.Visible = false;
            this.NoneRadioButton.CheckedChanged += new System.EventHandler(this.NoneRadioButton_CheckedChanged);
            // 
            // WPA_WPA2_AuthenticationRadioButton
            // 
            this.WPA_WPA2_AuthenticationRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WPA_WPA2_AuthenticationRadioButton.AutoSize = true;
            this.WPA_WPA2_AuthenticationRadioButton.Checked = true;
            this.WPA_WPA2_AuthenticationRadioButton.Location = new System.Drawing.Point(251, 7);
            this.WPA_WPA2_AuthenticationRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.WPA_WPA2_AuthenticationRadioButton.Name = "WPA_WPA2_AuthenticationRadioButton";
            this.WPA_WPA2_AuthenticationRadioButton.Size = new System.Drawing.Size(103, 21);
            this.WPA_WPA2_AuthenticationRadioButton.TabIndex = 0;
            this.WPA_WPA2_AuthenticationRadioButton.TabStop = true;
            this.WPA_WPA2_AuthenticationRadioButton.Text = "WPA/WPA2";
            this.WPA_WPA2_AuthenticationRadioButton.UseVisualStyleBackColor = true;
            this.WPA_WPA2_AuthenticationRadioButton.CheckedChanged += new System.EventHandler(this.MoreRobustAuthenticationRadioButton_CheckedChanged);
            // 
            // WEPAuthenticationRadioButton
            // 
            this.WEPAuthenticationRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WEPAuthenticationRadioButton.AutoSize = true;
            this.WEPAuthenticationRadioButton.Location = new System.Drawing.Point(87, 7);
            this.WEPAuthenticationRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.WEPAuthenticationRadioButton.Name = "WEPAuthenticationRadioButton";
            this.WEPAuthenticationRadioButton.Size = new System.Drawing.Size(99, 21);
            this.WEPAuthenticationRadioButton.TabIndex = 1;
            this.WEPAuthenticationRadioButton.Text = "Static WEP";
            this.WEPAuthenticationRadioButton.UseVisualStyleBackColor = true;
            this.WEPAuthenticationRadioButton.CheckedChanged += new System.EventHandler(this.WEPAuthenticationRadioButton_CheckedChanged);
            // 
            // DOCPWIFISettingToolTip
            // 
            this.DOCPWIFISettingToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // WIFISetttingUserControlBackGroundWorker
            // 
            this.WIFISetttingUserControlBackGroundWorker.WorkerReportsProgress = true;
            this.WIFISetttingUserControlBackGroundWorker.WorkerSupportsCancellation = true;
            this.WIFISetttingUserControlBackGroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WIFISetttingUserControlBackGroundWorker_DoWork);
            this.WIFISetttingUserControlBackGroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.WIFISetttingUserControlBackGroundWorker_ProgressChanged);
            this.WIFISetttingUserControlBackGroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WIFISetttingUserControlBackGroundWorker_RunWorkerCompleted);
            // 
            // SpecificWPA_WPA2AuthenticationSettingDataGridView
            // 
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.AllowUserToAddRows = false;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.AllowUserToDeleteRows = false;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.AllowUserToOrderColumns = true;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightGray;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.ColumnHeadersVisible = false;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.Location = new System.Drawing.Point(3, 36);
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.Name = "SpecificWPA_WPA2AuthenticationSettingDataGridView";
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.RowTemplate.Height = 24;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.Size = new System.Drawing.Size(789, 103);
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.TabIndex = 6;
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SpecificWPA_WPA2AuthenticationSettingDataGridView_CellContentClick);
            this.SpecificWPA_WPA2AuthenticationSettingDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.SpecificWPA_WPA2AuthenticationSettingDataGridView_CellValueChanged);
            //
            // SpecificWPA_WPA2_AuthenticationSettingCheckBox
            //                                
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.AutoSize = true;
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.Location = new System.Drawing.Point(5, 139);
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.Name = "SpecificWPA_WPA2_AuthenticationSettingCheckBox";
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.Size = new System.Drawing.Size(88, 21);
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.TabIndex = 7;
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.Text = "Select All";
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.UseVisualStyleBackColor = true;
            this.SpecificWPA_WPA2_AuthenticationSettingCheckBox.CheckedChanged += new System.EventHandler(this.SpecificWPA_WPA2_AuthenticationSettingCheckBox_CheckedChanged);
            // 
            // BRIBERIO_WIFISettingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WIFISplitContainer);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BRIBERIO_WIFISettingUserControl";
            this.Size = new System.Drawing.Size(811, 597);
            this.WIFISplitContainer.Panel1.ResumeLayout(false);
            this.WIFISplitContainer.Panel2.ResumeLayout(false);
            this.WIFISplitContainer.ResumeLayout(false);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.ResumeLayout(false);
            this.GENERAL_WIFI_SETTINGS_GROUPBOX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralWIFIDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadioOnOffPictureBox)).EndInit();
            this.AuthenticationWIFIGroupBox.ResumeLayout(false);
            this.AuthenticationSplitContainer.Panel1.ResumeLayout(false);
            this.AuthenticationSplitContainer.Panel1.PerformLayout();
            this.AuthenticationSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpecificWEPAuthenticationSettingDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecificWPA_WPA2AuthenticationSettingDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer WIFISplitContainer;
        private System.Windows.Forms.GroupBox GENERAL_WIFI_SETTINGS_GROUPBOX;
        private System.Windows.Forms.GroupBox AuthenticationWIFIGroupBox;
        public System.Windows.Forms.SplitContainer AuthenticationSplitContainer;
        private System.Windows.Forms.RadioButton NoneRadioButton;
        public System.Windows.Forms.RadioButton WPA_WPA2_AuthenticationRadioButton;
        public System.Windows.Forms.RadioButton WEPAuthenticationRadioButton;
        public System.Windows.Forms.PictureBox RadioOnOffPictureBox;
        private System.Windows.Forms.ToolTip DOCPWIFISettingToolTip;
        private System.ComponentModel.BackgroundWorker WIFISetttingUserControlBackGroundWorker;
        public System.Windows.Forms.Label RadioStatusLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox GeneralWIFICheckBox;
        public System.Windows.Forms.DataGridView GeneralWIFIDataGridView;
        private System.Windows.Forms.CheckBox SpecificWEPAuthenticationSettingCheckBox;
        public System.Windows.Forms.DataGridView SpecificWEPAuthenticationSettingDataGridView;
        public System.Windows.Forms.DataGridView SpecificWPA_WPA2AuthenticationSettingDataGridView;
        private System.Windows.Forms.CheckBox SpecificWPA_WPA2_AuthenticationSettingCheckBox;
    }
}
