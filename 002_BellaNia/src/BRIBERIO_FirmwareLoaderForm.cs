/*
 * Runs a printer firmware download from this dialog on a BackgroundWorker and reports each step to
 * the main form's progress window. The Send click saves the chosen paths, packs the file path,
 * block size and delay into a parameter object and starts the worker. The worker runs
 * DownloadFirmware through WorkerThreadHelper, and DownloadFirmware calls
 * SendFirmwareFileToPrinter. That method checks the file, then takes one of two routes: a raw
 * block-by-block copy for parallel, TCP/IP, USB-printer or forced links, or, over serial, it moves
 * the printer into a boot stage and sends numbered blocks built by LoaderHelper. LoaderHelper
 * carries state across these calls, notably FileVersionStr, and the global download-active flag
 * brackets the whole run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

using ValleVo;
using ValleVo.DO_Utility;
using ValleVo.DO_TCPIP;

namespace BellaNia
{
    public partial class BRIBERIO_FirmwareLoaderForm : Form
    {
        /// <summary>
        /// Wraps the worker's DoWork, ProgressChanged and RunWorkerCompleted handling, and provides
        /// the wait-for-data call used after a reset.
        /// </summary>
        BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        /// <summary>
        /// Shared loader helper for the whole transfer. The stage, architecture and FileVersionStr
        /// checks in SendFirmwareFileToPrinter read state it keeps between calls, so its methods
        /// are called in a fixed order on one instance.
        /// </summary>
        BRIBERIOCommonLoader LoaderHelper = new BRIBERIOCommonLoader();
        /// <summary>
        /// Captured when the form is created, before any download. DoWork writes it back to the
        /// serial port if the application-to-boot switch moved the link to a USB virtual COM port.
        /// </summary>
        string currentSavedCOMPort = BRIBERIO.MainForm.BRIBERIOSerialPort.PortName;
        /// <summary>
        /// True when the form was opened to start the download by itself. Load then disables and
        /// minimises the form, and RunWorkerCompleted closes it.
        /// </summary>
        bool m_bAutoRun;
        /// <summary>
        /// Set on the worker thread during the application-to-boot switch. DoWork reads it on the
        /// same thread after the transfer returns, to decide whether to restore the saved port
        /// name.
        /// </summary>
        bool bIsUSBVirtualCOMPort = false;

        public BRIBERIO_FirmwareLoaderForm(bool bAutoRun)
        {
            // Must run first, because every later statement in the constructor fills or reads
            // controls it creates.
            InitializeComponent();
            m_bAutoRun = bAutoRun;

            // For each of the two path boxes, a saved path is shown only if it is non-empty and
            // the file still exists. Otherwise a prompt text from the resources is added as the
            // only item. The index returned by Items.Add is then selected.
            int iIndex = -1;
            if ((BRIBERIO.MainForm.AppsSettings.FirmwareFileStr.Length > 0) && (System.IO.File.Exists(BRIBERIO.MainForm.AppsSettings.FirmwareFileStr)))
            {
                iIndex = FirmwareFileComboBox.Items.Add(BRIBERIO.MainForm.AppsSettings.FirmwareFileStr);
            }
            else
            {
                string Prompt = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BINARY_FILE_LOADER_FIRMWARE_PROMPT);
                iIndex = FirmwareFileComboBox.Items.Add(Prompt);
            }

            if (iIndex != BRIBERIO.INVALID_SELECTION)
            {
                FirmwareFileComboBox.SelectedIndex = iIndex;
            }

            // Same rule for the second path box. Its text is saved to settings on Send and Done,
            // but only the first box's text goes into the download parameters.
            iIndex = -1;
            if ((BRIBERIO.MainForm.AppsSettings.MFirmwareFileStr.Length > 0) && (System.IO.File.Exists(BRIBERIO.MainForm.AppsSettings.MFirmwareFileStr)))
            {
                iIndex = MFirmwareFileComboBox.Items.Add(BRIBERIO.MainForm.AppsSettings.MFirmwareFileStr);
            }
            else
            {
                string Prompt = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BINARY_FILE_LOADER_FIRMWARE_PROMPT);
                iIndex = MFirmwareFileComboBox.Items.Add(Prompt);
            }

            if (iIndex != BRIBERIO.INVALID_SELECTION)
            {
                MFirmwareFileComboBox.SelectedIndex = iIndex;
            }

            // The combo texts come straight from settings without passing the Validating handlers.
            // Send converts them with Convert.ToInt32, so a saved value must be numeric.
            BlockSizeComboBox.Text = BRIBERIO.MainForm.AppsSettings.BlockDataSizeStr;
            DelayTimeComboBox.Text = BRIBERIO.MainForm.AppsSettings.TransmissionDelayStr;
            // The checkbox starts unchecked in the designer, so file selection starts disabled.
            // The Send button also starts disabled until one of the two checkboxes is ticked.
            FirmwareSelectGroupBox.Enabled = DownloadFirmwareFileCheckBox.Checked;
        }

        private void BrowseForFirmwareFileButton_Click(object sender, EventArgs e)
        {
            // Reuses an existing entry when FindString finds a match. FindString matches by
            // prefix, so the first item that starts with the chosen path is selected. Otherwise
            // the path is appended and selected.
            if (FirmwareLoaderOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                int iIndex = BRIBERIO.INVALID_SELECTION;
                iIndex = FirmwareFileComboBox.FindString(FirmwareLoaderOpenFileDialog.FileName);
                if (iIndex == BRIBERIO.INVALID_SELECTION)
                {
                    iIndex = FirmwareFileComboBox.Items.Add(FirmwareLoaderOpenFileDialog.FileName);
                }

                if (iIndex != BRIBERIO.INVALID_SELECTION)
                {
                    FirmwareFileComboBox.SelectedIndex = iIndex;
                }
            }
        }

        /// <summary>
        /// Also called directly from Load in auto-run mode. The enabled state of the Send button
        /// does not matter then.
        /// </summary>
        private void SendFirmwareLoaderFileButton_Click(object sender, EventArgs e)
        {
            /* The backgroud worker is running */
            if (FirmwareLoaderBackgroundWorker.CancellationPending)
            {
                return;
            }

            if (FirmwareLoaderBackgroundWorker.IsBusy)
            {
                return;
            }

            string InforMsg;
            // Both values have already passed the digits-only Validating checks when the user
            // edited them. Example: block "1024" and delay "200" give 1024-byte blocks and a 200
            // ms pause after each block is sent.
            int blockSize = Convert.ToInt32(BlockSizeComboBox.Text);
            int delayTime = Convert.ToInt32(DelayTimeComboBox.Text);

            // Closes any idle progress window first. PrepareProgressForm then binds a new one to
            // this worker so its Cancel can set CancellationPending.
            BRIBERIO.MainForm.ForceToCloseIdleProgressForm();

            InforMsg = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_LOADER);
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = InforMsg;
            BRIBERIO.MainForm.PrepareProgressForm(InforMsg, FirmwareLoaderBackgroundWorker);
            BRIBERIO.MainForm.g_BRIBERIOProgressForm.ShowProgressBar(true);

            // The paths are stored in settings before the worker starts, so they stay saved even
            // if the transfer fails.
            BRIBERIOFirmwareLoaderParam frmParam = new BRIBERIOFirmwareLoaderParam(FirmwareFileComboBox.Text, blockSize, delayTime, LoadFirmwareWithinAppContextCheckBox.Checked);
            BRIBERIO.MainForm.AppsSettings.FirmwareFileStr = FirmwareFileComboBox.Text;
            BRIBERIO.MainForm.AppsSettings.MFirmwareFileStr = MFirmwareFileComboBox.Text;
            // The block number sent with the first data block starts at 0.
            // SendFirmwareFileToPrinter may raise it by one when it sends a file header first.
            frmParam.StartBlockNumber = 0;
            FirmwareLoaderBackgroundWorker.RunWorkerAsync(frmParam);

            // Cleared again in RunWorkerCompleted, so the flag covers the whole asynchronous run.
            BRIBERIO.MainForm.g_FirmwareDownload_Active = true;
        }

        private void FirmwareLoaderBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // WorkerThreadHelper.DoWork calls DownloadFirmware with the parameter object as its
            // last argument. DownloadFirmware's signature must match the DoWorkThreadFunct
            // delegate, including the ref DO_DPL.
            WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(DownloadFirmware), e.Argument);

            // Runs after the transfer returns, on the worker thread. It puts back the port name
            // captured at construction and rebuilds the stored communication method string from
            // it.
            if (bIsUSBVirtualCOMPort)
            {
                BRIBERIO.MainForm.BRIBERIOSerialPort.PortName = currentSavedCOMPort;
                BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr = BRIBERIO.MainForm.BuildPortNameForCDCPrinter(currentSavedCOMPort);
            }
        }

        private void FirmwareLoaderBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress and completion are both handled by WorkerThreadHelper, with the same
            // finished-message resource.
            WorkerThreadHelper.ProgressChanged(sender, e, DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_LOADER_DONE);
        }

        private void FirmwareLoaderBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_LOADER_DONE);
            BRIBERIO.MainForm.g_FirmwareDownload_Active = false;

            // In auto-run mode Load disabled the form. It is enabled again before Close so the
            // close takes effect.
            if (m_bAutoRun)
            {
                // Mono closes no disabled form.
                Enabled = true;
                Close();
            }
        }

        /// <summary>
        /// Runs on the worker thread. It reports a separator, the file name with the block size,
        /// and a start time stamp. It then calls SendFirmwareFileToPrinter. After a successful send
        /// it waits for the printer to answer before reporting completion and elapsed seconds.
        /// </summary>
        private void DownloadFirmware(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            string OutputStr;
            int nPercentProgress = 0;
            BackgroundWorker bgw = sender as BackgroundWorker;
            DO_StopWatch theStopWatch = new DO_StopWatch();
            DateTime CurrentTime;

            // The cast expects the parameter object built in the Send click.
            BRIBERIOFirmwareLoaderParam briberioParam = param as BRIBERIOFirmwareLoaderParam;
            string filename = briberioParam.FirmwareFileName;
            string separatorLine = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SEPARATOR_LINE);
            // A cancel requested before anything is sent throws a status exception with Cancel
            // set. No data goes out in that case.
            if (bgw.CancellationPending)
            {
                e.Cancel = true;
                throw new DO_StatusException(BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_QUERY_ABORT_BY_USER));
            }

            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
            OutputStr = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_DOWNLOADING);
            OutputStr = string.Format(OutputStr, filename, briberioParam.BlockSize);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(OutputStr)));

            theStopWatch.Start();
            CurrentTime = theStopWatch.GetStartDateTime();
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(theStopWatch.GetDateTimeStampString(CurrentTime))));
            // A false result only adds a failure line. The done message and timing that follow are
            // still reported.
            if (!SendFirmwareFileToPrinter(briberioParam, DLPCmds,
                bgw, e, ref nPercentProgress)) /* Test the result */
            {
                OutputStr = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_FAILED_SENT_FILE);
                OutputStr = string.Format(OutputStr, filename);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(OutputStr)));
            } /* END - Test the result - if (!SendFirmwareFileToPrinter(briberioParam, DLPCmds, */
            else
            {
                //Check the connection
                int retry = 2;
                int dalay = System.Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr);
                do
                {
                    OutputStr = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_WAIT_UNTIL_EXPIRATION);
                    OutputStr = string.Format(OutputStr, dalay / 1000);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(OutputStr)));
                    try
                    {
                        // A zero from the wait means nothing arrived in time. The method reports
                        // the printer as not online and returns early, so the done message and
                        // elapsed time are not reported.
                        if (WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds,
                            dalay, bgw, e) == 0)
                        {
                            OutputStr = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_PRINTER_NOT_ONLINE_AFTER_WAIT_TIME);
                            OutputStr = string.Format(OutputStr, dalay / 1000);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(OutputStr)));
                            return;
                        }
                    }
                    catch (System.IO.IOException ex)
                    {
                        // An IOException during the wait ends the loop. The done message is still
                        // reported; the exception text goes into OutputStr and is overwritten by
                        // the next message.
                        OutputStr = ex.Message;
                        break;
                    }

                    DLPCmds.ReadViaCurrentConnection(10, 0);
                    retry--;
                } while (retry > 0);

            }

            OutputStr = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_DOWNLOADING_DONE);
            OutputStr = string.Format(OutputStr, filename, briberioParam.BlockSize);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(OutputStr)));

            theStopWatch.Stop();
            CurrentTime = theStopWatch.GetStopDateTime();
            // Elapsed time is appended to the stop time stamp, for example "... (42 seconds)".
            OutputStr = theStopWatch.GetDateTimeStampString(CurrentTime) + " (" + theStopWatch.ElapseInSeconds().ToString() + " seconds)";
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(OutputStr)));

            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
        }

        private bool SendIPLCommand(DO_DPL DLPCmds)
        {
            // Sends the fixed command string in one call and returns the connection's send result.
            string actualCommand = "{IPL:\u00AAU}";

            return DLPCmds.SendCmdViaCurrentConnection(actualCommand);
        }

        /// <summary>
        /// Checks the legacy firmware layout. The three bytes at offsets 8 to 10 must equal the
        /// ASCII letters of "App".
        /// </summary>
        public static bool IsValidFirmwareFile(string FirmwareFile)
        {
            // Starts true and becomes false only on a mismatch. An IOException while opening or
            // reading is swallowed, and then the method returns true; a missing file is included,
            // since FileNotFoundException is an IOException.
            bool bIsValidFirmware = true;
            System.IO.FileStream RDFile = null;

            try
            {
                RDFile = System.IO.File.OpenRead(FirmwareFile);
                Byte[] ReadBuffer = new Byte[32];
                // Only 16 bytes are read. A shorter file leaves the rest of the buffer zero, so
                // the signature compare fails on those zero bytes.
                RDFile.Read(ReadBuffer, 0, 16); /* Read 16 bytes to test the content of the file */

                int iReservedIndex = 8;
                for (int iIndex = 0; iIndex < "App".Length; iIndex++)
                {
                    if (ReadBuffer[iReservedIndex + 0 + iIndex] != (byte)"App"[iIndex]) /* Compare APP header signature */
                    {
                        bIsValidFirmware = false;
                        break;
                    }
                }
            }
            catch (System.IO.IOException) { /* Skip */ }
            finally
            {
                if (RDFile != null)
                {
                    RDFile.Close(); /* Close the file on exception */
                }
            }

            return bIsValidFirmware;
        }

        /// <summary>
        /// Looks for an eight-byte header pattern in the first 1024 bytes. On a match it returns
        /// true and gives the offset where the pattern starts through DPLHeaderLen.
        /// </summary>
        public static bool IsValidIntegrityFirmwareFile(string FirmwareFile, out int DPLHeaderLen)
        {
            System.IO.FileStream RDFile = null;
            // Pattern: three command-type constants, one literal byte, then the four ASCII letters
            // D, O, F, I.
            byte[] DPLHdrCmd = { DO_DPL_CommandTypes.ESC_Cmd, DO_DPL_CommandTypes.PercentSymbol_Cmd, DO_DPL_CommandTypes.DashSymbol_Cmd, 0x40,
                                    (byte)'D', (byte)'O', (byte)'F', (byte)'I' };
            bool bIsValidIntegrityFirmware = false;
            // Zero stays the result whenever no match is found or the read fails.
            DPLHeaderLen = 0;

            try
            {
                RDFile = System.IO.File.OpenRead(FirmwareFile);
                Byte[] ReadBuffer = new Byte[1024];
                int iReadLength = RDFile.Read(ReadBuffer, 0, ReadBuffer.Length);
                // A file of eight bytes or fewer cannot hold the pattern plus data and is rejected
                // at once. The finally block still closes the file.
                if (iReadLength <= DPLHdrCmd.Length)
                {
                    return bIsValidIntegrityFirmware;
                }

                // Checks every start offset from 0 to 1015 of the 1024-byte buffer. Positions past
                // the bytes actually read are still zero. Example: a pattern at byte 0 sets
                // DPLHeaderLen to 0 and stops the scan.
                for (int iIndex = 0; iIndex < (ReadBuffer.Length - DPLHdrCmd.Length); iIndex++)
                {
                    if ((ReadBuffer[iIndex + 0] == DPLHdrCmd[0]) && (ReadBuffer[iIndex + 1] == DPLHdrCmd[1]) &&
                        (ReadBuffer[iIndex + 2] == DPLHdrCmd[2]) && (ReadBuffer[iIndex + 3] == DPLHdrCmd[3]) &&
                        (ReadBuffer[iIndex + 4] == DPLHdrCmd[4]) && (ReadBuffer[iIndex + 5] == DPLHdrCmd[5]) &&
                        (ReadBuffer[iIndex + 6] == DPLHdrCmd[6]) && (ReadBuffer[iIndex + 7] == DPLHdrCmd[7]))
                    {
                        bIsValidIntegrityFirmware = true;
                        DPLHeaderLen = iIndex;
                        break;
                    }
                }
            }
            catch (System.IO.IOException) { /* Skip */ }
            finally
            {
                if (RDFile != null)
                {
                    RDFile.Close(); /* Close the file on exception */
                }
            }

            return bIsValidIntegrityFirmware;
        }

        /// <summary>
        /// Sends the configuration query, lets the printer object parse the reply, and maps its
        /// firmware architecture text to one of four enum values. Callers in this class run it only
        /// on the application-context route.
        /// </summary>
        public BRIBERIOCommonLoader.PRINTER_ARCHITECTURE GetPrinterArchitectureInfor(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress)
        {
            BRIBERIOCommonLoader.PRINTER_ARCHITECTURE PA_Arch = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1;

            string StatusStr = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_QUERY_PRINTER_CONFIGURATION);
            String QueryCmd = DO_DPL_CommandTypes.STX_KcQQQ_Command_Str;
            StatusStr = String.Format(StatusStr, QueryCmd);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));
            // The reply is parsed before the empty check below. An empty reply therefore still
            // reaches ParseConfigurationInformation before the method throws.
            string PrinterInforStr = BRIBERIO.MainForm.QueryPrinterKcQQQInformationWithRemoveUnwantedChars(DLPCmds, QueryCmd);

            // show Printer's response to the "KcQQQ" DPL command
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(PrinterInforStr)));
            BRIBERIO.MainForm.g_DPL_PrinterObject.ParseConfigurationInformation(PrinterInforStr, true);

            if (PrinterInforStr.Length == 0)
            {
                throw new DO_StatusException(BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_QUERY_GENERAL_FAILED));
            }

            PrinterInforStr = BRIBERIO.MainForm.g_DPL_PrinterObject.GetPrinterFirmwareArchitectureStr();
            StatusStr = string.Format("Current Printer Firmware Architecture: {0}.", PrinterInforStr);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));

            // Order matters: "2.0M" also contains "2.0", so the migration test must come before
            // the plain 2.0 test. Example: "2.0M" gives PA_2_MIGRATION and "3.0" gives PA_3. Any
            // text without these markers falls back to PA_1.
            if (PrinterInforStr.Contains("3.0"))
            {
                PA_Arch = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_3;
            }
            else if (PrinterInforStr.Contains("2.0M"))
            {
                PA_Arch = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2_MIGRATION;
            }
            else if (PrinterInforStr.Contains("2.0"))
            {
                PA_Arch = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2;
            }
            else
            {
                PA_Arch = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1;
            }

            return PA_Arch;
        }

        /// <summary>
        /// This method tests for validation of fw update from application context.
        /// </summary>
        /// <param name="DLPCmds"></param>
        /// <param name="bgw"></param>
        /// <param name="e"></param>
        /// <param name="nPercentProgress"></param>
        /// <param name="BinContext"></param>
        private void ValidateDownloadScenarioForFirmwareFromApplicationContext(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress,
            DO_BinFileContext BinContext)
        {
            // Compares the printer's reported architecture with the file's architecture flags. A
            // mismatch is passed to LoaderHelper.AbortForInvalidDownloadScenario together with the
            // worker's event args.
            BRIBERIOCommonLoader.PRINTER_ARCHITECTURE PA_Arch = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1;
            string strError;
            bool bIsArch2FirmwareFile = BinContext.IsArch2BinaryFile();
            bool bIsArch3FirmwareFile = BinContext.IsArch3BinaryFile();

            // detect architecture that the printer is supporting
            PA_Arch = GetPrinterArchitectureInfor(DLPCmds, bgw, e, ref nPercentProgress);

            if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1)   // printer is Arch 1
            {
                // An architecture-1 printer accepts an architecture-2 file only if the file's
                // handling instruction contains "Migration 2.0". Any other file passes this check.
                if (bIsArch2FirmwareFile && !BinContext.HandlingInstructionValue.Contains("Migration 2.0"))
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_BIN_ARCH1_INVALID2);
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
            }
            else if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2)  // printer is Arch 2
            {
                if (!bIsArch2FirmwareFile)
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_FIRMWARE_ARCH2_ERROR1);
                    // The resource message takes a line break as its only format argument.
                    strError = string.Format(strError, "\n");
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
            }
            else if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2_MIGRATION)  // printer is Migration Arch 2
            {
                if (!bIsArch2FirmwareFile)
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_FIRMWARE_ARCH2_ERROR2);
                    strError = string.Format(strError, "\n");
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
            }
            else if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_3)  // printer is Arch 3
            {
                if (!bIsArch3FirmwareFile)
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_FIRMWARE_ARCH3_ERROR);
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
            }
            else
            {
                strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_ARCH_FIRMWARE_UNKNOWN);
                LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
            }
        }

        /// <summary>
        /// This method sends firmware file to printer already in firmware update mode e.g. serial port monitor is running.
        /// </summary>
        /// <param name="Param"></param>
        /// <param name="DLPCmds"></param>
        /// <param name="bgw"></param>
        /// <param name="e"></param>
        /// <param name="nPercentProgress"></param>
        /// <returns></returns>
        private bool SendFirmwareToPrinterWithinApplicationContext(BRIBERIOFirmwareLoaderParam Param, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress)
        {
            // Starts true, so an empty file sends nothing and still returns true. A failed send or
            // a pending cancel sets it false.
            bool bSendTransactionDone = true;
            string OutputStr;

            int nByteToSent = 0;
            int nTotalByteSent = 0;
            int BlockSize = Param.BlockSize;
            int DelayTime = Param.DelayTime;

            OutputStr = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BINARY_FILE_LOADER_SENDING_BLOCKK_INFOR);
            OutputStr = string.Format(OutputStr, BlockSize, DelayTime);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(OutputStr)));

            // The buffer holds one block. Data goes out exactly as read, with no block numbers or
            // framing, unlike the serial boot route.
            byte[] SendBuffer = new byte[BlockSize];

            // Opened only here. The method closes it after the loop ends.
            System.IO.FileStream RDFile = System.IO.File.OpenRead(Param.FirmwareFileName);
            string strBlock = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BINARY_FILE_LOADER_SENDING_PROGRESS);
            // Each read sends at most BlockSize bytes as plain data, and the last chunk may be
            // shorter. A cancel or a failed send makes the result false.
            while ((nByteToSent = RDFile.Read(SendBuffer, 0, SendBuffer.Length)) > 0)
            {
                /* Send content of the file out to the printer block by block */
                if (!DLPCmds.SendCmdViaCurrentConnection(SendBuffer, nByteToSent))
                {
                    // A rejected block stops the transfer at once. Later blocks are not sent.
                    bSendTransactionDone = false;
                    break;
                } /* End test sending return value */

                nTotalByteSent += nByteToSent;
                // Percent uses long division over the file length. Example: 1024 of 5000 bytes
                // gives 20. nPercentProgress is not changed here, so the progress value passed to
                // ReportProgress stays the caller's.
                OutputStr = string.Format(strBlock, nTotalByteSent, RDFile.Length, nTotalByteSent * 100 / RDFile.Length);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(OutputStr)));
                if (bgw.CancellationPending)
                {
                    /* Cancel request */
                    bSendTransactionDone = false;
                    break;
                } /* End testing cancelpending flag */

                // The pause follows every block, including the last one.
                System.Threading.Thread.Sleep(DelayTime);
            } /* End looping to read block from file */

            if (RDFile != null)
            {
                /* Close input file if needed */
                RDFile.Close(); /* Close the file */
            }

            return bSendTransactionDone;
        }

        /// <summary>
        /// this method queries printer configuration information
        /// </summary>
        /// <param name="DLPCmds"></param>
        /// <param name="bgw"></param>
        /// <param name="e"></param>
        /// <param name="nPercentProgress"></param>
        /// <param name="BinContext"></param>
        private void ValidateDownloadScenarioForFirmware(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress,
            DO_BinFileContext BinContext)
        {
            // Works like the application-context check, but gets the architecture from
            // LoaderHelper.DetectPrinterArchitecture, which can also report PA_C1. Each mismatch
            // goes to AbortForInvalidDownloadScenario.
            BRIBERIOCommonLoader.PRINTER_ARCHITECTURE PA_Arch = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1;
            string strError;
            bool bIsArch2BootFile = BinContext.IsArch2BinaryFile();
            bool bIsArch3BootFile = BinContext.IsArch3BinaryFile();
            bool bIsArcC1BootFile = BinContext.IsArchC1BinaryFile();

            PA_Arch = LoaderHelper.DetectPrinterArchitecture(DLPCmds, bgw, e, ref nPercentProgress);

            if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1)  // printer is Arch 1
            {
                // An architecture-2 file is accepted on an architecture-1 printer only if
                // BinContext marks it as a migration file.
                if (bIsArch2BootFile && (!BinContext.IsArch2MigrationBinaryFile())) /* Cannot load Boot2 to Architecture 1 printers */
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_BOOT2_ARCH1_ERROR);
                    strError = string.Format(strError, "\n");
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
            }
            else if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2)  // printer is Arch 2
            {
                if (!bIsArch2BootFile) /* Cannot load Boot2 */
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_BOOT2_ARCH2_ERROR);
                    strError = string.Format(strError, "\n");
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
            }
            else if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2_MIGRATION)  // printer is Migration Arch 2
            {
                if (!bIsArch2BootFile) /* Cannot load Boot2 */
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_BOOT2_ARCH2_TO_ARCH1_ERROR);
                    strError = string.Format(strError, "\n");
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
            }
            else if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_3)  // printer is Arch 3
            {
                if (!bIsArch3BootFile) /* Cannot load Boot2 */
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_BOOT2_ARCH_ERROR);
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
            }
            else if (PA_Arch == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_C1)  // printer is Arch C1
            {
                /* For Arch and Platform ID Detection */
                if (!bIsArcC1BootFile) /* Cannot load Boot2 */
                {
                    strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_BOOT2_ARCH_C1_ERROR_EXPECTING_ARCH_C1_FW_FILE);
                    LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
                }
                // Runs after the C1 file check in every case. It passes BinContext to LoaderHelper
                // to check the firmware architecture and platform ID as well.
                LoaderHelper.ValidateFirmwareArchitectAndPlatformID(DLPCmds, bgw, e, BinContext);
            }
            else
            {
                strError = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_UPDATE_ARCH_BOOT2_UNKNOWN);
                LoaderHelper.AbortForInvalidDownloadScenario(e, strError);
            }
        }

        /// <summary>
        /// Full serial download. It checks the file, takes the raw route for non-serial or forced
        /// links, detects and switches the boot stage, and can check areas, back up or erase. It
        /// then clears the beacon, sends numbered blocks with retries and finishes with the END
        /// command. Every exception is reported and leaves the result false. The finally block
        /// restores the baud rate and read timeout and closes the file.
        /// </summary>
        private bool SendFirmwareFileToPrinter(BRIBERIOFirmwareLoaderParam Param, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress)
        {
            bool bSendTransactionDone = false;

            string FileName = Param.FirmwareFileName;
            int BlockSize = Param.BlockSize;
            // BinData receives raw file bytes. FwData holds the block LoaderHelper.makeblock
            // builds from them and is seven bytes larger.
            Byte[] BinData = new Byte[BlockSize];
            Byte[] FwData = new Byte[Param.BlockSize + 7];
            int d = 0;
            int DataUsed = 0;
            // BlockNum counts data blocks from 1 for messages only. BlockCount is the block number
            // sent with each block, and it wraps.
            int BlockNum = 1;
            long TotalByteSent = 0;
            System.IO.FileStream RDFile = null;	/* Input file handle */
            int BlockCount = Param.StartBlockNumber;
            // Keeps the starting block number so the empty-file check can recognise the first
            // block.
            int StartBlock = BlockCount;
            int DelayTime = Param.DelayTime;
            // rep marks that the last send failed and the same FwData must be sent again without
            // rebuilding it. repErrCount limits these retries.
            bool rep = false;
            int repErrCount = 0;
            string StatusMessage;
            int CheckStatus = 0;
            // Caps the hex preview of each block at 512 characters.
            const int DISPLAY_RESP_BUFFER_SIZE = 0x200;
            int iPercentProgress = 0;
            string sReceivedMsg = "";
            char cBeaconOn = 'B';
            char cBeaconOff = 'E';
            string sCommand = "{D}";
            // Saved so the finally block can undo any speed change that AdjustDownloadSpeed or a
            // stage switch made.
            int orignalSpeed = BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate;
            int OrignalReadTimeout = DLPCmds.GetReadTimeOut();
            string separatorLine = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SEPARATOR_LINE);
            bool bIsValidIntegrityFW = false;

            try
            {
                DO_BinFileContext BinContext = new DO_BinFileContext(FileName);
                // Checks the integrity-format test from BinContext first. The legacy "App"
                // signature test runs only when that fails.
                bIsValidIntegrityFW = BinContext.isValidIntegrity10BinaryFile();
                bool bIsArch2BootFile = BinContext.IsArch2BinaryFile();
                bool bIsArch3BootFile = BinContext.IsArch3BinaryFile();
                bool bIsArcC1BootFile = BinContext.IsArchC1BinaryFile();

                // A file must pass at least one of the two format tests. An integrity-format file
                // must also be a firmware type, or its type value is shown in the error.
                if (!bIsValidIntegrityFW && !IsValidFirmwareFile(FileName)) /* No content in firmware file */
                {
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_INVALID_FILE);
                    StatusMessage = string.Format(StatusMessage, "\n");
                    throw new DO_StatusException(StatusMessage);
                }
                else if (bIsValidIntegrityFW && !BinContext.IsFirmwareFile())
                {
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_INVALID_FILE_TYPE);
                    StatusMessage = string.Format(StatusMessage, BinContext.AppHdrFirmwareTypeValue, FileName);
                    throw new DO_StatusException(StatusMessage);
                }

                // Forced application-context mode, or any parallel, TCP/IP or USB-printer link,
                // skips the boot-stage handling below. The return runs inside the try, so the
                // finally still restores baud and timeout.
                if (Param.IsDownloadWithinApplicationContext || (DLPCmds.GetCommObj() is DO_Parallel) ||
                    (DLPCmds.GetCommObj() is DO_TCPIPComm) || (DLPCmds.GetCommObj() is ValleVo.DO_USB.DO_USBPrinterClass))
                {
                    ValidateDownloadScenarioForFirmwareFromApplicationContext(DLPCmds, bgw, e, ref nPercentProgress, BinContext);
                    return SendFirmwareToPrinterWithinApplicationContext(Param, DLPCmds, bgw, e, ref nPercentProgress);
                }

                BRIBERIOCommonLoader.PRINTER_STATE Printer_Stage = BRIBERIOCommonLoader.PRINTER_STATE.PS_DARK;

                try
                {
                    // A failed speed change is reported, the original baud is restored, and the
                    // method goes on to stage detection, which handles a printer that is not yet
                    // in a boot mode.
                    LoaderHelper.AdjustDownloadSpeed(BRIBERIO.MainForm.BRIBERIOSerialPort, DLPCmds, bgw, e);
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_CURRENT_COMMUNICATION_BAUDRATE);
                    StatusMessage = string.Format(StatusMessage, BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate.ToString());
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                }
                catch (DO_StatusException ex)
                {
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(ex.StatusStr)));
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg("Printer is not in Boot2 or BootM mode, yet.")));
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = orignalSpeed;
                }

                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
                StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_DETECTING_PRINTER_STAGE);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                Printer_Stage = BRIBERIOCommonLoader.PRINTER_STATE.PS_DARK;
                // The detected stage picks one of four branches. Boot2 and M-Boot need no switch.
                // Boot1 and Application are switched into boot first. Any other stage stops with a
                // message box.
                Printer_Stage = LoaderHelper.DetectPrinterStage(DLPCmds, bgw, e, ref nPercentProgress);
                StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_CURRENT_PRINTER_STAGE);
                StatusMessage = string.Format(StatusMessage, Printer_Stage.ToString(), BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(StatusMessage)));

                if ((Printer_Stage == BRIBERIOCommonLoader.PRINTER_STATE.PS_BOOT2) || (Printer_Stage == BRIBERIOCommonLoader.PRINTER_STATE.PS_M_BOOT))
                {
                    /* Start tranaction by checking the printer architecture and firmware */
                    if (DownloadFirmwareFileCheckBox.Checked)
                    {
                        ValidateDownloadScenarioForFirmware(DLPCmds, bgw, e, ref nPercentProgress, BinContext);
                    }
                }
                else if (Printer_Stage == BRIBERIOCommonLoader.PRINTER_STATE.PS_BOOT1)
                {
                    //jump from boot1 to boot2
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SWITCH_BOOT1_TO_BOOT2);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                    // Sends "{G}" to leave Boot1. A send failure aborts with the switch-failed
                    // message.
                    if (!LoaderHelper.bSendCommandToPrinter("{G}", DLPCmds, bgw))
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SWITCH_BOOT1_TO_BOOT2_FAILED);
                        throw new DO_StatusException(StatusMessage);
                    }
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SWITCH_BOOT1_TO_BOOT2_DONE);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));

                    // Two-second pauses separate the switch, the baud reset plus new speed change,
                    // and the buffer clear.
                    System.Threading.Thread.Sleep(2000);
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = orignalSpeed;
                    LoaderHelper.AdjustDownloadSpeed(BRIBERIO.MainForm.BRIBERIOSerialPort, DLPCmds, bgw, e);
                    System.Threading.Thread.Sleep(2000);
                    DLPCmds.ClearCommmunicationBuffers();
                    System.Threading.Thread.Sleep(2000);

                    /* Start tranaction by checking the printer architecture and firmware */
                    if (DownloadFirmwareFileCheckBox.Checked)
                    {
                        ValidateDownloadScenarioForFirmware(DLPCmds, bgw, e, ref nPercentProgress, BinContext);
                    }
                } /* END - Printer state in Boot1 */
                else if (Printer_Stage == BRIBERIOCommonLoader.PRINTER_STATE.PS_APPLICATION)
                {
                    //jump from application to boot2
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SWITCH_APP_TO_BOOT2);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));

                    // Sends the KgRB2 command so the running application restarts into Boot2. The
                    // link is then closed and reopened, because the port can change.
                    if (!DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.STX_KgRB2_Command_Str))
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SWITCH_APP_TO_BOOT2_FAILED);
                        throw new DO_StatusException(StatusMessage);
                    }

                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SWITCH_APP_TO_BOOT2_DONE);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SEPARATOR_LINE)));

                    System.Threading.Thread.Sleep(2000);
                    DLPCmds.CloseCommChannel();

                    System.Threading.Thread.Sleep(4000);

                    // Can move the serial port to a USB virtual COM port and returns whether it
                    // did. The flag is read again in DoWork to restore the saved port.
                    bIsUSBVirtualCOMPort = BRIBERIO.MainForm.UpdateUSBVirtualCOMPort(bgw, nPercentProgress, e);
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = orignalSpeed;
                    System.Threading.Thread.Sleep(2000);
                    DLPCmds.OpenCommChannel();

                    //Check the connection
                    int dalay = System.Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr);
                    // Waits up to the configured reset delay for the printer to send anything. A
                    // zero result aborts with the no-beacon message.
                    if (WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds,
                        dalay, bgw, e) == 0)
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BEACON_NONE);
                        throw new DO_StatusException(StatusMessage);
                    }

                    // A USB virtual COM port gets five more seconds before the speed change. The
                    // value 5 in the message matches the 5000 ms sleep.
                    if (bIsUSBVirtualCOMPort)
                    {
                        int sTimer = 5;
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_WAIT_USB_CDC_COM_TOBE_READY);
                        StatusMessage = string.Format(StatusMessage, sTimer, BRIBERIO.MainForm.BRIBERIOSerialPort.PortName);
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                        System.Threading.Thread.Sleep(5000);
                    }

                    LoaderHelper.AdjustDownloadSpeed(BRIBERIO.MainForm.BRIBERIOSerialPort, DLPCmds, bgw, e);
                    System.Threading.Thread.Sleep(2000);
                    DLPCmds.ClearCommmunicationBuffers();
                    System.Threading.Thread.Sleep(2000);

                    /* Start tranaction by checking the printer architecture and firmware */
                    if (DownloadFirmwareFileCheckBox.Checked)
                    {
                        ValidateDownloadScenarioForFirmware(DLPCmds, bgw, e, ref nPercentProgress, BinContext);
                    }
                } /* END - Printer state in Application */
                else
                {
                    // Any stage other than Boot1, Boot2, M-Boot or Application reports an error,
                    // shows the required-stage message box and aborts.
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_DOWNLOAD_FIRMWARE_FAILED_UNKNOWN_STAGE);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));

                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_DOWNLOAD_FIRMWARE_REQUIRED_STAGE);
                    System.Windows.Forms.MessageBox.Show(StatusMessage, System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    throw new DO_StatusException(StatusMessage);
                } /* END - Printer state in unknown */

                /* Check for Boot2 */
                if (!LoaderHelper.FileVersionStr.Contains("{BOOT 2") && !LoaderHelper.FileVersionStr.Contains("{M-BOOT") &&
                    !LoaderHelper.FileVersionStr.Contains("{BOOT-M"))
                {
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BOOT2_REQUIRE_FOR_UPGRADE_FW);
                    System.Windows.Forms.MessageBox.Show(StatusMessage, System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    throw new DO_StatusException(StatusMessage);
                }

                /* Spawn, followup and handling Sys/User Area before firmware update */
                if (!bIsArch2BootFile && !bIsArch3BootFile && !bIsArcC1BootFile)
                {
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));

                    // Up to five status checks, each after a six-second pause, so about 30 seconds
                    // at most. A pending cancel between checks aborts. The retry count is shown
                    // only while retries remain.
                    int count = 5;
                    bool sysStatusOK = false;
                    do
                    {
                        System.Threading.Thread.Sleep(6000);
                        if (LoaderHelper.bCheckSysAndUserAreaStatus(BRIBERIO.MainForm.BRIBERIOSerialPort, DLPCmds, bgw, e))
                        {
                            sysStatusOK = true;
                            break;
                        }

                        if (bgw.CancellationPending)
                        {
                            e.Cancel = true;
                            throw new DO_StatusException(BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_QUERY_ABORT_BY_USER));
                        }
                        --count;
                        if (count > 0)
                        {
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
                            StatusMessage = string.Format("Remaining number of retry: {0}.", count);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                        }
                    } while (count > 0);
                    // If all five checks fail, the transfer stops before the backup and before any
                    // erase or data is sent.
                    if (!sysStatusOK)
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SYS_OR_USER_AREA_NOT_READY);
                        throw new DO_StatusException(StatusMessage);
                    }

                    //reset port to initial state and then give it some time to come back again.
                    DLPCmds.CloseCommChannel();
                    System.Threading.Thread.Sleep(2000);
                    DLPCmds.OpenCommChannel();
                    System.Threading.Thread.Sleep(2000);
                    DLPCmds.ClearCommmunicationBuffers();
                    System.Threading.Thread.Sleep(2000);

                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
                    // A failed backup stops the run before the configuration erase and the data
                    // transfer.
                    if (!LoaderHelper.bBackupFirmwareFile(DLPCmds, bgw, e))
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BACKUP_FIRMWARE_FILE_FAILED);
                        throw new DO_StatusException(StatusMessage);
                    }
                } /* END - firmware file is valid and not sending to arch 2 or 3 printer */

                /* Detect and perform with selection of Erase Configuration item */
                if (EraseConfigurationCheckBox.Checked)
                {
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));

                    string cmdAndReceived_EraseConfig = "{E}";  // command and expectred results
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_NOR_FLASH_ERASE);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                    // Sends "{E}" through LoaderHelper's boot-protected command path. A false
                    // result aborts before any data block is sent.
                    if (!LoaderHelper.SendABootProtectedCommandWithoutStatusData(cmdAndReceived_EraseConfig, DLPCmds, bgw, e))
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_NOR_FLASH_ERASE_FAILED);
                        throw new DO_StatusException(StatusMessage);
                    }
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_NOR_FLASH_ERASE_DONE);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                }


                // Erase-only run: it reports that no firmware was selected and resets the printer
                // in boot context. It then throws a status exception with a null text to skip the
                // transfer, so the result stays false.
                if (!DownloadFirmwareFileCheckBox.Checked)
                {
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));

                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_DOWNLOAD_FIRMWARE_NOT_SELECTED);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));

                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));

                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
                    //rest printer back to INIT state if possible
                    LoaderHelper.ResetPrinterInBootCodeContext(DLPCmds, bgw);

                    throw new DO_StatusException(null);
                }

                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
                /* Turn off beacon is on so it is friendly for high speed Xfer */
                StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_TURN_OFF_BEACON);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                // The result of this first "{D}" send is not checked. The beacon loop below
                // resends it while beacon characters still arrive.
                DLPCmds.SendCmdViaCurrentConnection(sCommand);

                /* Clear the Input and Output Data when boot2 in beacon mode since printer sends out 'B' characters non-stop when pow-up */
                StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                System.Threading.Thread.Sleep(500);
                DLPCmds.ClearCommmunicationBuffers();

                /* Set new Timeout for BOOTM */
                if (LoaderHelper.FileVersionStr.Contains("{M-BOOT") ||
                    LoaderHelper.FileVersionStr.Contains("{BOOT-M"))
                {
                    DelayTime = 100;
                    DLPCmds.SetReadTimeOut(DelayTime);
                }

                /* check beacon */
                do
                {
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BEACON_CHECKING);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));

                    sReceivedMsg = DLPCmds.ReadViaCurrentConnection(1);
                    if (sReceivedMsg.Length == 0)
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BEACON_OFF);
                    }
                    else
                    {
                        StatusMessage = sReceivedMsg;
                    }

                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(StatusMessage)));

                    if (sReceivedMsg.Length > 0)
                    {
                        if (sReceivedMsg.Contains(cBeaconOn) || sReceivedMsg.Contains(cBeaconOff)) /* Data received contained 'B' or 'E' */
                        {
                            StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BEACON_ACTIVE);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCommand)));
                            DLPCmds.SendCmdViaCurrentConnection(sCommand);
                            StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                            System.Threading.Thread.Sleep(500);
                            DLPCmds.ClearCommmunicationBuffers();
                        }
                        else
                        {
                            if (sReceivedMsg.Contains('\r') || sReceivedMsg.Contains('\n'))
                            {
                                // Inside a do-while this jumps to the loop condition. The reply is
                                // non-empty, so the next read follows at once and the cancel check
                                // is skipped for that pass.
                                continue;
                            }

                            e.Cancel = true;
                            StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_BOOT2LOADER_INVALID_DATA);
                            // The message shows the received text and its bytes as dash-separated
                            // hex from BitConverter.ToString.
                            StatusMessage = string.Format(StatusMessage, sReceivedMsg, BitConverter.ToString(Encoding.ASCII.GetBytes(sReceivedMsg)));
                            throw new DO_StatusException(StatusMessage);
                        }
                    }

                    if (bgw.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_QUERY_ABORT_BY_USER));
                    }
                } while (sReceivedMsg.Length > 0); /* Check for beacon */

                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separatorLine)));
                StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_DOWNLOADING_SPEED_STATUS);
                StatusMessage = string.Format(StatusMessage, BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));

                if (!bIsValidIntegrityFW && LoaderHelper.FileVersionStr.Contains("{BOOT")) /* Most firmware files do not need this */
                {
                    // The file header goes out as its own block, so BlockCount is raised by one
                    // and the first data block carries the next number.
                    if (!LoaderHelper.SendFileHeaderInfor(LoaderHelper.FileVersionStr, Param.FirmwareFileName, DelayTime, DLPCmds, bgw, nPercentProgress))
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FILEHEADER_SEND_FAILED);
                        throw new DO_StatusException(StatusMessage);
                    }
                    ++BlockCount;
                } /* End testing if the firmware file require FileHeader DPL command */

                long LenToSend = 0;
                RDFile = System.IO.File.OpenRead(Param.FirmwareFileName);
                // For an integrity-format file, unless the hidden include-command box is ticked,
                // the leading header bytes are read and dropped, and they are left out of the
                // length to send.
                if (bIsValidIntegrityFW && !IncludeDownloadCmdCheckBox.Checked)
                {
                    byte[] DLPHdrCmdBuffer = new byte[BinContext.DPLHeaderCmdStr.Length];
                    RDFile.Read(DLPHdrCmdBuffer, 0, DLPHdrCmdBuffer.Length);
                    LenToSend = RDFile.Length - DLPHdrCmdBuffer.Length;
                }
                else
                {
                    LenToSend = RDFile.Length;
                }
                // Ceiling division gives the block count shown in progress messages. Example:
                // 10000 bytes with 1024-byte blocks gives 9 full blocks, and 9 × 1024 = 9216 <
                // 10000, so d becomes 10.
                d = (int)(LenToSend / BlockSize);
                if ((d * BlockSize) < LenToSend)
                {
                    ++d;
                }
                // The first block is read before the loop. Each later block is read only after the
                // previous one is accepted, so a retry resends the same data.
                DataUsed = RDFile.Read(BinData, 0, BlockSize);
                TotalByteSent += DataUsed;

                while (DataUsed > 0) /* Looping to read all block from file */
                {
                    if (bgw.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_QUERY_ABORT_BY_USER));
                    }

                    // New blocks are framed by makeblock with the current BlockCount. Trace of
                    // retries: the first failure sets rep, retries one to three send again, and
                    // the fourth retry hits repErrCount % 4 == 0 and stops. That is at most four
                    // sends of one block.
                    if (!rep)
                    {
                        CheckStatus = LoaderHelper.makeblock(ref FwData, BinData, DataUsed, BlockCount);
                    }
                    else
                    {
                        repErrCount++;
                        if ((repErrCount % 4) == 0)
                        {
                            StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FAILED_TO_SEND_FILE);
                            StatusMessage = string.Format(StatusMessage, FileName, BlockNum);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));
                            break;
                        }
                    }

                    // makeblock returning -1 stops the loop with bSendTransactionDone still false.
                    if (CheckStatus == -1)
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FAILED_CREATE_DATABLOCK);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));
                        break;
                    }
                    else if ((CheckStatus == 0x07) && (BlockCount == StartBlock))
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FILE_EMPTY);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));
                    }

                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_DATA_TRANSMISSION_PROGRESS);
                    // The percent is clamped to 100 for display only.
                    StatusMessage = string.Format(StatusMessage, BlockCount, CheckStatus, BlockNum, d, (iPercentProgress > 100) ? 100 : iPercentProgress);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                    // BitConverter.ToString writes three characters per byte less one. The builder
                    // keeps the first min(FwData.Length, 512) characters. Example: a 1024-byte
                    // block gives a 1031-byte FwData, and about 171 bytes of it appear in the
                    // preview.
                    System.Text.StringBuilder StrBuilder = new System.Text.StringBuilder(BitConverter.ToString(FwData), 0,
                        (FwData.Length > DISPLAY_RESP_BUFFER_SIZE) ? DISPLAY_RESP_BUFFER_SIZE : FwData.Length,
                        DISPLAY_RESP_BUFFER_SIZE + 1);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StrBuilder.ToString())));

                    // CheckStatus, the makeblock result, is passed to SendBlock with the framed
                    // data. A false result sets rep so the loop resends without rebuilding.
                    if (!LoaderHelper.SendBlock(FwData, CheckStatus, DelayTime, DLPCmds, bgw, nPercentProgress))
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FAILED_SENDING_DATA);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));

                        StatusMessage = "";
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_RESENDING_DATA);
                        StatusMessage = string.Format(StatusMessage, BlockCount);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));

                        rep = true;
                        continue;
                    }
                    else
                    {
                        rep = false;
                        repErrCount = 0;
                        ++BlockCount;
                        // Block numbers run 0 to 63. Example: 63 + 1 = 64, and 64 & 0x3F = 0. On a
                        // wrap StartBlock becomes 0.
                        BlockCount = BlockCount & 0x3F;     // 64 block sent, startting over at 0
                        if (BlockCount == 0)
                        {
                            StartBlock = 0;
                        }

                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FILE_SENT_PROGRESS);
                        StatusMessage = string.Format(StatusMessage, DataUsed, TotalByteSent, LenToSend);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                        // A block shorter than BlockSize, or one that reaches the expected length,
                        // is taken as the end of the file. Only then is the transaction marked
                        // done and the loop left.
                        if ((DataUsed != BlockSize) || (TotalByteSent >= LenToSend)) /* Complete reading and sending file contents */
                        {
                            // Sets the only success flag of the loop. The END command below is
                            // sent only if this point is reached.
                            StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_READ_AND_SENT_COMPLETED);
                            StatusMessage = string.Format(StatusMessage, TotalByteSent, LenToSend);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                            bSendTransactionDone = true;
                            break;
                        }

                        // The percent is computed after the next read, so it counts bytes read
                        // ahead of the block being sent. Example: after reading the second of ten
                        // 1024-byte blocks of a 10000-byte file, 2048 × 100 / 10000 = 20.
                        DataUsed = RDFile.Read(BinData, 0, BlockSize);
                        ++BlockNum;
                        TotalByteSent += DataUsed;
                        iPercentProgress = (int)((TotalByteSent * 100) / LenToSend);

                        nPercentProgress = iPercentProgress;
                    } /* End reading file contents */
                } /* End looping to read file contents */

                // Reports a short file when fewer bytes were read than the expected length. This
                // happens when a block fails or the loop stops early.
                if (TotalByteSent < LenToSend)
                {
                    StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FILE_FAILED_READ_DATA);
                    StatusMessage = string.Format(StatusMessage, TotalByteSent, LenToSend, FileName);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));
                }

                if (bSendTransactionDone && !bgw.CancellationPending)
                {
                    // The END command goes out only after the last block was accepted and no
                    // cancel is pending. Its result becomes the method's result.
                    bSendTransactionDone = LoaderHelper.SendEndCmd(DelayTime, DLPCmds, bgw);
                    if (bSendTransactionDone)
                    {
                        StatusMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_SUCCESS_SEND_FILE);
                        StatusMessage = string.Format(StatusMessage, System.IO.Path.GetFileName(RDFile.Name));
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                    } /* End testing if transaction is success */
                } /* End trying to send END - {AX} */
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // Every catch only reports the message. The result keeps its last value, so a
                // failure before the END step returns false.
                StatusMessage = ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));
            }
            catch (System.IO.IOException ex)
            {
                StatusMessage = ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));
            }
            catch (DO_StatusException ex)
            {
                StatusMessage = ex.StatusStr;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));
            }
            catch (Exception ex)
            {
                StatusMessage = ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessage)));
            }
            finally
            {
                /* Restore old speed for communication */
                if (orignalSpeed != BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate)
                {
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = orignalSpeed;
                }

                DLPCmds.SetReadTimeOut(OrignalReadTimeout);
                if (RDFile != null)
                {
                    RDFile.Close(); /* Close input file */
                }
            }

            return bSendTransactionDone;
        }

        private void FirmwareFileComboBox_Validating(object sender, CancelEventArgs e)
        {
            string ErrorMessage = "";
            // Fails on an empty path or a file that does not exist, which keeps focus in the box.
            // The browse buttons have CausesValidation off, so they can still be clicked.
            string FirmwareFile = (sender as ComboBox).Text;
            if ((FirmwareFile.Length == 0) || (!System.IO.File.Exists(FirmwareFile)))
            {
                ErrorMessage = BRIBERIO.GetTextFromResource(DISPLAY_RESOURCE_STRINGS.BRIBERIO_FIRMWARE_INVALID_FILE);
                ErrorMessage = string.Format(ErrorMessage, "\n");
                e.Cancel = true;
            }

            /* Update ErrorProvider */
            FirmwareErrorProvider.SetError((sender as ComboBox), ErrorMessage);
        }

        private void BlockSizeComboBox_Validating(object sender, CancelEventArgs e)
        {
            string ErrorMessage = "";
            // Rejects non-numeric text so the Convert.ToInt32 in the Send click gets digits. The
            // value range is not checked.
            if (!DO_String.IsNumeric((sender as ComboBox).Text))
            {
                ErrorMessage = "Enter digit only!";
                e.Cancel = true;
            }

            /* Update ErrorProvider */
            FirmwareErrorProvider.SetError((sender as ComboBox), ErrorMessage);
        }

        private void DelayTimeComboBox_Validating(object sender, CancelEventArgs e)
        {
            string ErrorMessage = "";
            // Same digits-only rule for the delay, in milliseconds per pause after each block.
            if (!DO_String.IsNumeric((sender as ComboBox).Text))
            {
                ErrorMessage = "Enter digit only!";
                e.Cancel = true;
            }

            /* Update ErrorProvider */
            FirmwareErrorProvider.SetError((sender as ComboBox), ErrorMessage);
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult closes the dialog. Its CausesValidation is off, so the
            // paths are saved even if a box is invalid.
            BRIBERIO.MainForm.AppsSettings.FirmwareFileStr = FirmwareFileComboBox.Text;
            BRIBERIO.MainForm.AppsSettings.MFirmwareFileStr = MFirmwareFileComboBox.Text;
        }

        private void BRIBERIOFirmwareLoader_Load(object sender, EventArgs e)
        {
            // Auto-run starts the transfer as soon as the form loads. The form stays disabled and
            // minimised until RunWorkerCompleted re-enables and closes it.
            if (m_bAutoRun)
            {
                this.Enabled = false;
                this.WindowState = FormWindowState.Minimized;
                SendFirmwareLoaderFileButton_Click(SendFirmwareLoaderFileButton, new EventArgs());
            }
        }

        private void FirmwareFileComboBox_DragEnter(object sender, DragEventArgs e)
        {
            // Both path boxes hand drag-and-drop to the shared file helper.
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }

        private void FirmwareFileComboBox_DragDrop(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void PropertyButton_Click(object sender, EventArgs e)
        {
            // Any exception from building or showing the property form, such as one for a prompt
            // text that is not a file, is swallowed.
            try
            {
                DO_BinFilePropertyForm BinFileProperty = new DO_BinFilePropertyForm(FirmwareFileComboBox.Text);
                BinFileProperty.ShowDialog();
            }
            catch (Exception) { /* Skip */ }
        }

        private void MFirmwarePropertyButton_Click(object sender, EventArgs e)
        {
            try
            {
                DO_BinFilePropertyForm BinFileProperty = new DO_BinFilePropertyForm(MFirmwareFileComboBox.Text);
                BinFileProperty.ShowDialog();
            }
            catch (Exception) { /* Skip */ }
        }

        private void MFirmwareFileBrowse_Click(object sender, EventArgs e)
        {
            // Same add-or-select logic as the first browse button, using the shared open-file
            // dialog.
            if (FirmwareLoaderOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                int iIndex = BRIBERIO.INVALID_SELECTION;
                iIndex = MFirmwareFileComboBox.FindString(FirmwareLoaderOpenFileDialog.FileName);
                if (iIndex == BRIBERIO.INVALID_SELECTION)
                {
                    iIndex = MFirmwareFileComboBox.Items.Add(FirmwareLoaderOpenFileDialog.FileName);
                }

                if (iIndex != BRIBERIO.INVALID_SELECTION)
                {
                    MFirmwareFileComboBox.SelectedIndex = iIndex;
                }
            }
        }

        private void MFirmwareFileComboBox_DragDrop(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void MFirmwareFileComboBox_DragEnter(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }

        private void DownloadFirmwareFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Send is enabled when at least one of download or erase is ticked. With both
            // unticked, SendFirmwareFileToPrinter would have nothing to do.
            FirmwareSelectGroupBox.Enabled = DownloadFirmwareFileCheckBox.Checked;

            SendFirmwareLoaderFileButton.Enabled = DownloadFirmwareFileCheckBox.Checked || EraseConfigurationCheckBox.Checked;
        }

        private void EraseConfigurationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the download checkbox, so the Send state depends only on the two
            // checkboxes, whichever of them changed.
            SendFirmwareLoaderFileButton.Enabled = DownloadFirmwareFileCheckBox.Checked || EraseConfigurationCheckBox.Checked;
        }
    }
}
