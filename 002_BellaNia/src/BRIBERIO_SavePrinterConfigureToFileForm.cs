/*
 * Asks for the name under which the printer settings are stored in flash, and whether that file
 * becomes the factory default. Callers read FlashFileName and SetFileAsFactoryDefaultSettings
 * after an OK result.
 */
using System;
using System.Windows.Forms;

namespace BellaNia
{
    public partial class BRIBERIO_SavePrinterConfigureToFileForm : Form
    {
        public string FlashFileName = "";
        public bool SetFileAsFactoryDefaultSettings;
        
        public BRIBERIO_SavePrinterConfigureToFileForm()
        {
            InitializeComponent();

            ConfigFilenameTextBox.Text = "<Enter-a-Filename>";
            SetFileAsFactoryDefaultCheckBox.Checked = false;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Empty text and the untouched placeholder are both refused; the designer limits the
            // box to 16 characters.
            if (string.IsNullOrEmpty(ConfigFilenameTextBox.Text) || ConfigFilenameTextBox.Text == "<Enter-a-Filename>")
            {
                // Keep the dialog open until a filename has been typed.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                ConfigFilenameTextBox.Focus();
                ConfigFilenameTextBox.SelectAll();
                return;
            }

            // The public fields are written only here, so after Cancel FlashFileName is still
            // empty and the flag false.
            FlashFileName = ConfigFilenameTextBox.Text;
            SetFileAsFactoryDefaultSettings = SetFileAsFactoryDefaultCheckBox.Checked;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
            
        }

        private void BRIBERIOFlashConfigFilenameForm_Load(object sender, EventArgs e)
        {
            // Selecting the placeholder text lets the first keystroke replace it.
            ConfigFilenameTextBox.SelectAll();
        }
    }
}
