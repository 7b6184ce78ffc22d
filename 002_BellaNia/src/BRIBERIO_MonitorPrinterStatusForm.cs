/*
 * Polls the printer's status and shows one Yes/No row per flag of its reply. Each timer tick
 * starts the background worker unless a poll is still running. The worker opens a channel built by
 * the main window, queries the status and always closes the channel. RunWorkerCompleted then runs
 * on the UI thread and fills the rows and the last-reply line. Loading the form starts polling,
 * and closing it stops the timer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Tools > Monitor Printer Status. A timer polls the printer with SOH_Status_Command_Str over
    /// the connection chosen in the main window and shows each flag of the reply.
    /// </summary>
    public partial class BRIBERIO_MonitorPrinterStatusForm : Form
    {
        // Meaning of each Y/N character of the status reply, in order.
        private static readonly string[] StatusFlagNames = new string[]
        {
            "Interpreter busy (imaging)", "Paper out or fault", "Ribbon out or fault", "Printing batch",
            "Busy printing", "Printer paused", "Label presented", "Rewinder out or fault"
        };

        public BRIBERIO_MonitorPrinterStatusForm()
        {
            InitializeComponent();
            // Row i matches character i of the reply, and its empty second column is the
            // SubItems[1] that RunWorkerCompleted writes.
            foreach (string name in StatusFlagNames)
            {
                StatusListView.Items.Add(name).SubItems.Add("");
            }
        }

        private void BRIBERIO_MonitorPrinterStatusForm_Load(object sender, EventArgs e)
        {
            // Reusing the toggle starts polling and sets the button to Stop, provided the timer is
            // still off when Load runs.
            StartStopButton_Click(sender, e);
        }

        private void StartStopButton_Click(object sender, EventArgs e)
        {
            PollTimer.Enabled = !PollTimer.Enabled;
            StartStopButton.Text = PollTimer.Enabled ? "Stop" : "Start";
            if (PollTimer.Enabled)
            {
                // Polls at once instead of waiting one interval.
                PollTimer_Tick(sender, e);
            }
        }

        private void IntervalNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Converts seconds to milliseconds, so 5 becomes 5000.
            PollTimer.Interval = (int)IntervalNumericUpDown.Value * 1000;
        }

        private void PollTimer_Tick(object sender, EventArgs e)
        {
            // A poll still waiting for its reply is not doubled.
            if (!StatusBackgroundWorker.IsBusy)
            {
                StatusBackgroundWorker.RunWorkerAsync();
            }
        }

        private void StatusBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string MsgStr = "";
            // MsgStr is filled by ref but is not read here.
            DO_DPL DLPCmds = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref MsgStr, false);
            try
            {
                if (!DLPCmds.OpenCommChannel())
                {
                    // The exception ends DoWork and reaches RunWorkerCompleted as e.Error, where
                    // its StatusStr is shown.
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                }
                e.Result = BRIBERIO.MainForm.QueryPrinterStatus(ref DLPCmds);
            }
            finally
            {
                // Runs whether the query returned or threw, so no channel is left open.
                if (DLPCmds != null)
                    DLPCmds.CloseCommChannel();
            }
        }

        private void StatusBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the form has closed, and writing to disposed controls
            // would throw.
            if (IsDisposed)
            {
                return;
            }
            // Trailing CR and NUL are trimmed so they don't count as flags. For example,
            // "NNNYNNNN\r" gives 8 characters and row 3 reads Yes. On error the string is empty
            // and every row shows "?".
            string StatusStr = (e.Error == null) ? ((string)e.Result).TrimEnd('\r', '\0') : "";
            for (int i = 0; i < StatusFlagNames.Length; i++)
            {
                // A reply shorter than the flag list leaves the remaining rows at "?", and any
                // character other than 'Y' reads No.
                StatusListView.Items[i].SubItems[1].Text = (i < StatusStr.Length) ? (StatusStr[i] == 'Y' ? "Yes" : "No") : "?";
            }
            // A DO_StatusException shows its own StatusStr, and other exceptions show their
            // Message.
            string ErrorStr = (e.Error is DO_StatusException) ? ((DO_StatusException)e.Error).StatusStr
                            : (e.Error != null) ? e.Error.Message : "";
            // QueryPrinterStatus gives "" for no reply or a reply that is not a status string.
            LastReplyLabel.Text = DateTime.Now.ToLongTimeString() + ": " +
                ((e.Error != null) ? ErrorStr : (StatusStr.Length > 0) ? StatusStr : "no valid status reply");
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BRIBERIO_MonitorPrinterStatusForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PollTimer.Enabled = false;
        }
    }
}
