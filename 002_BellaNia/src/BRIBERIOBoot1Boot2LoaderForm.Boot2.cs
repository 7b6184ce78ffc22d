/*
 * Downloads a Boot2 firmware image to a printer over the main form's serial port, from a
 * BackgroundWorker, and reports each step as status text. The method checks the file and detects
 * which stage the printer is running. It brings the printer to Boot1, optionally erases Boot2 and
 * the system or user partitions, and silences the printer's beacon. It then sends the file block
 * by block and finishes with an end command. A binary file that passes the integrity check is
 * first converted to a temporary monolithic file, which is what gets sent and is deleted
 * afterwards; the port's baud rate and handshake are changed during the download and restored in
 * the finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.IO.Ports;
using ValleVo;
using System.Threading;

namespace BellaNia
{
    public partial class BRIBERIOBoot1Boot2LoaderForm : Form
    {
        /// <summary>
        /// Returns true only when every block was sent and the end command succeeded, or when the
        /// erase-only path set bResult and its exception is not rethrown; a failed block, a
        /// makeblock failure or a swallowed file error returns false. DO_StatusException errors
        /// that carry a message are rethrown for the caller to display. nPercentProgress is passed
        /// by ref, so the caller sees the percentage of the file reached when the transfer stops.
        /// </summary>
        private bool SendBoot2FileToPrinter(BRIBERIOBoot2LoaderParam Param, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress)
        {
            // Resource text printed between phases so each stage stands apart in the status log.
            String separator = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
            // bResult is set true only at the last data block or in the erase-only path; every
            // other exit leaves it false.
            bool bResult = false;//not good until finish
            // Each read from the file is at most BlockSize bytes, and this limit also decides when
            // a read counts as the last one in the transfer loop.
            int nMaxPacketSize = Param.BlockSize;
            byte[] arBufferRead = new byte[nMaxPacketSize];
            // makeblock fills this buffer and returns in SendPlus0 how many of its bytes SendBlock
            // should send; on a retry the same buffer and count are sent again unchanged.
            byte[] arBufferPacket = new byte[Param.BlockSize + 7];//allow to hold 1 file
            int nNumberRecordsRead = 0;
            // Length returned by makeblock: -1 stops the transfer, and 7 while blocktemp equals
            // store triggers the empty-file message.
            int SendPlus0 = 0;
            // Counts blocks read from the file, starting at 1, for progress and failure messages;
            // unlike blocktemp it never wraps.
            int blocknum = 1;
            long totalbytesread = 0;

            FileStream oFileStream = null;
            bool bMonolitDataFile = false;
            string Boot2FileName = Param.Boot2FileName;
            // store keeps the starting block number so the empty-file check can compare blocktemp
            // with it; it is set to 0 when blocktemp wraps.
            int store = Param.StartBlockNumber;
            // Block number handed to makeblock for each packet: it starts at StartBlockNumber,
            // moves up by one after a successful file header, and then once per successfully sent
            // block.
            int blocktemp = store;
            // resend makes the next pass send the same packet again instead of building a new one,
            // and resendcnt counts those retries for the current block.
            bool resend = false;
            int resendcnt = 0;
            string strMessage;
            int filesize;

            Int32 nPercentOfFile = 0;
            // Upper bound on the characters of each packet's hex dump written to the status log.
            const int MaxPacketDisplayInHex = 512;


            String strBeaconStatusReply = "";
            // Beacon replies holding either character mean the beacon is still active, and they
            // make the polling loop send DisableBeaconCommand again.
            char SuccessfulChangedNibCMD = '1';
            char MismatchingNibCommand = 'E';
            string DisableBeaconCommand = "{D}";


            //save current printer communication connection
            int nSaveBaudRate = BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate;
            // Both saved values are written back in the finally block, so the port returns to its
            // earlier settings whether the download succeeds, fails or is cancelled.
            Handshake nSaveHandshake = BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake;

            //no handshake during download
            strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_RS232_HANDSHAKED_NONE");
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
            // Handshake stays off for the whole transfer; the finally block restores it only if it
            // differs from the saved value.
            BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake = Handshake.None;

            try
            {
                DO_BinFileContext saveBinFileContext;
                bool bOkBinaryFile;
                //only verify file before download
                saveBinFileContext = new DO_BinFileContext(Param.Boot2FileName);
                // The integrity check decides how the file is handled: a valid binary file is
                // checked for the Boot2 type and later converted to a monolithic file, while any
                // other file is sent as it is.
                bOkBinaryFile = saveBinFileContext.isValidIntegrity10BinaryFile();
                // Only when Boot2 download is ticked does a file that fails the binary check get a
                // second test with IsValidBoot2File; with the box unticked, such a file is not
                // checked at all.
                if (DownloadBoot2FileCheckBox.Checked && bOkBinaryFile == false)
                {
                    if ( IsValidBoot2File(Param.Boot2FileName) == false)
                    {
                        //cancel verification operation
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2_INVALID_FILE");
                        strMessage = string.Format(strMessage, "\n");
                        throw new DO_StatusException(strMessage);
                    }
                }

                // A structurally valid binary file still has to be of Boot2 type; the message
                // names the firmware type found and the file.
                if (bOkBinaryFile && saveBinFileContext.IsBoot2File() == false)
                {
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2_INVALID_FILE_TYPE");
                    strMessage = string.Format(strMessage, saveBinFileContext.AppHdrFirmwareTypeValue, Param.Boot2FileName);
                    throw new DO_StatusException(strMessage);
                }

                /////////////////////////////////first stage -> detect printer 

                

                BRIBERIOCommonLoader.PRINTER_STATE current_printer_stage;
                try
                {
                    // A failed speed adjustment does not stop the download: it is reported, the
                    // saved baud rate is put back, and detection goes ahead at that rate.
                    LoaderHelper.AdjustDownloadSpeed(BRIBERIO.MainForm.BRIBERIOSerialPort, DLPCmds, bgw, e);
                }
                catch (DO_StatusException ex)
                {
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(ex.StatusStr)));
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = nSaveBaudRate;
                }




                current_printer_stage = BRIBERIOCommonLoader.PRINTER_STATE.PS_DARK;

                // The detected stage decides how the printer reaches Boot1 before the download
                // scenario is validated; any stage other than Boot1, Boot2 or application ends the
                // method with an error.
                current_printer_stage = LoaderHelper.DetectPrinterStage(DLPCmds, bgw, e, ref nPercentProgress);

                strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_CURRENT_PRINTER_STAGE");
                strMessage = string.Format(strMessage, current_printer_stage.ToString(), BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(strMessage)));

                if (current_printer_stage == BRIBERIOCommonLoader.PRINTER_STATE.PS_BOOT1)
                {//then validate download scenario 
                    ValidateDownloadScenarioForBoot2(DLPCmds, bgw, e, ref nPercentProgress, saveBinFileContext);
                }
                else if (current_printer_stage == BRIBERIOCommonLoader.PRINTER_STATE.PS_BOOT2)
                {
                    // From Boot2 the command is sent without waiting for an acknowledgment, and
                    // the printer is then given time to come up in Boot1 before anything else is
                    // sent.
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_BOOT2_TO_BOOT1");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                    //no acknowlegment from printer
                    if (!LoaderHelper.SendAProtectedCommandWithOutAcknowlegment("{=}", DLPCmds, bgw, e))
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_BOOT2_TO_BOOT1_FAILED");
                        throw new DO_StatusException(strMessage);
                    }

                    //success reset and back to boot1
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_BOOT2_TO_BOOT1_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                    Thread.Sleep(9000);

                    //just in case any bytes are left in buffers
                    DLPCmds.ClearCommmunicationBuffers();

                    //before issue another command wait about 9 seconds when boot2 jumps to boot1 
                    LoaderHelper.AdjustDownloadSpeed(BRIBERIO.MainForm.BRIBERIOSerialPort, DLPCmds, bgw, e);
                    // The waits around the flush give the printer time after the speed change, and
                    // validation then runs at whatever rate AdjustDownloadSpeed left on the port.
                    Thread.Sleep(2000);
                    DLPCmds.ClearCommmunicationBuffers();

                    //give a moment before sending code  [since boot1 issues a reset cmd]
                    Thread.Sleep(2000);

                    //then validate download scenario 
                    ValidateDownloadScenarioForBoot2(DLPCmds, bgw, e, ref nPercentProgress, saveBinFileContext);
                }
                else if (current_printer_stage == BRIBERIOCommonLoader.PRINTER_STATE.PS_APPLICATION)
                {//jump to boot 1
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_BOOT1");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                    // Unlike the Boot2 case, this switch goes through SendCmdViaCurrentConnection,
                    // and its return value decides failure.
                    if (!DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.STX_KgRB1_Command_Str))
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_BOOT1_FAILED");
                        throw new DO_StatusException(strMessage);
                    }

                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_BOOT1_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                    //just output some separator lines before displaying new stage just for debug purpose
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separator)));

                    //then wait about 2 seconds before issue next command
                    Thread.Sleep(2000);

                    //just in case something is left
                    DLPCmds.ClearCommmunicationBuffers();

                    //give a moment before sending code  [since boot1 issues a reset cmd]
                    Thread.Sleep(2000);
                    // The channel is closed before the baud rate is set to 115200 and reopened
                    // afterwards, so the wait for data that follows reads the printer at that
                    // fixed rate.
                    DLPCmds.CloseCommChannel();


                    //change speed back to 115200
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = 115200;

                    //delay a few second before issuing a command
                    Thread.Sleep(2000);

                    //open the communicaton port
                    DLPCmds.OpenCommChannel();


                    //otherwise timeout with worker thread waitfordata

                    //wait a number of sceonds as display in printer setting
                    if (WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr), bgw, e) == 0)
                    {
                        // No data arriving within the PrinterResetDelayStr setting is reported as
                        // no beacon, and the download stops.
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BEACON_NONE");
                        throw new DO_StatusException(strMessage);
                    }


                    //then validate download scenario 
                    ValidateDownloadScenarioForBoot2(DLPCmds, bgw, e,ref nPercentProgress,saveBinFileContext);

                    //try to download at high speed again
                    LoaderHelper.AdjustDownloadSpeed(BRIBERIO.MainForm.BRIBERIOSerialPort, DLPCmds, bgw, e);
                    // After validation the speed is renegotiated, as in the Boot2 case, with
                    // pauses and a flush before file data follow.
                    Thread.Sleep(2000);
                    DLPCmds.ClearCommmunicationBuffers();

                 

                    //give a moment before sending file data
                    Thread.Sleep(2000);
                
                }
                else
                {
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2_FAILED_UNKNOWN_STAGE");
                    throw new DO_StatusException(strMessage);
                }

                ///////////////////////second stage upgrade   boot2 container image itself must be boot1


                if (LoaderHelper.FileVersionStr.Contains("{BOOT 1") == false)
                {
                    // FileVersionStr is shared LoaderHelper state read after the stage handling;
                    // unless it contains "{BOOT 1", the method stops before any erase or transfer.
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_REQUIRE_FOR_UPRADE_BOOT2");
                    throw new DO_StatusException(strMessage);
                }

                if (DownloadBoot2FileCheckBox.Checked)
                {//then boot2
                    // Each erase command is passed to bEraseFlash, which reports success as a
                    // bool; any failure throws, so no later erase or transfer runs.
                    String cmd = "{@}";//boot 2

                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separator)));
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2_ERASE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                    if (!LoaderHelper.bEraseFlash(cmd, DLPCmds, bgw, e))
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_ERASING_BOOT2_FAILED");
                        throw new DO_StatusException(strMessage);
                    }

                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2_ERASE_DONE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                }
                // Partition erasing runs after the optional Boot2 erase and before the beacon is
                // turned off. When neither this box nor the Boot2 box is ticked, the whole block
                // is skipped and control continues to the beacon and transfer steps.
                if (EraseSysUserPartionCheckBox.Checked)
                {
                    String cmd;
                    // The system radio button erases the system partition and then the user
                    // partition, the user radio button erases only the user partition, and with
                    // neither selected nothing is erased here.
                    if (EraseSysUserPartitionRadioButton.Checked)
                    {
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separator)));
                        cmd = "{#}";//sys partition
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SYSTEM_PARTION_ERASE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                        if (!LoaderHelper.bEraseFlash(cmd, DLPCmds, bgw, e))
                        {
                            strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SYSTEM_PARTION_ERASE_FAILED");
                            throw new DO_StatusException(strMessage);
                        }
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SYSTEM_PARTION_ERASE_DONE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separator)));
                        cmd = "{$}";//user partition
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_USER_PARTION_ERASE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                        if (!LoaderHelper.bEraseFlash(cmd, DLPCmds, bgw, e))
                        {
                            strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_USER_BOOT2_FAILED");
                            throw new DO_StatusException(strMessage);
                        }
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_USER_PARTION_ERASE_DONE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                    }
                    else if(EraseUserPartitionRadioButton.Checked)
                    {
                        //if nothing is checked, why bother going to the printer and erasing parts of it. ask first
                        //otherwise, we have a winner

                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separator)));
                        cmd = "{$}";//user partition
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_USER_PARTION_ERASE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                        if (!LoaderHelper.bEraseFlash(cmd, DLPCmds, bgw, e))
                        {
                            strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_USER_BOOT2_FAILED");
                            throw new DO_StatusException(strMessage);
                        }
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_USER_PARTION_ERASE_DONE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                    }

                    //when (!yes loada bootcode && (yes s or u)) operation of clean printer done
                    // when (!no loada bootcode &&(yes s or u)) go back to bom
                    // when  (!(yes or no) loada bootcode && (yes s or u)) go back to bom

                    //if no boot code is selected, no reason to go on...finish and reset the printer
                    if (!DownloadBoot2FileCheckBox.Checked)
                    {// must something check 
                        //finish 
                        bResult = true;
                        // Erase-only run: bResult is set before the throw below, so if that
                        // exception's StatusStr is null, the catch does not rethrow and the method
                        // returns true after the reset command.
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_STARTING_UP");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                        //delay about 4 second and put a reset command and clear comm buffers
                        Thread.Sleep(2000 * 2);
                        //issue a reset cmd
                        DLPCmds.SendCmdViaCurrentConnection("{Q}");

                        //just to clean up a bit 
                        throw new DO_StatusException(null);
                    }
                }
                        

                //in order to transmit anything through boot2, you need to 
                //get ride beacon idenification

                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separator)));
                // The beacon must stop before file data can be sent; the disable command is sent
                // once here and again in the loop whenever a reply shows the beacon still active.
                strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_TURN_OFF_BEACON");
           
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                DLPCmds.SendCmdViaCurrentConnection(DisableBeaconCommand);

                strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER");

                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                Thread.Sleep(500);  //wait for printer about a half second before gobble beacon

                //any thing else eat response via flush
                DLPCmds.ClearCommmunicationBuffers();
                // Polling stops only on an empty read, which is taken as the beacon being off. A
                // reply with '1' or 'E' sends the disable command again and flushes, and a reply
                // with CR or LF keeps polling. Any other reply marks the work cancelled and
                // throws. Because the '1'/'E' test comes first, a reply such as "1\r" counts as an
                // active beacon.
                do
                {
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BEACON_CHECKING");

                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                    // Whatever the read returns is both logged and tested; an empty string is
                    // logged as the beacon-off message instead.
                    strBeaconStatusReply = DLPCmds.ReadViaCurrentConnection(1);

                    if (strBeaconStatusReply.Length == 0)
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BEACON_OFF");
                    }
                    else
                    {
                        strMessage = strBeaconStatusReply;
                    }
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(strMessage)));

                    if (strBeaconStatusReply.Length > 0)
                    {

                        if (strBeaconStatusReply.Contains(SuccessfulChangedNibCMD) ||
                           strBeaconStatusReply.Contains(MismatchingNibCommand))
                        {

                            strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BEACON_ACTIVE");
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(DisableBeaconCommand)));

                            DLPCmds.SendCmdViaCurrentConnection(DisableBeaconCommand);

                            strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER");
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                            Thread.Sleep(500);  //wait for printer about a half second before gobble beacon

                            //any thing else eat response
                            DLPCmds.ClearCommmunicationBuffers();



                        }
                        else if (strBeaconStatusReply.Contains('\r') ||
                                  strBeaconStatusReply.Contains('\n'))
                        {
                            //ignore cr and nl and keep polling
                            continue;
                        }
                        else
                        {
                            // e.Cancel tells the BackgroundWorker that the work ended early; the
                            // status text carries the reply and its bytes in hex, so for example
                            // "X" is shown as 58.
                            e.Cancel = true;
                            strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2LOADER_INVALID_DATA");
                            // Valid chars are [1E]
				
                            strMessage = string.Format(strMessage, strBeaconStatusReply, BitConverter.ToString(Encoding.ASCII.GetBytes(strBeaconStatusReply)));

                            throw new DO_StatusException(strMessage);
                        }
                    }

                    // Cancellation is checked only on passes that got an empty reply or an
                    // active-beacon reply, because the CR/LF continue jumps straight to the while
                    // test.
                    if (bgw.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }

                } while (strBeaconStatusReply.Length > 0);

             

                ///////////////////////////////////
                //begin transmision at high speed
                //

                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(separator)));
                // The rate shown is the port's current rate, whatever the earlier speed
                // adjustments left.
                strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_DOWNLOADING_SPEED_STATUS");
                strMessage = string.Format(strMessage, BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate.ToString());
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));


                //SOH{A10Akg01B<CR><LF>[about $5]section{{BOOT 1  3.00 }} VER=0.00.10;
                if (LoaderHelper.FileVersionStr.Contains("{BOOT"))
                {
                    // After a successful header, blocktemp moves up by one, so with
                    // StartBlockNumber 1 the first data block is numbered 2 and no longer equals
                    // store.
                    if (!LoaderHelper.SendFileHeaderInfor(LoaderHelper.FileVersionStr, Param.Boot2FileName, Param.DelayTime, DLPCmds, bgw, nPercentProgress))
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_FILEHEADER_SEND_FAILED");
                        throw new DO_StatusException(strMessage);
                    }
                    ++blocktemp;

                }

                ///////////
                if (bOkBinaryFile)
                {//get monolith container data 
                    // The converted data goes to a fixed file in the user's local application data
                    // folder; Boot2FileName is pointed at it, and bMonolitDataFile makes the
                    // finally block delete it.
                    String monolithFile = Application.LocalUserAppDataPath + "\\TDKDOBOOT2.MONOLITHIC";
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2LOADER_GET_MONOLITHIC_DATA");
                    strMessage = string.Format(strMessage, Param.Boot2FileName, monolithFile);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                    // Header size is the DPL header text length plus the signature length plus
                    // twice the rest of the file header after the signature. For example, lengths
                    // 10 and 4 with FileHeaderLenInt32 of 64 give 10 + 4 + 60 * 2 = 134.
                    int DO_10_bin_header_Size = (int)(saveBinFileContext.DPLHeaderCmdStr.Length +
                                           saveBinFileContext.SignatureStr.Length +
                                          ((int)saveBinFileContext.FileHeaderLenInt32 - saveBinFileContext.SignatureStr.Length) * 2);

                    //get monolithic data
                    if (!ConvertDOBinFileToMonolithFile(
                                             Param.Boot2FileName,
                                             DO_10_bin_header_Size,
                                             (int)saveBinFileContext.CompressionTypeValue,
                                             saveBinFileContext.UnCompressedCRCValue,
                                             monolithFile))
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_CONVERT_TO_MONOLITHIC_FAILED");
                        throw new DO_StatusException(strMessage);
                    }

                    Boot2FileName = monolithFile;
                    bMonolitDataFile = true;
                }
                



                ///////////



                strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2LOADER_SEND_MONOLITIC_DATA_TO_PRINTER");
                strMessage = string.Format(strMessage, Boot2FileName);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));


                // From here Boot2FileName is either the original file or the monolithic copy; the
                // stream is closed in the finally block.
                oFileStream = File.OpenRead(Boot2FileName);
                
                filesize = (int)oFileStream.Length;

                // The estimated block count rounds up. For example, a 1000-byte file with 256-byte
                // blocks gives 1000 / 256 = 3, and since 3 * 256 = 768 falls short of 1000, the
                // estimate becomes 4.
                int nEstNumOfRecordSent = (filesize / nMaxPacketSize);
                if (nEstNumOfRecordSent * nMaxPacketSize < (filesize))
                {
                    nEstNumOfRecordSent = nEstNumOfRecordSent + 1;  //account for last fraction of a record
                }

                // The first read happens before the loop and later reads at its end, so each pass
                // sends data already read; an empty file skips the loop and leaves bResult false.
                nNumberRecordsRead = oFileStream.Read(arBufferRead, 0, nMaxPacketSize);
                totalbytesread += nNumberRecordsRead;
                while (nNumberRecordsRead > 0)
                {
                    if (bgw.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }

                    // A new packet is built only for fresh data, and a retry resends the packet
                    // and SendPlus0 from the failed attempt. resendcnt reaching 4 ends the loop,
                    // so a block gets its first send plus three retries, and bResult stays false.
                    if (resend == false)
                    {
                        SendPlus0 = LoaderHelper.makeblock(ref arBufferPacket, arBufferRead, nNumberRecordsRead, blocktemp);
                    }
                    else
                    {
                        resendcnt++;
                        if ((resendcnt % 4) == 0)
                        {
                            strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_FAILED_TO_SEND_FILE");
                            strMessage = string.Format(strMessage, Param.Boot2FileName,blocknum);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strMessage)));
                            break;
                        }
                    }
                    // makeblock returning -1 ends the transfer with bResult false.
                    if (SendPlus0 == -1)
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_FAILED_CREATE_DATABLOCK");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strMessage)));
                        break;
                    }
                    
                    // blocktemp equals store on the first block when no file header was sent, and
                    // again right after the number wraps to 0, since store is then set to 0; the
                    // block is sent either way.
                    if ((SendPlus0 == 7) && (blocktemp == store))
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_FILE_EMPTY");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strMessage)));
                    }
                    
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_DATA_TRANSMISSION_PROGRESS");
                    // The percentage is capped at 100 in the message; nPercentOfFile is still 0 on
                    // the first block because it is updated only at the end of each pass.
                    strMessage = string.Format(strMessage, blocktemp, SendPlus0, blocknum, nEstNumOfRecordSent, (nPercentOfFile > 100 ? 100 : nPercentOfFile));
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                    // BitConverter.ToString writes two hex digits and a dash per byte, but the cut
                    // is counted in characters. A 512-character dump therefore shows about the
                    // first 171 bytes of the buffer, which can include bytes past SendPlus0.
                    StringBuilder strMonobit = new StringBuilder(BitConverter.ToString(arBufferPacket), 0, (arBufferPacket.Length > MaxPacketDisplayInHex ? MaxPacketDisplayInHex : arBufferPacket.Length), MaxPacketDisplayInHex + 1);

                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMonobit.ToString())));

                    // A failed send logs the error and retries the same block through the resend
                    // path, leaving blocktemp, blocknum and the file position unchanged.
                    if (!LoaderHelper.SendBlock(arBufferPacket, SendPlus0, Param.DelayTime, DLPCmds, bgw, nPercentProgress))
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_FAILED_SENDING_DATA");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strMessage)));

                        //New Line
                        strMessage = "";
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_RESENDING_DATA");
                        strMessage = string.Format(strMessage, blocktemp);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                        resend = true;
                        continue;
                    }

                    resend = false;
                    resendcnt = 0;

                    // For example, after block 63 the next number is 0, and store drops to 0 with
                    // it, which affects the empty-file check above.
                    blocktemp++;
                    blocktemp = blocktemp % 64;   //block number wraps at 64
                    if (blocktemp == 0)
                    {
                        store = 0;
                    }
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_FILE_SENT_PROGRESS");
                    strMessage = string.Format(strMessage, nNumberRecordsRead, totalbytesread, filesize);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));

                    // A read shorter than BlockSize, or one that reaches the file size, is taken
                    // as the last block. This is the only place the transfer sets bResult to true.
                    if (nNumberRecordsRead != nMaxPacketSize || totalbytesread >= filesize)
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_READ_AND_SENT_COMPLETED");
                        strMessage = string.Format(strMessage, totalbytesread, filesize);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                        bResult = true;
                        break;
                    }


                    // Reads continue from the stream position; blocknum and totalbytesread advance
                    // even when this read returns 0, which ends the loop at its next test.
                    nNumberRecordsRead = oFileStream.Read(arBufferRead, 0, nMaxPacketSize);
                    blocknum++;
                    // The percentage is bytes read times 100, divided by the file size in integer
                    // arithmetic, so 512 of 1000 bytes gives 51. Writing it to nPercentProgress
                    // updates the caller's value through the ref parameter.
                    totalbytesread += nNumberRecordsRead;
                    //update progress bar
                    nPercentProgress = nPercentOfFile = (Convert.ToInt32(totalbytesread * 100 / filesize));
                }

                // Logged whenever fewer bytes were read than the stream's length, which includes
                // stopping after a failed block or a failed makeblock.
                if (totalbytesread < filesize)
                {
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_FILE_FAILED_READ_DATA");
                    strMessage = string.Format(strMessage, totalbytesread, filesize, Param.Boot2FileName);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strMessage)));
                }

                // The end command goes out only after the last block was sent and no cancellation
                // is pending; its result replaces bResult, so a failed end command makes the
                // method return false.
                if (bResult == true && (!bgw.CancellationPending))
                {//then issue end command before restore baud rate and hand shake
                    bResult = LoaderHelper.SendEndCmd(Param.DelayTime, DLPCmds, bgw);
                    if (bResult)
                    {
                        strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_SUCCESS_SEND_FILE");
                        strMessage = string.Format(strMessage, Path.GetFileName(oFileStream.Name));
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                    }
                }
            }
            catch (DO_StatusException ex)
            {
                // A DO_StatusException with a message is rethrown as a new exception with the same
                // text for the caller to display; one whose StatusStr is null is swallowed, and
                // the method returns bResult.
                if (ex.StatusStr != null)
                {
                    //spread it out to status so handle it outside to display error so no double erorr
                    throw new DO_StatusException(ex.StatusStr);
                }
            }
            catch (FileNotFoundException ex)
            {
                // FileNotFoundException has to be caught before IOException, which it derives
                // from; both are only logged, so the method returns bResult instead of throwing.
                strMessage = ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strMessage)));
            }
            catch (IOException ex)
            {
                strMessage = ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strMessage)));
            }
            finally
            {
                //restore external environment - serial port



                try
                {
                    // The baud rate is restored inside its own try, so an IOException here does
                    // not stop the handshake restore and file cleanup that follow.
                    if (nSaveBaudRate != BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate)
                    {
                        BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = nSaveBaudRate;
                    }
                }
                catch (IOException)
                {
                }

                if (nSaveHandshake != BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake)
                {
                    strMessage = BRIBERIO.GetTextFromResource("BRIBERIO_RS232_RESTORE_HANDSHAKED");
                    strMessage = string.Format(strMessage, nSaveHandshake.ToString());
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMessage)));
                    BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake = nSaveHandshake;
                }


                //delete monolithic data of existed
                if (oFileStream != null)
                {
                    // The stream is closed before the monolithic file is deleted, so the file is
                    // no longer held open when File.Delete runs.
                    oFileStream.Close();
                }
                if (bMonolitDataFile == true)
                {
                    // Only the temporary monolithic copy is deleted; when the original file was
                    // sent, bMonolitDataFile is false and that file is left in place.
                    if (File.Exists(Boot2FileName))
                    {
                        File.Delete(Boot2FileName);
                    }
                }
            }

            
            //all done, we repond that we can reset the printer
            return bResult;
        }
    }
}
