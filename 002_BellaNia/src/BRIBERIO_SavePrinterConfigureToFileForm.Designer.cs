namespace BellaNia
{
    partial class BRIBERIO_SavePrinterConfigureToFileForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox ConfigFilenameTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox SetFileAsFactoryDefaultCheckBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_SavePrinterConfigureToFileForm));
            this.ConfigFilenameTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SetFileAsFactoryDefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigFilenameTextBox
            // 
            this.ConfigFilenameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigFilenameTextBox.Location = new System.Drawing.Point(18, 19);
            this.ConfigFilenameTextBox.MaxLength = 16;
            this.ConfigFilenameTextBox.Name = "ConfigFilenameTextBox";
            this.ConfigFilenameTextBox.Size = new System.Drawing.Size(369, 20);
            this.ConfigFilenameTextBox.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Image = global::BellaNia.Properties.Resources.accept;
            this.OKButton.Location = new System.Drawing.Point(429, 21);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 3;
            this.OKButton.Text = "OK";
            this.OKButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OKButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::BellaNia.Properties.Resources.cancel;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(429, 50);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.SetFileAsFactoryDefaultCheckBox);
            this.groupBox1.Controls.Add(this.ConfigFilenameTextBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 74);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enter a filename only (Max. 16 characters):";
            // 
            // SetFileAsFactoryDefaultCheckBox
            // 
            this.SetFileAsFactoryDefaultCheckBox.AutoSize = true;
            this.SetFileAsFactoryDefaultCheckBox.Location = new System.Drawing.Point(18, 45);
            this.SetFileAsFactoryDefaultCheckBox.Name = "SetFileAsFactoryDefaultCheckBox";
            this.SetFileAsFactoryDefaultCheckBox.Size = new System.Drawing.Size(323, 17);
            this.SetFileAsFactoryDefaultCheckBox.TabIndex = 2;
            this.SetFileAsFactoryDefaultCheckBox.Text = "Set this Configuration File as Factory Default Settings for Printer";
            this.SetFileAsFactoryDefaultCheckBox.UseVisualStyleBackColor = true;
            // 
            // BRIBERIO_SavePrinterConfigureToFileForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 104);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(530, 140);
            this.Name = "BRIBERIOFlashConfigFilenameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filename to be used for storing current printer settings on printer's Flash";
            this.Load += new System.EventHandler(this.BRIBERIOFlashConfigFilenameForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
