namespace BellaNia.Forms
{
    partial class BRIBERIO_GetSerialNumberForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox SerialNumberTextBox;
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
            this.SerialNumberTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.DOCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SerialNumberTextBox
            // 
            this.SerialNumberTextBox.Location = new System.Drawing.Point(12, 12);
            this.SerialNumberTextBox.Name = "SerialNumberTextBox";
            this.SerialNumberTextBox.Size = new System.Drawing.Size(200, 20);
            this.SerialNumberTextBox.TabIndex = 0;
            this.SerialNumberTextBox.TextChanged += new System.EventHandler(this.SerialNumberTextBox_TextChanged);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Enabled = false;
            this.OKButton.Location = new System.Drawing.Point(56, 44);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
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
            // BRIBERIO_GetSerialNumberForm
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(224, 79);
            this.Controls.Add(this.SerialNumberTextBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DOCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_GetSerialNumberForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Printer Serial Number";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
