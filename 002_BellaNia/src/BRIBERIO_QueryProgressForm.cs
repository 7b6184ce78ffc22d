using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Progress and log window of a background job. BRIBERIOBackgroundWorkerHelper writes into it;
    /// every status line also goes to the day's log file that File > View Log File opens.
    /// </summary>
    public partial class BRIBERIO_QueryProgressForm : Form
    {
        private BackgroundWorker m_Worker;

        public BRIBERIO_QueryProgressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Titles the window, ties the Abort button to the worker and shows the window.
        /// </summary>
        public void PrepareProgressForm(string MsgStr, BackgroundWorker WorkerThread)
        {
            m_Worker = WorkerThread;
            this.Text = MsgStr;
            CurrentActivityTextBox.Text = MsgStr;
            if (BRIBERIO.MainForm != null)
            {
                bool bAutoClose;
                AutoCloseFormCB.Checked = bool.TryParse(BRIBERIO.MainForm.AppsSettings.AutoCloseProgressFormStr, out bAutoClose) && bAutoClose;
            }
            AddMessageToLogOnly(MsgStr);
            this.Show();
        }

        /// <summary>
        /// Adds a line to the window's log and to the log file. Callers off the UI thread are
        /// passed over to it.
        /// </summary>
        public void AddStatusMessage(string MsgStr)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddStatusMessage), MsgStr);
                return;
            }
            if (!IsDisposed)
            {
                StatusMessageTextBox.AppendText(MsgStr + Environment.NewLine);
            }
            AddMessageToLogOnly(MsgStr);
        }

        /// <summary>
        /// Appends a time-stamped line to CommonAppData\M_d_yyyy_BRIBERIO.log (the name
        /// viewLogFileToolStripMenuItem_Click opens).
        /// </summary>
        public void AddMessageToLogOnly(string MsgStr)
        {
            BRIBERIO mf = BRIBERIO.MainForm;
            if (mf == null)
            {
                return;
            }
            string LogFileName = DateTime.Now.ToShortDateString().Replace('/', '_') + "_" + mf.BRIBERIO_LOG_FILENAME;
            try
            {
                File.AppendAllText(Path.Combine(mf.g_CommonDataPath, LogFileName),
                                   DateTime.Now.ToString("HH:mm:ss ") + MsgStr + Environment.NewLine);
            }
            catch (IOException)
            {
                // The log is a copy of the window's text; a busy or missing file only loses that copy.
            }
        }

        public void SetProgressBarValue(int nValue)
        {
            QueryProgressBar.Value = nValue;
        }

        public void ShowProgressBar(bool bShow)
        {
            QueryProgressBar.Visible = bShow;
        }

        public bool bIsProgressBarVisible()
        {
            return QueryProgressBar.Visible;
        }

        private void AbortButton_Click(object sender, EventArgs e)
        {
            // The job sees CancellationPending at its next check and ends as cancelled.
            if (m_Worker != null && m_Worker.WorkerSupportsCancellation)
            {
                m_Worker.CancelAsync();
                AbortButton.Enabled = false;
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BRIBERIO_QueryProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the job runs it still reports here, so the user can only abort it.
            if (e.CloseReason == CloseReason.UserClosing && m_Worker != null && m_Worker.IsBusy)
            {
                e.Cancel = true;
            }
        }
    }
}
