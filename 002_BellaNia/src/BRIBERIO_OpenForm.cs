/*
 * Shows a modal dialog that lists the valid *.cfg printer configuration files in a folder, with
 * filename, printer module and firmware version columns. The folder comes from the application
 * settings, and choosing another one through Browse also saves it back to those settings. Open or
 * a double-click stores the selected file's name and closes with OK. Auto Detect, which is also
 * the Enter key, closes with Yes. Done cancels. The caller reads PrinterConfigFileStr and the
 * public controls after the dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ValleVo;
using BellaNia;

namespace BellaNia
{
    public class BRIBERIO_OpenForm : Form
    {

        /// <summary>
        /// Stays null unless the dialog is closed through Open with a file selected.
        /// </summary>
        public string PrinterConfigFileStr
        {
            get { return PrinterConfigFile; }
            set { PrinterConfigFile = value; }
        }

        public BRIBERIO_OpenForm()
        {
            InitializeComponent();
            this.Text = BRIBERIO.GetTextFromResource("BRIBERIO_MENU_OPEN"); ;

            CurrentFolderTextBox.Text = BRIBERIO.MainForm.AppsSettings.PrinterConfigFilesFolderStr;
            PopulateConfigFileList(BRIBERIO.MainForm.AppsSettings.PrinterConfigFilesFolderStr);
        }

        /// <summary>
        /// Wired to the Auto Detect button. Setting DialogResult closes the modal form and returns
        /// Yes, which lets the caller tell it apart from the OK of Open.
        /// </summary>
        private void QueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Tries to create a missing folder and ignores any creation error. If the folder still
        /// does not exist, the list is emptied and nothing else happens.
        /// </summary>
        private void PopulateConfigFileList(string FolderPath)
        {
            try
            {
                if (!Directory.Exists(FolderPath))
                {
                    try
                    {
                        Directory.CreateDirectory(FolderPath);
                    }
                    catch
                    {
                    }
                }
                if (!Directory.Exists(FolderPath))
                {
                    ConfigFilesListView.Items.Clear();
                    return;
                }

                // Only files directly in the folder are listed; subfolders are not searched.
                string[] files = Directory.GetFiles(FolderPath, "*.cfg", System.IO.SearchOption.TopDirectoryOnly);
                if (files == null)
                {
                    MessageBox.Show(string.Format("Unable to get the list of the *.cfg file from folder:\n{0}.", FolderPath), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The list is cleared only after enumeration succeeds, so an exception thrown by
                // GetFiles leaves the previous items in place.
                ConfigFilesListView.Items.Clear();
                foreach (string file in files)
                {
                    BRIBERIOPrinterConfigFile BRIBERIOPrinterConfigFileObj = new BRIBERIOPrinterConfigFile(file);
                    ListViewItem li;
                    int i;
                    // Files that do not parse as valid config objects are skipped without any
                    // message.
                    if (BRIBERIOPrinterConfigFileObj.IsValidConfigFileObj == true)
                    {
                        li = new ListViewItem(new string[] { Path.GetFileName(file), BRIBERIOPrinterConfigFileObj.PrinterModuleStr, BRIBERIOPrinterConfigFileObj.FirmwareVersionStr });
                        ConfigFilesListView.Items.Add(li);
                        i = ConfigFilesListView.Items.IndexOf(li);
                        // The parsed object is stored in Tag so that OpenConfigFileButton_Click
                        // can read the file name without parsing again.
                        ConfigFilesListView.Items[i].Tag = BRIBERIOPrinterConfigFileObj;
                    }

                }
            }
            catch (UnauthorizedAccessException oEx)
            {
                // Access and missing-folder errors go to the progress form's status log; a null
                // reference is shown in a message box instead.
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(oEx.Message);
            }
            catch (DirectoryNotFoundException oEx)
            {
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(oEx.Message);
            }
            catch (NullReferenceException oEx)
            {
                MessageBox.Show(oEx.Message, Application.ProductName);
            }
        }
        private void OpenConfigFileButton_Click(object sender, EventArgs e)
        {
            if (ConfigFilesListView.SelectedItems.Count == 0)
            {
                // The dialog stays open, so the user can still pick a file or cancel.
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_NO_FILE_SELECTED"), Application.ProductName);
                return;
            }

            // MultiSelect is false, so at most one item is selected. Every listed item carries a
            // BRIBERIOPrinterConfigFile in Tag.
            if (ConfigFilesListView.SelectedItems.Count >= 1)
            {
                PrinterConfigFile = (ConfigFilesListView.SelectedItems[0].Tag as BRIBERIOPrinterConfigFile).FileNameStr;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void ConfigFilesListView_DoubleClick(object sender, EventArgs e)
        {
            // The selection check prevents the no-file message when a double-click lands on empty
            // space.
            if (ConfigFilesListView.SelectedItems.Count >= 1)
            {
                this.OpenConfigFileButton_Click(sender, e);
            }           
        }

        private void BrowseFolderButton_Click(object sender, EventArgs e)
        {
            // The folder browser starts at the folder currently shown. Cancelling it changes
            // nothing, while OK updates the text box and settings and reloads the list.
            ConfigFileFolderBrowserDialog.SelectedPath = CurrentFolderTextBox.Text;
            if (ConfigFileFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                CurrentFolderTextBox.Text = ConfigFileFolderBrowserDialog.SelectedPath;
                BRIBERIO.MainForm.AppsSettings.PrinterConfigFilesFolderStr = ConfigFileFolderBrowserDialog.SelectedPath;
                PopulateConfigFileList(ConfigFileFolderBrowserDialog.SelectedPath);
            }
        }


        #region Windows Forms Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string PrinterConfigFile;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_OpenForm));
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ConfigFilesListView = new System.Windows.Forms.ListView();
            this.FileName = new System.Windows.Forms.ColumnHeader();
            this.PrinterModule = new System.Windows.Forms.ColumnHeader();
            this.FirmwareVersion = new System.Windows.Forms.ColumnHeader();
            this.BrowseFolderButton = new System.Windows.Forms.Button();
            this.OpenConfigFileButton = new System.Windows.Forms.Button();
            this.btnAutoDetect = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            this.CurrentFolderTextBox = new System.Windows.Forms.TextBox();
            this.ConfigFileFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.IncludeSensorCalibrationDataCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Configuration Files In:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ConfigFilesListView);
            this.panel1.Location = new System.Drawing.Point(25, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(429, 318);
            this.panel1.TabIndex = 1;
            // 
            // ConfigFilesListView
            // 
            this.ConfigFilesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FileName,
            this.PrinterModule,
            this.FirmwareVersion});
            this.ConfigFilesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigFilesListView.Location = new System.Drawing.Point(0, 0);
            this.ConfigFilesListView.MultiSelect = false;
            this.ConfigFilesListView.Name = "ConfigFilesListView";
            this.ConfigFilesListView.ShowItemToolTips = true;
            this.ConfigFilesListView.Size = new System.Drawing.Size(425, 314);
            this.ConfigFilesListView.TabIndex = 0;
            this.ConfigFilesListView.UseCompatibleStateImageBehavior = false;
            this.ConfigFilesListView.View = System.Windows.Forms.View.Details;
            this.ConfigFilesListView.DoubleClick += new System.EventHandler(this.ConfigFilesListView_DoubleClick);
            // 
            // FileName
            // 
            this.FileName.Text = "Filename";
            this.FileName.Width = 117;
            // 
            // PrinterModule
            // 
            this.PrinterModule.Text = "Printer Module";
            this.PrinterModule.Width = 111;
            // 
            // FirmwareVersion
            // 
            this.FirmwareVersion.Text = "Firmware Version";
            this.FirmwareVersion.Width = 136;
            // 
            // BrowseFolderButton
            // 
            this.BrowseFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseFolderButton.Image = global::BellaNia.Properties.Resources.browse;
            this.BrowseFolderButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BrowseFolderButton.Location = new System.Drawing.Point(460, 7);
            this.BrowseFolderButton.Name = "BrowseFolderButton";
            this.BrowseFolderButton.Size = new System.Drawing.Size(93, 24);
            this.BrowseFolderButton.TabIndex = 4;
            this.BrowseFolderButton.Text = "&Browse...";
            this.BrowseFolderButton.UseVisualStyleBackColor = true;
            this.BrowseFolderButton.Click += new System.EventHandler(this.BrowseFolderButton_Click);
            // 
            // OpenConfigFileButton
            // 
            this.OpenConfigFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenConfigFileButton.Image = global::BellaNia.Properties.Resources.open;
            this.OpenConfigFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OpenConfigFileButton.Location = new System.Drawing.Point(460, 62);
            this.OpenConfigFileButton.Name = "OpenConfigFileButton";
            this.OpenConfigFileButton.Size = new System.Drawing.Size(93, 24);
            this.OpenConfigFileButton.TabIndex = 3;
            this.OpenConfigFileButton.Text = "&Open";
            this.OpenConfigFileButton.UseVisualStyleBackColor = true;
            this.OpenConfigFileButton.Click += new System.EventHandler(this.OpenConfigFileButton_Click);
            // 
            // btnAutoDetect
            // 
            this.btnAutoDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoDetect.Image = global::BellaNia.Properties.Resources.query;
            this.btnAutoDetect.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAutoDetect.Location = new System.Drawing.Point(460, 34);
            this.btnAutoDetect.Name = "btnAutoDetect";
            this.btnAutoDetect.Size = new System.Drawing.Size(93, 24);
            this.btnAutoDetect.TabIndex = 2;
            this.btnAutoDetect.Text = "&Auto Detect";
            this.btnAutoDetect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAutoDetect.UseVisualStyleBackColor = true;
            this.btnAutoDetect.Click += new System.EventHandler(this.QueryToolStripMenuItem_Click);
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(460, 91);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(93, 23);
            this.DoneButton.TabIndex = 5;
            this.DoneButton.Text = "&Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            // 
            // CurrentFolderTextBox
            // 
            this.CurrentFolderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentFolderTextBox.Location = new System.Drawing.Point(129, 8);
            this.CurrentFolderTextBox.Name = "CurrentFolderTextBox";
            this.CurrentFolderTextBox.ReadOnly = true;
            this.CurrentFolderTextBox.Size = new System.Drawing.Size(325, 20);
            this.CurrentFolderTextBox.TabIndex = 6;
            // 
            // IncludeSensorCalibrationDataCheckBox
            // 
            this.IncludeSensorCalibrationDataCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IncludeSensorCalibrationDataCheckBox.AutoSize = true;
            this.IncludeSensorCalibrationDataCheckBox.Location = new System.Drawing.Point(27, 354);
            this.IncludeSensorCalibrationDataCheckBox.Name = "IncludeSensorCalibrationDataCheckBox";
            this.IncludeSensorCalibrationDataCheckBox.Size = new System.Drawing.Size(222, 17);
            this.IncludeSensorCalibrationDataCheckBox.TabIndex = 7;
            this.IncludeSensorCalibrationDataCheckBox.Text = "Include Sensor Calibration Data on Open.";
            this.IncludeSensorCalibrationDataCheckBox.UseVisualStyleBackColor = true;
            // 
            // BRIBERIO_OpenForm
            // 
            this.AcceptButton = this.btnAutoDetect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DoneButton;
            this.ClientSize = new System.Drawing.Size(567, 378);
            this.Controls.Add(this.IncludeSensorCalibrationDataCheckBox);
            this.Controls.Add(this.CurrentFolderTextBox);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.BrowseFolderButton);
            this.Controls.Add(this.OpenConfigFileButton);
            this.Controls.Add(this.btnAutoDetect);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BRIBERIOOpen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open";            
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Panel panel1;
        private Button btnAutoDetect;
        private Button OpenConfigFileButton;
        private Button BrowseFolderButton;
        private ColumnHeader FileName;
        private ColumnHeader PrinterModule;
        private ColumnHeader FirmwareVersion;
        private Button DoneButton;
        /// <summary>
        /// These controls are public so the caller can read them after the dialog closes.
        /// IncludeSensorCalibrationDataCheckBox is not read anywhere in this form.
        /// </summary>
        public ListView ConfigFilesListView;
        public TextBox CurrentFolderTextBox;
        private FolderBrowserDialog ConfigFileFolderBrowserDialog;
        public CheckBox IncludeSensorCalibrationDataCheckBox;
    }
}
