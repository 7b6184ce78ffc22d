namespace BellaNia.Forms
{
    partial class BRIBERIO_GetDateTimeForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker DateTimePicker;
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
            this.DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.OKButton = new System.Windows.Forms.Button();
            this.DOCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DateTimePicker
            // 
            this.DateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm";
            this.DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePicker.Location = new System.Drawing.Point(12, 12);
            this.DateTimePicker.Name = "DateTimePicker";
            this.DateTimePicker.Size = new System.Drawing.Size(170, 20);
            this.DateTimePicker.TabIndex = 0;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(26, 44);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DOCancelButton.Location = new System.Drawing.Point(107, 44);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DOCancelButton.TabIndex = 2;
            this.DOCancelButton.Text = "Cancel";
            // 
            // BRIBERIO_GetDateTimeForm
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(194, 79);
            this.Controls.Add(this.DateTimePicker);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DOCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_GetDateTimeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Printer Date and Time";
            this.ResumeLayout(false);
        }
    }
}
