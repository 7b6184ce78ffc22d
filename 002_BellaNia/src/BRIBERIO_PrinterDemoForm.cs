/*
 * Lets the user choose files and options, then sends each file's raw bytes to a printer in blocks
 * over the communication channel given to the constructor, optionally in repeated, shuffled or
 * delayed rounds; it can also print a configuration sheet and send a hex dump mode command.
 * Settings are loaded from a config file on Load and pushed into the user control, then pulled
 * back into the shared PrinterDemoParam object before saving or printing. Printing runs on a
 * BackgroundWorker in PrintFiles, which reports every status line through ReportProgress; the
 * progress and completion events are forwarded to WorkerThreadHelper along with a resource key.
 * Cancellation and channel failures throw DO_StatusException into one catch block, and a finally
 * block closes any channel still open.
 */
using System;
using System.Collections.Generic; 
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using ValleVo;

namespace BellaNia
{
    public class BRIBERIO_PrinterDemoForm : Form
    {
        /// <summary>
        /// Keeps the channel name, channel info text and channel object for PrintFiles, which
        /// builds a new channel from them every round. InitializeComponent must run first because
        /// it sets Text to "Printer Demo", and the title becomes, for example, "Printer Demo -
        /// &lt;channel&gt; &lt;info&gt;".
        /// </summary>
        public BRIBERIO_PrinterDemoForm(String CommunicationChannelStr, String CommunicationChannnelInforStr, 
                              Object CommunicationObj)
        {
            InitializeComponent();

            m_CommunicationChannelStr = CommunicationChannelStr;
            m_CommunicationChannnelInforStr = CommunicationChannnelInforStr;
            m_CommunicationObj = CommunicationObj;
            Text = Text + " - " + CommunicationChannelStr + " " + m_CommunicationChannnelInforStr;
        }

        /// <summary>
        /// Builds the settings path as common data path, then the apps config sub folder, then the
        /// settings file name, and loads it into PrinterDemoParam. The path is kept so that a later
        /// save writes to the same file. The user control is initialised only after loading, so it
        /// shows the stored values.
        /// </summary>
        private void BRIBERIOPrinterDemo_Load(object sender, EventArgs e)
        {
            PrinterDemoConfigFilename = Path.Combine(BRIBERIO.MainForm.g_CommonDataPath, BRIBERIO.MainForm.BRIBERIO_APPS_CONFIG_SUB_FOLDER);
            PrinterDemoConfigFilename = Path.Combine(PrinterDemoConfigFilename, BRIBERIO.MainForm.BRIBERIO_PRINTER_DEMO_SETTINGS_CONFIG_FILENAME);

            PrinterDemoParam.LoadAppSettings(PrinterDemoConfigFilename);

            // set the settings to user control
            BRIBERIOPrinterDemoUserControl.Init(PrinterDemoParam);
        }

        /// <summary>
        /// Copies the user control's current values into PrinterDemoParam first, so the file holds
        /// what is on screen rather than what was loaded.
        /// </summary>
        private void SavePrinterDemoSettings()
        {
            GetPrinterDemoSettingFromUserControl();
            PrinterDemoParam.SaveAppSettings(PrinterDemoConfigFilename);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SavePrinterDemoSettings();
        }

        /// <summary>
        /// A three-way prompt: Yes saves and then closes, No closes without saving, and Cancel
        /// leaves the form open with nothing changed.
        /// </summary>
        private void DoneButton_Click(object sender, EventArgs e)
        {
            String strMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_SAVE_SETTING");
            // This starting value is always replaced by the MessageBox result.
            DialogResult rc = DialogResult.Cancel;

            rc = MessageBox.Show(strMsg, "Printer Demo",
                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);

            // checmk is we need to save the settings
            if (rc == DialogResult.Cancel)
            {
                // user want to stay in this form, nothing to do here, just return
                return;
            }

            if (rc == DialogResult.Yes)
            {
                SavePrinterDemoSettings();
            }

            // close this form
            Close();
        }

        /// <summary>
        /// Copies every print option from the user control into PrinterDemoParam. PrintButton_Click
        /// runs this on the UI thread just before starting the worker, so the worker reads this
        /// object instead of the controls.
        /// </summary>
        private void GetPrinterDemoSettingFromUserControl()
        {            
            PrinterDemoParam.CurrentSelectedPath = BRIBERIOPrinterDemoUserControl.m_SelectedFolder;
            PrinterDemoParam.CurrentSelectedFiles = BRIBERIOPrinterDemoUserControl.SelectedFilesList;
            PrinterDemoParam.SelectedFoldersList = BRIBERIOPrinterDemoUserControl.SelectedFoldersList;

            PrinterDemoParam.RepeatPrinting = BRIBERIOPrinterDemoUserControl.RepeatPrinting;
            PrinterDemoParam.RepeatPrintingDuration = BRIBERIOPrinterDemoUserControl.RepeatDuration;
            PrinterDemoParam.RepeatPrintingCount = BRIBERIOPrinterDemoUserControl.RepeatCount;
            PrinterDemoParam.ShufflePrinting = BRIBERIOPrinterDemoUserControl.ShufflePrinting;
            PrinterDemoParam.ReadPrintingJobStatus = BRIBERIOPrinterDemoUserControl.ReadPrintingJobStatus;
            PrinterDemoParam.PrintingDateTimeStamp = BRIBERIOPrinterDemoUserControl.PrintingDateTimeStamp;

            PrinterDemoParam.DelayBetweenEachFilePrinting = BRIBERIOPrinterDemoUserControl.DelayBetweenEachFilePrinting;
            PrinterDemoParam.DatablockSize = BRIBERIOPrinterDemoUserControl.DataBlockSize;
            PrinterDemoParam.DelayBetweenEachTransmitBlockOfData = BRIBERIOPrinterDemoUserControl.DelayBetweenEachDataBlockPrinting;
        }

        /// <summary>
        /// Refuses to start while the worker is busy or still waiting on a cancel, because
        /// RunWorkerAsync on a busy BackgroundWorker throws. The order matters: the progress form
        /// is tied to this worker before the run starts, and settings are captured just before
        /// PrinterDemoParam is passed as the worker argument.
        /// </summary>
        public void PrintButton_Click(object sender, EventArgs e)
        {
            // in case the progress form is stil active
            BRIBERIO.MainForm.ForceToCloseIdleProgressForm();

            if (PrinterDemoBackgroundWorker.CancellationPending == true)
            {
                // worker thread is still waiting for cancel, just bail out
                return;
            }

            // Not allow process the print request in this form if this form if the worker thread is running
            if (PrinterDemoBackgroundWorker.IsBusy == true)
            {
                return;
            }

            String strMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_START");
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = strMsg;

            BRIBERIO.MainForm.PrepareProgressForm(strMsg, PrinterDemoBackgroundWorker);

            GetPrinterDemoSettingFromUserControl();

            // Kick off the worker thread to begin it's DoWork function.
            PrinterDemoBackgroundWorker.RunWorkerAsync(PrinterDemoParam);
        }

        /// <summary>
        /// Runs on the worker thread; e.Argument is the PrinterDemoParam passed by
        /// PrintButton_Click.
        /// </summary>
        private void PrinterDemoBackgroundWorker_DoWork(object sender,
            DoWorkEventArgs e)
        {
            PrintFiles(sender, e, e.Argument);
        }

        /// <summary>
        /// Forwards every ReportProgress call from PrintFiles to the shared helper, together with
        /// the resource key for the done message.
        /// </summary>
        private void PrinterDemoBackgroundWorker_ProgressChanged(object sender,
                ProgressChangedEventArgs e)
        {
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_PRINTER_DEMO_DONE");
        }

        /// <summary>
        /// Lets the helper handle completion, including runs that PrintFiles marked cancelled
        /// through e.Cancel.
        /// </summary>
        private void PrinterDemoBackgroundWorker_RunWorkerCompleted(object sender,
                RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_PRINTER_DEMO_DONE");
        }

        /// <summary>
        /// Builds one DPL label as text: STX, "L", CR, "D11", CR, then a single field record made
        /// of the fixed parts below followed by the printed text and ".\r", and finally "E". The
        /// printed text is the counter, "&gt; ", and DateTime.Now in the current culture format, so
        /// Counter 3 gives "3&gt; " followed by the current date and time.
        /// </summary>
        private StringBuilder BuildALabelToPrintCurrentDateTimeStamp(int Counter)
        {
            StringBuilder DPLStringBld = new StringBuilder();

            DPLStringBld.Append(DO_DPL_CommandTypes.STX_STR); 
            DPLStringBld.Append("L");
            DPLStringBld.Append("\r"); 
            DPLStringBld.Append("D11");
            DPLStringBld.Append("\r");
            DPLStringBld.Append("1");
            DPLStringBld.Append("9");
            DPLStringBld.Append("11");
            DPLStringBld.Append("004"); 
            DPLStringBld.Append("0010"); 
            DPLStringBld.Append("0025"); 

            DPLStringBld.Append(String.Format("{0}> ", Counter)); 

            DPLStringBld.Append(DateTime.Now);
            DPLStringBld.Append(".\r"); 
            DPLStringBld.Append("E");

            return DPLStringBld;
        }

        /// <summary>
        /// Polls the connection one read at a time and returns whatever text it gathered, which can
        /// be empty. Each non-empty read is appended and resets the idle counter. An empty read
        /// ends the loop right away if data has already arrived; otherwise it adds 10 and sleeps 10
        /// ms. With no reply at all, three empty polls take the counter to 10, 20 and 30, and the
        /// loop gives up after about 30 ms plus read time.
        /// </summary>
        private String ReadFeedBackDataFrPrinter(BackgroundWorker bgw, int nPercentProgress, DO_DPL DLPCmds, DoWorkEventArgs e)
        {
            String RcvDataBuf = "";
            int delayTickCounter = 0;
            Boolean ReadDataSuccessful = false;

            StringBuilder RcvDataStrBld = new StringBuilder();

            do
            {
                RcvDataBuf = DLPCmds.ReadViaCurrentConnection(1);

                if (RcvDataBuf.Length > 0)
                {
                    RcvDataStrBld.Append(RcvDataBuf);

                    // reset the delay tick counter
                    delayTickCounter = 0;

                    // set the ReadDataSuccessful flag
                    ReadDataSuccessful = true;
                }
                else
                {
                    // check if we haver received any valid data previously
                    if (ReadDataSuccessful == true)
                    {
                        // yes, we had received some data previously.
                        // There should not a long delay in the middle of packet received.  Therefore, just bail out here
                        // and try to update the status
                        break;
                    }

                    delayTickCounter += 10; // 10 ms for each check cycle
                    Thread.Sleep(10);
                }

                // check if user click the cancel button
                if (bgw.CancellationPending == true)
                {
                    // Marks the run cancelled and throws; the exception passes out of PrintFiles'
                    // per-file try, which only catches FileNotFoundException, and reaches its
                    // DO_StatusException handler.
                    e.Cancel = true;

                    // throw exception here,
                    // this will jump to the catch block and perform the necessary clean up process
                    String strMsg = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                    throw new DO_StatusException(strMsg);
                }

                // Try to read the data untill it reach the max retry count
            } while (delayTickCounter < 30);  // 30 ms

            return (RcvDataStrBld.ToString());
        }

        /// <summary>
        /// Main worker loop, one pass per printing round. If repeat is off, one round runs. If
        /// repeat is on, a count of 0 repeats until cancelled, and a count of N gives N rounds:
        /// with N = 3, the decrement leaves 2, then 1, then 0, and the loop breaks after the third
        /// round. Each round opens a fresh channel, may print a date-time label, sends every
        /// selected file and then closes the channel.
        /// </summary>
        private void PrintFiles(object sender, DoWorkEventArgs e, Object param)
        {
            DO_DPL DLPCmds = null;
            BRIBERIOPrinterDemoParam PrinterDemoPara = param as BRIBERIOPrinterDemoParam;
            BackgroundWorker bgw = sender as BackgroundWorker;
            String sCurrentStatusMsg = "";
            String strCompletedMsg;
            String strFile = "";
            int nPercentProgress = 0;
            bool repeat = System.Convert.ToBoolean(PrinterDemoPara.RepeatPrinting);
            bool repeat_forever = false;
            int repeat_duration;   // second unit
            int repeat_count;

            int delayCountDown;

            repeat_duration = System.Convert.ToInt32(PrinterDemoPara.RepeatPrintingDuration);
            repeat_count = System.Convert.ToInt32(PrinterDemoPara.RepeatPrintingCount);

            // A count of 0 sets repeat_forever even when repeat is off; in that case the break at
            // the end of the round still stops the loop after one pass.
            if (repeat_count == 0)
            {
                repeat_forever = true;
            }

            // This shared counter is reset so that the first round skips the countdown and the
            // date-time label starts at 1.
            BRIBERIOPrinterDemoUserControl.m_RepeatPrinterCount = 0;

            // A block size of 0 would create an empty buffer, so Read would return 0 and no file
            // bytes would ever be sent. The run is rejected here, before any channel is created,
            // so the finally block has nothing to close.
            if (PrinterDemoPara.DatablockSize == 0)
            {
                sCurrentStatusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_INVALID_DATA_BLOCK_SIZE_ZERO");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(sCurrentStatusMsg)));
                return;
            }

            try
            {
                while (true)
                {
                    // From the second round on, shows a countdown of repeat_duration seconds
                    // before reopening the channel. For a duration of 3 it reports 3, 2 and 1 with
                    // a one-second sleep after each, then moves on. For a duration of 0 it reports
                    // 0 once without sleeping. Cancellation is checked once per second.
                    if (BRIBERIOPrinterDemoUserControl.m_RepeatPrinterCount > 0)
                    {
                        // count down the second
                        delayCountDown = repeat_duration;

                        sCurrentStatusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_WILL_BE_CONTINUE");

                        do
                        {
                            // check if user click the cancel button
                            if (bgw.CancellationPending == true)
                            {
                                e.Cancel = true;

                                // throw exception here,
                                // this will jump to the catch block and perform the necessary clean up process
                                strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                                throw new DO_StatusException(strCompletedMsg);
                            }

                            strCompletedMsg = String.Format(sCurrentStatusMsg, delayCountDown);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState((string)null,
                                BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));

                            if (delayCountDown > 0)
                            {
                                Thread.Sleep(1000);
                            }

                        } while (--delayCountDown > 0);
                    }

                    // A new channel object is built every round from the values kept by the
                    // constructor; the status text comes back through the ref argument and is
                    // reported.
                    DLPCmds = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref sCurrentStatusMsg, false, m_CommunicationChannelStr, m_CommunicationObj);

                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(
                            BRIBERIO.MainForm.FormatSendingStatusMsg(sCurrentStatusMsg)));

                    // A failed open throws, so the round stops and the catch block reports the
                    // error with e.Cancel set.
                    if (DLPCmds.OpenCommChannel() == false)
                    {
                        // failed to open the printer
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                    }

                    // The label is sent before any file, and it is numbered with the count of
                    // finished rounds plus one.
                    if (PrinterDemoPara.PrintingDateTimeStamp == true)
                    {
                        //Build the DPL commands to print the date time stamp.
                        StringBuilder DPLcmds = BuildALabelToPrintCurrentDateTimeStamp(
                            BRIBERIOPrinterDemoUserControl.m_RepeatPrinterCount + 1);
                        DLPCmds.SendCmdViaCurrentConnection(DPLcmds.ToString());
                    }

                    // When shuffling is on, the order is shuffled again at the start of every
                    // round.
                    List<string> m_CurrentSelectedFiles = PrinterDemoPara.CurrentSelectedFiles;

                    // check if to shuffle the printing order of selected files
                    if (PrinterDemoPara.ShufflePrinting == true)
                    {
                        // call the shfufle function to change the printing order.
                        DO_Shuffle.ShuffleList(m_CurrentSelectedFiles);
                    }

                    // Print all Selected files, one by one
                    foreach (string file in m_CurrentSelectedFiles)
                    {
                        sCurrentStatusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_PRINTING_FILE");
                        strCompletedMsg = String.Format(sCurrentStatusMsg, file);

                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(
                            BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));

                        try
                        {
                            // Each entry in the list is a name relative to the selected folder.
                            strFile = System.IO.Path.Combine(PrinterDemoPara.CurrentSelectedPath, file);

                            int BytesRead = 0;
                            int BytesSentTotal = 0;

                            // Byte array to store file bytes.
                            Byte[] ArrayOfFileBytes = new Byte[PrinterDemoPara.DatablockSize];

                            // Open the file into a stream
                            System.IO.FileStream ObjFileStream = System.IO.File.OpenRead(strFile);

                            while ((BytesRead = ObjFileStream.Read(ArrayOfFileBytes,
                                    0, ArrayOfFileBytes.Length)) > 0)
                            {
                                // send the block of bytes out to printer
                                if (DLPCmds.SendCmdViaCurrentConnection(ArrayOfFileBytes, BytesRead) == false)
                                {
                                    // failed to send the data out, bail out.  This may due to the appliccation
                                    // aborted the printing
                                    break;
                                }

                                BytesSentTotal += BytesRead;

                                strCompletedMsg = string.Format("{0} bytes sent to printer", BytesSentTotal);

                                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(
                                    BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));

                                // check if user click the cancel button
                                if (bgw.CancellationPending == true)
                                {
                                    break;  // break the while loop
                                }

                                // check if need to delay some time before the next block printing
                                if (PrinterDemoParam.DelayBetweenEachTransmitBlockOfData > 0)
                                {
                                    strCompletedMsg = string.Format("Delay for {0} miliseconds before printing next block of data", PrinterDemoParam.DelayBetweenEachTransmitBlockOfData);

                                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));
                                    Thread.Sleep(PrinterDemoParam.DelayBetweenEachTransmitBlockOfData);
                                }
                            }

                            ObjFileStream.Close();

                            // check if user click the cancel button
                            if (bgw.CancellationPending == true)
                            {
                                e.Cancel = true;

                                // throw exception here,
                                // this will jump to the catch block and perform the necessary clean up process
                                strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                                throw new DO_StatusException(strCompletedMsg);
                            }

                            // check if need to read job status
                            if (PrinterDemoPara.ReadPrintingJobStatus == true)
                            {
                                strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_READ_JOB_STATUS_REPORT");

                                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(
                                    BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));

                                strCompletedMsg = ReadFeedBackDataFrPrinter(bgw, nPercentProgress, DLPCmds, e);

                                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(
                                    BRIBERIO.MainForm.FormatReceivingStatusMsg(strCompletedMsg)));
                            }

                            strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_PRINTING_FILE_DONE");
                            strCompletedMsg = String.Format(strCompletedMsg, file);

                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(
                                BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));
                        }
                        // =============================================
                        // catch exception if user picks a file not found
                        // =============================================
                        catch (FileNotFoundException)
                        {
                            sCurrentStatusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_FILENOTFOUND");
                            strCompletedMsg = String.Format(sCurrentStatusMsg, strFile);

                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(
                                BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strCompletedMsg)));
                        }

                        // check if user click the cancel button
                        if (bgw.CancellationPending == true)
                        {
                            e.Cancel = true;

                            // throw exception here,
                            // this will jump to the catch block and perform the necessary clean up process
                            strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                            throw new DO_StatusException(strCompletedMsg);
                        }

                        // add some deleay between printing files
                        strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_DEMO_DELAY_BETWEEN_PRINTING_FILE");
                        strCompletedMsg = String.Format(strCompletedMsg, PrinterDemoPara.DelayBetweenEachFilePrinting);

                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState((string)null,
                            BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));

                        Thread.Sleep(PrinterDemoPara.DelayBetweenEachFilePrinting);
                    }   // loop to the next file

                    if (bgw.CancellationPending == true)
                    {
                        e.Cancel = true;

                        // throw exception here,
                        // this will jump to the catch block and perform the necessary clean up process
                        strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                        throw new DO_StatusException(strCompletedMsg);
                    }

                    // The counter is updated on the worker thread, and the user control's
                    // DisplayPrintCounter is passed in the user state for the ProgressChanged side
                    // to call.
                    BRIBERIOPrinterDemoUserControl.m_RepeatPrinterCount++;
                    bgw.ReportProgress(nPercentProgress,
                                    new BRIBERIOUserState(
                                    new BRIBERIOUserState.UpdateUIFunct(
                                      BRIBERIOPrinterDemoUserControl.DisplayPrintCounter)));

                    // close the communication channel
                    if (DLPCmds != null)
                    {
                        strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_CLOSE_COMMUNICATION_CHANNEL");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));
                        DLPCmds.CloseCommChannel();
                        DLPCmds = null;
                    }

                    if (repeat == true)
                    {
                        if (repeat_forever == false)
                        {
                            if (--repeat_count <= 0)
                            {
                                // we had repeat n times, now we can bail out
                                break;
                            }
                        }

                        // done one round printing, repeat again until reach the max number
                        continue;
                    }

                    break;
                }
            }
            catch (DO_StatusException ePrintDocu)
            {
                sCurrentStatusMsg = ePrintDocu.StatusStr;
                e.Cancel = true;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(sCurrentStatusMsg)));
            }
            finally
            {
                // close the communication channel and release the resource
                if (DLPCmds != null)
                {
                    strCompletedMsg = BRIBERIO.GetTextFromResource("BRIBERIO_CLOSE_COMMUNICATION_CHANNEL");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strCompletedMsg)));
                    DLPCmds.CloseCommChannel();
                }
            }
        }

        /// <summary>
        /// Uses the same busy and cancel-pending guards as PrintButton_Click, but starts the worker
        /// without an argument.
        /// </summary>
        private void PrintConfigurationButton_Click(object sender, EventArgs e)
        {
            if (PrintConfigurationSheetBackgroundWorker.CancellationPending == true)
            {
                // worker thread is still waiting for cancel, just bail out
                return;
            }

            // Not allow process the print request in this form if this form if the worker thread is running
            if (PrintConfigurationSheetBackgroundWorker.IsBusy == true)
            {
                return;
            }

            String strMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINT_CONFIGURATION_SHEET");
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = strMsg;

            BRIBERIO.MainForm.PrepareProgressForm(strMsg, PrintConfigurationSheetBackgroundWorker);

            PrintConfigurationSheetBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The helper runs PrintConfigurationSheet as a callback, passing the DO_DPL it gives by
        /// ref.
        /// </summary>
        private void PrintConfigurationSheetBackgroundWorker_DoWork(object sender,
                DoWorkEventArgs e)
        {
            WorkerThreadHelper.DoWork(sender, e, PrintConfigurationSheet, null);
        }

        private void PrintConfigurationSheetBackgroundWorker_ProgressChanged(object sender,
                ProgressChangedEventArgs e)
        {
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_PRINT_CONFIGURATION_SHEET_DONE");
        }

        private void PrintConfigurationSheetBackgroundWorker_RunWorkerCompleted(object sender,
                RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_PRINT_CONFIGURATION_SHEET_DONE");
        }

        /// <summary>
        /// Sends STX, "Z", CR and LF over the channel it is given, reports the status, and waits
        /// three seconds before returning to the helper.
        /// </summary>
        private void PrintConfigurationSheet(object sender, DoWorkEventArgs e,ref DO_DPL DLPCmds, Object param)
        {
            BackgroundWorker bgw = sender as BackgroundWorker;

            String SendCmd = DO_DPL_CommandTypes.STX_STR + "Z" + "\r" + "\n";

            DLPCmds.SendCmdViaCurrentConnection(SendCmd);

            String ProcessMessage = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTING_CONFIGURATION_SHEET");

            bgw.ReportProgress(0, new BRIBERIOUserState(
                BRIBERIO.MainForm.FormatSendingStatusMsg(ProcessMessage)));

            Thread.Sleep(3000);
        }

        /// <summary>
        /// Sends the hex dump command only after the user answers Yes. The command is STX,
        /// "KcHDN;", CR, followed by the predefined hex dump command string, and is sent through
        /// the main form. The confirmation and success texts are formatted with a newline as their
        /// {0} argument.
        /// </summary>
        private void EnterHexDumpModeButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_DIAG_ENTER_HEX_DUMP_MODE_CONFIRMATION"), "\n"),
                                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            string cmd = DO_DPL_CommandTypes.STX_STR + "KcHDN;" + "\r" +
                           DO_DPL_CommandTypes.STX_EnterHexDumpMode_Command_Str;

            if (BRIBERIO.MainForm.SendCommandToPrinter(cmd, true))
            {
                MessageBox.Show(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_DIAG_ENTER_HEX_DUMP_MODE_SUCCESS"), "\n"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_DIAG_ENTER_HEX_DUMP_MODE_FAILED_TO_SEND_CMD"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One helper instance is shared by both background workers and their events.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both workers are set to report progress and to accept cancellation,
        /// which the ReportProgress and CancellationPending calls above require. Print is the
        /// AcceptButton, so Enter starts printing. Load is wired to read the settings file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_PrinterDemoForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.BRIBERIOPrinterDemoUserControl = new BellaNia.BRIBERIO_PrinterDemoUserControl();
            this.PrintButton = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            this.PrinterDemoBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SaveButton = new System.Windows.Forms.Button();
            this.PrinterDemoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.PrintConfigurationButton = new System.Windows.Forms.Button();
            this.PrintConfigurationSheetBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.EnterHexDumpModeButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.BRIBERIOPrinterDemoUserControl);
            this.panel1.Location = new System.Drawing.Point(23, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(525, 465);
            this.panel1.TabIndex = 1;
            // 
            // BRIBERIOPrinterDemoUserControl
            // 
            this.BRIBERIOPrinterDemoUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.BRIBERIOPrinterDemoUserControl.Location = new System.Drawing.Point(3, 3);
            this.BRIBERIOPrinterDemoUserControl.MinimumSize = new System.Drawing.Size(511, 434);
            this.BRIBERIOPrinterDemoUserControl.Name = "BRIBERIOPrinterDemoUserControl";
            this.BRIBERIOPrinterDemoUserControl.Size = new System.Drawing.Size(516, 457);
            this.BRIBERIOPrinterDemoUserControl.TabIndex = 0;
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintButton.Image = global::BellaNia.Properties.Resources.printer_a_test_label;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PrintButton.Location = new System.Drawing.Point(554, 12);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(85, 23);
            this.PrintButton.TabIndex = 2;
            this.PrintButton.Text = "Print";
            this.PrinterDemoToolTip.SetToolTip(this.PrintButton, "Print files from \'Files to Print\' List Box.");
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(555, 37);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(85, 23);
            this.DoneButton.TabIndex = 3;
            this.DoneButton.Text = "Done";
            this.PrinterDemoToolTip.SetToolTip(this.DoneButton, "Close down Printer Demo form");
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // PrinterDemoBackgroundWorker
            // 
            this.PrinterDemoBackgroundWorker.WorkerReportsProgress = true;
            this.PrinterDemoBackgroundWorker.WorkerSupportsCancellation = true;
            this.PrinterDemoBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PrinterDemoBackgroundWorker_DoWork);
            this.PrinterDemoBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PrinterDemoBackgroundWorker_ProgressChanged);
            this.PrinterDemoBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PrinterDemoBackgroundWorker_RunWorkerCompleted);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Image = global::BellaNia.Properties.Resources.Save;
            this.SaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveButton.Location = new System.Drawing.Point(555, 63);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(85, 23);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "Save";
            this.PrinterDemoToolTip.SetToolTip(this.SaveButton, "Save the settings of the Printer Demo form.");
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // PrintConfigurationButton
            // 
            this.PrintConfigurationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintConfigurationButton.Image = global::BellaNia.Properties.Resources.selftest;
            this.PrintConfigurationButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PrintConfigurationButton.Location = new System.Drawing.Point(555, 88);
            this.PrintConfigurationButton.Name = "PrintConfigurationButton";
            this.PrintConfigurationButton.Size = new System.Drawing.Size(85, 37);
            this.PrintConfigurationButton.TabIndex = 5;
            this.PrintConfigurationButton.Text = "Config. Print-Out";
            this.PrintConfigurationButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrinterDemoToolTip.SetToolTip(this.PrintConfigurationButton, "Print out the configuration sheet for the printer.");
            this.PrintConfigurationButton.UseVisualStyleBackColor = true;
            this.PrintConfigurationButton.Click += new System.EventHandler(this.PrintConfigurationButton_Click);
            // 
            // PrintConfigurationSheetBackgroundWorker
            // 
            this.PrintConfigurationSheetBackgroundWorker.WorkerReportsProgress = true;
            this.PrintConfigurationSheetBackgroundWorker.WorkerSupportsCancellation = true;
            this.PrintConfigurationSheetBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PrintConfigurationSheetBackgroundWorker_DoWork);
            this.PrintConfigurationSheetBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PrintConfigurationSheetBackgroundWorker_ProgressChanged);
            this.PrintConfigurationSheetBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PrintConfigurationSheetBackgroundWorker_RunWorkerCompleted);
            // 
            // EnterHexDumpModeButton
            // 
            this.EnterHexDumpModeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EnterHexDumpModeButton.Image = global::BellaNia.Properties.Resources.Detecting1;
            this.EnterHexDumpModeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EnterHexDumpModeButton.Location = new System.Drawing.Point(555, 131);
            this.EnterHexDumpModeButton.Name = "EnterHexDumpModeButton";
            this.EnterHexDumpModeButton.Size = new System.Drawing.Size(85, 47);
            this.EnterHexDumpModeButton.TabIndex = 14;
            this.EnterHexDumpModeButton.Text = "Enter HexDump Mode";
            this.EnterHexDumpModeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EnterHexDumpModeButton.UseVisualStyleBackColor = true;
            this.EnterHexDumpModeButton.Click += new System.EventHandler(this.EnterHexDumpModeButton_Click);
            // 
            // BRIBERIO_PrinterDemoForm
            // 
            this.AcceptButton = this.PrintButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 493);
            this.Controls.Add(this.EnterHexDumpModeButton);
            this.Controls.Add(this.PrintConfigurationButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(668, 445);
            this.Name = "BRIBERIO_PrinterDemoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer Demo";
            this.Load += new System.EventHandler(this.BRIBERIOPrinterDemo_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Set in Load and used on every save; it is null until Load has run.
        /// </summary>
        private String PrinterDemoConfigFilename;
        /// <summary>
        /// The one settings object: filled by Load, updated from the user control, saved to the
        /// file and passed to the worker.
        /// </summary>
        private BRIBERIOPrinterDemoParam PrinterDemoParam = new BRIBERIOPrinterDemoParam();

        /// <summary>
        /// Passed unchanged to CreateCommunicationChannelObject each round.
        /// </summary>
        private Object m_CommunicationObj;

        /// <summary>
        /// Also used in the window title and to choose the channel each round.
        /// </summary>
        private String m_CommunicationChannelStr = "";
        private String m_CommunicationChannnelInforStr = "";
        
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button PrintButton;
        private Button DoneButton;
        private BackgroundWorker PrinterDemoBackgroundWorker;

        /// <summary>
        /// Public, so the worker can read and update m_RepeatPrinterCount and pass
        /// DisplayPrintCounter.
        /// </summary>
        public BRIBERIO_PrinterDemoUserControl BRIBERIOPrinterDemoUserControl;
        private Button SaveButton;
        private ToolTip PrinterDemoToolTip;
        private Button PrintConfigurationButton;
        private BackgroundWorker PrintConfigurationSheetBackgroundWorker;
        private Button EnterHexDumpModeButton;
    }
}
