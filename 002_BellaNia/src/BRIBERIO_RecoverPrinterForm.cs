using System;
using System.Windows.Forms;

namespace BellaNia.Forms
{
    /// <summary>
    /// Tools > Printer Recovery: takes a Boot1 file and hands it to the Boot1 loader in auto-run
    /// mode, the same way as dropping a Boot1 file on the main window. That loader puts the
    /// printer into the boot 0 ("dark") stage and sends the file over the serial link.
    /// </summary>
    public partial class BRIBERIO_RecoverPrinterForm : Form
    {
        public BRIBERIO_RecoverPrinterForm()
        {
            InitializeComponent();
            Boot1FileTextBox.Text = BRIBERIO.MainForm.AppsSettings.Boot1FileStr;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (Boot1OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                Boot1FileTextBox.Text = Boot1OpenFileDialog.FileName;
            }
        }

        private void RecoverButton_Click(object sender, EventArgs e)
        {
            BRIBERIO MainForm = BRIBERIO.MainForm;
            string FileName = Boot1FileTextBox.Text;
            if (MainForm.g_Boot1Download_Active || MainForm.g_Boot2Download_Active)
            {
                return;
            }
            // Accepted as the Boot1 loader accepts it: an image with its mark, or an integrity-format Boot1 file.
            ValleVo.DO_BinFileContext BinFile = System.IO.File.Exists(FileName) ? new ValleVo.DO_BinFileContext(FileName) : null;
            if (!BRIBERIOBoot1Boot2LoaderForm.IsValidBoot1File(FileName) && !(BinFile != null && BinFile.isValidIntegrity10BinaryFile() && BinFile.IsBoot1File()))
            {
                MessageBox.Show("Select a valid Boot1 file.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(string.Format(BRIBERIO.GetTextFromResource("BRIBERIO_DOWNLOAD_BOOT1_CONFIRMATION"), FileName, "\n", "\t"),
                                Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            MainForm.g_Boot1Download_Active = true;
            MainForm.AppsSettings.Boot1FileStr = FileName;
            new BRIBERIOBoot1Boot2LoaderForm(true).Show();
            this.Close();
        }
    }
}
