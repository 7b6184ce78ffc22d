namespace BellaNia
{
    partial class BRIBERIOFontImageUserControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SelectAllNewFileCheckBox = new System.Windows.Forms.CheckBox();
            this.NewFileDataGridView = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SelectAllFilesOnPrinterCheckBox = new System.Windows.Forms.CheckBox();
            this.FileOnPrinterDataGridView = new System.Windows.Forms.DataGridView();
            this.RemoveImageFilesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.PrintFilesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.RefreshBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.AddButton = new System.Windows.Forms.Button();
            this.InternalFontsButton = new System.Windows.Forms.Button();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.RemoveImagesFromPrinterButton = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewFileDataGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileOnPrinterDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(519, 292);
            this.splitContainer1.SplitterDistance = 153;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RemoveButton);
            this.groupBox1.Controls.Add(this.AddButton);
            this.groupBox1.Controls.Add(this.SelectAllNewFileCheckBox);
            this.groupBox1.Controls.Add(this.NewFileDataGridView);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(519, 153);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "New Files";
            // 
            // SelectAllNewFileCheckBox
            // 
            this.SelectAllNewFileCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SelectAllNewFileCheckBox.AutoSize = true;
            this.SelectAllNewFileCheckBox.Location = new System.Drawing.Point(7, 130);
            this.SelectAllNewFileCheckBox.Name = "SelectAllNewFileCheckBox";
            this.SelectAllNewFileCheckBox.Size = new System.Drawing.Size(70, 17);
            this.SelectAllNewFileCheckBox.TabIndex = 1;
            this.SelectAllNewFileCheckBox.Text = "Select All";
            this.SelectAllNewFileCheckBox.UseVisualStyleBackColor = true;
            this.SelectAllNewFileCheckBox.CheckedChanged += new System.EventHandler(this.SelectAllNewFileCheckBox_CheckedChanged);
            // 
            // NewFileDataGridView
            // 
            this.NewFileDataGridView.AllowUserToAddRows = false;
            this.NewFileDataGridView.AllowUserToOrderColumns = true;
            this.NewFileDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.NewFileDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.NewFileDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NewFileDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.NewFileDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.NewFileDataGridView.Location = new System.Drawing.Point(7, 20);
            this.NewFileDataGridView.Name = "NewFileDataGridView";
            this.NewFileDataGridView.Size = new System.Drawing.Size(403, 99);
            this.NewFileDataGridView.TabIndex = 0;
            this.NewFileDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.NewFileDataGridView_CellValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.InternalFontsButton);
            this.groupBox2.Controls.Add(this.RefreshButton);
            this.groupBox2.Controls.Add(this.PrintButton);
            this.groupBox2.Controls.Add(this.SelectAllFilesOnPrinterCheckBox);
            this.groupBox2.Controls.Add(this.RemoveImagesFromPrinterButton);
            this.groupBox2.Controls.Add(this.FileOnPrinterDataGridView);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(519, 135);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Files currently on printer";
            // 
            // SelectAllFilesOnPrinterCheckBox
            // 
            this.SelectAllFilesOnPrinterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SelectAllFilesOnPrinterCheckBox.AutoSize = true;
            this.SelectAllFilesOnPrinterCheckBox.Location = new System.Drawing.Point(7, 110);
            this.SelectAllFilesOnPrinterCheckBox.Name = "SelectAllFilesOnPrinterCheckBox";
            this.SelectAllFilesOnPrinterCheckBox.Size = new System.Drawing.Size(70, 17);
            this.SelectAllFilesOnPrinterCheckBox.TabIndex = 1;
            this.SelectAllFilesOnPrinterCheckBox.Text = "Select All";
            this.SelectAllFilesOnPrinterCheckBox.UseVisualStyleBackColor = true;
            this.SelectAllFilesOnPrinterCheckBox.CheckedChanged += new System.EventHandler(this.SelectAllFilesOnPrinterCheckBox_CheckedChanged);
            // 
            // FileOnPrinterDataGridView
            // 
            this.FileOnPrinterDataGridView.AllowUserToAddRows = false;
            this.FileOnPrinterDataGridView.AllowUserToOrderColumns = true;
            this.FileOnPrinterDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            this.FileOnPrinterDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.FileOnPrinterDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileOnPrinterDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FileOnPrinterDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FileOnPrinterDataGridView.Location = new System.Drawing.Point(7, 20);
            this.FileOnPrinterDataGridView.Name = "FileOnPrinterDataGridView";
            this.FileOnPrinterDataGridView.Size = new System.Drawing.Size(403, 84);
            this.FileOnPrinterDataGridView.TabIndex = 0;
            // 
            // RemoveImageFilesBackgroundWorker
            // 
            this.RemoveImageFilesBackgroundWorker.WorkerReportsProgress = true;
            this.RemoveImageFilesBackgroundWorker.WorkerSupportsCancellation = true;
            this.RemoveImageFilesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RemoveImageFilesBackgroundWorker_DoWork);
            this.RemoveImageFilesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RemoveImageFilesBackgroundWorker_RunWorkerCompleted);
            this.RemoveImageFilesBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.RemoveImageFilesBackgroundWorker_ProgressChanged);
            // 
            // PrintFilesBackgroundWorker
            // 
            this.PrintFilesBackgroundWorker.WorkerReportsProgress = true;
            this.PrintFilesBackgroundWorker.WorkerSupportsCancellation = true;
            this.PrintFilesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PrintFilesBackgroundWorker_DoWork);
            this.PrintFilesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PrintFilesBackgroundWorker_RunWorkerCompleted);
            this.PrintFilesBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PrintFilesBackgroundWorker_ProgressChanged);
            // 
            // RefreshBackgroundWorker
            // 
            this.RefreshBackgroundWorker.WorkerReportsProgress = true;
            this.RefreshBackgroundWorker.WorkerSupportsCancellation = true;
            this.RefreshBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RefreshBackgroundWorker_DoWork);
            this.RefreshBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RefreshBackgroundWorker_RunWorkerCompleted);
            this.RefreshBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.RefreshBackgroundWorker_ProgressChanged);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoveButton.Image = global::BellaNia.Properties.Resources.erase;
            this.RemoveButton.Location = new System.Drawing.Point(423, 70);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(90, 26);
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // AddButton
            // 
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddButton.Image = global::BellaNia.Properties.Resources.browse;
            this.AddButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddButton.Location = new System.Drawing.Point(422, 22);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(90, 42);
            this.AddButton.TabIndex = 2;
            this.AddButton.Text = "Select New Files...";
            this.AddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // InternalFontsButton
            // 
            this.InternalFontsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InternalFontsButton.Image = global::BellaNia.Properties.Resources.font;
            this.InternalFontsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InternalFontsButton.Location = new System.Drawing.Point(421, 102);
            this.InternalFontsButton.Name = "InternalFontsButton";
            this.InternalFontsButton.Size = new System.Drawing.Size(89, 23);
            this.InternalFontsButton.TabIndex = 5;
            this.InternalFontsButton.Text = "Internal Fonts";
            this.InternalFontsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.InternalFontsButton.UseVisualStyleBackColor = true;
            this.InternalFontsButton.Visible = false;
            this.InternalFontsButton.Click += new System.EventHandler(this.InternalFontsButton_Click);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Image = global::BellaNia.Properties.Resources.arrow_refresh;
            this.RefreshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RefreshButton.Location = new System.Drawing.Point(421, 22);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(91, 23);
            this.RefreshButton.TabIndex = 4;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintButton.Image = global::BellaNia.Properties.Resources.printer_a_test_label;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PrintButton.Location = new System.Drawing.Point(422, 49);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(90, 23);
            this.PrintButton.TabIndex = 2;
            this.PrintButton.Text = "Print Files...";
            this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // RemoveImagesFromPrinterButton
            // 
            this.RemoveImagesFromPrinterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoveImagesFromPrinterButton.Image = global::BellaNia.Properties.Resources.erase;
            this.RemoveImagesFromPrinterButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RemoveImagesFromPrinterButton.Location = new System.Drawing.Point(422, 76);
            this.RemoveImagesFromPrinterButton.Name = "RemoveImagesFromPrinterButton";
            this.RemoveImagesFromPrinterButton.Size = new System.Drawing.Size(90, 23);
            this.RemoveImagesFromPrinterButton.TabIndex = 3;
            this.RemoveImagesFromPrinterButton.Text = "Delete";
            this.RemoveImagesFromPrinterButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RemoveImagesFromPrinterButton.UseVisualStyleBackColor = true;
            this.RemoveImagesFromPrinterButton.Click += new System.EventHandler(this.RemoveImagesFromPrinterButton_Click);
            // 
            // BRIBERIOFontImageUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "BRIBERIOFontImageUserControl";
            this.Size = new System.Drawing.Size(519, 292);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewFileDataGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileOnPrinterDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.CheckBox SelectAllNewFileCheckBox;
        private System.Windows.Forms.CheckBox SelectAllFilesOnPrinterCheckBox;
        private System.Windows.Forms.Button RemoveImagesFromPrinterButton;
        public System.Windows.Forms.DataGridView NewFileDataGridView;
        public System.Windows.Forms.DataGridView FileOnPrinterDataGridView;
        private System.ComponentModel.BackgroundWorker RemoveImageFilesBackgroundWorker;
        private System.ComponentModel.BackgroundWorker PrintFilesBackgroundWorker;
        private System.Windows.Forms.Button RefreshButton;
        private System.ComponentModel.BackgroundWorker RefreshBackgroundWorker;
        public System.Windows.Forms.Button PrintButton;
        public System.Windows.Forms.Button InternalFontsButton;
    }
}
