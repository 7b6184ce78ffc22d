namespace BellaNia.Forms
{
    partial class BRIBERIO_SelectToggleInputModeForAutoInputModeForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PromptLabel = new System.Windows.Forms.Label();
            this.InputModesCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.DOCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PromptLabel
            // 
            this.PromptLabel.AutoSize = true;
            this.PromptLabel.Location = new System.Drawing.Point(12, 9);
            this.PromptLabel.Name = "PromptLabel";
            this.PromptLabel.TabIndex = 0;
            this.PromptLabel.Text = "Input modes to be used for \'Auto\' input mode:";
            // 
            // InputModesCheckedListBox
            // 
            this.InputModesCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InputModesCheckedListBox.CheckOnClick = true;
            this.InputModesCheckedListBox.Location = new System.Drawing.Point(12, 28);
            this.InputModesCheckedListBox.Name = "InputModesCheckedListBox";
            this.InputModesCheckedListBox.Size = new System.Drawing.Size(270, 214);
            this.InputModesCheckedListBox.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(292, 28);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DOCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DOCancelButton.Location = new System.Drawing.Point(292, 57);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DOCancelButton.TabIndex = 3;
            this.DOCancelButton.Text = "Cancel";
            this.DOCancelButton.UseVisualStyleBackColor = true;
            // 
            // BRIBERIO_SelectToggleInputModeForAutoInputModeForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(379, 254);
            this.Controls.Add(this.PromptLabel);
            this.Controls.Add(this.InputModesCheckedListBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DOCancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_SelectToggleInputModeForAutoInputModeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Input Modes for \'Auto\' Input Mode";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label PromptLabel;
        private System.Windows.Forms.CheckedListBox InputModesCheckedListBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button DOCancelButton;
    }
}
