namespace BellaNia
{
    partial class BRIBERIO_MemoryModulesUserControl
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
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.MemoryModuleGroupBox = new System.Windows.Forms.GroupBox();
            this.MemoryModuleDataGridView = new System.Windows.Forms.DataGridView();
            this.FileListGroupBox = new System.Windows.Forms.GroupBox();
            this.FileListDataGridView = new System.Windows.Forms.DataGridView();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.MemoryModuleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemoryModuleDataGridView)).BeginInit();
            this.FileListGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.MemoryModuleGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.FileListGroupBox);
            this.splitContainer.Size = new System.Drawing.Size(711, 374);
            this.splitContainer.SplitterDistance = 150;
            this.splitContainer.TabIndex = 0;
            // 
            // MemoryModuleGroupBox
            // 
            this.MemoryModuleGroupBox.Controls.Add(this.MemoryModuleDataGridView);
            this.MemoryModuleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemoryModuleGroupBox.Name = "MemoryModuleGroupBox";
            this.MemoryModuleGroupBox.TabIndex = 0;
            this.MemoryModuleGroupBox.TabStop = false;
            this.MemoryModuleGroupBox.Text = "Memory Modules";
            // 
            // MemoryModuleDataGridView
            // 
            this.MemoryModuleDataGridView.AllowUserToAddRows = false;
            this.MemoryModuleDataGridView.AllowUserToDeleteRows = false;
            this.MemoryModuleDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.MemoryModuleDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MemoryModuleDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemoryModuleDataGridView.Name = "MemoryModuleDataGridView";
            this.MemoryModuleDataGridView.TabIndex = 0;
            // 
            // FileListGroupBox
            // 
            this.FileListGroupBox.Controls.Add(this.FileListDataGridView);
            this.FileListGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileListGroupBox.Name = "FileListGroupBox";
            this.FileListGroupBox.TabIndex = 0;
            this.FileListGroupBox.TabStop = false;
            this.FileListGroupBox.Text = "Files";
            // 
            // FileListDataGridView
            // 
            this.FileListDataGridView.AllowUserToAddRows = false;
            this.FileListDataGridView.AllowUserToDeleteRows = false;
            this.FileListDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FileListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FileListDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileListDataGridView.Name = "FileListDataGridView";
            this.FileListDataGridView.TabIndex = 0;
            // 
            // BRIBERIO_MemoryModulesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitContainer);
            this.Name = "BRIBERIO_MemoryModulesUserControl";
            this.Size = new System.Drawing.Size(711, 374);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.MemoryModuleGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MemoryModuleDataGridView)).EndInit();
            this.FileListGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FileListDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox MemoryModuleGroupBox;
        private System.Windows.Forms.GroupBox FileListGroupBox;
        public System.Windows.Forms.DataGridView MemoryModuleDataGridView;
        public System.Windows.Forms.DataGridView FileListDataGridView;
    }
}
