/*
 * Drives a serial-port boot-image download to a printer from a BackgroundWorker thread. It can
 * first move the printer from its application or MBoot stage into a dark stage, and it converts
 * integrity-checked binary files into a temporary monolithic image. It then parses the image
 * header and sends the DCD data, the image and a start command, followed by fuse handling, copy to
 * flash, reset and partition polling. BootZeroAnalyzeHdr fills form fields (entry point, header
 * size, DCD count, destination memory and load address) that the later stages read, so it has to
 * run before the DCD send and the download. MBootMfgCommand backs both fuse commands and records
 * the outcome in g_bIsFusesBlown, which decides whether the blow step runs. Failing steps throw a
 * DO_StatusException carrying a resource message, and the finally block restores the port's baud
 * rate and handshake and deletes the temporary file.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using System.IO;
using System.IO.Ports;
using System.Management;
using System.Resources;
using System.Runtime.InteropServices;
using ValleVo;

namespace BellaNia
{
    public partial class BRIBERIOBoot1Boot2LoaderForm : Form
    {
        /// <summary>
        /// Returns true only when every stage through the final {Q} command succeeds, and false
        /// when a FileNotFoundException or IOException is caught. Other exceptions leave the method
        /// after the finally block runs. nPercentProgress is passed by ref so the stage detection
        /// and dark-stage helpers can advance it. Passing bNeedToPutPrinterIntoDarkMode as false
        /// skips stage detection and goes straight to the readiness check.
        /// </summary>
        public bool SendMBootFileToPrinterEx(BRIBERIOBoot2LoaderParam Param, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress, bool bNeedToPutPrinterIntoDarkMode)
        {
            // Separator text reported between stages to break up the progress log.
            string send_receive_seperation_string = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
            bool return_state = false;
            int bytes_read = 0;

            FileStream fs = null;
            String sStatus;

            // Starts at PS_DARK and is only replaced when stage detection runs. Only PS_M_BOOT and
            // PS_APPLICATION trigger a transition, so any other detected stage goes straight to
            // the readiness check.
            BRIBERIOCommonLoader.PRINTER_STATE uStage = BRIBERIOCommonLoader.PRINTER_STATE.PS_DARK;
            // Baud rate that the finally block puts back. If the dark-mode path runs, it is
            // overwritten with the value returned by AdjustDownloadSpeedForBoot1, so the restore
            // then targets that value instead of this first read.
            int originatingBaudRate = BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate;
            // Set only after a successful monolithic conversion, so the finally block deletes the
            // temporary file and not the caller's MBoot file.
            bool hasMonolithicMBootImageForDownload = false;
            // Path actually opened for download. It starts as the caller's file and switches to
            // the temporary monolithic file when the integrity check passes.
            string strMBootFileNameChanged = Param.MBootFileName;
            // Saved so the finally block can restore the caller's handshake after the download
            // forces Handshake.None below.
            System.IO.Ports.Handshake backup_of_curren_hs = BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake;

            sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_RS232_HANDSHAKED_NONE");
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
            // Set before the try, so the finally block's handshake restore covers every exit path,
            // including exceptions thrown by the first steps.
            BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake = System.IO.Ports.Handshake.None;
            try
            {
                DO_BinFileContext binFile = new DO_BinFileContext(Param.MBootFileName);
                // Computed up front but only acted on after the printer is confirmed ready. It
                // decides whether the file is downloaded as is or converted to a monolithic image
                // first.
                bool isBinaryFileMeetIntegrity = binFile.isValidIntegrity10BinaryFile();

                if (bNeedToPutPrinterIntoDarkMode)
                {
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                    // Assigns originatingBaudRate from the helper's return value, which becomes
                    // the rate the finally block restores.
                    originatingBaudRate = LoaderHelper.AdjustDownloadSpeedForBoot1(BRIBERIO.MainForm.BRIBERIOSerialPort, DLPCmds, bgw, e);
                    
                    uStage = LoaderHelper.DetectPrinterStage(DLPCmds, bgw, e, ref nPercentProgress);
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_CURRENT_PRINTER_STAGE");
                    sStatus = string.Format(sStatus, uStage.ToString(), BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(sStatus)));
                    // PS_M_BOOT goes straight to validation and the dark-stage transition.
                    // PS_APPLICATION must first be switched into MBoot with a command and a port
                    // reopen. Any other stage skips both.
                    if (BRIBERIOCommonLoader.PRINTER_STATE.PS_M_BOOT == uStage)
                    {
                        // Validation runs before the dark-stage transition in both branches,
                        // checking the download scenario against binFile while the printer is
                        // still in MBoot.
                        ValidateDownloadScenarioForMBoot(DLPCmds, bgw, e, ref nPercentProgress, binFile);
                        PutPrinterInDarkPrinterStageFrMBootContext(DLPCmds, bgw, e, ref nPercentProgress);
                    }
                    else if (BRIBERIOCommonLoader.PRINTER_STATE.PS_APPLICATION == uStage)
                    {
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_M_BOOT");
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                        // A false return means the switch command did not go out, which ends the
                        // download with a status exception.
                        if (DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.STX_KgRB2_Command_Str) == false)
                        {
                            sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_M_BOOT_FAILED");
                            throw new ValleVo.DO_StatusException(sStatus);
                        }
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_M_BOOT_DONE");
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                        // The three two-second pauses give the printer time to leave the
                        // application and restart. Buffers are cleared, the channel is closed, the
                        // rate is set to 115200 and only then is the channel reopened, so it
                        // reopens at the new rate.
                        Thread.Sleep(1000 * 2);
                        DLPCmds.ClearCommmunicationBuffers();
                        Thread.Sleep(1000 * 2);
                        DLPCmds.CloseCommChannel();
                        BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = 115200;
                        Thread.Sleep(1000 * 2);
                        DLPCmds.OpenCommChannel();

                        // Zero from the wait means no data arrived within the delay taken from the
                        // PrinterResetDelayStr setting. Convert.ToInt32 throws FormatException if
                        // that setting is not numeric, and this method does not catch that
                        // exception.
                        if (0 == WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr), bgw, e))
                        {
                           sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BEACON_NONE");
                           throw new ValleVo.DO_StatusException(sStatus);
                        }
                        ValidateDownloadScenarioForMBoot(DLPCmds, bgw, e, ref nPercentProgress, binFile);
                        PutPrinterInDarkPrinterStageFrMBootContext(DLPCmds, bgw, e, ref nPercentProgress);
                    }
                }
                // Runs on both paths, so even when bNeedToPutPrinterIntoDarkMode is false the
                // printer must report readiness before any file conversion or sending starts.
                if (false == bIsPrinterReadyForBoot1Download(DLPCmds, bgw, e, ref nPercentProgress))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PRINTER_NOT_READY");
                    throw new ValleVo.DO_StatusException(sStatus);
                }

                if (true == isBinaryFileMeetIntegrity)
                {
                    // Temporary monolithic image in the user's local app-data folder. The fixed
                    // name means each run writes the same path, and the finally block deletes it
                    // on the way out.
                    String strMBootFileNameChanged2 = System.Windows.Forms.Application.LocalUserAppDataPath + "\\TDKDOBOOTM.MONOLITHIC";
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2LOADER_GET_MONOLITHIC_DATA");
                    sStatus = string.Format(sStatus, Param.MBootFileName, strMBootFileNameChanged2);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    // Header byte count passed to the converter: the DPL header command length,
                    // plus the signature length, plus twice what remains of FileHeaderLenInt32
                    // after subtracting the signature length. For example, a 10-character command,
                    // a 4-character signature and a header length of 20 give 10 + 4 + (20 - 4) * 2
                    // = 46.
                    int sizeOfAllHeader = (int)((uint)binFile.DPLHeaderCmdStr.Length + binFile.SignatureStr.Length + ((binFile.FileHeaderLenInt32 - binFile.SignatureStr.Length) * 2));
                    if (ConvertDOBinFileToMonolithFile(Param.MBootFileName,
                        sizeOfAllHeader,
                        (int)binFile.CompressionTypeValue,
                        binFile.UnCompressedCRCValue,
                        strMBootFileNameChanged2) == false)
                    {
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_CONVERT_TO_MONOLITHIC_FAILED");
                        throw new ValleVo.DO_StatusException(sStatus);
                    }
                    // From here on the monolithic file replaces the caller's file as the download
                    // source, and the flag ensures it is deleted in the finally block.
                    strMBootFileNameChanged = strMBootFileNameChanged2;
                    hasMonolithicMBootImageForDownload = true;
                }

                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_READ_BOOT_IMAGE");
                sStatus = string.Format(sStatus, strMBootFileNameChanged);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // The whole image is read with one Read call into a buffer sized to the file, and
                // bytes_read holds what that call returned. fs is cleared after closing, so the
                // finally block only closes it when an exception interrupted this sequence.
                fs = System.IO.File.OpenRead(strMBootFileNameChanged);
                byte[] FileImage = new byte[fs.Length];
                bytes_read = fs.Read(FileImage, 0, (int)fs.Length);
                fs.Close();
                fs = null;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                // Kept false so that only reaching the end of the try block marks success.
                return_state = false;

                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_EXAM_HEADER");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // One extra word lets a length that is not a multiple of four still fit. A 10-byte
                // image gives 10 / 4 + 1 = 3 words (12 bytes), and the last two bytes stay zero.
                // BlockCopy copies raw bytes, so each word is interpreted in the host's byte
                // order.
                uint[] FileImageIn32 = new uint[FileImage.Length / 4 + 1];
                System.Buffer.BlockCopy(FileImage, 0, FileImageIn32, 0, FileImage.Length);
                // BootZeroAnalyzeHdr sets the fields read by the summary line and by the later
                // stages (destination memory, header size, entry point, DCD count and load
                // address). It must therefore run before the DCD, DDR2 and download steps.
                if (false == BootZeroAnalyzeHdr(FileImageIn32, bytes_read))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_EXAM_HEADER_FAILED");
                    throw new ValleVo.DO_StatusException(sStatus);
                }
                // The summary is built from the fields just set by the header analysis, with the
                // entry point printed in hexadecimal.
                sStatus = String.Format("Dest. Memory: {0}, Header size: {1} bytes, Entry point address: 0x{2:X}, DCD entries count: {3}",
                                                                            isDestMemDram ? "DRAM" : "I-RAM", g_nMBootHdrSize, g_nCodeEntryPointAddr, g_nDCDEntryCount);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));

                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROCESS_DCD");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // The DCD step takes the byte array, not the word copy used for header parsing.
                if (false == BootZeroSendDCD(FileImage, DLPCmds, bgw, nPercentProgress))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROCESS_DCD_FAILED");
                    throw new ValleVo.DO_StatusException(sStatus);
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROCESS_DCD_DONE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                // The memory test only runs when the entry point placed the image in DRAM; I-RAM
                // images skip it.
                if (isDestMemDram)
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_TEST_DDR2_MEMORY");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    if (false == BootZeroTestDDR2Mem(DLPCmds, bgw, nPercentProgress))
                    {
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_TEST_DDR2_MEMORY_FAILED");
                        throw new ValleVo.DO_StatusException(sStatus);
                    }
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_TEST_DDR2_MEMORY_DONE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DELAY_FORMAT_AFTER_MBOOT_UPDATE_REQUEST");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));

                    if (false == BootZeroIramInsertCmdDelayFsOperations(DLPCmds, bgw, nPercentProgress))
                    {
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DELAY_FORMAT_AFTER_MBOOT_UPDATE_REQUEST_FAILED");
                        throw new ValleVo.DO_StatusException(sStatus);
                    }
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DELAY_FORMAT_AFTER_MBOOT_UPDATE_REQUEST_DONE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DOWNLOAD_START");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // g_nImageStartAddr comes from BootZeroAnalyzeHdr. It is 0x80000000 for DRAM
                // images, or an I-RAM address derived from the entry point.
                if (false == BootFwDownloadImagePart(g_nImageStartAddr, FileImage, DLPCmds, bgw, nPercentProgress))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DOWNLOAD_FAILED");
                    throw new ValleVo.DO_StatusException(sStatus);
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DOWNLOAD_DONE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));

                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_DONE_DOWNLOAD_BOOT_CODE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // The end-of-image signal follows the image download and comes before the command
                // that starts the boot code.
                if (false == BootFwSignalEndOfImagePart(DLPCmds, bgw, nPercentProgress))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_DONE_DOWNLOAD_BOOT_CODE_FAILED");
                    throw new ValleVo.DO_StatusException(sStatus);
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_DONE_DOWNLOAD_BOOT_CODE_DONE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));

                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_START_M_BOOT");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                if (false == BootZeroExecuteBootCode(DLPCmds, bgw))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_M_BOOT_FAILED_TO_START");
                    throw new ValleVo.DO_StatusException(sStatus);
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_M_BOOT_STARTED");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));

                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_BEACON_STATUS_CONFIRMATION");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // After the boot code starts it is expected to send beacon characters. No data at
                // all within the read ends the download.
                if (false == MBootIsBeaconing(DLPCmds, bgw))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_NO_BEACON");
                    throw new ValleVo.DO_StatusException(sStatus);
                }
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));

                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_STOP_THE_BEACON");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // The result of the stop command is not checked, so the flow continues to the fuse
                // check even if the command was not acknowledged.
                LoaderHelper.bSendCommandWithAckResponseOnlyToPrinter("{C}", DLPCmds, bgw);     // Stop the BEACON char

                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_FUSES");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // A failed check is only reported, not thrown. The blow decision then rests on
                // g_bIsFusesBlown. MBootMfgCommand leaves that flag false after a {N} or an
                // unrecognised reply, and leaves it unchanged when the send or WAck step fails.
                if (false == MBootCheckFuses(DLPCmds, bgw, e))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_FUSES_FAILED");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                }
                else
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_FUSES_DONE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                }
                // Blowing is skipped only when a fuse command got a {A reply. A failure to blow
                // ends the download.
                if (g_bIsFusesBlown == false)
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_BLOW_FUSE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    if (false == MBootBlowFuses(DLPCmds, bgw, e))
                    {
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_FAILED_BLOW_FUSE");
                        throw new ValleVo.DO_StatusException(sStatus);
                    }
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_BLOW_FUSE_DONE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus))); 
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_COPY_TO_FLASH");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // Copy to flash runs whatever the fuse outcome was, and the optional erase below
                // only follows a successful copy.
                if (false == LoaderHelper.SendMBootProtectedCommandWithNoReturnStatusString("{X}", DLPCmds, bgw, e))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_COPY_TO_FLASH_FAILED");
                    throw new ValleVo.DO_StatusException(sStatus);
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_COPY_TO_FLASH_DONE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));

                // The checkbox is read on the worker thread when this stage is reached, and its
                // state at that moment decides whether the master boot record is erased.
                if (true == EraseMasterBootRecordCheckBox.Checked)
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_ERASE_MBR");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    if (false == LoaderHelper.SendMBootProtectedCommandWithNoReturnStatusString("{:}", DLPCmds, bgw, e))
                    {
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_FAILED_ERASE_MBR");
                        throw new ValleVo.DO_StatusException(sStatus);
                    }
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_ERASE_MBR_DONE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_RESET_TO_START_FROM_FLASH");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // After the reset the printer starts from flash. The three-second pause before
                // polling gives it time to come back.
                LoaderHelper.ResetPrinterInBootCodeContext(DLPCmds, bgw);

                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_PARTITION_READY");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                Thread.Sleep(1000 * 3);
                // Polls once per second until the status contains P1:0,1; or the worker has a
                // cancellation pending. The condition is tested after each query, so at least one
                // query always runs, and a cancel leaves isPartitionReady false.
                bool isPartitionReady = false;
                do
                {
                    String systemAreaUserAreaStatus = LoaderHelper.GetSysAndUserAreaStatus(DLPCmds, bgw, e);
                    if (systemAreaUserAreaStatus.Contains("P1:0,1;"))
                    {
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PARTITION_READY");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                        Thread.Sleep(1000 * 1);
                        isPartitionReady = true;
                        break;
                    }
                    else
                    {
                        sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PARTITION_NOT_READY");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                        Thread.Sleep(1000 * 1);
                        continue;
                    }
                } while (!bgw.CancellationPending);
                // Only a cancel reaches here with the partition not ready. e.Cancel is set to mark
                // the run as cancelled, and the exception stops the remaining steps.
                if (!isPartitionReady)
                {
                    e.Cancel = true;
                    throw new ValleVo.DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_PARTITION_READY_DONE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));

                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_RESUME_NORMAL_BOOT_FLOW");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                // {Q} is the last command, and only its acknowledgement leads to the success
                // result.
                if (false == LoaderHelper.bSendCommandWithAckResponseOnlyToPrinter("{Q}", DLPCmds, bgw))
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_RESUME_NORMAL_BOOT_FLOW_FAILED");
                    throw new ValleVo.DO_StatusException(sStatus);
                }
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_RESUME_NORMAL_BOOT_FLOW_DONE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(send_receive_seperation_string)));
                return_state = true;
            }
            catch (FileNotFoundException ex)
            {
                // File and I/O errors are reported as error text and the method returns false.
                // Exceptions of other types are not caught here and leave after the finally block.
                sStatus = ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(sStatus)));
            }
            catch (IOException ex)
            {
                sStatus = ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(sStatus)));
            }
            finally
            {
                // Restores the rate saved at the start or returned by AdjustDownloadSpeedForBoot1.
                // This also undoes the 115200 switch made when the printer was moved from the
                // application stage.
                if (originatingBaudRate != BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate)
                {
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = originatingBaudRate;
                }
                // Puts back the handshake saved before it was forced to None, and reports the
                // restore in the log.
                if (backup_of_curren_hs != BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake)
                {
                    sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_RS232_RESTORE_HANDSHAKED");
                    sStatus = string.Format(sStatus, backup_of_curren_hs.ToString());
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                    BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake = backup_of_curren_hs;
                }

                // Non-null only when an exception interrupted the read sequence between opening
                // and closing the file.
                if (fs != null)
                {
                    fs.Close();
                }
                // Removes the temporary monolithic image only when this run created it and
                // switched the download path to it.
                if (hasMonolithicMBootImageForDownload && System.IO.File.Exists(strMBootFileNameChanged))
                {
                    System.IO.File.Delete(strMBootFileNameChanged);
                }
            }
            return return_state;
        }

        /// <summary>
        /// Reads from the current connection once with argument 5 and treats any non-empty text as
        /// a beacon, echoing that text to the log. An empty read reports the beacon-off message and
        /// returns false.
        /// </summary>
        private bool MBootIsBeaconing(DO_DPL DLPCmds, BackgroundWorker bgw)
        {
             String sStatus;
            bool return_state = false;

            String readData = DLPCmds.ReadViaCurrentConnection(5);
            if (readData.Length == 0)
            {
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_BEACON_OFF");
            }
            else
            {
                sStatus = readData;
                return_state = true;
            }
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(sStatus)));
            return return_state;
        }

        /// <summary>
        /// Sends {G} through the shared manufacturing-command path. A {A reply sets
        /// g_bIsFusesBlown, which lets the caller skip the blow step.
        /// </summary>
        private bool MBootCheckFuses(DO_DPL DLPCmds, BackgroundWorker bgw, System.ComponentModel.DoWorkEventArgs e)
        {
            return MBootMfgCommand("{G}", DLPCmds, bgw, e);
        }

        /// <summary>
        /// Sends {.} through the same path; a {A reply sets g_bIsFusesBlown here as well.
        /// </summary>
        private bool MBootBlowFuses(DO_DPL DLPCmds, BackgroundWorker bgw, System.ComponentModel.DoWorkEventArgs e)
        {
            return MBootMfgCommand("{.}", DLPCmds, bgw, e);
        }

        /// <summary>
        /// Works in three steps: send the command as a protected command without acknowledgement,
        /// wait for the WAck response, then read the reply with ReadViaCurrentConnection(5, 125). A
        /// send or WAck failure returns false before g_bIsFusesBlown is touched.
        /// </summary>
        private bool MBootMfgCommand(String cmd, DO_DPL DLPCmds, BackgroundWorker bgw, System.ComponentModel.DoWorkEventArgs e)
        {
            String sStatus;
            bool return_state = false;

            if (false == LoaderHelper.SendAProtectedCommandWithOutAcknowlegment(cmd, DLPCmds, bgw, e))
            {
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_SEND_MFG_COMMAND");
                sStatus = string.Format(sStatus, cmd);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(sStatus)));
                return return_state;
            }
            if (!LoaderHelper.bGetWAckResponse(DLPCmds, bgw))
            {
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(sStatus)));
                return return_state;
            }
          
            //get response
            String response = DLPCmds.ReadViaCurrentConnection(5,125);
            // {A is tested first and matched as a substring, so a reply holding both markers
            // counts as an acknowledgement.
            if(response.Contains("{A"))
            {
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(response)));
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_ACK__MFG_COMMAND");
                sStatus = string.Format(sStatus, cmd);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                g_bIsFusesBlown = true;
            }
            else if(response.Contains("{N}"))
            {
                // A NACK is a valid answer. The flag is cleared but the method still returns true,
                // so the caller reports the step as done, and after a fuse check the blow step
                // then runs.
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(response)));
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_NACK__MFG_COMMAND");
                sStatus = string.Format(sStatus, cmd);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sStatus)));
                g_bIsFusesBlown = false;
            }
            else
            {
                // An unrecognised reply is shown as error text, clears the flag and makes the
                // method return false.
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(response)));
                sStatus = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_UNKNOWN_RESPONSE__MFG_COMMAND");
                sStatus = string.Format(sStatus, cmd);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(sStatus)));
                g_bIsFusesBlown = false;
                return return_state;
            }

            return_state = true;
            return return_state;
        }

        /// <summary>
        /// Looks for IROM_HEADER_BARKER at word 1 (byte 4) and, failing that, at word 257 (byte
        /// 0x404), that is, a header starting at byte 0 or byte 0x400. Word 0 or 256 is taken as
        /// the entry point and word 5 or 261 as the DCD pointer. Results go into form fields, and
        /// the return value is false only when neither barker is found. The fallback read of word
        /// 257 needs an image of at least 1028 bytes, or the index is out of range.
        /// </summary>
        private Boolean BootZeroAnalyzeHdr(UInt32[] data, int nBytesRead)
        {
            bool return_state = true;

            UInt32 chkword;
            UInt32 nDcdHdrWordsAddr = 0;

            if (data[1] == IROM_HEADER_BARKER)
            {
                g_nCodeEntryPointAddr = data[0];
                // A zero DCD pointer means the header size is the bare 24 bytes and the DCD count
                // is zero.
                if (data[5] != 0)
                {
                    // Only the low 16 bits are used, as a byte offset from the start of the image,
                    // then shifted right by 2 to get a word index. For example, a low half of
                    // 0x002C gives word 11.
                    g_nDcdOffset = (data[5] & 0x0000FFFF);
                    nDcdHdrWordsAddr = (g_nDcdOffset >> 2);
                    if (data[nDcdHdrWordsAddr] == IROM_DCD_BARKER)
                    {
                        // The code treats the word after the DCD barker as a byte length. Dividing
                        // it by the marshalled size of DCD_TYPE_ADDR_DATA_T gives the entry count,
                        // entries start two words after the barker, and the header size is 24 +
                        // length + 4, so a length of 48 gives 76 bytes.
                        g_nDCDEntryCount = (UInt32)(data[nDcdHdrWordsAddr + 1] / Marshal.SizeOf(typeof(DCD_TYPE_ADDR_DATA_T)));
                        g_StartIndexOfDCDEntries = (UInt32)(nDcdHdrWordsAddr + 2);
                        g_nMBootHdrSize = 24 + data[nDcdHdrWordsAddr + 1] + 4;
                    }
                    else
                    {
                        // A pointer that does not lead to the DCD barker still adds 4 bytes past
                        // the 24-byte header, gives no entries and leaves g_StartIndexOfDCDEntries
                        // as it was.
                        g_nDCDEntryCount = 0;
                        g_nMBootHdrSize = 24 + 0x4;
                    }
                }
                else
                {
                    g_nMBootHdrSize = 24;
                    g_nDCDEntryCount = 0;
                }
            }
            else if (data[257] == IROM_HEADER_BARKER)
            {
                // Marks that the header was found at byte 0x400; this method only ever sets the
                // flag to true.
                g_isDCDAt0x400 = true;
                g_nCodeEntryPointAddr = data[256];
                if (data[261] != 0)
                {
                    g_nDcdOffset = (data[261] & 0x0000FFFF);
                    // Same conversion as the first branch, dividing by 4 instead of shifting. The
                    // offset is still counted from the start of the image, not from 0x400, so a
                    // low half of 0x042C lands on word 267.
                    nDcdHdrWordsAddr = (g_nDcdOffset / 4);
                    if (data[nDcdHdrWordsAddr] == IROM_DCD_BARKER)
                    {
                        chkword = data[nDcdHdrWordsAddr + 1];
                        g_nDCDEntryCount = (UInt32)(chkword / Marshal.SizeOf(typeof(DCD_TYPE_ADDR_DATA_T)));
                        g_StartIndexOfDCDEntries = (UInt32)(nDcdHdrWordsAddr + 2);
                        g_nMBootHdrSize = 24 + data[nDcdHdrWordsAddr + 1] + 4;
                    }
                    else
                    {
                        g_nMBootHdrSize = 24 + 0x4;
                        g_nDCDEntryCount = 0;
                    }
                }
                else
                {
                    g_nMBootHdrSize = 24;
                    g_nDCDEntryCount = 0;
                }
            }
            else
            {
                // Neither barker matched, so sizes and count are zeroed and false is returned. The
                // destination and load address below are still recomputed from whatever entry
                // point is already stored.
                g_nDCDEntryCount = 0;
                g_nMBootHdrSize = 0;
                return_state = false;
            }
            // Bit 31 of the entry point selects DRAM. 0x80001000 >> 31 is 1 (DRAM), while
            // 0x78003100 >> 31 is 0 (I-RAM).
            isDestMemDram = ((g_nCodeEntryPointAddr >> 31) == 1);

            if (isDestMemDram)
            {
                g_nImageStartAddr = (uint)0x80000000;
            }
            else
            {
                // I-RAM images load at 0x78000000 plus bits 12 to 15 of the entry point, so an
                // entry point of 0x78003100 gives 0x78003000. DRAM images always load at
                // 0x80000000.
                g_nImageStartAddr = (uint)(0x78000000 + (g_nCodeEntryPointAddr & 0x0000F000));
            }
            return return_state;
        }    
    }
}
