using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Tools > Set Default Settings, the twin of BRIBERIO_SetCurrentSettingsForm. The caller hands
    /// nothing in and reads nothing back: the form sends the chosen default kind itself and then
    /// re-reads the configuration into the tree.
    /// </summary>
    public partial class BRIBERIO_SetDefaultSettingForm : Form
    {
        // Sent as STX + this + the option's leading digit (1 firmware default, 2 factory default
        // or the saved factory file, 3 factory default and cleared calibration) + CR.
        private const string SET_DEFAULT_COMMAND_STR = "KF";

        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();

        public BRIBERIO_SetDefaultSettingForm()
        {
            InitializeComponent();
            SetDefaultSettingOptionComboBox.SelectedIndex = 0;
        }

        private void SetButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The printer's settings will be replaced by the selected defaults. Continue?",
                                this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            if (SetDefaultSettingBackgroundWorker.IsBusy) return;
            if (SetDefaultSettingBackgroundWorker.CancellationPending) return;

            string strMsg = BRIBERIO.GetTextFromResource("BRIBERIO_MENU_SET_DEFAULT_VALUE");
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = strMsg;
            BRIBERIO.MainForm.PrepareProgressForm(strMsg, SetDefaultSettingBackgroundWorker);

            SetDefaultSettingBackgroundWorker.RunWorkerAsync(SetDefaultSettingOptionComboBox.Text);
        }

        /// <summary>
        /// Runs on the worker thread; param is the option text.
        /// </summary>
        public void SetDefaultSettingsToPrinter(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            string strCmd = DO_DPL_CommandTypes.STX_STR + SET_DEFAULT_COMMAND_STR + ((string)param)[0] + "\r";

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }

            string strMsg = string.Format(BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_TO_PRINTER"), strCmd);
            worker.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMsg)));
            if (!DLPCmds.SendCmdViaCurrentConnection(strCmd))
            {
                e.Cancel = true;
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_SET_FACTORY_DEFAULT_SETTING_SEND_FAILED"));
            }

            // The printer applies the defaults (and may restart); its configuration is read again.
            WorkerThreadHelper.WaitForConfigurationQueryResult(BRIBERIO.MainForm.QueryPrinterConfigurationOnly, sender, worker, e, 0, DLPCmds, param);
        }

        private void SetDefaultSettingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            WorkerThreadHelper.DoWork(sender, e, SetDefaultSettingsToPrinter, e.Argument);
        }

        private void SetDefaultSettingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_CONFIGURE_PRINTER_DONE");
        }

        private void SetDefaultSettingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_CONFIGURE_PRINTER_DONE");
        }
    }
}
