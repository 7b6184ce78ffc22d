namespace BellaNia
{
    partial class BRIBERIO_WPA_WPA2_PSK_ParamUserControl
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
            this.PassPhraseCheckBox = new System.Windows.Forms.CheckBox();
            this.PassPhraseTextBox = new System.Windows.Forms.TextBox();
            this.UseHexDecimalCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowUnMaskTextCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // PassPhraseCheckBox
            // 
            this.PassPhraseCheckBox.AutoSize = true;
            this.PassPhraseCheckBox.Location = new System.Drawing.Point(15, 20);
            this.PassPhraseCheckBox.Name = "PassPhraseCheckBox";
            this.PassPhraseCheckBox.TabIndex = 0;
            this.PassPhraseCheckBox.Text = "Passphrase:";
            this.PassPhraseCheckBox.UseVisualStyleBackColor = true;
            // 
            // PassPhraseTextBox
            // 
            this.PassPhraseTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PassPhraseTextBox.Location = new System.Drawing.Point(120, 18);
            this.PassPhraseTextBox.Name = "PassPhraseTextBox";
            this.PassPhraseTextBox.PasswordChar = '*';
            this.PassPhraseTextBox.Size = new System.Drawing.Size(400, 20);
            this.PassPhraseTextBox.TabIndex = 1;
            // 
            // UseHexDecimalCheckBox
            // 
            this.UseHexDecimalCheckBox.AutoSize = true;
            this.UseHexDecimalCheckBox.Location = new System.Drawing.Point(120, 46);
            this.UseHexDecimalCheckBox.Name = "UseHexDecimalCheckBox";
            this.UseHexDecimalCheckBox.TabIndex = 2;
            this.UseHexDecimalCheckBox.Text = "Hexadecimal passkey";
            this.UseHexDecimalCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShowUnMaskTextCheckBox
            // 
            this.ShowUnMaskTextCheckBox.AutoSize = true;
            this.ShowUnMaskTextCheckBox.Location = new System.Drawing.Point(120, 72);
            this.ShowUnMaskTextCheckBox.Name = "ShowUnMaskTextCheckBox";
            this.ShowUnMaskTextCheckBox.TabIndex = 3;
            this.ShowUnMaskTextCheckBox.Text = "Show passphrase";
            this.ShowUnMaskTextCheckBox.UseVisualStyleBackColor = true;
            this.ShowUnMaskTextCheckBox.CheckedChanged += new System.EventHandler(this.ShowUnMaskTextCheckBox_CheckedChanged);
            // 
            // BRIBERIO_WPA_WPA2_PSK_ParamUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PassPhraseCheckBox);
            this.Controls.Add(this.PassPhraseTextBox);
            this.Controls.Add(this.UseHexDecimalCheckBox);
            this.Controls.Add(this.ShowUnMaskTextCheckBox);
            this.Name = "BRIBERIO_WPA_WPA2_PSK_ParamUserControl";
            this.Size = new System.Drawing.Size(540, 105);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.CheckBox PassPhraseCheckBox;
        public System.Windows.Forms.TextBox PassPhraseTextBox;
        public System.Windows.Forms.CheckBox UseHexDecimalCheckBox;
        public System.Windows.Forms.CheckBox ShowUnMaskTextCheckBox;
    }
}
