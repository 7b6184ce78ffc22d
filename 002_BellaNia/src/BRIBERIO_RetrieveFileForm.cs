/*
 * Sends one typed command to the printer over a channel made by the main window, then writes every
 * byte read back into the chosen file. The command is sent first and the file is created only
 * after that succeeds. A message box then reports the byte count, or the error. If a channel
 * object was created, it is closed in the finally block whatever happened.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia.Forms
{
    /// <summary>
    /// Sends the typed command (&lt;STX&gt;, &lt;SOH&gt; and &lt;ESC&gt; written as in the
    /// diagnostic console) and saves what the printer sends back, as it comes, to a file.
    /// </summary>
    public partial class BRIBERIO_RetrieveFileForm : Form
    {
        public BRIBERIO_RetrieveFileForm()
        {
            InitializeComponent();
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (RetrieveFileSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileNameTextBox.Text = RetrieveFileSaveFileDialog.FileName;
            }
        }

        private void RetrieveButton_Click(object sender, EventArgs e)
        {
            if (CommandTextBox.Text.Length == 0 || FileNameTextBox.Text.Length == 0)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_INPUT_DATA_ON_FORM"), Application.ProductName);
                return;
            }

            // The placeholders are matched exactly and are case-sensitive, so "<stx>" is sent as
            // typed. The terminator goes after the user's text.
            string CmdStr = CommandTextBox.Text.Replace("<STX>", DO_DPL_CommandTypes.STX_STR).Replace("<SOH>", "\x01").Replace("<ESC>", "\x1B")
                            + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
            string MsgStr = "";
            DO_DPL DOPrinter = null;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DOPrinter = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref MsgStr, true);
                // Short-circuit: if the channel does not open, nothing is sent. Both failures
                // become the exception caught below, which shows its StatusStr.
                if (!DOPrinter.OpenCommChannel() || !DOPrinter.SendCmdViaCurrentConnection(CmdStr))
                {
                    throw new DO_StatusException(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED"), CommandTextBox.Text));
                }

                // Read until the printer stops sending.
                long total = 0;
                byte[] buffer = new byte[8192];
                // File.Create overwrites an existing file, so a reply with no bytes still leaves
                // an empty file behind.
                using (FileStream fs = File.Create(FileNameTextBox.Text))
                {
                    int nRead;
                    // The loop ends on a read result of zero or less. Only nRead bytes are
                    // written, because the rest of the buffer still holds older bytes.
                    while ((nRead = DOPrinter.ReadViaCurrentConnection(buffer, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, nRead);
                        total += nRead;
                    }
                }
                // For example, reads of 8192 and 100 bytes report 8292 bytes.
                MsgStr = (total == 0) ? BRIBERIO.GetTextFromResource("BRIBERIO_NO_RESPONSE")
                                      : String.Format("{0} bytes saved to {1}", total, FileNameTextBox.Text);
            }
            catch (DO_StatusException ex)
            {
                MsgStr = ex.StatusStr;
            }
            catch (IOException ex)
            {
                // Only IOException and DO_StatusException are caught here. Any other exception
                // still runs the finally block but skips this message.
                MsgStr = ex.Message;
            }
            finally
            {
                if (DOPrinter != null)
                    DOPrinter.CloseCommChannel();
                Cursor.Current = Cursors.Default;
            }
            MessageBox.Show(MsgStr, Application.ProductName);
        }
    }
}
