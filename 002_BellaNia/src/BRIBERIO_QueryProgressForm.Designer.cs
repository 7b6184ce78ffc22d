namespace BellaNia
{
    partial class BRIBERIO_QueryProgressForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label CurrentActivityLabel;
        public System.Windows.Forms.TextBox CurrentActivityTextBox;
        private System.Windows.Forms.ProgressBar QueryProgressBar;
        private System.Windows.Forms.TextBox StatusMessageTextBox;
        public System.Windows.Forms.CheckBox AutoCloseFormCB;
        public System.Windows.Forms.Button AbortButton;
        public System.Windows.Forms.Button CloseButton;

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
            this.CurrentActivityLabel = new System.Windows.Forms.Label();
            this.CurrentActivityTextBox = new System.Windows.Forms.TextBox();
            this.QueryProgressBar = new System.Windows.Forms.ProgressBar();
            this.StatusMessageTextBox = new System.Windows.Forms.TextBox();
            this.AutoCloseFormCB = new System.Windows.Forms.CheckBox();
            this.AbortButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CurrentActivityLabel
            // 
            this.CurrentActivityLabel.AutoSize = true;
            this.CurrentActivityLabel.Location = new System.Drawing.Point(12, 15);
            this.CurrentActivityLabel.Name = "CurrentActivityLabel";
            this.CurrentActivityLabel.Size = new System.Drawing.Size(83, 13);
            this.CurrentActivityLabel.TabIndex = 0;
            this.CurrentActivityLabel.Text = "Current activity:";
            // 
            // CurrentActivityTextBox
            // 
            this.CurrentActivityTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentActivityTextBox.Location = new System.Drawing.Point(104, 12);
            this.CurrentActivityTextBox.Name = "CurrentActivityTextBox";
            this.CurrentActivityTextBox.ReadOnly = true;
            this.CurrentActivityTextBox.Size = new System.Drawing.Size(484, 20);
            this.CurrentActivityTextBox.TabIndex = 1;
            // 
            // QueryProgressBar
            // 
            this.QueryProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.QueryProgressBar.Location = new System.Drawing.Point(12, 40);
            this.QueryProgressBar.Name = "QueryProgressBar";
            this.QueryProgressBar.Size = new System.Drawing.Size(576, 18);
            this.QueryProgressBar.TabIndex = 2;
            this.QueryProgressBar.Visible = false;
            // 
            // StatusMessageTextBox
            // 
            this.StatusMessageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusMessageTextBox.Location = new System.Drawing.Point(12, 66);
            this.StatusMessageTextBox.Multiline = true;
            this.StatusMessageTextBox.Name = "StatusMessageTextBox";
            this.StatusMessageTextBox.ReadOnly = true;
            this.StatusMessageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.StatusMessageTextBox.Size = new System.Drawing.Size(576, 286);
            this.StatusMessageTextBox.TabIndex = 3;
            this.StatusMessageTextBox.WordWrap = false;
            // 
            // AutoCloseFormCB
            // 
            this.AutoCloseFormCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AutoCloseFormCB.AutoSize = true;
            this.AutoCloseFormCB.Location = new System.Drawing.Point(12, 366);
            this.AutoCloseFormCB.Name = "AutoCloseFormCB";
            this.AutoCloseFormCB.Size = new System.Drawing.Size(226, 17);
            this.AutoCloseFormCB.TabIndex = 4;
            this.AutoCloseFormCB.Text = "Close this window when the job succeeds";
            this.AutoCloseFormCB.UseVisualStyleBackColor = true;
            // 
            // AbortButton
            // 
            this.AbortButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AbortButton.Location = new System.Drawing.Point(513, 362);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(75, 23);
            this.AbortButton.TabIndex = 5;
            this.AbortButton.Text = "Abort";
            this.AbortButton.UseVisualStyleBackColor = true;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Location = new System.Drawing.Point(513, 362);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 6;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Visible = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // BRIBERIO_QueryProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 397);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.AbortButton);
            this.Controls.Add(this.AutoCloseFormCB);
            this.Controls.Add(this.StatusMessageTextBox);
            this.Controls.Add(this.QueryProgressBar);
            this.Controls.Add(this.CurrentActivityTextBox);
            this.Controls.Add(this.CurrentActivityLabel);
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "BRIBERIO_QueryProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BRIBERIO_QueryProgressForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
