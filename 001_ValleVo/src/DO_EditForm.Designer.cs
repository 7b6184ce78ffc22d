namespace ValleVo
{
    partial class DO_EditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label FileNameLabel;
        private System.Windows.Forms.RichTextBox FileContentRichTextBox;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button SaveAsButton;
        private System.Windows.Forms.Button CancelBt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SpecialCharsComboBox;
        private System.Windows.Forms.Button InsertButton;
        private System.Windows.Forms.Button UndoButton;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.ToolTip EditFormToolTip;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DO_EditForm));
            this.FileNameLabel = new System.Windows.Forms.Label();
            this.FileContentRichTextBox = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SpecialCharsComboBox = new System.Windows.Forms.ComboBox();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.CancelBt = new System.Windows.Forms.Button();
            this.UndoButton = new System.Windows.Forms.Button();
            this.InsertButton = new System.Windows.Forms.Button();
            this.SaveAsButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.EditFormToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // FileNameLabel
            // 
            this.FileNameLabel.AutoSize = true;
            this.FileNameLabel.Location = new System.Drawing.Point(12, 9);
            this.FileNameLabel.Name = "FileNameLabel";
            this.FileNameLabel.Size = new System.Drawing.Size(77, 13);
            this.FileNameLabel.TabIndex = 0;
            this.FileNameLabel.Text = "FileNameLabel";
            // 
            // FileContentRichTextBox
            // 
            this.FileContentRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FileContentRichTextBox.DetectUrls = false;
            this.FileContentRichTextBox.Location = new System.Drawing.Point(15, 26);
            this.FileContentRichTextBox.Name = "FileContentRichTextBox";
            this.FileContentRichTextBox.Size = new System.Drawing.Size(339, 309);
            this.FileContentRichTextBox.TabIndex = 1;
            this.FileContentRichTextBox.Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 343);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Select a special character to be inserted:";
            // 
            // SpecialCharsComboBox
            // 
            this.SpecialCharsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SpecialCharsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpecialCharsComboBox.FormattingEnabled = true;
            this.SpecialCharsComboBox.Location = new System.Drawing.Point(231, 340);
            this.SpecialCharsComboBox.Name = "SpecialCharsComboBox";
            this.SpecialCharsComboBox.Size = new System.Drawing.Size(121, 21);
            this.SpecialCharsComboBox.TabIndex = 6;
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.Title = "Select or Enter a file name";
            // 
            // CancelBt
            // 
            this.CancelBt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBt.Image = global::ValleVo.Properties.Resources.accept;
            this.CancelBt.Location = new System.Drawing.Point(364, 116);
            this.CancelBt.Name = "CancelBt";
            this.CancelBt.Size = new System.Drawing.Size(81, 23);
            this.CancelBt.TabIndex = 4;
            this.CancelBt.Text = "Done";
            this.CancelBt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EditFormToolTip.SetToolTip(this.CancelBt, "Close down the Edit form");
            this.CancelBt.UseVisualStyleBackColor = true;
            this.CancelBt.Click += new System.EventHandler(this.CancelBt_Click);
            // 
            // UndoButton
            // 
            this.UndoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UndoButton.Image = global::ValleVo.Properties.Resources.undo;
            this.UndoButton.Location = new System.Drawing.Point(364, 87);
            this.UndoButton.Name = "UndoButton";
            this.UndoButton.Size = new System.Drawing.Size(81, 23);
            this.UndoButton.TabIndex = 8;
            this.UndoButton.Text = "Undo";
            this.UndoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EditFormToolTip.SetToolTip(this.UndoButton, "Undo last change to the data.");
            this.UndoButton.UseVisualStyleBackColor = true;
            this.UndoButton.Click += new System.EventHandler(this.UndoButton_Click);
            // 
            // InsertButton
            // 
            this.InsertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertButton.Image = global::ValleVo.Properties.Resources.add;
            this.InsertButton.Location = new System.Drawing.Point(364, 339);
            this.InsertButton.Name = "InsertButton";
            this.InsertButton.Size = new System.Drawing.Size(81, 23);
            this.InsertButton.TabIndex = 7;
            this.InsertButton.Text = "Insert";
            this.InsertButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EditFormToolTip.SetToolTip(this.InsertButton, "Insert a selected special charater to the current caret position.");
            this.InsertButton.UseVisualStyleBackColor = true;
            this.InsertButton.Click += new System.EventHandler(this.InsertButton_Click);
            // 
            // SaveAsButton
            // 
            this.SaveAsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveAsButton.Image = global::ValleVo.Properties.Resources.saveAs;
            this.SaveAsButton.Location = new System.Drawing.Point(364, 58);
            this.SaveAsButton.Name = "SaveAsButton";
            this.SaveAsButton.Size = new System.Drawing.Size(81, 23);
            this.SaveAsButton.TabIndex = 3;
            this.SaveAsButton.Text = "Save As...";
            this.SaveAsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EditFormToolTip.SetToolTip(this.SaveAsButton, "Save to a new selected file.");
            this.SaveAsButton.UseVisualStyleBackColor = true;
            this.SaveAsButton.Click += new System.EventHandler(this.SaveAsButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Image = global::ValleVo.Properties.Resources.Save;
            this.SaveButton.Location = new System.Drawing.Point(364, 28);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(81, 23);
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "Save";
            this.SaveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EditFormToolTip.SetToolTip(this.SaveButton, "Save changes to current file.");
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // DO_EditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBt;
            this.ClientSize = new System.Drawing.Size(453, 375);
            this.Controls.Add(this.UndoButton);
            this.Controls.Add(this.InsertButton);
            this.Controls.Add(this.SpecialCharsComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CancelBt);
            this.Controls.Add(this.SaveAsButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.FileContentRichTextBox);
            this.Controls.Add(this.FileNameLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(432, 411);
            this.Name = "DO_EditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DO_EditForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
