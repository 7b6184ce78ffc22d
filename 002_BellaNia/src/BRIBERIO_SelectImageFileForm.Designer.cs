namespace BellaNia
{
    partial class BRIBERIO_SelectImageFileForm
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
            this.AddImageFileErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SelectImageFileOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.ImageFileNameTB = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ImageTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ImageNameOnPrinterTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.MemoryModulesCB = new System.Windows.Forms.ComboBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.AddImageFileErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // AddImageFileErrorProvider
            // 
            this.AddImageFileErrorProvider.ContainerControl = this;
            // 
            // SelectImageFileOpenFileDialog
            // 
            this.SelectImageFileOpenFileDialog.Filter = "All files|*.*";
            this.SelectImageFileOpenFileDialog.Title = "Select an Image File";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Image File:";
            // 
            // ImageFileNameTB
            // 
            this.ImageFileNameTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ImageFileNameTB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.ImageFileNameTB.Location = new System.Drawing.Point(130, 12);
            this.ImageFileNameTB.Name = "ImageFileNameTB";
            this.ImageFileNameTB.Size = new System.Drawing.Size(330, 20);
            this.ImageFileNameTB.TabIndex = 0;
            this.ImageFileNameTB.Validating += new System.ComponentModel.CancelEventHandler(this.ImageFileNameTB_Validating);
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
            this.label2.Text = "Image Type:";
            // 
            // ImageTypeComboBox
            // 
            this.ImageTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ImageTypeComboBox.Location = new System.Drawing.Point(130, 39);
            this.ImageTypeComboBox.Name = "ImageTypeComboBox";
            this.ImageTypeComboBox.Size = new System.Drawing.Size(200, 21);
            this.ImageTypeComboBox.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 69);
            this.label4.Name = "label4";
            this.label4.Text = "Image Name on Printer:";
            // 
            // ImageNameOnPrinterTB
            // 
            this.ImageNameOnPrinterTB.Location = new System.Drawing.Point(130, 66);
            this.ImageNameOnPrinterTB.MaxLength = 16;
            this.ImageNameOnPrinterTB.Name = "ImageNameOnPrinterTB";
            this.ImageNameOnPrinterTB.Size = new System.Drawing.Size(200, 20);
            this.ImageNameOnPrinterTB.TabIndex = 3;
            this.ImageNameOnPrinterTB.Validating += new System.ComponentModel.CancelEventHandler(this.ImageNameOnPrinterTB_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(336, 69);
            this.label5.Name = "label5";
            this.label5.Text = "(16 Chars. Max.)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 96);
            this.label6.Name = "label6";
            this.label6.Text = "Add Image To Module:";
            // 
            // MemoryModulesCB
            // 
            this.MemoryModulesCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MemoryModulesCB.Location = new System.Drawing.Point(130, 93);
            this.MemoryModulesCB.Name = "MemoryModulesCB";
            this.MemoryModulesCB.Size = new System.Drawing.Size(200, 21);
            this.MemoryModulesCB.TabIndex = 4;
            // 
            // AddButton
            // 
            this.AddButton.Image = global::BellaNia.Properties.Resources.add;
            this.AddButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddButton.Location = new System.Drawing.Point(566, 10);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(84, 55);
            this.AddButton.TabIndex = 5;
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
            this.DoneButton.TabIndex = 6;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            // 
            // BRIBERIO_SelectImageFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(662, 128);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ImageFileNameTB);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ImageTypeComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ImageNameOnPrinterTB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.MemoryModulesCB);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.DoneButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BRIBERIO_SelectImageFileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select an image file to be downloaded to printer.";
            ((System.ComponentModel.ISupportInitialize)(this.AddImageFileErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ErrorProvider AddImageFileErrorProvider;
        private System.Windows.Forms.OpenFileDialog SelectImageFileOpenFileDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ImageFileNameTB;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ImageTypeComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ImageNameOnPrinterTB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox MemoryModulesCB;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button DoneButton;
    }
}
