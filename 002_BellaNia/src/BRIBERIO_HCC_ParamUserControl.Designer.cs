namespace BellaNia
{
    partial class BRIBERIO_HCC_ParamUserControl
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.HCCGroupBox2 = new System.Windows.Forms.GroupBox();
            this.HCCFPLabel = new System.Windows.Forms.Label();
            this.HCCFPTextBox = new System.Windows.Forms.TextBox();
            this.HCCFPCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowUnMaskTextCheckBox = new System.Windows.Forms.CheckBox();
            this.HCCUIDLabel = new System.Windows.Forms.Label();
            this.HCCUIDTextBox = new System.Windows.Forms.TextBox();
            this.HCCUIDCheckBox = new System.Windows.Forms.CheckBox();
            this.HCCErrorProvidor = new System.Windows.Forms.ErrorProvider(this.components);
            this.HCCGroupBox1 = new System.Windows.Forms.GroupBox();
            this.HCCAutoUpdateRequestButton = new System.Windows.Forms.Button();
            this.HCCCheckBox = new System.Windows.Forms.CheckBox();
            this.HCCDataGridView = new System.Windows.Forms.DataGridView();
            this.HCCBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.HCCGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HCCErrorProvidor)).BeginInit();
            this.HCCGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HCCDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // HCCGroupBox2
            // 
            this.HCCGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HCCGroupBox2.Controls.Add(this.HCCFPLabel);
            this.HCCGroupBox2.Controls.Add(this.HCCFPTextBox);
            this.HCCGroupBox2.Controls.Add(this.HCCFPCheckBox);
            this.HCCGroupBox2.Controls.Add(this.ShowUnMaskTextCheckBox);
            this.HCCGroupBox2.Controls.Add(this.HCCUIDLabel);
            this.HCCGroupBox2.Controls.Add(this.HCCUIDTextBox);
            this.HCCGroupBox2.Controls.Add(this.HCCUIDCheckBox);
            this.HCCGroupBox2.Location = new System.Drawing.Point(6, 463);
            this.HCCGroupBox2.Name = "HCCGroupBox2";
            this.HCCGroupBox2.Size = new System.Drawing.Size(597, 121);
            this.HCCGroupBox2.TabIndex = 0;
            this.HCCGroupBox2.TabStop = false;
            // 
            // HCCFPLabel
            // 
            this.HCCFPLabel.AutoSize = true;
            this.HCCFPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HCCFPLabel.Location = new System.Drawing.Point(425, 48);
            this.HCCFPLabel.Name = "HCCFPLabel";
            this.HCCFPLabel.Size = new System.Drawing.Size(81, 13);
            this.HCCFPLabel.TabIndex = 10;
            this.HCCFPLabel.Text = "(64 Chars Max.)";
            // 
            // HCCFPTextBox
            // 
            this.HCCFPTextBox.Location = new System.Drawing.Point(105, 45);
            this.HCCFPTextBox.MaxLength = 64;
            this.HCCFPTextBox.Name = "HCCFPTextBox";
            this.HCCFPTextBox.Size = new System.Drawing.Size(314, 20);
            this.HCCFPTextBox.TabIndex = 9;
            this.HCCFPTextBox.UseSystemPasswordChar = true;
            this.HCCFPTextBox.TextChanged += new System.EventHandler(this.HCCFPTextBox_TextChanged);
            // 
            // HCCFPCheckBox
            // 
            this.HCCFPCheckBox.AutoSize = true;
            this.HCCFPCheckBox.Location = new System.Drawing.Point(21, 47);
            this.HCCFPCheckBox.Name = "HCCFPCheckBox";
            this.HCCFPCheckBox.Size = new System.Drawing.Size(67, 17);
            this.HCCFPCheckBox.TabIndex = 8;
            this.HCCFPCheckBox.Text = "HCC-FP:";
            this.HCCFPCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShowUnMaskTextCheckBox
            // 
            this.ShowUnMaskTextCheckBox.AutoSize = true;
            this.ShowUnMaskTextCheckBox.Location = new System.Drawing.Point(105, 83);
            this.ShowUnMaskTextCheckBox.Name = "ShowUnMaskTextCheckBox";
            this.ShowUnMaskTextCheckBox.Size = new System.Drawing.Size(174, 17);
            this.ShowUnMaskTextCheckBox.TabIndex = 7;
            this.ShowUnMaskTextCheckBox.Text = "Show Settings as Unmask Text";
            this.ShowUnMaskTextCheckBox.UseVisualStyleBackColor = true;
            this.ShowUnMaskTextCheckBox.CheckedChanged += new System.EventHandler(this.ShowUnMaskTextCheckBox_CheckedChanged);
            // 
            // HCCUIDLabel
            // 
            this.HCCUIDLabel.AutoSize = true;
            this.HCCUIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HCCUIDLabel.Location = new System.Drawing.Point(425, 22);
            this.HCCUIDLabel.Name = "HCCUIDLabel";
            this.HCCUIDLabel.Size = new System.Drawing.Size(81, 13);
            this.HCCUIDLabel.TabIndex = 2;
            this.HCCUIDLabel.Text = "(64 Chars Max.)";
            // 
            // HCCUIDTextBox
            // 
            this.HCCUIDTextBox.Location = new System.Drawing.Point(105, 19);
            this.HCCUIDTextBox.MaxLength = 64;
            this.HCCUIDTextBox.Name = "HCCUIDTextBox";
            this.HCCUIDTextBox.Size = new System.Drawing.Size(314, 20);
            this.HCCUIDTextBox.TabIndex = 1;
            this.HCCUIDTextBox.UseSystemPasswordChar = true;
            this.HCCUIDTextBox.TextChanged += new System.EventHandler(this.HCCUIDTextBox_TextChanged);
            // 
            // HCCUIDCheckBox
            // 
            this.HCCUIDCheckBox.AutoSize = true;
            this.HCCUIDCheckBox.Location = new System.Drawing.Point(21, 22);
            this.HCCUIDCheckBox.Name = "HCCUIDCheckBox";
            this.HCCUIDCheckBox.Size = new System.Drawing.Size(73, 17);
            this.HCCUIDCheckBox.TabIndex = 0;
            this.HCCUIDCheckBox.Text = "HCC-UID:";
            this.HCCUIDCheckBox.UseVisualStyleBackColor = true;
            // 
            // HCCErrorProvidor
            // 
            this.HCCErrorProvidor.ContainerControl = this;
            // 
            // HCCGroupBox1
            // 
            this.HCCGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HCCGroupBox1.Controls.Add(this.HCCAutoUpdateRequestButton);
            this.HCCGroupBox1.Controls.Add(this.HCCCheckBox);
            this.HCCGroupBox1.Controls.Add(this.HCCDataGridView);
            this.HCCGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.HCCGroupBox1.Name = "HCCGroupBox1";
            this.HCCGroupBox1.Size = new System.Drawing.Size(608, 457);
            this.HCCGroupBox1.TabIndex = 1;
            this.HCCGroupBox1.TabStop = false;
            // 
            // HCCAutoUpdateRequestButton
            // 
            this.HCCAutoUpdateRequestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.HCCAutoUpdateRequestButton.Image = global::BellaNia.Properties.Resources.WirelessUpdate_1;
            this.HCCAutoUpdateRequestButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HCCAutoUpdateRequestButton.Location = new System.Drawing.Point(444, 422);
            this.HCCAutoUpdateRequestButton.Margin = new System.Windows.Forms.Padding(4);
            this.HCCAutoUpdateRequestButton.Name = "HCCAutoUpdateRequestButton";
            this.HCCAutoUpdateRequestButton.Size = new System.Drawing.Size(160, 28);
            this.HCCAutoUpdateRequestButton.TabIndex = 6;
            this.HCCAutoUpdateRequestButton.Text = "Send Auto &Update Request";
            this.HCCAutoUpdateRequestButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.HCCAutoUpdateRequestButton.UseVisualStyleBackColor = true;
            this.HCCAutoUpdateRequestButton.Click += new System.EventHandler(this.HCCAutoUpdateRequestButton_Click);
            // 
            // HCCCheckBox
            // 
            this.HCCCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.HCCCheckBox.AutoSize = true;
            this.HCCCheckBox.Location = new System.Drawing.Point(8, 429);
            this.HCCCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.HCCCheckBox.Name = "HCCCheckBox";
            this.HCCCheckBox.Size = new System.Drawing.Size(70, 17);
            this.HCCCheckBox.TabIndex = 5;
            this.HCCCheckBox.Text = "Select All";
            this.HCCCheckBox.UseVisualStyleBackColor = true;
            this.HCCCheckBox.CheckedChanged += new System.EventHandler(this.HCCCheckBox_CheckedChanged);
            // 
            // HCCDataGridView
            // 
            this.HCCDataGridView.AllowUserToAddRows = false;
            this.HCCDataGridView.AllowUserToDeleteRows = false;
            this.HCCDataGridView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.HCCDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.HCCDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HCCDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.HCCDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HCCDataGridView.Location = new System.Drawing.Point(6, 12);
            this.HCCDataGridView.Margin = new System.Windows.Forms.Padding(2);
            this.HCCDataGridView.Name = "HCCDataGridView";
            this.HCCDataGridView.RowTemplate.Height = 24;
            this.HCCDataGridView.Size = new System.Drawing.Size(597, 405);
            this.HCCDataGridView.TabIndex = 4;
            this.HCCDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HCCDataGridView_CellContentClick);
            this.HCCDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.HCCDataGridView_CellValueChanged);
            // 
            // HCCBackgroundWorker
            // 
            this.HCCBackgroundWorker.WorkerReportsProgress = true;
            this.HCCBackgroundWorker.WorkerSupportsCancellation = true;
            this.HCCBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.HCCBackgroundWorker_DoWork);
            this.HCCBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.HCCBackgroundWorker_ProgressChanged);
            this.HCCBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.HCCBackgroundWorker_RunWorkerCompleted);
            // 
            // BRIBERIO_HCC_ParamUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HCCGroupBox1);
            this.Controls.Add(this.HCCGroupBox2);
            this.Name = "BRIBERIO_HCC_ParamUserControl";
            this.Size = new System.Drawing.Size(608, 603);
            this.HCCGroupBox2.ResumeLayout(false);
            this.HCCGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HCCErrorProvidor)).EndInit();
            this.HCCGroupBox1.ResumeLayout(false);
            this.HCCGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HCCDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox HCCGroupBox2;
        private System.Windows.Forms.Label HCCUIDLabel;
        public System.Windows.Forms.TextBox HCCUIDTextBox;
        public System.Windows.Forms.CheckBox HCCUIDCheckBox;
        public System.Windows.Forms.CheckBox ShowUnMaskTextCheckBox;
        public System.Windows.Forms.ErrorProvider HCCErrorProvidor;
        private System.Windows.Forms.GroupBox HCCGroupBox1;
        private System.Windows.Forms.CheckBox HCCCheckBox;
        public System.Windows.Forms.DataGridView HCCDataGridView;
        private System.Windows.Forms.Label HCCFPLabel;
        public System.Windows.Forms.TextBox HCCFPTextBox;
        public System.Windows.Forms.CheckBox HCCFPCheckBox;
        private System.Windows.Forms.Button HCCAutoUpdateRequestButton;
        private System.ComponentModel.BackgroundWorker HCCBackgroundWorker;
    }
}
