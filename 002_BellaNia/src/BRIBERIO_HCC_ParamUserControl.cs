/*
 * Shows the HCC parameter grid and two masked text fields, and sends one auto-update command to
 * the device on a background worker. Each grid row carries a CommandAttribute in its Tag, and the
 * grid and Select All handlers keep that object's Binclude and NewValue in step with what the user
 * picks. The button starts HCCBackgroundWorker. Its DoWork, ProgressChanged and RunWorkerCompleted
 * handlers all go through HCCWorkerThreadHelper, and DoWork passes HCC_SendAutoUpdateRequest to it
 * as the work step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using ValleVo;

namespace BellaNia
{
    public partial class BRIBERIO_HCC_ParamUserControl : UserControl
    {
        private BRIBERIOBackgroundWorkerHelper HCCWorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();

        public BRIBERIO_HCC_ParamUserControl()
        {
            InitializeComponent();
        }

        private void ShowUnMaskTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box unmasks both fields, and unchecking masks them again, because the
            // masking flag is set to the inverse of Checked.
            HCCUIDTextBox.UseSystemPasswordChar = !(sender as CheckBox).Checked;
            HCCFPTextBox.UseSystemPasswordChar = !(sender as CheckBox).Checked;
        }

        private void HCCUIDTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only an empty field enables the unmask option; any other text leaves its Enabled
            // state unchanged.
            if ((sender as TextBox).Text.Length == 0)
            {
                ShowUnMaskTextCheckBox.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the Select All state to both the CommandAttribute and the Include-Column cell of
        /// every row that is not read-only, so the data and the grid agree. Read-only rows keep
        /// their flag.
        /// </summary>
        private void HCCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CommandAttribute attrib;
            foreach (DataGridViewRow row in this.HCCDataGridView.Rows)
            {
                if (!(row.ReadOnly))
                {
                    attrib = row.Tag as CommandAttribute;
                    attrib.Binclude = this.HCCCheckBox.Checked;
                    row.Cells["Include-Column"].Value = attrib.Binclude;
                }
            }
        }

        private void HCCFPTextBox_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text.Length == 0)
            {
                ShowUnMaskTextCheckBox.Enabled = true;
            }
        }

        private void HCCDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            CellContentClickHandler(sender, e);
        }

        private void HCCDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedHandler(sender, e);
        }

        private void CellContentClickHandler(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dv = sender as DataGridView;
            
            // Only clicks in a checkbox column count. Row index -1 is the header, and read-only
            // rows are skipped. The stored flag is flipped rather than read from the cell.
            if (dv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                if (e.RowIndex != -1 && !(dv.Rows[e.RowIndex].ReadOnly))
                {
                    CommandAttribute attrib = dv.Rows[e.RowIndex].Tag as CommandAttribute;
                    attrib.Binclude = !attrib.Binclude;
                }
            }
        }

        private void CellValueChangedHandler(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dv = sender as DataGridView;

            // When a combo-box cell changes, the picked text becomes NewValue and is compared with
            // Value. Equal values show g_SameIcon and clear the include flag; different values
            // show g_DiffIcon and set it. Example: with Value "1", picking "2" gives the diff icon
            // and true, and picking "1" again gives the same icon and false.
            if (dv.Columns[e.ColumnIndex] is BRIBERIODataGridViewComboBoxColumn)
            {
                if (e.RowIndex != -1)
                {
                    CommandAttribute attrib = dv.Rows[e.RowIndex].Tag as CommandAttribute;
                    attrib.NewValue = dv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    DataGridViewImageCell sendstat = (DataGridViewImageCell)dv.Rows[e.RowIndex].Cells["Status-Column"];
                    sendstat.ValueIsIcon = true;
                    sendstat.Value = (attrib.NewValue == attrib.Value ? BRIBERIO.MainForm.g_SameIcon : BRIBERIO.MainForm.g_DiffIcon);
                    dv.Rows[e.RowIndex].Cells["Include-Column"].Value = (attrib.NewValue != attrib.Value);
                    attrib.Binclude = (attrib.NewValue != attrib.Value);
                }
            }
        }

        private void HCCAutoUpdateRequestButton_Click(object sender, EventArgs e)
        {
            // A click while the worker is busy or cancelling does nothing, since RunWorkerAsync
            // throws on a busy worker.
            if (HCCBackgroundWorker.IsBusy) return;
            if (HCCBackgroundWorker.CancellationPending) return;

            BRIBERIO.MainForm.ForceToCloseIdleProgressForm();
            string toppanel_msg = BRIBERIO.GetTextFromResource("BRIBERIO_AUTO_UPDATE_SEND_REQUEST_TASK");
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = toppanel_msg;
            // The progress form gets the worker before RunWorkerAsync, so it is in place before
            // DoWork runs.
            BRIBERIO.MainForm.PrepareProgressForm(toppanel_msg, HCCBackgroundWorker);

            HCCBackgroundWorker.RunWorkerAsync();
        }

        private void HCCBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            HCCWorkerThreadHelper.DoWork(sender, e, HCC_SendAutoUpdateRequest, null);
        }

        private void HCCBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            HCCWorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_AUTO_UPDATE_SEND_REQUEST_TASK");
        }

        private void HCCBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HCCWorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_AUTO_UPDATE_SEND_REQUEST_TASK_DONE");
        }

        private void HCC_SendAutoUpdateRequest(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker w = sender as BackgroundWorker;
            string cmd = "\x02KcCA[10,1:];";
            string msg = BRIBERIO.GetTextFromResource("BRIBERIO_AUTO_UPDATE_SEND_REQUEST");

            // Runs on the worker thread, so it reports text through ReportProgress at 0 percent
            // instead of touching controls: first the message, then the raw command.
            w.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
            w.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(cmd)));

            DLPCmds.SendCmdViaCurrentConnection(cmd);
            // Waits one second after sending before reporting that the request is done.
            System.Threading.Thread.Sleep(1000);

            msg = BRIBERIO.GetTextFromResource("BRIBERIO_AUTO_UPDATE_SEND_REQUEST_DONE");
            w.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
        }
    }
}
