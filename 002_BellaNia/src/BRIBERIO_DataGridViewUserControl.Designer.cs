namespace BellaNia
{
    partial class BRIBERIO_DataGridViewUserControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.SelectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.GetBootCodeVersionButton = new System.Windows.Forms.Button();
            this.SendAutoUpdateRequestButton = new System.Windows.Forms.Button();
            this.DotCheckDetailsButton = new System.Windows.Forms.Button();
            this.DHCPOptionButton = new System.Windows.Forms.Button();
            this.BackGroundWorkerThread = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(5, 5);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(700, 329);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            // 
            // SelectAllCheckBox
            // 
            this.SelectAllCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SelectAllCheckBox.AutoSize = true;
            this.SelectAllCheckBox.Location = new System.Drawing.Point(5, 342);
            this.SelectAllCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.SelectAllCheckBox.Name = "SelectAllCheckBox";
            this.SelectAllCheckBox.Size = new System.Drawing.Size(88, 21);
            this.SelectAllCheckBox.TabIndex = 1;
            this.SelectAllCheckBox.Text = "Select All";
            this.SelectAllCheckBox.UseVisualStyleBackColor = true;
            this.SelectAllCheckBox.CheckedChanged += new System.EventHandler(this.SelectAllCheckBox_CheckedChanged);
            // 
            // GetBootCodeVersionButton
            // 
            this.GetBootCodeVersionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GetBootCodeVersionButton.Location = new System.Drawing.Point(523, 340);
            this.GetBootCodeVersionButton.Margin = new System.Windows.Forms.Padding(4);
            this.GetBootCodeVersionButton.Name = "GetBootCodeVersionButton";
            this.GetBootCodeVersionButton.Size = new System.Drawing.Size(183, 28);
            this.GetBootCodeVersionButton.TabIndex = 2;
            this.GetBootCodeVersionButton.Text = "Get Boot Code Versions";
            this.GetBootCodeVersionButton.UseVisualStyleBackColor = true;
            this.GetBootCodeVersionButton.Visible = false;
            this.GetBootCodeVersionButton.Click += new System.EventHandler(this.GetBootCodeVersionButton_Click);
            // 
            // SendAutoUpdateRequestButton
            // 
            this.SendAutoUpdateRequestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SendAutoUpdateRequestButton.Image = global::BellaNia.Properties.Resources.WirelessUpdate_1;
            this.SendAutoUpdateRequestButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SendAutoUpdateRequestButton.Location = new System.Drawing.Point(488, 340);
            this.SendAutoUpdateRequestButton.Margin = new System.Windows.Forms.Padding(4);
            this.SendAutoUpdateRequestButton.Name = "SendAutoUpdateRequestButton";
            this.SendAutoUpdateRequestButton.Size = new System.Drawing.Size(217, 28);
            this.SendAutoUpdateRequestButton.TabIndex = 5;
            this.SendAutoUpdateRequestButton.Text = "Send Auto &Update Request";
            this.SendAutoUpdateRequestButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SendAutoUpdateRequestButton.UseVisualStyleBackColor = true;
            this.SendAutoUpdateRequestButton.Visible = false;
            this.SendAutoUpdateRequestButton.Click += new System.EventHandler(this.SendAutoUpdateRequestButton_Click);
            // 
            // DotCheckDetailsButton
            // 
            this.DotCheckDetailsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DotCheckDetailsButton.Image = global::BellaNia.Properties.Resources.sensor_calibration_manual;
            this.DotCheckDetailsButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.DotCheckDetailsButton.Location = new System.Drawing.Point(576, 340);
            this.DotCheckDetailsButton.Margin = new System.Windows.Forms.Padding(4);
            this.DotCheckDetailsButton.Name = "DotCheckDetailsButton";
            this.DotCheckDetailsButton.Size = new System.Drawing.Size(129, 28);
            this.DotCheckDetailsButton.TabIndex = 4;
            this.DotCheckDetailsButton.Text = "Dot Check...";
            this.DotCheckDetailsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DotCheckDetailsButton.UseVisualStyleBackColor = true;
            this.DotCheckDetailsButton.Visible = false;
            this.DotCheckDetailsButton.Click += new System.EventHandler(this.DotCheckDetailsButton_Click);
            // 
            // DHCPOptionButton
            // 
            this.DHCPOptionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DHCPOptionButton.Image = global::BellaNia.Properties.Resources.Input;
            this.DHCPOptionButton.Location = new System.Drawing.Point(464, 340);
            this.DHCPOptionButton.Margin = new System.Windows.Forms.Padding(4);
            this.DHCPOptionButton.Name = "DHCPOptionButton";
            this.DHCPOptionButton.Size = new System.Drawing.Size(241, 28);
            this.DHCPOptionButton.TabIndex = 3;
            this.DHCPOptionButton.Text = "User Class Option For DHCP...";
            this.DHCPOptionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DHCPOptionButton.UseVisualStyleBackColor = true;
            this.DHCPOptionButton.Visible = false;
            this.DHCPOptionButton.Click += new System.EventHandler(this.DHCPOptionButton_Click);
            // 
            // BackGroundWorkerThread
            // 
            this.BackGroundWorkerThread.WorkerReportsProgress = true;
            this.BackGroundWorkerThread.WorkerSupportsCancellation = true;
            this.BackGroundWorkerThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackGroundWorkThread_DoWork);
            this.BackGroundWorkerThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackGroundWorkThread_ProgressChanged);
            this.BackGroundWorkerThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackGroundWorkThread_RunWorkerCompleted);
            // 
            // BRIBERIO_DataGridViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.SendAutoUpdateRequestButton);
            this.Controls.Add(this.DotCheckDetailsButton);
            this.Controls.Add(this.DHCPOptionButton);
            this.Controls.Add(this.GetBootCodeVersionButton);
            this.Controls.Add(this.SelectAllCheckBox);
            this.Controls.Add(this.dataGridView);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BRIBERIO_DataGridViewUserControl";
            this.Size = new System.Drawing.Size(711, 374);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView;
        public System.Windows.Forms.CheckBox SelectAllCheckBox;
        public System.Windows.Forms.Button GetBootCodeVersionButton;
        public System.Windows.Forms.Button DHCPOptionButton;
        public System.Windows.Forms.Button DotCheckDetailsButton;
        public System.Windows.Forms.Button SendAutoUpdateRequestButton;
        private System.ComponentModel.BackgroundWorker BackGroundWorkerThread;
    }
}
