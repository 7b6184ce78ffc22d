/*
 * Dialog that lets the user pick a stored-label file, give it a name on the printer, choose a
 * memory module and a label type, and append it as a row to a DataGridView owned by the caller.
 * The file box can be filled by typing, by the Browse dialog or by dropping a single file, and
 * Browse also suggests a printer name cut to 16 characters. Choosing the EZ type turns on the
 * additional-information group and turns off the printer-name box. Add validates the form's direct
 * children, builds a DO_StoredFormatContext, gets the cell values from the BuildARow delegate and
 * stores the context in the row's Tag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;

namespace ValleVo
{
    public class DO_SelectStoredLabelFileForm : Form
    {
        #region DataMember
        /// <summary>
        /// Matches the MaxLength of the printer-name box and the "(16 Chars. Max.)" label.
        /// </summary>
        private const int _MAX_STOREDLABEL_NAME_ON_PRINTER_LEN = 16;

        DataGridView dataGridView;

        /// <summary>
        /// Turns a context into the cell values of one grid row.
        /// </summary>
        public delegate string[] BuildARowData(DO_StoredFormatContext context);
        public BuildARowData BuildARow;

        private System.ComponentModel.IContainer components;
        private Button AddButton;
        private Button BrowseButton;
        private Label label5;
        private Button DoneButton;
        private OpenFileDialog SelectStoredLabelOpenFileDialog;
        private ErrorProvider AddStoredLabelErrorProvider;
        private ComboBox MemoryModulesCB;
        private Label label4;
        private TextBox StoredLabelNameOnPrinterTB;
        private Label label3;
        private TextBox StoredLabelFileNameTB;
        private Label label1;
        private Panel panel1;
        private ComboBox StoredLabelTypeComboBox;
        private Label TypeLabel;
        private GroupBox AdditionalInfoGroupBox;
        private TextBox VerTB;
        private Label label2;
        private TextBox N5TB;
        private Label label6;
        private TextBox N1TB;
        private Label label7;
        private TextBox DescriptionTB;
        private Label label9;
        private Label label8;
        private DateTimePicker CreatedDatePicker;
        #endregion DataMember

        #region METHOD
        public DO_SelectStoredLabelFileForm(DataGridView dataGridView)
        {
            InitializeComponent();
            this.dataGridView = dataGridView;
            MemoryModulesCB.DataSource = DO_DPL_CommandTypes.DefaultModuleValues;
            //the default module is a.
            if (DO_DPL_CommandTypes.DefaultModuleValues.Count > 0)
                MemoryModulesCB.Text = DO_DPL_CommandTypes.DefaultModuleValues[0].ToString();

            StoredLabelTypeComboBox.DataSource = DO_Global.StoredLabelTypeStrs;
            // The Graphical enum value is used as a list index, so StoredLabelTypeStrs must list
            // the types in enum order.
            StoredLabelTypeComboBox.Text = DO_Global.StoredLabelTypeStrs.ElementAt<string>(
                                                (int)DO_Global.StoredLabelTypeRange.StoredLabelTypeRange_Graphical);
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            //open File Dialog
            if (SelectStoredLabelOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                StoredLabelFileNameTB.Text = SelectStoredLabelOpenFileDialog.FileName;
                if (StoredLabelFileNameTB.Text.Length > 0)
                {
                    string safeName = SelectStoredLabelOpenFileDialog.SafeFileName;

                    // SafeFileName has no directory but keeps the extension. For example,
                    // "ShippingLabelTemplate.prn" has 25 characters, so the printer name becomes
                    // its first 16: "ShippingLabelTem".
                    if (SelectStoredLabelOpenFileDialog.SafeFileName.Length > _MAX_STOREDLABEL_NAME_ON_PRINTER_LEN)
                    {
                        StoredLabelNameOnPrinterTB.Text = safeName.Substring(0, _MAX_STOREDLABEL_NAME_ON_PRINTER_LEN);
                    }
                    else
                    {
                        StoredLabelNameOnPrinterTB.Text = safeName;
                    }
                }
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // Both boxes are created with CausesValidation false and are switched on here before
            // the check.
            StoredLabelFileNameTB.CausesValidation = true;
            StoredLabelNameOnPrinterTB.CausesValidation = true;

            // ImmediateChildren covers only controls added directly to the form, which includes
            // both text boxes but not the fields inside panel1.
            if (!ValidateChildren(ValidationConstraints.ImmediateChildren))
            {
                // The error caption reuses the clicked button's text.
                string caption = (sender as Button).Text.ToString();
                MessageBox.Show(DO_Global.GetTextFromResource("DO_INVALID_INPUT_DATA_ON_FORM"),
                                caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //ok , then add
                DO_StoredFormatContext context = 
                    new DO_StoredFormatContext(StoredLabelFileNameTB.Text,
                                                MemoryModulesCB.Text, StoredLabelNameOnPrinterTB.Text,
                                                StoredLabelTypeComboBox.Text);

                string labelContent = context.StoredFormatLabel;
                //check if need update the ez info.
                if (context.TypeStr.CompareTo(DO_Global.StoredLabelTypeStrs.ElementAt<string>(
                                    (int)DO_Global.StoredLabelTypeRange.StoredLabelTypeRange_EZ)) == 0)
                {
                    //update the ez info.
                    context.DO_EZContext.versionStr = VerTB.Text;
                    // The version, names, date and description go into the context only when the
                    // type is EZ; the date is the picker's short-format text.
                    context.DO_EZContext.name5Str = N5TB.Text;
                    context.DO_EZContext.name1Str = N1TB.Text;
                    context.DO_EZContext.dateStr = CreatedDatePicker.Text;
                    context.DO_EZContext.descriptionStr = DescriptionTB.Text;
                }

                // With no delegate assigned, the validated input is dropped and no row appears.
                if (BuildARow != null)
                {
                    // The Tag is set before the row joins the grid, because the grid's CellValueChanged
                    // handler reads it (Mono raises that event while a row is added).
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dataGridView, BuildARow(context));
                    row.Tag = context;
                    dataGridView.Rows.Add(row);
                }
            }
        }

        private void StoredLabelFileNameTB_Validating(object sender, CancelEventArgs e)
        {
            string strValue = (sender as TextBox).Text;
            string errMessage = string.Empty;
            // An empty path, or one that does not name an existing file, fails; setting e.Cancel
            // makes ValidateChildren in Add return false.
            if (strValue.Length == 0 || !File.Exists(strValue))
            {
                errMessage = DO_Global.GetTextFromResource("BRIBERIO_STORED_LABEL_INVALID_FILE");
                // Any {0} in the resource text becomes a line break.
                errMessage = string.Format(errMessage, "\n");
                e.Cancel = true;
            }
            // An empty message clears the error icon, so a valid entry removes an earlier error.
            AddStoredLabelErrorProvider.SetError((sender as TextBox), errMessage);
        }

        private void StoredLabelNameOnPrinterTB_Validating(object sender, CancelEventArgs e)
        {
            string strValue = (sender as TextBox).Text;
            string errMessage = string.Empty;
            // The EZ-Print type turns this box off; its name then comes from the EZ fields.
            if (strValue.Length == 0 && (sender as TextBox).Enabled)
            {
                errMessage = DO_Global.GetTextFromResource("BRIBERIO_STORED_LABEL_NAME_INVALID");
                e.Cancel = true;
            }
            AddStoredLabelErrorProvider.SetError((sender as TextBox), errMessage);
        }

        private void StoredLabelTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strValue = (sender as ComboBox).Text;
            // The group is enabled only when the selected text equals the EZ entry, and the
            // printer-name box is always set to the opposite state.
            AdditionalInfoGroupBox.Enabled = (strValue.CompareTo(DO_Global.StoredLabelTypeStrs.ElementAt<string>(
                                    (int)DO_Global.StoredLabelTypeRange.StoredLabelTypeRange_EZ).ToString()) == 0)?true:false;
            StoredLabelNameOnPrinterTB.Enabled = (AdditionalInfoGroupBox.Enabled != true);
        }

        private void StoredLabelFileNameTB_DragDrop(object sender, DragEventArgs e)
        {
            DataObject dataObject = e.Data as DataObject;
            // Drops that carry no file list are ignored.
            if (!dataObject.ContainsFileDropList())
                return;

            // A file drop holds a string[]; Mono's GetFileDropList cannot read an X11 drop.
            StringCollection fileDropList = new StringCollection();
            fileDropList.AddRange((string[])dataObject.GetData(DataFormats.FileDrop));
            if (fileDropList == null) return;
            // Exactly one file is accepted; with more than one, a message is shown and the box is
            // left unchanged.
            if (fileDropList.Count != 1)
            {
                MessageBox.Show(DO_Global.GetTextFromResource("DO_DRAG_DROP_INVALID_MULTIPLE_FILES_SELECTION"),
                                Application.ProductName);
                return;
            }

            // OK, so lets update the text box with the first file on the drag drop list
            string filePath = fileDropList[0];
            // The dropped path is not checked here; it is validated when Add is clicked.
            if (filePath != null && filePath.Length > 0)
            {
                (sender as TextBox).Text = filePath;
            }
        }

        private void StoredLabelFileNameTB_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; for any other data the effect is left
            // unchanged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.Copy;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DoneButton has CausesValidation false and DialogResult OK, so it closes the dialog
        /// without running the validators. The additional-information group starts disabled until
        /// the type box selects EZ.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DO_SelectStoredLabelFileForm));
            this.AddButton = new Button();
            this.label5 = new Label();
            this.DoneButton = new Button();
            this.SelectStoredLabelOpenFileDialog = new OpenFileDialog();
            this.AddStoredLabelErrorProvider = new ErrorProvider(this.components);
            this.MemoryModulesCB = new ComboBox();
            this.label4 = new Label();
            this.StoredLabelNameOnPrinterTB = new TextBox();
            this.label3 = new Label();
            this.StoredLabelFileNameTB = new TextBox();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.AdditionalInfoGroupBox = new GroupBox();
            this.CreatedDatePicker = new DateTimePicker();
            this.DescriptionTB = new TextBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.N1TB = new TextBox();
            this.label7 = new Label();
            this.N5TB = new TextBox();
            this.label6 = new Label();
            this.VerTB = new TextBox();
            this.label2 = new Label();
            this.StoredLabelTypeComboBox = new ComboBox();
            this.TypeLabel = new Label();
            this.BrowseButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.AddStoredLabelErrorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.AdditionalInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddButton
            // 
            this.AddButton.Image = Properties.Resources.add;
            this.AddButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.AddButton.Location = new Point(576, 12);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new Size(84, 55);
            this.AddButton.TabIndex = 9;
            this.AddButton.Text = "Add to New Files List";
            this.AddButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new EventHandler(this.AddButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(456, 36);
            this.label5.Name = "label5";
            this.label5.Size = new Size(84, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "(16 Chars. Max.)";
            // 
            // DoneButton
            // 
            this.DoneButton.CausesValidation = false;
            this.DoneButton.DialogResult = DialogResult.OK;
            this.DoneButton.Image = Properties.Resources.accept;
            this.DoneButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new Point(576, 70);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new Size(84, 23);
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
            this.MemoryModulesCB.Location = new Point(168, 70);
            this.MemoryModulesCB.MaxLength = 1;
            this.MemoryModulesCB.Name = "MemoryModulesCB";
            this.MemoryModulesCB.Size = new Size(302, 21);
            this.MemoryModulesCB.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(24, 73);
            this.label4.Name = "label4";
            this.label4.Size = new Size(146, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Add Stored Label To Module:";
            // 
            // StoredLabelNameOnPrinterTB
            // 
            this.StoredLabelNameOnPrinterTB.CausesValidation = false;
            this.StoredLabelNameOnPrinterTB.Location = new Point(168, 45);
            this.StoredLabelNameOnPrinterTB.MaxLength = 16;
            this.StoredLabelNameOnPrinterTB.Name = "StoredLabelNameOnPrinterTB";
            this.StoredLabelNameOnPrinterTB.Size = new Size(302, 20);
            this.StoredLabelNameOnPrinterTB.TabIndex = 3;
            this.StoredLabelNameOnPrinterTB.Validating += new CancelEventHandler(this.StoredLabelNameOnPrinterTB_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(21, 48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(149, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Stored Label Name on Printer:";
            // 
            // StoredLabelFileNameTB
            // 
            this.StoredLabelFileNameTB.AllowDrop = true;
            this.StoredLabelFileNameTB.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.StoredLabelFileNameTB.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.StoredLabelFileNameTB.CausesValidation = false;
            this.StoredLabelFileNameTB.Location = new Point(168, 18);
            this.StoredLabelFileNameTB.Name = "StoredLabelFileNameTB";
            this.StoredLabelFileNameTB.Size = new Size(302, 20);
            this.StoredLabelFileNameTB.TabIndex = 1;
            this.StoredLabelFileNameTB.DragDrop += new DragEventHandler(this.StoredLabelFileNameTB_DragDrop);
            this.StoredLabelFileNameTB.Validating += new CancelEventHandler(this.StoredLabelFileNameTB_Validating);
            this.StoredLabelFileNameTB.DragEnter += new DragEventHandler(this.StoredLabelFileNameTB_DragEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(81, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Stored Label File:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.AdditionalInfoGroupBox);
            this.panel1.Controls.Add(this.BrowseButton);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(558, 239);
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
            this.AdditionalInfoGroupBox.Location = new Point(13, 113);
            this.AdditionalInfoGroupBox.Name = "AdditionalInfoGroupBox";
            this.AdditionalInfoGroupBox.Size = new Size(443, 113);
            this.AdditionalInfoGroupBox.TabIndex = 2;
            this.AdditionalInfoGroupBox.TabStop = false;
            this.AdditionalInfoGroupBox.Text = "Additional Information:";
            // 
            // CreatedDatePicker
            // 
            this.CreatedDatePicker.AllowDrop = true;
            this.CreatedDatePicker.Format = DateTimePickerFormat.Short;
            this.CreatedDatePicker.Location = new Point(316, 19);
            this.CreatedDatePicker.MinDate = new DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.CreatedDatePicker.Name = "CreatedDatePicker";
            this.CreatedDatePicker.Size = new Size(100, 20);
            this.CreatedDatePicker.TabIndex = 3;
            // 
            // DescriptionTB
            // 
            this.DescriptionTB.AllowDrop = true;
            this.DescriptionTB.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.DescriptionTB.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.DescriptionTB.CausesValidation = false;
            this.DescriptionTB.Location = new Point(140, 79);
            this.DescriptionTB.MaxLength = 19;
            this.DescriptionTB.Name = "DescriptionTB";
            this.DescriptionTB.Size = new Size(273, 20);
            this.DescriptionTB.TabIndex = 9;
            this.DescriptionTB.Text = "<Enter Description>";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(21, 83);
            this.label9.Name = "label9";
            this.label9.Size = new Size(117, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Description ( 19 Chars.)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(202, 24);
            this.label8.Name = "label8";
            this.label8.Size = new Size(114, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Date (MM/DD/YYYY):";
            // 
            // N1TB
            // 
            this.N1TB.AllowDrop = true;
            this.N1TB.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.N1TB.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.N1TB.CausesValidation = false;
            this.N1TB.Location = new Point(140, 48);
            this.N1TB.MaxLength = 1;
            this.N1TB.Name = "N1TB";
            this.N1TB.Size = new Size(30, 20);
            this.N1TB.TabIndex = 5;
            this.N1TB.Text = "D";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(21, 53);
            this.label7.Name = "label7";
            this.label7.Size = new Size(106, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Short Name (1 Char):";
            // 
            // N5TB
            // 
            this.N5TB.AllowDrop = true;
            this.N5TB.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.N5TB.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.N5TB.CausesValidation = false;
            this.N5TB.Location = new Point(316, 48);
            this.N5TB.MaxLength = 5;
            this.N5TB.Name = "N5TB";
            this.N5TB.Size = new Size(100, 20);
            this.N5TB.TabIndex = 7;
            this.N5TB.Text = "DANKY";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(221, 53);
            this.label6.Name = "label6";
            this.label6.Size = new Size(86, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Name (5 Chars.):";
            // 
            // VerTB
            // 
            this.VerTB.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.VerTB.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.VerTB.CausesValidation = false;
            this.VerTB.Location = new Point(140, 19);
            this.VerTB.MaxLength = 3;
            this.VerTB.Name = "VerTB";
            this.VerTB.Size = new Size(47, 20);
            this.VerTB.TabIndex = 1;
            this.VerTB.Text = "1.0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(27, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Version (e.g. \"1.0\"):";
            // 
            // StoredLabelTypeComboBox
            // 
            this.StoredLabelTypeComboBox.FormattingEnabled = true;
            this.StoredLabelTypeComboBox.Location = new Point(167, 98);
            this.StoredLabelTypeComboBox.MaxLength = 1;
            this.StoredLabelTypeComboBox.Name = "StoredLabelTypeComboBox";
            this.StoredLabelTypeComboBox.Size = new Size(302, 21);
            this.StoredLabelTypeComboBox.TabIndex = 7;
            this.StoredLabelTypeComboBox.SelectedIndexChanged += new EventHandler(this.StoredLabelTypeComboBox_SelectedIndexChanged);
            // 
            // TypeLabel
            // 
            this.TypeLabel.AutoSize = true;
            this.TypeLabel.Location = new Point(73, 101);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new Size(97, 13);
            this.TypeLabel.TabIndex = 6;
            this.TypeLabel.Text = "Stored Label Type:";
            // 
            // BrowseButton
            // 
            this.BrowseButton.CausesValidation = false;
            this.BrowseButton.Image = Properties.Resources.browse;
            this.BrowseButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.BrowseButton.Location = new Point(462, 3);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new Size(84, 23);
            this.BrowseButton.TabIndex = 0;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new EventHandler(this.BrowseButton_Click);
            // 
            // DO_SelectStoredLabelFileForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new Size(668, 264);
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
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(684, 300);
            this.MinimumSize = new Size(684, 300);
            this.Name = "BRIBERIOSelectStoredLabelFileForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select a stored label file to be downloaded to printer.";
            ((System.ComponentModel.ISupportInitialize)(this.AddStoredLabelErrorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.AdditionalInfoGroupBox.ResumeLayout(false);
            this.AdditionalInfoGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion METHOD
    }
}
