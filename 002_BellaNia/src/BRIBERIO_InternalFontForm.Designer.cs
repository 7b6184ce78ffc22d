namespace BellaNia
{
    partial class BRIBERIO_InternalFontForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.InternalFontDataGridView = new System.Windows.Forms.DataGridView();
            this.FontIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoneButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.InternalFontDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // InternalFontDataGridView
            // 
            this.InternalFontDataGridView.AllowUserToAddRows = false;
            this.InternalFontDataGridView.AllowUserToDeleteRows = false;
            this.InternalFontDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InternalFontDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.InternalFontDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FontIDColumn,
            this.DescriptionColumn});
            this.InternalFontDataGridView.Location = new System.Drawing.Point(12, 12);
            this.InternalFontDataGridView.Name = "InternalFontDataGridView";
            this.InternalFontDataGridView.ReadOnly = true;
            this.InternalFontDataGridView.RowHeadersVisible = false;
            this.InternalFontDataGridView.Size = new System.Drawing.Size(460, 310);
            this.InternalFontDataGridView.TabIndex = 0;
            // 
            // FontIDColumn
            // 
            this.FontIDColumn.FillWeight = 25F;
            this.FontIDColumn.HeaderText = "Font ID";
            this.FontIDColumn.Name = "FontIDColumn";
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.HeaderText = "Description";
            this.DescriptionColumn.Name = "DescriptionColumn";
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(388, 330);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(84, 23);
            this.DoneButton.TabIndex = 1;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            // 
            // BRIBERIO_InternalFontForm
            // 
            this.AcceptButton = this.DoneButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DoneButton;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.InternalFontDataGridView);
            this.Controls.Add(this.DoneButton);
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_InternalFontForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Internal Fonts";
            ((System.ComponentModel.ISupportInitialize)(this.InternalFontDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView InternalFontDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn FontIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionColumn;
        private System.Windows.Forms.Button DoneButton;
    }
}
