namespace BellaNia
{
    partial class BRIBERIO_SelectFontFileForm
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
            this.components = new System.ComponentModel.Container();
            this.AddFontFileErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SelectFontFileOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.FontFileNameTB = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.FontTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FontIDTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.FontNameOnPrinterTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.MemoryModulesCB = new System.Windows.Forms.ComboBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.AddFontFileErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // AddFontFileErrorProvider
            // 
            this.AddFontFileErrorProvider.ContainerControl = this;
            // 
            // SelectFontFileOpenFileDialog
            // 
            this.SelectFontFileOpenFileDialog.Filter = "All files|*.*";
            this.SelectFontFileOpenFileDialog.Title = "Select a Font File";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Font File:";
            // 
            // FontFileNameTB
            // 
            this.FontFileNameTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.FontFileNameTB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.FontFileNameTB.Location = new System.Drawing.Point(130, 12);
            this.FontFileNameTB.Name = "FontFileNameTB";
            this.FontFileNameTB.Size = new System.Drawing.Size(330, 20);
            this.FontFileNameTB.TabIndex = 0;
            this.FontFileNameTB.Validating += new System.ComponentModel.CancelEventHandler(this.FontFileNameTB_Validating);
            // 
            // BrowseButton
            // 
            this.BrowseButton.CausesValidation = false;
            this.BrowseButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseButton.Location = new System.Drawing.Point(466, 10);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(84, 23);
            this.BrowseButton.TabIndex = 1;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Font Type:";
            // 
            // FontTypeComboBox
            // 
            this.FontTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontTypeComboBox.Location = new System.Drawing.Point(130, 39);
            this.FontTypeComboBox.Name = "FontTypeComboBox";
            this.FontTypeComboBox.Size = new System.Drawing.Size(200, 21);
            this.FontTypeComboBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Text = "Font ID:";
            // 
            // FontIDTB
            // 
            this.FontIDTB.Location = new System.Drawing.Point(130, 66);
            this.FontIDTB.MaxLength = 3;
            this.FontIDTB.Name = "FontIDTB";
            this.FontIDTB.Size = new System.Drawing.Size(60, 20);
            this.FontIDTB.TabIndex = 3;
            this.FontIDTB.Validating += new System.ComponentModel.CancelEventHandler(this.NotEmpty_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Text = "Font Name on Printer:";
            // 
            // FontNameOnPrinterTB
            // 
            this.FontNameOnPrinterTB.Location = new System.Drawing.Point(130, 93);
            this.FontNameOnPrinterTB.MaxLength = 16;
            this.FontNameOnPrinterTB.Name = "FontNameOnPrinterTB";
            this.FontNameOnPrinterTB.Size = new System.Drawing.Size(200, 20);
            this.FontNameOnPrinterTB.TabIndex = 4;
            this.FontNameOnPrinterTB.Validating += new System.ComponentModel.CancelEventHandler(this.NotEmpty_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(336, 96);
            this.label5.Name = "label5";
            this.label5.Text = "(16 Chars. Max.)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 123);
            this.label6.Name = "label6";
            this.label6.Text = "Add Font To Module:";
            // 
            // MemoryModulesCB
            // 
            this.MemoryModulesCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MemoryModulesCB.Location = new System.Drawing.Point(130, 120);
            this.MemoryModulesCB.Name = "MemoryModulesCB";
            this.MemoryModulesCB.Size = new System.Drawing.Size(200, 21);
            this.MemoryModulesCB.TabIndex = 5;
            // 
            // AddButton
            // 
            this.AddButton.Image = global::BellaNia.Properties.Resources.add;
            this.AddButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddButton.Location = new System.Drawing.Point(566, 10);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(84, 55);
            this.AddButton.TabIndex = 6;
            this.AddButton.Text = "Add to New Files List";
            this.AddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // DoneButton
            // 
            this.DoneButton.CausesValidation = false;
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(566, 70);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(84, 23);
            this.DoneButton.TabIndex = 7;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            // 
            // BRIBERIO_SelectFontFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(662, 155);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FontFileNameTB);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FontTypeComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.FontIDTB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FontNameOnPrinterTB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.MemoryModulesCB);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.DoneButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_SelectFontFileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a font file to be downloaded to printer.";
            ((System.ComponentModel.ISupportInitialize)(this.AddFontFileErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ErrorProvider AddFontFileErrorProvider;
        private System.Windows.Forms.OpenFileDialog SelectFontFileOpenFileDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FontFileNameTB;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox FontTypeComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox FontIDTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox FontNameOnPrinterTB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox MemoryModulesCB;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button DoneButton;
    }
}
