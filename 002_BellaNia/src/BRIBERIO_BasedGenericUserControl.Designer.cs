namespace BellaNia
{
    partial class BRIBERIO_BasedGenericUserControl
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
            this.SuspendLayout();
            // 
            // BRIBERIO_BasedGenericUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BRIBERIO_BasedGenericUserControl";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
