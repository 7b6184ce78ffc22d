using System.Windows.Forms;

namespace BellaNia
{
    public class BRIBERIO_WPA_WPA2_AuthenticationUserControl : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CredentialGroupBox = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // CredentialGroupBox
            // 
            this.CredentialGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CredentialGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CredentialGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.CredentialGroupBox.Name = "CredentialGroupBox";
            this.CredentialGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.CredentialGroupBox.Size = new System.Drawing.Size(743, 265);
            this.CredentialGroupBox.TabIndex = 1;
            this.CredentialGroupBox.TabStop = false;
            this.CredentialGroupBox.Text = "Credential Settings";
            // 
            // BRIBERIO_WPA_WPA2_AuthenticationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CredentialGroupBox);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BRIBERIO_WPA_WPA2_AuthenticationUserControl";
            this.Size = new System.Drawing.Size(743, 265);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox CredentialGroupBox;


        #endregion

        public BRIBERIO_WPA_WPA2_AuthenticationUserControl()
        {
            InitializeComponent();

            CredentialGroupBox.Controls.Add(this.m_WPA_WPA2Param);
            this.m_WPA_WPA2Param.Dock = DockStyle.Fill;
            this.m_WPA_WPA2Param.Visible = false;

            CredentialGroupBox.Controls.Add(this.m_WPA_WPA2_PSK_Param);
            this.m_WPA_WPA2_PSK_Param.Dock = DockStyle.Fill;
            this.m_WPA_WPA2_PSK_Param.Visible = false;

            CredentialGroupBox.Controls.Add(this.m_LEAP_Param);
            this.m_LEAP_Param.Dock = DockStyle.Fill;
            this.m_LEAP_Param.Visible = false;

            CredentialGroupBox.BringToFront();
        }

        public BRIBERIO_WPA_WPA2_ParamUserControl m_WPA_WPA2Param = new BRIBERIO_WPA_WPA2_ParamUserControl();
        public BRIBERIO_WPA_WPA2_PSK_ParamUserControl m_WPA_WPA2_PSK_Param = new BRIBERIO_WPA_WPA2_PSK_ParamUserControl();
        public BRIBERIO_LEAP_ParamUserControl m_LEAP_Param = new BRIBERIO_LEAP_ParamUserControl();
    }
}
