namespace BellaNia
{
    partial class BRIBERIO_GetUnlockCodedForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label PrinterKeyLabel;
        public System.Windows.Forms.TextBox PrinterKeyTextBox;
        private System.Windows.Forms.Label UnlockedCodeLabel;
        public System.Windows.Forms.TextBox UnlockedCodeTextBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button DOCancelButton;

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
            this.PrinterKeyLabel = new System.Windows.Forms.Label();
            this.PrinterKeyTextBox = new System.Windows.Forms.TextBox();
            this.UnlockedCodeLabel = new System.Windows.Forms.Label();
            this.UnlockedCodeTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.DOCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PrinterKeyLabel
            // 
            this.PrinterKeyLabel.AutoSize = true;
            this.PrinterKeyLabel.Location = new System.Drawing.Point(12, 15);
            this.PrinterKeyLabel.Name = "PrinterKeyLabel";
            this.PrinterKeyLabel.Text = "Printer Key:";
            // 
            // PrinterKeyTextBox
            // 
            this.PrinterKeyTextBox.Location = new System.Drawing.Point(95, 12);
            this.PrinterKeyTextBox.Name = "PrinterKeyTextBox";
            this.PrinterKeyTextBox.ReadOnly = true;
            this.PrinterKeyTextBox.Size = new System.Drawing.Size(200, 20);
            this.PrinterKeyTextBox.TabIndex = 0;
            // 
            // UnlockedCodeLabel
            // 
            this.UnlockedCodeLabel.AutoSize = true;
            this.UnlockedCodeLabel.Location = new System.Drawing.Point(12, 45);
            this.UnlockedCodeLabel.Name = "UnlockedCodeLabel";
            this.UnlockedCodeLabel.Text = "Unlock Code:";
            // 
            // UnlockedCodeTextBox
            // 
            this.UnlockedCodeTextBox.Location = new System.Drawing.Point(95, 42);
            this.UnlockedCodeTextBox.MaxLength = 6;
            this.UnlockedCodeTextBox.Name = "UnlockedCodeTextBox";
            this.UnlockedCodeTextBox.Size = new System.Drawing.Size(200, 20);
            this.UnlockedCodeTextBox.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(139, 74);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DOCancelButton.Location = new System.Drawing.Point(220, 74);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DOCancelButton.TabIndex = 3;
            this.DOCancelButton.Text = "Cancel";
            // 
            // BRIBERIO_GetUnlockCodedForm
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(307, 109);
            this.Controls.Add(this.PrinterKeyLabel);
            this.Controls.Add(this.PrinterKeyTextBox);
            this.Controls.Add(this.UnlockedCodeLabel);
            this.Controls.Add(this.UnlockedCodeTextBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DOCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_GetUnlockCodedForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unlock Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
