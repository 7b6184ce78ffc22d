using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using Microsoft.Win32;
using System.Xml.Serialization;

using ValleVo;
using System.ComponentModel.Design.Serialization;

namespace BellaNia
{
	public partial class BRIBERIO : System.Windows.Forms.Form
	{
		#region Dispose
		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        private void toolStripRadioPowerStateButton_Click(object sender, EventArgs e)
        {
            string strMessage;
            bool bRadioIsOn = MainForm.g_DPL_PrinterObject.GetRadioStatus();

            // If the background task is running either because of being
            // run again or somebody else starting it while we're
            // waiting, don't run it again.
            if (SetRadioPowerStateBackgroundWorker.CancellationPending)
            {
                return;
            }
            // RunWorkerAsync throws InvalidOperationException while the worker is still busy, so a
            // second click during a run must return here.
            if (SetRadioPowerStateBackgroundWorker.IsBusy)
            {
                return;
            }

            // The direction comes from the status read above. The worker argument 0 means turn off
            // and 1 means turn on, matching the variant test in TurnRadioOnOff.
            if (bRadioIsOn)
            {
                strMessage = GetTextFromResource("BRIBERIO_RADIO_TURN_OFF_CONFIRMATION");

                if (MessageBox.Show(strMessage, Application.ProductName,
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                strMessage = GetTextFromResource("BRIBERIO_RADIO_TURN_OFF");
                MainForm.toolStripStatusLabelBRIBERIO.Text = strMessage;

                // Set up the progress form.

                MainForm.PrepareProgressForm(strMessage, SetRadioPowerStateBackgroundWorker);

                // Go do the radio update in a background task/thread since it
                // will take a while to run.
                SetRadioPowerStateBackgroundWorker.RunWorkerAsync(0);
            }
            else 
            {
                strMessage = GetTextFromResource("BRIBERIO_RADIO_TURN_ON_CONFIRMATION");

                // Only the turn-on confirmation is formatted; its {0} placeholder receives a line
                // break.
                strMessage = String.Format(strMessage, "\n");
                if (MessageBox.Show(strMessage, Application.ProductName,
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                strMessage = GetTextFromResource("BRIBERIO_RADIO_TURN_ON");
                MainForm.toolStripStatusLabelBRIBERIO.Text = strMessage;

                // Set up the progress form.

                MainForm.PrepareProgressForm(strMessage, SetRadioPowerStateBackgroundWorker);

                // Go do the radio update in a background task/thread since it
                // will take a while to run.
                SetRadioPowerStateBackgroundWorker.RunWorkerAsync(1);
            }
        }

        private void SetRadioPowerStateBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            WorkerThreadHelper.DoWork(sender, e, TurnRadioOnOff, e.Argument);
        }

        private void SetRadioPowerStateBackgroundWorker_ProgressChanged(object sender,
                                                        ProgressChangedEventArgs e)
        {
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_RADIO_TURN_ON_OFF_DONE");
        }

        private void SetRadioPowerStateBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_RADIO_TURN_ON_OFF_DONE");
            // This runs after success, failure and cancellation alike, so the toolbar always
            // reflects the status read afterwards.
            UpdateRadioPowerStateInforForToolBar();

        }

        private void TurnRadioOnOff(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            string msg;
            int pct = 0;

            BackgroundWorker worker = sender as BackgroundWorker;

            // Any value other than 0 is treated as turn-on here, but only exactly 1 takes the port
            // reopen path below.
            int variant = (int)e.Argument;

            // Abort the operation if the user has canceled.
            // Note that a call to CancelAsync may have set 
            // CancellationPending to true just after the
            // last invocation of this method exits, so this 
            // code will not have the opportunity to set the 
            // DoWorkEventArgs.Cancel flag to true. This means
            // that RunWorkerCompletedEventArgs.Cancelled will
            // not be set to true in your RunWorkerCompleted
            // event handler. This is a race condition.

            // Check to make sure the user hasn't canceled this operation.

            if (worker.CancellationPending)
            {
                // Cancellation is checked only once, before the command is sent; after that the
                // run cannot be stopped here.
                e.Cancel = true;
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }

            string cmd;
            if (variant == 0)
            {
                msg = GetTextFromResource("BRIBERIO_RADIO_TURNING_OFF");
                cmd = DO_DPL_CommandTypes.STX_KgWR1_Radio_OFF_Command_Str;
            }
            else
            {
                msg = GetTextFromResource("BRIBERIO_RADIO_TURNING_ON");
                cmd = DO_DPL_CommandTypes.STX_KgWR2_Radio_ON_Command_Str;
            }
            worker.ReportProgress(pct, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(msg)));

            String RxMsg = DLPCmds.QueryViaCurrentConnection(cmd);

            worker.ReportProgress(pct, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(cmd)));
 
            // An empty reply means the printer did not answer the command. There is no retry, and
            // the wait and re-read are skipped.
            if (RxMsg.Length == 0)
            {
                e.Cancel = true;
                throw new DO_StatusException(MainForm.FormatSendingErrorStatusMsg
                                                        (GetTextFromResource("BRIBERIO_RADIO_SET_NO_NACK")));
            }
            worker.ReportProgress(pct, new BRIBERIOUserState(MainForm.FormatReceivingStatusMsg(RxMsg)));

             // Turn-on only: the close, pause, open and pause add about two seconds before the 30
             // second wait starts.
             if (variant == 1)
            {
                // close the port so that the printer knows that we're gone to speed giving back the
                // command prompt.
                DLPCmds.CloseCommChannel();
                Thread.Sleep(1000);
                DLPCmds.OpenCommChannel();
                Thread.Sleep(1000);
           }

            // The same count is the wait limit and the {0} value in both wait messages.
            int secTotal = 30;
             msg = GetTextFromResource("BRIBERIO_WAIT_UNTIL_EXPIRATION");
            msg = String.Format(msg, secTotal);
            worker.ReportProgress(pct, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(msg)));

            // On timeout an error is reported and the method returns without throwing, so the
            // configuration is not re-read.
            if (!WaitForPrinter(worker, ref DLPCmds, e, ref pct, secTotal))
            {
                msg = GetTextFromResource("BRIBERIO_PRINTER_NOT_ONLINE_AFTER_WAIT_TIME");

                msg = String.Format(msg, secTotal);

                worker.ReportProgress(pct, new BRIBERIOUserState(MainForm.FormatSendingErrorStatusMsg(msg)));

                return;
            }

            // after the printer sends the prompt it sends spurious data so we need to clear it
            DLPCmds.ClearCommmunicationBuffers();

            // Wait a second for the printer to become ready.

            Thread.Sleep(1000);

            // This re-read runs only after the printer answered within the wait, its buffers were
            // cleared and a further second passed.
            msg = GetTextFromResource("BRIBERIO_QUERY_PRINTER_CONFIGURATION_FOR_UPDATE");

            worker.ReportProgress(pct, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(msg)));

            QueryPrinterConfigurationOnly(sender, e, ref DLPCmds, param);

        }
	}
}
