namespace BellaNia.Forms
{
    partial class BRIBERIO_RecoverPrinterForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label Boot1FileLabel;
        private System.Windows.Forms.TextBox Boot1FileTextBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Button RecoverButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.OpenFileDialog Boot1OpenFileDialog;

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
            this.Boot1FileLabel = new System.Windows.Forms.Label();
            this.Boot1FileTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.RecoverButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.Boot1OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // Boot1FileLabel
            // 
            this.Boot1FileLabel.AutoSize = true;
            this.Boot1FileLabel.Location = new System.Drawing.Point(12, 15);
            this.Boot1FileLabel.Name = "Boot1FileLabel";
            this.Boot1FileLabel.TabIndex = 0;
            this.Boot1FileLabel.Text = "Boot1 file:";
            // 
            // Boot1FileTextBox
            // 
            this.Boot1FileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Boot1FileTextBox.Location = new System.Drawing.Point(75, 12);
            this.Boot1FileTextBox.Name = "Boot1FileTextBox";
            this.Boot1FileTextBox.Size = new System.Drawing.Size(330, 20);
            this.Boot1FileTextBox.TabIndex = 1;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseButton.Location = new System.Drawing.Point(411, 10);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 2;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // RecoverButton
            // 
            this.RecoverButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RecoverButton.Location = new System.Drawing.Point(330, 48);
            this.RecoverButton.Name = "RecoverButton";
            this.RecoverButton.Size = new System.Drawing.Size(75, 23);
            this.RecoverButton.TabIndex = 3;
            this.RecoverButton.Text = "Recover";
            this.RecoverButton.UseVisualStyleBackColor = true;
            this.RecoverButton.Click += new System.EventHandler(this.RecoverButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(411, 48);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // Boot1OpenFileDialog
            // 
            this.Boot1OpenFileDialog.Filter = "Boot1 files (*.bin)|*.bin|All files (*.*)|*.*";
            // 
            // BRIBERIO_RecoverPrinterForm
            // 
            this.AcceptButton = this.RecoverButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(498, 83);
            this.Controls.Add(this.Boot1FileLabel);
            this.Controls.Add(this.Boot1FileTextBox);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.RecoverButton);
            this.Controls.Add(this.cancelButton);
            this.MinimumSize = new System.Drawing.Size(400, 120);
            this.Name = "BRIBERIO_RecoverPrinterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer Recovery (boot 0 and Boot1 file, RS232 only)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
