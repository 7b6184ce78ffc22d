/*
 * Lets the user send a diagnostic command, chosen in the embedded user control, to the printer on
 * a BackgroundWorker, optionally repeating it by count and interval, and streams status lines back
 * into that control. Clicking Send copies the control's settings into m_DiagParam and starts the
 * worker; the worker handler passes SendCommandToPrinter and m_DiagParam to the helper;
 * ProgressChanged writes each message and runs UI callbacks on the UI thread; RunWorkerCompleted
 * unlocks the controls. Settings are loaded from a config file when the form loads and written
 * back on Save. The other buttons either send one command directly through the main form or open
 * modal dialogs. The hidden Set Serial and Set BD Addr buttons appear after a Ctrl+Shift
 * right-click over their area.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using ValleVo;

using BellaNia.Forms;

namespace BellaNia
{
    public partial class BRIBERIO_PrinterDiagnosticForm : Form
    {
        /// <summary>
        /// Window class style bit that CreateParams ORs in to disable the title-bar close button,
        /// so Done is the only way to close the form.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        private BRIBERIOBackgroundWorkerHelper m_BackgroundWorkerHelper = new BRIBERIOBackgroundWorkerHelper();
        /// <summary>
        /// Shared settings object: Load fills it from the config file, Send and Save refresh it
        /// from the control, and it is handed to the worker helper.
        /// </summary>
        private BRIBERIOPrinterDiagnosticParam m_DiagParam = new BRIBERIOPrinterDiagnosticParam();
        /// <summary>
        /// Set in Load and reused by Save; it is empty until Load has run.
        /// </summary>
        private string m_PrinterDiagConfigFilename = "";
        private object m_CommunicationObj = null;
        private string m_CommunicationChannelStr = "";
        private string m_CommunicationChannnelInforStr = "";

        /// <summary>
        /// Reads the global printer object, so that object's version and calibration dictionary
        /// must be populated before this form is constructed.
        /// </summary>
        public BRIBERIO_PrinterDiagnosticForm(string CommunicationChannelStr, string CommunicationChannnelInforStr, object CommunicationObj)
        {
            InitializeComponent();

            //check if the calibration empty for auto mode needed
            DO_Global.DO_PRINTER_MODEL PrinterModel = ValleVo.DO_Global.GetPrinterModelByVersionInfor(BRIBERIO.MainForm.g_DPL_PrinterObject.PrinterVersion);

            // When the dictionary is null or empty the "AC" lookup is skipped, the comparison
            // below fails, and the button stays hidden.
            String KCQValueStr = "";
            if (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForSensorCalibration_Dictionary != null && BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Count > 0)
                KCQValueStr = BRIBERIO.MainForm.g_DPL_PrinterObject.GetValueFromDictionarybyKey(BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForSensorCalibration_Dictionary, "AC");

            // The button is shown only when the "AC" entry matches "Enabled" exactly
            // (case-sensitive) and the model is GUARDIAN or GUARDIAN_2.
            if (KCQValueStr.CompareTo("Enabled") == 0
                && (PrinterModel == DO_Global.DO_PRINTER_MODEL.GUARDIAN || PrinterModel == DO_Global.DO_PRINTER_MODEL.GUARDIAN_2)
                )
            {
                //the calibration empty for auto mode is needed for guardian/guardian2
                EmptyCalibrationForAutoCalibrationModeButton.Visible = true;
                PrinterDiagnosisToolTip.SetToolTip(EmptyCalibrationForAutoCalibrationModeButton, BRIBERIO.GetTextFromResource("BRIBERIO_CALIBRATION_EMPTY_CALIBRATION_FOR_AUTO_MODE_TOOLTIP"));
            }
            else
            {
                EmptyCalibrationForAutoCalibrationModeButton.Visible = false;
            }

            m_CommunicationChannelStr = CommunicationChannelStr;
            m_CommunicationChannnelInforStr = CommunicationChannnelInforStr;

            m_CommunicationObj = new object();
            m_CommunicationObj = CommunicationObj;

            // Appends the channel and its info to the designer title, giving "Printer Diagnostic -
            // <channel> <info>".
            this.Text = this.Text + " - " + CommunicationChannelStr + " " + m_CommunicationChannnelInforStr;
        }

        /// <summary>
        /// Override this property to disable the close button
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Runs each time the window handle is created, so the close-button flag is applied
            // again after any handle re-creation.
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }


        /// <summary>
        /// Ignores the click while a run is active or still cancelling, so only one worker run
        /// exists at a time.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            if (PrinterDiagnosticBackgroundWorker.IsBusy)
                return;

            if (PrinterDiagnosticBackgroundWorker.CancellationPending)
                return;

            String commandStr;

            commandStr = BRIBERIODiagnosticUserControl.GetCurrentCommandStringControl();

            // Settings must be copied into m_DiagParam before the worker starts, because the
            // worker reads them from that object.
            BRIBERIODiagnosticUserControl.GetUpdatedValues(ref m_DiagParam);

            String statusMsgStr;
            // Counts characters, so any non-empty command starts a run; an empty command only logs
            // an error.
            if (Enumerable.Count(commandStr) > 0)
            {
                statusMsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_DIAG_START");
                // Timestamp uses a 12-hour clock with six fractional-second digits and AM/PM.
                statusMsgStr = String.Format(statusMsgStr, System.DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.ffffff tt"));
                BRIBERIODiagnosticUserControl.AddStatusMessage(statusMsgStr);

                PrinterDiagnosticBackgroundWorker.RunWorkerAsync(commandStr);

                // Locks Done, the settings group, Save and Send and swaps Send for Stop;
                // RunWorkerCompleted reverses all of this.
                DoneButton.Enabled =
                    BRIBERIODiagnosticUserControl.DiagnoseSettingsGroupBox.Enabled =
                    SaveButton.Enabled =
                    SendButton.Enabled = false;
                SendButton.Visible = false;

                AbortButton.Enabled = true;
                AbortButton.Visible = true;
            }
            else
            {
                //empty command string
                statusMsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_DIAG_MISSING_COMMAND");
                BRIBERIODiagnosticUserControl.AddStatusMessage(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(statusMsgStr));
            }

            // Runs after the worker has started and also on the empty-command path, whenever the
            // control's option asks for it.
            if (BRIBERIODiagnosticUserControl.ClearResultLogInVerySend())
                BRIBERIODiagnosticUserControl.ClearResultLog();
        }

        /// <summary>
        /// Runs on the worker thread, so every UI update goes through ReportProgress. A
        /// CounterNumber of 0 means repeat until stopped. Example with CounterNumber 3, RepeatSend
        /// true and TimeInterval 2: send, count 1, wait about 2 s, send, count 2, wait, send, count
        /// 3, which matches CounterNumber and breaks. That is three sends in total.
        /// </summary>
        public void SendCommandToPrinter(object sender, DoWorkEventArgs e, ref ValleVo.DO_DPL DLPCmds, object obj)
        {
            string statusMsgStr;
            String response;

            // obj is expected to be the diagnostic parameter object; it supplies the command,
            // counter, repeat flag and interval.
            BRIBERIOPrinterDiagnosticParam diagParam = obj as BRIBERIOPrinterDiagnosticParam;

            String currentCmdStr = diagParam.CurrentSelectedCommand;
            string commandStr = BRIBERIODiagnosticUserControl.GetPrinterCommand(diagParam);
            int progressNumber = 0;
            BackgroundWorker worker = sender as BackgroundWorker;

            Boolean infiniteSend = false;

            if (diagParam.CounterNumber == 0)
                infiniteSend = true;
            else
                infiniteSend = false;

            BRIBERIODiagnosticUserControl.m_RepeatPrinterCount = 0;

            do
            {
                statusMsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_DIAGNOSTIC_SEND_COMMAND_TO_PRINTER");
                worker.ReportProgress(progressNumber, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsgStr)));

                // ASCII encoding turns each non-ASCII character into '?'. The hex log shows
                // dash-separated pairs, e.g. "AB" becomes "41-42".
                Byte[] hex = Encoding.ASCII.GetBytes(commandStr);

                statusMsgStr = currentCmdStr + " (" + "Bytes Sent in Hex Format: " + BitConverter.ToString(hex) + ")";
                worker.ReportProgress(progressNumber, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsgStr)));

                response = DLPCmds.QueryViaCurrentConnection(worker, commandStr, true);

                // Reports the length of the response string in characters.
                statusMsgStr = String.Format("Received byte Count: {0}", response.Length);
                worker.ReportProgress(progressNumber, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(statusMsgStr)));

                // The raw response is logged as one message; the numbered per-line echo follows
                // only for longer replies.
                worker.ReportProgress(progressNumber, new BRIBERIOUserState(response));

                string[] delimiter = { "\r\n", "\r", "\n" };

                string[] printerRevMsg;
                int count;
                // "\r\n" is listed first so a CRLF is matched as one break; blank lines are
                // dropped.
                printerRevMsg = response.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                // Only replies with more than two lines are echoed line by line, numbered as
                // "\t0001: text".
                if (Enumerable.Count(printerRevMsg) > 2)
                {
                    count = 1;
                    foreach (string text in printerRevMsg)
                    {
                        statusMsgStr = String.Format("\t{0}: {1}", count++.ToString("D4"), text);
                        worker.ReportProgress(progressNumber, new BRIBERIOUserState(statusMsgStr));
                    }
                }

                // Cancellation is checked only after the query returns, so Stop never interrupts a
                // query in progress. Setting e.Cancel marks the run as cancelled.
                if (worker.CancellationPending)
                {
                    statusMsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                    worker.ReportProgress(progressNumber, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsgStr)));

                    e.Cancel = true;

                    return;
                }

                // The counter lives on the user control; the overload taking UpdateCounters queues
                // that method, which ProgressChanged then calls on the UI thread.
                BRIBERIODiagnosticUserControl.m_RepeatPrinterCount++;
                worker.ReportProgress(progressNumber, new BRIBERIOUserState(BRIBERIODiagnosticUserControl.UpdateCounters));


                // The count limit is checked before RepeatSend, so with RepeatSend false exactly
                // one send happens whatever CounterNumber holds.
                if (infiniteSend == false && BRIBERIODiagnosticUserControl.m_RepeatPrinterCount == diagParam.CounterNumber)
                {
                    break;
                }

                if (diagParam.RepeatSend == false)
                {
                    break;
                }

                // Wait loop: TimeInterval N sleeps 1 s per pass for N passes when N is 1 or more.
                // With 0, the counter goes to -1 after one pass with no sleep, so there is no
                // wait.
                BRIBERIODiagnosticUserControl.m_DelayCounter = diagParam.TimeInterval;

                do
                {
                    if (BRIBERIODiagnosticUserControl.m_DelayCounter > 0)
                        System.Threading.Thread.Sleep(1000);

                    worker.ReportProgress(progressNumber, new BRIBERIOUserState(BRIBERIODiagnosticUserControl.UpdateCounters));

                    // Checked once per second of the wait, so Stop takes effect within about a
                    // second during a delay.
                    if (worker.CancellationPending)
                    {
                        statusMsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                        worker.ReportProgress(progressNumber, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsgStr)));
                        e.Cancel = true;

                        return;
                    }

                } while (--BRIBERIODiagnosticUserControl.m_DelayCounter > 0);

                 //print infinitively until Stop button pressed by user
            } while (diagParam.RepeatSend & infiniteSend | diagParam.RepeatSend);
        }

        /// <summary>
        /// Runs on the worker thread; the helper gets the channel string and connection object to
        /// reach the printer.
        /// </summary>
        private void PrinterDiagnosticBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_BackgroundWorkerHelper.DoWork(sender, e, SendCommandToPrinter, m_DiagParam, m_CommunicationChannelStr, m_CommunicationObj);
        }

        /// <summary>
        /// Runs on the UI thread. A state may carry a status message, a UI callback, or both; the
        /// callback is always called with null.
        /// </summary>
        private void PrinterDiagnosticBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BRIBERIOUserState statePara = null;

            if (e.UserState != null)
                statePara = e.UserState as BRIBERIOUserState;
                
            if (statePara.statusMsgStr != null)
            {
                BRIBERIODiagnosticUserControl.AddStatusMessage(statePara.statusMsgStr);
            }

            if (statePara != null && statePara.UpdateUIMethod != null)
            {
                statePara.UpdateUIMethod(null);
            }
        }

        /// <summary>
        /// Runs after a normal finish and after a cancelled run. It logs the done time and restores
        /// the controls locked by SendButton_Click.
        /// </summary>
        private void PrinterDiagnosticBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            String doneMsg = BRIBERIO.GetTextFromResource("BRIBERIO_DIAG_DONE");
            String now = System.DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.ffffff tt");
            doneMsg = String.Format(doneMsg, now);
            BRIBERIODiagnosticUserControl.AddStatusMessage(doneMsg);

            DoneButton.Enabled =
                BRIBERIODiagnosticUserControl.DiagnoseSettingsGroupBox.Enabled =
                    SaveButton.Enabled =
                    SendButton.Enabled = true;
            SendButton.Visible = true;

            AbortButton.Visible = false;
        }

        /// <summary>
        /// CancelAsync only sets a request; the loop sees it at its next check. The controls stay
        /// locked until RunWorkerCompleted.
        /// </summary>
        private void AbortButton_Click(object sender, EventArgs e)
        {
            if (PrinterDiagnosticBackgroundWorker != null)
            {
                PrinterDiagnosticBackgroundWorker.CancelAsync();
            }

            AbortButton.Visible = false;
        }

        /// <summary>
        /// The config path is common data path + config subfolder + settings file name. Settings
        /// must load before the log name is rewritten and before Init gives them to the control.
        /// </summary>
        private void BRIBERIOPrinterDiagnostic_Load(object sender, EventArgs e)
        {
            m_PrinterDiagConfigFilename = Path.Combine(BRIBERIO.MainForm.g_CommonDataPath, BRIBERIO.MainForm.BRIBERIO_APPS_CONFIG_SUB_FOLDER);
            m_PrinterDiagConfigFilename = Path.Combine(m_PrinterDiagConfigFilename, BRIBERIO.MainForm.BRIBERIO_PRINTER_DIAG_SETTINGS_CONFIG_FILENAME);

            m_DiagParam.LoadAppSettings(m_PrinterDiagConfigFilename);

            // Keeps the loaded log folder but renames the file to channel + info, with ":" and
            // "-->" replaced by "_". For example, channel "USB" and info "A:B" give "USBA_B.log",
            // with no separator between the two parts.
            string replace = m_CommunicationChannnelInforStr.Replace(":", "_").Replace("-->", "_");  // replace : to _
            string sprit = Path.GetDirectoryName(m_DiagParam.DiagnoseLogFilename) + @"\";
            m_DiagParam.DiagnoseLogFilename = sprit + m_CommunicationChannelStr.Replace("-->", "_") + replace + ".log";

            BRIBERIODiagnosticUserControl.Init(m_DiagParam);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Pulls the current control values first, so edits not yet sent are saved too.
            BRIBERIODiagnosticUserControl.GetUpdatedValues(ref m_DiagParam);

            m_DiagParam.SaveAppSettings(m_PrinterDiagConfigFilename);

            MessageBox.Show(
                String.Format("Done saving diagnostic settings to file: {0}", m_PrinterDiagConfigFilename),
                Application.ProductName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
                );
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            // Cleanup runs before Close, because closing is the only exit once the close box is
            // disabled.
            BRIBERIODiagnosticUserControl.Cleanup();

            this.Close();
        }

        private void SetDateTimeButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_GetDateTimeForm getDateTimeForm = new BRIBERIO_GetDateTimeForm();

            if (getDateTimeForm.ShowDialog() == DialogResult.Cancel)
                return;

            String datetimCmdStr = getDateTimeForm.DateTimeStr;

            // Builds the command from the STX prefix, "A" and the date string returned by the
            // dialog. It is sent synchronously on the UI thread.
            String currentSetDateTimeCmd = DO_DPL_CommandTypes.STX_STR + "A" + datetimCmdStr;

            String messageStr;
            if (BRIBERIO.MainForm.SendCommandToPrinter(currentSetDateTimeCmd, true))
                messageStr = BRIBERIO.GetTextFromResource("BRIBERIO_SET_DATETIME");
            else
                messageStr = BRIBERIO.GetTextFromResource("BRIBERIO_SET_DATETIME_FAILED");

            MessageBox.Show(
                messageStr,
                Application.ProductName
                );
        }

        private void SetSerialButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_GetSerialNumberForm setSerial = new BRIBERIO_GetSerialNumberForm();

            // Pre-fills the dialog with the serial number currently held by the global printer
            // object.
            setSerial.SerialNumberStr = BRIBERIO.MainForm.g_DPL_PrinterObject.GetPrinterSerialNumber();

            if (setSerial.ShowDialog() == DialogResult.Cancel)
                return;

            Cursor.Current = Cursors.WaitCursor;

            // A success message appears only when sending succeeds. The wait cursor is reset
            // afterward either way.
            if (BRIBERIO.MainForm.SendSerialNumberToPrinter(setSerial.SerialNumberStr))
            {
                MessageBox.Show(
                    BRIBERIO.GetTextFromResource("BRIBERIO_SET_SERIAL_NUMBER"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                    );
            }

            Cursor.Current = Cursors.Default;
        }

        private void EmptyCalibrationForAutoCalibrationModeButton_Click(object sender, EventArgs e)
        {
            // The resource text is formatted with "\n" as its {0} argument to split the prompt
            // over lines.
            string promptStr = String.Format(
                BRIBERIO.GetTextFromResource("BRIBERIO_CALIBRATION_EMPTY_CALIBRATION_FOR_AUTO_MODE_PROMPT"),
                "\n"
                );
            if (System.Windows.Forms.MessageBox.Show(
                promptStr,
                Application.ProductName,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question)
                == DialogResult.OK)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                String response =
                    BRIBERIO.MainForm.SendQueryCommandToPrinter(DO_DPL_CommandTypes.STX_Empty_Calibration_For_Auto_Mode_Command_Str, 256);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                // Failure is detected only by the error text appearing in the reply; any other
                // reply is reported as passed.
                if (response.Contains("Calibration Error!!!!"))
                {
                    MessageBox.Show(
                        String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_CALIBRATION_EMPTY_CALIBRATION_FOR_AUTO_MODE_FAILED"), "\n"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                }
                else
                {
                    MessageBox.Show(
                        BRIBERIO.GetTextFromResource("BRIBERIO_CALIBRATION_EMPTY_CALIBRATION_FOR_AUTO_MODE_PASSED"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                        );
                }
            }
        }

        /// <summary>
        /// A hidden button does not take clicks, so clicks in its area reach the form. Both points
        /// are compared in screen coordinates. Ctrl and Shift must be the only modifiers held.
        /// </summary>
        private void BRIBERIOPrinterDiagnostic_MouseClick(object sender, MouseEventArgs e)
        {
            Point pt = this.PointToScreen(e.Location);

            Rectangle rectControl = SetSerialButton.RectangleToScreen(SetSerialButton.ClientRectangle);

            Rectangle rectControlBDAddr = SetBDAddrButton.RectangleToScreen(SetBDAddrButton.ClientRectangle);


            if (rectControl.Contains(pt) == true)
            {
                if (
                    e.Button == MouseButtons.Right &&
                    ModifierKeys == (Keys.Control | Keys.Shift)
                    )
                {
                    SetSerialButton.Visible = true;
                }
            }
            else if (rectControlBDAddr.Contains(pt) == true)
            {
                if (
                   e.Button == MouseButtons.Right &&
                   ModifierKeys == (Keys.Control | Keys.Shift)
                   )
                {
                    SetBDAddrButton.Visible = true;
                }
            }
        }

        private void CopyFileButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_CopyFileForm copyFileForm = new BRIBERIO_CopyFileForm("", true);
            copyFileForm.ShowDialog();
        }

        private void FileExploerButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_PrinterFileExplorerForm filexplorer = new BRIBERIO_PrinterFileExplorerForm();
            filexplorer.ShowDialog();
        }

        /// <summary>
        /// Opens the retrieve dialog modally; this form waits until it closes.
        /// </summary>
        private void RetrieveFileButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_RetrieveFileForm retrieveFile = new BRIBERIO_RetrieveFileForm();
            retrieveFile.ShowDialog();
        }

        /// <summary>
        /// Opens the BD address dialog modally and ignores its result.
        /// </summary>
        private void SetBDAddrButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_SETBDAddressForm setBDAddress = new BRIBERIO_SETBDAddressForm();
            setBDAddress.ShowDialog();

        }
    }
}
