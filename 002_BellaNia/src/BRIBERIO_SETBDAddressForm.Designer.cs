namespace BellaNia.Forms
{
    partial class BRIBERIO_SETBDAddressForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox BDAddressTextBox;
        private System.Windows.Forms.Button SendButton;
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
            this.BDAddressTextBox = new System.Windows.Forms.TextBox();
            this.SendButton = new System.Windows.Forms.Button();
            this.DOCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BDAddressTextBox
            // 
            this.BDAddressTextBox.Location = new System.Drawing.Point(12, 12);
            this.BDAddressTextBox.MaxLength = 12;
            this.BDAddressTextBox.Name = "BDAddressTextBox";
            this.BDAddressTextBox.Size = new System.Drawing.Size(200, 20);
            this.BDAddressTextBox.TabIndex = 0;
            this.BDAddressTextBox.TextChanged += new System.EventHandler(this.BDAddressTextBox_TextChanged);
            // 
            // SendButton
            // 
            this.SendButton.Enabled = false;
            this.SendButton.Location = new System.Drawing.Point(56, 44);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 1;
            this.SendButton.Text = "Send";
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DOCancelButton.Location = new System.Drawing.Point(137, 44);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DOCancelButton.TabIndex = 2;
            this.DOCancelButton.Text = "Cancel";
            // 
            // BRIBERIO_SETBDAddressForm
            // 
            this.AcceptButton = this.SendButton;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(224, 79);
            this.Controls.Add(this.BDAddressTextBox);
            this.Controls.Add(this.SendButton);
            this.Controls.Add(this.DOCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_SETBDAddressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Bluetooth Device Address (12 hex digits)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
