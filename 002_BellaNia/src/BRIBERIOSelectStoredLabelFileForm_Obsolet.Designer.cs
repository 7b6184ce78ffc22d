namespace BellaNia
{
	partial class BRIBERIOSelectStoredLabelFileForm_Obsolet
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIOSelectStoredLabelFileForm_Obsolet));
			this.AddButton = new System.Windows.Forms.Button();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.DoneButton = new System.Windows.Forms.Button();
			this.SelectStoredLabelOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.AddStoredLabelErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.MemoryModulesCB = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.StoredLabelNameOnPrinterTB = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.StoredLabelFileNameTB = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.AdditionalInfoGroupBox = new System.Windows.Forms.GroupBox();
			this.CreatedDatePicker = new System.Windows.Forms.DateTimePicker();
			this.DescriptionTB = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.N1TB = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.N5TB = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.VerTB = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.StoredLabelTypeComboBox = new System.Windows.Forms.ComboBox();
			this.TypeLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.AddStoredLabelErrorProvider)).BeginInit();
			this.panel1.SuspendLayout();
			this.AdditionalInfoGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// AddButton
			// 
			this.AddButton.Image = global::BellaNia.Properties.Resources.add;
			this.AddButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddButton.Location = new System.Drawing.Point(576, 12);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(84, 55);
			this.AddButton.TabIndex = 9;
			this.AddButton.Text = "Add to New Files List";
			this.AddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.AddButton.UseVisualStyleBackColor = true;
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// BrowseButton
			// 
			this.BrowseButton.CausesValidation = false;
			this.BrowseButton.Image = global::BellaNia.Properties.Resources.browse;
			this.BrowseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BrowseButton.Location = new System.Drawing.Point(462, 3);
			this.BrowseButton.Name = "BrowseButton";
			this.BrowseButton.Size = new System.Drawing.Size(84, 23);
			this.BrowseButton.TabIndex = 0;
			this.BrowseButton.Text = "Browse...";
			this.BrowseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.BrowseButton.UseVisualStyleBackColor = true;
			this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(456, 36);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(84, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "(16 Chars. Max.)";
			// 
			// DoneButton
			// 
			this.DoneButton.CausesValidation = false;
			this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
			this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DoneButton.Location = new System.Drawing.Point(576, 70);
			this.DoneButton.Name = "DoneButton";
			this.DoneButton.Size = new System.Drawing.Size(84, 23);
			this.DoneButton.TabIndex = 10;
			this.DoneButton.Text = "Done";
			this.DoneButton.UseVisualStyleBackColor = true;
			// 
			// SelectStoredLabelOpenFileDialog
			// 
			this.SelectStoredLabelOpenFileDialog.Filter = "All files|*.*";
			// 
			// AddStoredLabelErrorProvider
			// 
			this.AddStoredLabelErrorProvider.ContainerControl = this;
			// 
			// MemoryModulesCB
			// 
			this.MemoryModulesCB.FormattingEnabled = true;
			this.MemoryModulesCB.Location = new System.Drawing.Point(168, 70);
			this.MemoryModulesCB.MaxLength = 1;
			this.MemoryModulesCB.Name = "MemoryModulesCB";
			this.MemoryModulesCB.Size = new System.Drawing.Size(302, 21);
			this.MemoryModulesCB.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 73);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(146, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Add Stored Label To Module:";
			// 
			// StoredLabelNameOnPrinterTB
			// 
			this.StoredLabelNameOnPrinterTB.CausesValidation = false;
			this.StoredLabelNameOnPrinterTB.Location = new System.Drawing.Point(168, 45);
			this.StoredLabelNameOnPrinterTB.MaxLength = 16;
			this.StoredLabelNameOnPrinterTB.Name = "StoredLabelNameOnPrinterTB";
			this.StoredLabelNameOnPrinterTB.Size = new System.Drawing.Size(302, 20);
			this.StoredLabelNameOnPrinterTB.TabIndex = 3;
			this.StoredLabelNameOnPrinterTB.Validating += new System.ComponentModel.CancelEventHandler(this.StoredLabelNameOnPrinterTB_Validating);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(21, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(149, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Stored Label Name on Printer:";
			// 
			// StoredLabelFileNameTB
			// 
			this.StoredLabelFileNameTB.AllowDrop = true;
			this.StoredLabelFileNameTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.StoredLabelFileNameTB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.StoredLabelFileNameTB.CausesValidation = false;
			this.StoredLabelFileNameTB.Location = new System.Drawing.Point(168, 18);
			this.StoredLabelFileNameTB.Name = "StoredLabelFileNameTB";
			this.StoredLabelFileNameTB.Size = new System.Drawing.Size(302, 20);
			this.StoredLabelFileNameTB.TabIndex = 1;
			this.StoredLabelFileNameTB.DragDrop += new System.Windows.Forms.DragEventHandler(this.StoredLabelFileNameTB_DragDrop);
			this.StoredLabelFileNameTB.Validating += new System.ComponentModel.CancelEventHandler(this.StoredLabelFileNameTB_Validating);
			this.StoredLabelFileNameTB.DragEnter += new System.Windows.Forms.DragEventHandler(this.StoredLabelFileNameTB_DragEnter);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(81, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Stored Label File:";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.AdditionalInfoGroupBox);
			this.panel1.Controls.Add(this.BrowseButton);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(558, 239);
			this.panel1.TabIndex = 8;
			// 
			// AdditionalInfoGroupBox
			// 
			this.AdditionalInfoGroupBox.Controls.Add(this.CreatedDatePicker);
			this.AdditionalInfoGroupBox.Controls.Add(this.DescriptionTB);
			this.AdditionalInfoGroupBox.Controls.Add(this.label9);
			this.AdditionalInfoGroupBox.Controls.Add(this.label8);
			this.AdditionalInfoGroupBox.Controls.Add(this.N1TB);
			this.AdditionalInfoGroupBox.Controls.Add(this.label7);
			this.AdditionalInfoGroupBox.Controls.Add(this.N5TB);
			this.AdditionalInfoGroupBox.Controls.Add(this.label6);
			this.AdditionalInfoGroupBox.Controls.Add(this.VerTB);
			this.AdditionalInfoGroupBox.Controls.Add(this.label2);
			this.AdditionalInfoGroupBox.Enabled = false;
			this.AdditionalInfoGroupBox.Location = new System.Drawing.Point(13, 113);
			this.AdditionalInfoGroupBox.Name = "AdditionalInfoGroupBox";
			this.AdditionalInfoGroupBox.Size = new System.Drawing.Size(443, 113);
			this.AdditionalInfoGroupBox.TabIndex = 2;
			this.AdditionalInfoGroupBox.TabStop = false;
			this.AdditionalInfoGroupBox.Text = "Additional Information:";
			// 
			// CreatedDatePicker
			// 
			this.CreatedDatePicker.AllowDrop = true;
			this.CreatedDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.CreatedDatePicker.Location = new System.Drawing.Point(316, 19);
			this.CreatedDatePicker.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
			this.CreatedDatePicker.Name = "CreatedDatePicker";
			this.CreatedDatePicker.Size = new System.Drawing.Size(100, 20);
			this.CreatedDatePicker.TabIndex = 3;
			// 
			// DescriptionTB
			// 
			this.DescriptionTB.AllowDrop = true;
			this.DescriptionTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.DescriptionTB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.DescriptionTB.CausesValidation = false;
			this.DescriptionTB.Location = new System.Drawing.Point(140, 79);
			this.DescriptionTB.MaxLength = 19;
			this.DescriptionTB.Name = "DescriptionTB";
			this.DescriptionTB.Size = new System.Drawing.Size(273, 20);
			this.DescriptionTB.TabIndex = 9;
			this.DescriptionTB.Text = "<Enter Description>";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(21, 83);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(117, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "Description ( 19 Chars.)";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(202, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(114, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "Date (MM/DD/YYYY):";
			// 
			// N1TB
			// 
			this.N1TB.AllowDrop = true;
			this.N1TB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.N1TB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.N1TB.CausesValidation = false;
			this.N1TB.Location = new System.Drawing.Point(140, 48);
			this.N1TB.MaxLength = 1;
			this.N1TB.Name = "N1TB";
			this.N1TB.Size = new System.Drawing.Size(30, 20);
			this.N1TB.TabIndex = 5;
			this.N1TB.Text = "D";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(21, 53);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(106, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Short Name (1 Char):";
			// 
			// N5TB
			// 
			this.N5TB.AllowDrop = true;
			this.N5TB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.N5TB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.N5TB.CausesValidation = false;
			this.N5TB.Location = new System.Drawing.Point(316, 48);
			this.N5TB.MaxLength = 5;
			this.N5TB.Name = "N5TB";
			this.N5TB.Size = new System.Drawing.Size(100, 20);
			this.N5TB.TabIndex = 7;
			this.N5TB.Text = "DANKY";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(221, 53);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(86, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Name (5 Chars.):";
			// 
			// VerTB
			// 
			this.VerTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.VerTB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.VerTB.CausesValidation = false;
			this.VerTB.Location = new System.Drawing.Point(140, 19);
			this.VerTB.MaxLength = 3;
			this.VerTB.Name = "VerTB";
			this.VerTB.Size = new System.Drawing.Size(47, 20);
			this.VerTB.TabIndex = 1;
			this.VerTB.Text = "1.0";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(27, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Version (e.g. \"1.0\"):";
			// 
			// StoredLabelTypeComboBox
			// 
			this.StoredLabelTypeComboBox.FormattingEnabled = true;
			this.StoredLabelTypeComboBox.Location = new System.Drawing.Point(167, 98);
			this.StoredLabelTypeComboBox.MaxLength = 1;
			this.StoredLabelTypeComboBox.Name = "StoredLabelTypeComboBox";
			this.StoredLabelTypeComboBox.Size = new System.Drawing.Size(302, 21);
			this.StoredLabelTypeComboBox.TabIndex = 7;
			this.StoredLabelTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.StoredLabelTypeComboBox_SelectedIndexChanged);
			// 
			// TypeLabel
			// 
			this.TypeLabel.AutoSize = true;
			this.TypeLabel.Location = new System.Drawing.Point(73, 101);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(97, 13);
			this.TypeLabel.TabIndex = 6;
			this.TypeLabel.Text = "Stored Label Type:";
			// 
			// BRIBERIOSelectStoredLabelFileForm_Obsolet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.ClientSize = new System.Drawing.Size(668, 264);
			this.Controls.Add(this.StoredLabelTypeComboBox);
			this.Controls.Add(this.TypeLabel);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.DoneButton);
			this.Controls.Add(this.MemoryModulesCB);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.StoredLabelNameOnPrinterTB);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.StoredLabelFileNameTB);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(684, 300);
			this.MinimumSize = new System.Drawing.Size(684, 300);
			this.Name = "BRIBERIOSelectStoredLabelFileForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select a stored label file to be downloaded to printer.";
			((System.ComponentModel.ISupportInitialize)(this.AddStoredLabelErrorProvider)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.AdditionalInfoGroupBox.ResumeLayout(false);
			this.AdditionalInfoGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.Button BrowseButton;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button DoneButton;
		private System.Windows.Forms.OpenFileDialog SelectStoredLabelOpenFileDialog;
		private System.Windows.Forms.ErrorProvider AddStoredLabelErrorProvider;
		private System.Windows.Forms.ComboBox MemoryModulesCB;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox StoredLabelNameOnPrinterTB;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox StoredLabelFileNameTB;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox StoredLabelTypeComboBox;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.GroupBox AdditionalInfoGroupBox;
		private System.Windows.Forms.TextBox VerTB;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox N5TB;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox N1TB;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox DescriptionTB;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DateTimePicker CreatedDatePicker;
	}
}
