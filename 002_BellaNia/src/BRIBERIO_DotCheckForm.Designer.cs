namespace BellaNia
{
    partial class BRIBERIO_DotCheckForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox ResultTextBox;
        private System.Windows.Forms.Button DoneButton;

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
            this.ResultTextBox = new System.Windows.Forms.TextBox();
            this.DoneButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ResultTextBox
            // 
            this.ResultTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultTextBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.ResultTextBox.Location = new System.Drawing.Point(12, 12);
            this.ResultTextBox.Multiline = true;
            this.ResultTextBox.Name = "ResultTextBox";
            this.ResultTextBox.ReadOnly = true;
            this.ResultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ResultTextBox.Size = new System.Drawing.Size(560, 380);
            this.ResultTextBox.TabIndex = 0;
            this.ResultTextBox.WordWrap = false;
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DoneButton.Location = new System.Drawing.Point(497, 402);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 1;
            this.DoneButton.Text = "Done";
            // 
            // BRIBERIO_DotCheckForm
            // 
            this.AcceptButton = this.DoneButton;
            this.CancelButton = this.DoneButton;
            this.ClientSize = new System.Drawing.Size(584, 437);
            this.Controls.Add(this.ResultTextBox);
            this.Controls.Add(this.DoneButton);
            this.Name = "BRIBERIO_DotCheckForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Head Dot Check Details";
            this.Load += new System.EventHandler(this.BRIBERIO_DotCheckForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
