namespace BellaNia
{
    partial class BRIBERIO_WPA_WPA2_ParamUserControl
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
            this.UserNameCheckBox = new System.Windows.Forms.CheckBox();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.PassworkCheckBox = new System.Windows.Forms.CheckBox();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.ShowUnMaskTextCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // UserNameCheckBox
            // 
            this.UserNameCheckBox.AutoSize = true;
            this.UserNameCheckBox.Location = new System.Drawing.Point(15, 20);
            this.UserNameCheckBox.Name = "UserNameCheckBox";
            this.UserNameCheckBox.TabIndex = 0;
            this.UserNameCheckBox.Text = "User Name:";
            this.UserNameCheckBox.UseVisualStyleBackColor = true;
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UserNameTextBox.Location = new System.Drawing.Point(120, 18);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new System.Drawing.Size(400, 20);
            this.UserNameTextBox.TabIndex = 1;
            // 
            // PassworkCheckBox
            // 
            this.PassworkCheckBox.AutoSize = true;
            this.PassworkCheckBox.Location = new System.Drawing.Point(15, 50);
            this.PassworkCheckBox.Name = "PassworkCheckBox";
            this.PassworkCheckBox.TabIndex = 2;
            this.PassworkCheckBox.Text = "Password:";
            this.PassworkCheckBox.UseVisualStyleBackColor = true;
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PasswordTextBox.Location = new System.Drawing.Point(120, 48);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(400, 20);
            this.PasswordTextBox.TabIndex = 3;
            // 
            // ShowUnMaskTextCheckBox
            // 
            this.ShowUnMaskTextCheckBox.AutoSize = true;
            this.ShowUnMaskTextCheckBox.Location = new System.Drawing.Point(120, 76);
            this.ShowUnMaskTextCheckBox.Name = "ShowUnMaskTextCheckBox";
            this.ShowUnMaskTextCheckBox.TabIndex = 4;
            this.ShowUnMaskTextCheckBox.Text = "Show password";
            this.ShowUnMaskTextCheckBox.UseVisualStyleBackColor = true;
            this.ShowUnMaskTextCheckBox.CheckedChanged += new System.EventHandler(this.ShowUnMaskTextCheckBox_CheckedChanged);
            // 
            // BRIBERIO_WPA_WPA2_ParamUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UserNameCheckBox);
            this.Controls.Add(this.UserNameTextBox);
            this.Controls.Add(this.PassworkCheckBox);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.ShowUnMaskTextCheckBox);
            this.Name = "BRIBERIO_WPA_WPA2_ParamUserControl";
            this.Size = new System.Drawing.Size(540, 110);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.CheckBox UserNameCheckBox;
        public System.Windows.Forms.TextBox UserNameTextBox;
        public System.Windows.Forms.CheckBox PassworkCheckBox;
        public System.Windows.Forms.TextBox PasswordTextBox;
        public System.Windows.Forms.CheckBox ShowUnMaskTextCheckBox;
    }
}
