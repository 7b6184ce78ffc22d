namespace ValleVo.Certificate.Forms
{
    partial class DO_ClientPrivateKeyViewerForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DO_ClientPrivateKeyViewerForm));
            ClientPrivateKeyRichTextBox = new System.Windows.Forms.RichTextBox();
            DoneButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ClientPrivateKeyRichTextBox
            // 
            this.ClientPrivateKeyRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientPrivateKeyRichTextBox.Location = new System.Drawing.Point(2, 2);
            this.ClientPrivateKeyRichTextBox.Name = "ClientPrivateKeyRichTextBox";
            this.ClientPrivateKeyRichTextBox.ReadOnly = true;
            this.ClientPrivateKeyRichTextBox.Size = new System.Drawing.Size(440, 584);
            this.ClientPrivateKeyRichTextBox.TabIndex = 0;
            this.ClientPrivateKeyRichTextBox.Text = "";
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::ValleVo.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(448, 2);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 1;
            this.DoneButton.Text = "&Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // DO_ClientPrivateKeyViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DoneButton;
            this.ClientSize = new System.Drawing.Size(530, 598);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.ClientPrivateKeyRichTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DO_ClientPrivateKeyViewerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Client Private Key Viewer";
            this.Load += new System.EventHandler(this.DO_ClientPrivateKeyViewerForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox ClientPrivateKeyRichTextBox;
        private System.Windows.Forms.Button DoneButton;
    }
}
