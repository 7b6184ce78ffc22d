/*
 * Runs a ping dialog that sends ICMP echo requests with Ping on a BackgroundWorker, so the window
 * stays responsive. The constructor fills the controls from the caller's context, and the change
 * handlers write edits back into that same object, which DoWork then reads on each ping. Start
 * resets the counters and launches DoWork. DoWork passes each result line through ReportProgress
 * to the UI thread, and RunWorkerCompleted restores the buttons and appends the sent, received and
 * loss totals.
 */
#region Namespace Inclusions

using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

#endregion

namespace ValleVo.DO_TCPIP
{
    public partial class DO_ICMP_Ping_Form : Form
    {
        #region Members

        /// <summary>
        /// This is the caller's context object itself, not a copy, so every edit made in the form's
        /// controls lands in it and the worker thread sees it on the next ping.
        /// </summary>
        private DO_ICMP_Ping_Context m_Context;
        /// <summary>
        /// These counters are raised on the worker thread during a run and read by
        /// RunWorkerCompleted for the statistics line; Start resets both to zero.
        /// </summary>
        private int m_PingSent;
        private int m_PingReceive;

        #endregion

        #region Constructor

        public DO_ICMP_Ping_Form(DO_ICMP_Ping_Context Context)
        {
            InitializeComponent();
            m_PingReceive = 0;
            m_PingSent = 0;
            m_Context = Context;
            IPAddressTextBox.Text = Context.IPAddress;

            // The sizes run from 2^5 to 2^10, that is 32, 64, ..., 1024; Math.Pow yields doubles,
            // whose text form matches the integer strings that Convert.ToInt32 later parses.
            for (int num = 5; num < 11; num++)
            {
                PingSizeComboBox.Items.Add(Math.Pow(2, num));
            }
            PingSizeComboBox.Text = Context.Size.ToString();

            // The counts run from 0 to 9, and 0 makes DoWork ping until it is stopped.
            for (int num = 0; num < 10; num++)
            {
                PingRetryComboBox.Items.Add(num);
            }
            PingRetryComboBox.Text = Context.NumPing.ToString();

            // The interval list holds 1 to 99 and then 100 to 9900 in steps of 100, 198 entries in
            // all; the default 500 is in the second run.
            for (int num = 1; num < 100; num++)
            {
                PingIntervalComboBox.Items.Add(num);
            }
            for (int num = 1; num < 100; num++)
            {
                PingIntervalComboBox.Items.Add(num * 100);
            }
            PingIntervalComboBox.Text = Context.PingInterval.ToString();
            PingResultListBox.Items.Clear();
        }
        
        #endregion
        
        #region Event Handlers

        private void DoneButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends up to nNumRetries echo requests, each waiting 120 ms, and stops at the first
        /// Success; pingReply is assigned only then, so when the method returns false it keeps
        /// whatever the caller passed in.
        /// </summary>
        private bool DOPing(DO_ICMP_Ping_Context Context, ref PingReply pingReply, int nNumRetries)
        {
            bool isSuccess = false;

            // Create our ping object
            Ping pingSender = new Ping();

            //Specify our options, fragmenting the ping buffer is not allow.
            PingOptions options = new PingOptions(255, true);

            // Get the buffer we need to populate Context.Size bytes in incrementing pattern
            byte[] buffer = new byte[Context.Size];
            byte bytePattern = 0;
            for (int x = 0; x < Context.Size; x++)
            {
                // The payload repeats the values 0 to 8, so a 32-byte buffer reads
                // 0,1,...,8,0,1,... and ends with 4.
                bytePattern = (byte)(x % 9);
                buffer[x] = bytePattern;
            }


            // Send our ping packet nNumRetries times until we see a successfull response
            for (int retry = 0; retry < nNumRetries; retry++)
            {
                // Any exception from Send is swallowed and only uses up one attempt.
                try
                {
                    // Ping, send a ping packet, timeout of 120 milliseconds
                    PingReply reply = pingSender.Send(Context.IPAddress, 120, buffer, options);
                    if (reply.Status == IPStatus.Success)
                    {
                        pingReply = reply;
                        isSuccess = true;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }

            return isSuccess;
        }

        private void StartPingButton_Click(object sender, EventArgs e)
        {
            // Returns early while the worker is busy or still winding down after Stop, since
            // calling RunWorkerAsync on a busy worker throws.
            if (PingBackgroundWorker.CancellationPending)
            {
                return;
            }
            if (PingBackgroundWorker.IsBusy)
            {
                return;
            }

            PingResultListBox.Items.Clear();
            StartPingButton.Enabled = false;
            DoneButton.Enabled = false;
            StopButton.Enabled = true;
            m_PingReceive = 0;
            m_PingSent = 0;

            PingBackgroundWorker.RunWorkerAsync();
        }

        private void PingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            PingReply pingReply = null;
            string strUpdate = "";

            strUpdate = String.Format("Pinging {0} with {1:D} bytes of data:",
                                      m_Context.IPAddress, m_Context.Size);
            // A progress value of 0 resets the sent-counter label, and the empty string adds a
            // blank line under the header.
            PingBackgroundWorker.ReportProgress(0, strUpdate);
            strUpdate = "";
            PingBackgroundWorker.ReportProgress(0, strUpdate);

            // NumPing 0 means continuous pinging; otherwise the post-decrement runs the loop
            // exactly NumPing times, so 3 gives passes at 3, 2 and 1.
            bool bContinuous = m_Context.NumPing == 0 ? true : false;
            int numPing = m_Context.NumPing;

            while (bContinuous || numPing-- > 0)
            {
                // Cancellation is checked only here, so Stop takes effect after the current ping
                // and any interval sleep have finished.
                if (PingBackgroundWorker.CancellationPending == true)
                {
                    // Indicate that the loop should be terminated
                    strUpdate = String.Format("*** Cancel requested by user. ***");
                    PingBackgroundWorker.ReportProgress(0, strUpdate);
                    e.Cancel = true;
                    return;
                }

                m_PingSent++;
                // Each pass counts as one sent ping even though DOPing may try three times, which
                // can mean up to about 360 ms of timeouts.
                if (DOPing(m_Context, ref pingReply, 3))
                {
                    strUpdate = String.Format("Reply from {0}:  bytes={1:D}  time={2:D}ms  TTL={3:D}",
                                              pingReply.Address.ToString(),
                                              pingReply.Buffer.Length,
                                              pingReply.RoundtripTime,
                                              pingReply.Options.Ttl);
                    // The progress value carries the running sent count shown in PingSentLabel,
                    // not a percentage.
                    PingBackgroundWorker.ReportProgress(m_PingSent, strUpdate);
                    m_PingReceive++;
                    // Only a successful reply is followed by the interval pause; after a failure
                    // the loop goes straight on to the next ping.
                    System.Threading.Thread.Sleep(m_Context.PingInterval);
                }
                else
                {
                    strUpdate = String.Format("Reply from {0}: Destination host unreachable.", 
                                              m_Context.IPAddress);
                    PingBackgroundWorker.ReportProgress(m_PingSent, strUpdate);
                }
            }
        }

        private void PingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this handler on the UI thread, so the controls are updated
            // here rather than in DoWork; selecting the new line keeps it in view.
            string strUpdate = e.UserState as string;
            PingSentLabel.Text = e.ProgressPercentage.ToString();
            int retIndex = PingResultListBox.Items.Add(strUpdate);
            if (retIndex != -1)
            {
                PingResultListBox.SelectedIndex = retIndex;
            }
        }

        private void PingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartPingButton.Enabled = true;
            DoneButton.Enabled = true;
            StopButton.Enabled = false;

            PingResultListBox.Items.Add(" ");

            string strUpdate = String.Format("Ping statistics for {0}:", m_Context.IPAddress);
            int retIndex = -1;
            PingResultListBox.Items.Add(strUpdate);

            // Loss uses integer division, so 3 sent and 1 received gives 2*100/3 = 66%; the zero
            // check covers a run cancelled before any ping was sent.
            strUpdate = String.Format("\tPackets: Sent = {0:D}, Received = {1:D}, Lost = {2:D} ({3:D}% loss)",
                                       m_PingSent,
                                       m_PingReceive,
                                       m_PingSent - m_PingReceive,
                                       m_PingSent > 0 ? ((m_PingSent - m_PingReceive) * 100 / m_PingSent) : 0);

            retIndex = PingResultListBox.Items.Add(strUpdate);
            if (retIndex != -1)
            {
                PingResultListBox.SelectedIndex = retIndex;
            }
        }

        private void PingSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_Context.Size = Convert.ToInt32(PingSizeComboBox.Text);
        }

        private void PingRetryComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Each combo handler writes the chosen text straight into the shared context, so a
            // change made during a run is picked up on the worker's next ping.
            m_Context.NumPing = Convert.ToInt32(PingRetryComboBox.Text);
        }

        private void IPAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            m_Context.IPAddress = IPAddressTextBox.Text;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // This only requests cancellation: DoWork notices it at its next loop check and sets
            // e.Cancel, and RunWorkerCompleted still prints the statistics.
            PingBackgroundWorker.CancelAsync();
        }

        private void PingIntervalComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            m_Context.PingInterval = Convert.ToInt32(PingIntervalComboBox.Text);
        }

        #endregion
    }
}
