/*
 * Runs a firmware download of an M-Boot image file to a printer over the main form's serial port,
 * on a BackgroundWorker thread, and reports every step as a status line. SendMBootFileToPrinter
 * turns off handshaking. When asked, it moves the printer from application or M-Boot stage into
 * dark stage. It then reads the whole image, checks its header, sends DCD entries, tests DRAM if
 * needed, downloads and starts the code, then flashes it, resets and resumes booting. Header
 * analysis and fuse checks leave results in class fields that later steps read, so the step order
 * matters. A finally block restores the port's baud rate and handshake whatever the outcome.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using ValleVo;

namespace BellaNia
{
    public partial class BRIBERIOBoot1Boot2LoaderForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when every step, through the final {Q} command, succeeds. A file I/O
        /// error is reported and gives false. Any other exception, including each
        /// DO_StatusException thrown here for a failed step, leaves the method once the finally
        /// block has run. nPercentProgress is passed by ref only to the stage-detection and
        /// validation helpers, and to the printer-ready check. The download helpers get it by
        /// value, so they cannot move the caller's counter.
        /// </summary>
        public Boolean SendMBootFileToPrinter(BRIBERIOBoot2LoaderParam Param, DO_DPL DLPCmds,
										      BackgroundWorker bgw, DoWorkEventArgs e,
										      ref Int32 nPercentProgress,
										      Boolean bNeedToPutPrinterIntoDarkMode)
        {
            // Printed between phases of the log so each step's messages form one group.
            String SeperatorLine = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
            // Stays false on every path except the last statement of the try block, so any early
            // exit returns false.
            Boolean OperationSucceeded = false;
            
            Int32 nBlockSize = Param.BlockSize;
            Int32 nBytesRead = 0;
            // Declared outside the try so the finally block can close the stream if reading throws
            // before the explicit Close.
            FileStream fsSource = null;
			
            String msg;
            
            // Starts as dark stage and is replaced by detection only when
            // bNeedToPutPrinterIntoDarkMode is true. Outside that branch it is never read.
            BRIBERIOCommonLoader.PRINTER_STATE PrinterStage = BRIBERIOCommonLoader.PRINTER_STATE.PS_DARK;
            // Saved before anything changes the port so the finally block can put the settings
            // back. Inside the dark-mode branch this variable is overwritten with the value that
            // AdjustDownloadSpeedForBoot1 returns, and that is the rate restored.
            Int32 nOriginalBaudRate = BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate;
            Handshake nOriginalHandshake = BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake;
            
            msg = BRIBERIO.GetTextFromResource("BRIBERIO_RS232_HANDSHAKED_NONE");
            bgw.ReportProgress(nPercentProgress,
                               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
            // Set before the try block. The finally block restores nOriginalHandshake only when it
            // differs from the current setting.
            BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake = Handshake.None;
			
            try
            {
                // Built from the image file name. Its nIndexStartOfFileHeader later locates the ID
                // text, and the context is handed to ValidateDownloadScenarioForMBoot in both
                // stage branches.
                DO_MBootBinFileContext MBootContext = new DO_MBootBinFileContext(Param.MBootFileName);

// When this is false, no stage switching is done, and the printer must already pass the readiness
// check that follows.
if (bNeedToPutPrinterIntoDarkMode)
{
	// Dark Mode
	bgw.ReportProgress(nPercentProgress,
	                   new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));
					   
	// If there is a need, switch to 57600 bps for BOOT1 Download connections
	nOriginalBaudRate = LoaderHelper.AdjustDownloadSpeedForBoot1(BRIBERIO.MainForm.BRIBERIOSerialPort,
	                                                             DLPCmds, bgw, e);
	
	// Check the printer's current stage
	PrinterStage = LoaderHelper.DetectPrinterStage(DLPCmds, bgw, e, ref nPercentProgress);
	// The resource format takes the detected stage as {0} and the current baud rate as {1}.
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_CURRENT_PRINTER_STAGE");
	msg = String.Format(msg, PrinterStage.ToString(), BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
	bgw.ReportProgress(nPercentProgress,
	                   new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(msg)));


	// M-Boot Context
	if (BRIBERIOCommonLoader.PRINTER_STATE.PS_M_BOOT == PrinterStage)
	{
		// Check if image's ID string has suffix match. Otherwise,
		// we end up sending 3900 image to 3860, M-4206 to M-4210, etc.
		ValidateDownloadScenarioForMBoot(DLPCmds, bgw, e,
		                                 ref nPercentProgress, MBootContext);
			
		// Runs only after validation returns normally, so a mismatched image stops the flow before
		// the printer is moved to dark stage.
		PutPrinterInDarkPrinterStageFrMBootContext(DLPCmds, bgw, e, ref nPercentProgress);
	}
	// Printer in Application mode
	else if (BRIBERIOCommonLoader.PRINTER_STATE.PS_APPLICATION == PrinterStage)
	{
		// Switch from Application to M-Boot to Dark Mode
		msg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_M_BOOT");
		// These two reports pass 0 rather than nPercentProgress, so the progress bar shows 0 while
		// the mode switch runs.
		bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
		
		// A failed send aborts the whole download through the exception, and the finally block
		// still restores the port.
		if (!DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.STX_KgRB2_Command_Str))
		{
			msg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_M_BOOT_FAILED");
			throw new DO_StatusException(msg);
		}
		
		msg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_M_BOOT_DONE");
		bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
		
		// The fixed two-second pauses give the printer time to drop out of application mode before
		// the buffers are cleared.
		System.Threading.Thread.Sleep(2000);
		// Doesn't require the {?} command to make printer reset
		
		DLPCmds.ClearCommmunicationBuffers();
		
		System.Threading.Thread.Sleep(2000);
		// The channel is closed before the baud rate changes and reopened after, so the new rate
		// of 115200 takes effect on the reopened port.
		DLPCmds.CloseCommChannel();
		
		BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = 115200;
		
		System.Threading.Thread.Sleep(2000);
		DLPCmds.OpenCommChannel();
		
		// For the beacon '.'
		if (0 == WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds,
		                         Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr),
		                         bgw,
		                         e))
		{
			// Reached when the wait returns 0, meaning no data arrived within
			// PrinterResetDelayStr. That setting is parsed with Convert.ToInt32, and a non-numeric
			// value throws here.
			msg = BRIBERIO.GetTextFromResource("BRIBERIO_BEACON_NONE");
			throw new DO_StatusException(msg);
		}
		
		// Check if image's ID string has suffix match. Otherwise,
		// we end up sending 3900 image to 3860, M-4206 to M-4210, etc.
		ValidateDownloadScenarioForMBoot(DLPCmds, bgw,
		                                 e, ref nPercentProgress, MBootContext);
		
		// Same validate-then-darken order as the M-Boot branch, now that the printer has restarted
		// in M-Boot. A stage other than M-Boot or application gets no switching at all.
		PutPrinterInDarkPrinterStageFrMBootContext(DLPCmds, bgw, e, ref nPercentProgress);
	}
}

// Runs on both paths, whether or not the stage switching above took place.
if (!bIsPrinterReadyForBoot1Download(DLPCmds, bgw, e, ref nPercentProgress))
{
    msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PRINTER_NOT_READY");
    throw new DO_StatusException(msg);
}

msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_READ_BOOT_IMAGE");
msg = String.Format(msg, Param.MBootFileName);
bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));

// The whole file goes into one array. nBytesRead is what Read reports and is the length given to
// BootZeroAnalyzeHdr.
fsSource = System.IO.File.OpenRead(Param.MBootFileName);
Byte[] bytes = new Byte[fsSource.Length];
nBytesRead = fsSource.Read(bytes, 0, (int)fsSource.Length);
// Closed right away and set to null, so the finally block does not close it a second time.
fsSource.Close();
fsSource = null;

bgw.ReportProgress(nPercentProgress,
                   new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

// Takes 128 bytes starting 8 past the file header start as ASCII text. NULs become spaces so
// padded text shows. A file too short for that range makes GetString throw
// ArgumentOutOfRangeException, which is not caught here.
msg = System.Text.Encoding.ASCII.GetString(bytes, MBootContext.nIndexStartOfFileHeader + 8, 128);
msg = msg.Replace('\0', ' ');

msg = "From M-Boot image: " + msg;
bgw.ReportProgress(nPercentProgress,
                   new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
                
OperationSucceeded = false;

msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_EXAM_HEADER");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));

// Holds bytes.Length / 4 + 1 words so BlockCopy never overruns. For example, 10 bytes give 3 words
// (12 bytes), and the two spare bytes stay zero. BlockCopy copies raw bytes, so each word takes
// the machine's byte order.
UInt32[] Buffer = new UInt32[(bytes.Length / 4) + 1];
System.Buffer.BlockCopy(bytes, 0, Buffer, 0, bytes.Length);
// The log line and the DCD, DRAM and download steps read class fields such as isDestMemDram,
// g_nImageStartAddr and g_nDCDEntryCount, not locals. This header analysis must therefore stay
// ahead of them.
if (!BootZeroAnalyzeHdr(Buffer, nBytesRead))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_EXAM_HEADER_FAILED");
	throw new DO_StatusException(msg);
}


// The entry point is printed as uppercase hex through the {2:X} format.
msg = String.Format("Dest. Memory: {0}, Header size: {1} bytes, Entry point address: 0x{2:X}, DCD entries count: {3}",
                    isDestMemDram ? "DRAM" : "I-RAM",
                    g_nMBootHdrSize, g_nCodeEntryPointAddr, g_nDCDEntryCount);            
bgw.ReportProgress(nPercentProgress,
                   new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
bgw.ReportProgress(nPercentProgress,
                   new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROCESS_DCD");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
// DCD entries are sent from the original byte array, not from the word buffer built for header
// analysis.
if (!BootZeroSendDCD(bytes, DLPCmds, bgw, nPercentProgress))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROCESS_DCD_FAILED");
	throw new DO_StatusException(msg);
}
msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROCESS_DCD_DONE");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
bgw.ReportProgress(nPercentProgress,
	                new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

					
// The DDR2 test runs only for a DRAM destination. For an I-RAM destination it is skipped, yet the
// DONE message below is still reported.
if (isDestMemDram)
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_TEST_DDR2_MEMORY");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	if (!BootZeroTestDDR2Mem(DLPCmds, bgw, nPercentProgress))
	{
		msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_TEST_DDR2_MEMORY_FAILED");
		throw new DO_StatusException(msg);
	}
}
msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_TEST_DDR2_MEMORY_DONE");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));


msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DELAY_FORMAT_AFTER_MBOOT_UPDATE_REQUEST");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
// A false result stops the download before any image bytes are sent.
if (!BootZeroIramInsertCmdDelayFsOperations(DLPCmds, bgw, nPercentProgress))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DELAY_FORMAT_AFTER_MBOOT_UPDATE_REQUEST_FAILED");
	throw new DO_StatusException(msg);
}
msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DELAY_FORMAT_AFTER_MBOOT_UPDATE_REQUEST_DONE");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DOWNLOAD_START");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
// Sends the whole byte array to the printer starting at g_nImageStartAddr, which was read from the
// header.
if (!BootFwDownloadImagePart(g_nImageStartAddr, bytes, DLPCmds, bgw, nPercentProgress))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DOWNLOAD_FAILED");
	throw new DO_StatusException(msg);
}
msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_DOWNLOAD_DONE");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

msg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_DONE_DOWNLOAD_BOOT_CODE");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
// The end-of-image signal must come after the last block and before BootZeroExecuteBootCode, which
// starts the downloaded code.
if (!BootFwSignalEndOfImagePart(DLPCmds, bgw, nPercentProgress))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_DONE_DOWNLOAD_BOOT_CODE_FAILED");
	throw new DO_StatusException(msg);
}
msg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_DONE_DOWNLOAD_BOOT_CODE_DONE");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));


msg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_START_M_BOOT");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
if (!BootZeroExecuteBootCode(DLPCmds, bgw))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_M_BOOT_FAILED_TO_START");
	throw new DO_StatusException(msg);
}
msg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_M_BOOT_STARTED");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));


msg = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_BEACON_STATUS_CONFIRMATION");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));

// A beacon here shows the newly started M-Boot code is running, which the flash and fuse commands
// below need.
if (!MBootIsBeaconing(DLPCmds, bgw))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_NO_BEACON");
	throw new DO_StatusException(msg);
}   

bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));
msg = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_STOP_THE_BEACON");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
// The result of {C} is ignored, so the flow goes on even if the printer does not acknowledge it.
LoaderHelper.bSendCommandWithAckResponseOnlyToPrinter("{C}", DLPCmds, bgw);

bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_FUSES");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
// A failed fuse check is only logged and does not throw. What happens next depends on
// g_bIsFusesBlown.
if (!MBootCheckFuses(DLPCmds, bgw, e))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_FUSES_FAILED");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));
}
else
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_FUSES_DONE");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));
}

// Fuses are blown only when g_bIsFusesBlown is false at this point. A failure here aborts before
// the copy to flash.
if (!this.g_bIsFusesBlown)
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_BLOW_FUSE");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	if (!MBootBlowFuses(DLPCmds, bgw, e))
	{
		msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_FAILED_BLOW_FUSE");
		throw new DO_StatusException(msg);
	}
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_BLOW_FUSE_DONE");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));
}

msg = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_COPY_TO_FLASH");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
// {X} is sent as a protected M-Boot command. Its failure aborts before the optional MBR erase and
// the reset.
if (!LoaderHelper.SendMBootProtectedCommandWithNoReturnStatusString("{X}", DLPCmds, bgw, e))
{
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_COPY_TO_FLASH_FAILED");
	throw new DO_StatusException(msg);
}
msg = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_COPY_TO_FLASH_DONE");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

// The MBR erase step with {:} runs only when the form's checkbox is ticked. Otherwise the flow
// goes straight to the reset.
if (this.EraseMasterBootRecordCheckBox.Checked)
{                
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_ERASE_MBR");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	if (!LoaderHelper.SendMBootProtectedCommandWithNoReturnStatusString("{:}",
	                                                                    DLPCmds, bgw, e))
	{
		msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_FAILED_ERASE_MBR");
		throw new DO_StatusException(msg);
	}
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_ERASE_MBR_DONE");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));
}

msg = BRIBERIO.GetTextFromResource("BRIBERIO_M_BOOT_RESET_TO_START_FROM_FLASH");
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
// The reset result is not checked. Success is judged by the partition poll that follows.
LoaderHelper.ResetPrinterInBootCodeContext(DLPCmds, bgw);
bgw.ReportProgress(nPercentProgress,
	               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_PARTITION_READY");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));

	// Wait until printer to set M-Boot Partititon
	System.Threading.Thread.Sleep(1000);
	// Stays false unless the status reply contains "P1:0,1;". It tells a ready exit from a
	// cancellation exit after the loop.
	Boolean bPartitionReady = false;
	// Polls once per second with no retry limit. The loop ends only when the status contains
	// "P1:0,1;" or the BackgroundWorker has a pending cancellation.
	do
	{
		msg = LoaderHelper.GetSysAndUserAreaStatus(DLPCmds, bgw, e);
		if (msg.Contains("P1:0,1;"))
		{
			msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PARTITION_READY");
			bgw.ReportProgress(nPercentProgress,
				               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
           	System.Threading.Thread.Sleep(1000);
			bPartitionReady = true;
			break;
		}
		else
		{
			msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PARTITION_NOT_READY");
			bgw.ReportProgress(nPercentProgress,
				               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
           	System.Threading.Thread.Sleep(1000);
		}
	} while (!bgw.CancellationPending);

	if (!bPartitionReady)
	{
		// Marks the DoWork arguments as cancelled before throwing, so cancellation during the poll
		// is not counted as success.
		e.Cancel = true;
		throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
	}

	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_CHECK_PARTITION_READY_DONE");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_RESUME_NORMAL_BOOT_FLOW");
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));		  
	// {Q} must be acknowledged. Without the ack the method throws and returns no success, even
	// though the image is already in flash.
	if (!LoaderHelper.bSendCommandWithAckResponseOnlyToPrinter("{Q}",
	                                                           DLPCmds, bgw))
	{
		msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_RESUME_NORMAL_BOOT_FLOW_FAILED");
		throw new DO_StatusException(msg);
	}
	msg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_RESUME_NORMAL_BOOT_FLOW_DONE");
	bgw.ReportProgress(nPercentProgress,					   
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeperatorLine)));

	// Only reached once every step above has completed without throwing.
	OperationSucceeded = true;
                
}
catch (FileNotFoundException err)
{
	// FileNotFoundException must stay ahead of IOException, its base class, or the compiler
	// rejects the catch order. Both report the message and let the method return false.
	msg = err.Message;
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msg)));
}
catch (IOException err)
{
	msg = err.Message;
	bgw.ReportProgress(nPercentProgress,
		               new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msg)));
}
finally
{

	// Restore the baud rate and handshaked settings
	if (nOriginalBaudRate != BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate)
	{
		// Puts back the saved baud rate, which undoes the switch to 115200 made in the
		// application-mode path.
		BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = nOriginalBaudRate;
	}
	if (nOriginalHandshake != BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake)
	{
		msg = BRIBERIO.GetTextFromResource("BRIBERIO_RS232_RESTORE_HANDSHAKED");
		msg = String.Format(msg, nOriginalHandshake.ToString());
		bgw.ReportProgress(nPercentProgress,
		                   new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msg)));
		// Undoes the Handshake.None set before the try block, after logging which setting is being
		// restored.
		BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake = nOriginalHandshake;
	}
	if (fsSource != null)
	{
		// Non-null only when an exception struck between opening the file and the explicit Close
		// above.
		fsSource.Close();
	}
}
            
            return (OperationSucceeded);
        }
    }
}
