/*
 * Picks a file and sends its raw bytes to the printer over a channel built by the main form. Copy
 * checks that the file exists, reads all of it, opens the channel and sends the bytes in one call.
 * Failures to open or send are thrown as status exceptions, so they share a single message box
 * with success. The form stays open for further copies until Done.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia.Forms
{
    /// <summary>
    /// Copies a file to the printer the way the loaders' copy-file method does: its bytes are sent
    /// as they are, and the printer recognises the file by its own header.
    /// </summary>
    public partial class BRIBERIO_CopyFileForm : Form
    {
        /// <summary>
        /// Passed to the main form each time a channel is created.
        /// </summary>
        private bool m_bAutoDetect;

        public BRIBERIO_CopyFileForm(string FileName, bool bAutoDetect)
        {
            InitializeComponent();
            FileNameTextBox.Text = FileName;
            m_bAutoDetect = bAutoDetect;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (CopyFileOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileNameTextBox.Text = CopyFileOpenFileDialog.FileName;
            }
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // False for an empty or malformed path, so no channel is opened.
            if (!File.Exists(FileNameTextBox.Text))
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_INPUT_DATA_ON_FORM"), Application.ProductName);
                return;
            }

            string MsgStr = "";
            DO_DPL DOPrinter = null;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The file is read before any channel exists, so a read error leaves DOPrinter
                // null.
                byte[] data = File.ReadAllBytes(FileNameTextBox.Text);
                DOPrinter = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref MsgStr, m_bAutoDetect);
                if (!DOPrinter.OpenCommChannel())
                {
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                }
                if (!DOPrinter.SendCmdViaCurrentConnection(data, data.Length))
                {
                    throw new DO_StatusException(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED"), FileNameTextBox.Text));
                }
                MsgStr = String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_SUCCESS_SEND_FILE"), Path.GetFileName(FileNameTextBox.Text));
            }
            catch (DO_StatusException ex)
            {
                // The status text replaces any message set earlier, so only the failure is shown.
                MsgStr = ex.StatusStr;
            }
            catch (IOException ex)
            {
                MsgStr = ex.Message;
            }
            finally
            {
                // The channel is closed after success or a failed send, but skipped when it was
                // never created.
                if (DOPrinter != null)
                    DOPrinter.CloseCommChannel();
                Cursor.Current = Cursors.Default;
            }
            MessageBox.Show(MsgStr, Application.ProductName);
        }
    }
}
