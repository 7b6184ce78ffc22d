/*
 * Talks to a printer's boot code over the current DO_DPL connection. It frames binary blocks with
 * a '{' header, block number, length, CRC and '}' footer, sends brace-delimited text commands and
 * checks the replies, and works out which boot stage and architecture the printer is in. Nearly
 * every exchange has the same shape: send, read a reply ending at '}', look for "{W" and/or "{A"
 * in it, and report each step through the BackgroundWorker as a BRIBERIOUserState. Protected
 * commands must be preceded by the "{*}" enabler and its "{A" reply. Baud-rate changes close and
 * reopen the channel with configured pauses, and the detection methods walk the configured rate
 * list and put the starting rate back when nothing answers. The send helpers report failure as
 * false or an empty string, while the speed, header and detection routines throw
 * DO_StatusException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.IO.Ports;

using System.Management;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Linq;

using System.Diagnostics;
using System.Resources;

using System.IO;

using ValleVo;


namespace BellaNia
{
    public class BRIBERIOCommonLoader
    {
        //============================================================================================
        #region Members
        //============================================================================================
        public enum PRINTER_ARCHITECTURE
        {
            /// <summary>
            /// Values that DetectPrinterArchitecture returns: it picks PA_1, PA_2_MIGRATION, PA_2,
            /// PA_3 or PA_C1 by matching text in the {N} reply, and no method here produces
            /// PA_FUTURE. Values count up from 0 in declaration order, so inserting a member
            /// renumbers every member after it.
            /// </summary>
            PA_1 = 0,
            PA_2_MIGRATION,
            PA_2,
            PA_3,
            PA_C1,
            PA_FUTURE,
        };

        /// <summary>
        /// Result of DetectPrinterStage. PS_DARK, the zero value, is both the starting value and
        /// the answer when no baud rate gave a status reply or a recognised {V} boot string.
        /// DetectPrinterStage restores the user's baud rate exactly when the result is still
        /// PS_DARK.
        /// </summary>
        public enum PRINTER_STATE
        {
            PS_DARK = 0,
            PS_BOOT1,
            PS_BOOT2,
            PS_APPLICATION,
            PS_M_BOOT,
            PS_FUTURE,
        }

        /// <summary>
        /// Minor state of the system or user volume. bCheckSysAndUserAreaStatus parses it from a
        /// single digit of the {S} reply and casts it straight to this enum. A digit from 6 to 9
        /// gives a value with no named member, and its ToString in the progress text is then just
        /// the number.
        /// </summary>
        private enum VOLUME_STATUS
        {
            VOLUME_STATUS_UNKNOWN = 0,
            VOLUME_STATUS_MOUNTED = 1,
            VOLUME_STATUS_MISSING = 2,
            //
            // above states are returned by DT base printer family
            // below states take the place of the missing state for C1 printer family
            //
            VOLUME_STATUS_FORMAT_STARTED = 3,
            VOLUME_STATUS_FORMAT_SUCCEEDED = 4,
            VOLUME_STATUS_FORMAT_FAILED = 5,
        };
        #endregion
        //============================================================================================
        #region Data Type
        //============================================================================================
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        /// <summary>
        /// Sent before every protected command in this class: erase, {X}, {+} and the protected
        /// send helpers. It must be answered with a reply containing "{A". If the write or that
        /// reply fails, the protected command itself is never sent.
        /// </summary>
        private string PROTECTED_COMMAND_ENABLER = "{*}";
        #endregion

        //============================================================================================
        #region Method
        //============================================================================================
        string VersionStr = "";
        /// <summary>
        /// Holds the whole boot reply, braces included, that AdjustDownloadSpeed stores after a
        /// successful {V} query. It stays empty until then unless a caller sets it.
        /// </summary>
        public string FileVersionStr
        {
            set
            {
                VersionStr = value;
            }
            get
            {
                return VersionStr;
            }
        }
        //============================================================================================
        #region  XCommloading Commandato
        //============================================================================================
        public int makeblock(ref byte[] cPtr, byte[] data, int nDataLen, int blocknum)
        {
            // Frames one data block in cPtr and returns the frame length. Byte 0 is the '{' header
            // (0x7b), byte 1 the low 8 bits of blocknum, bytes 2 and 3 nDataLen low then high. The
            // data follows, then a 16-bit CRC low then high, then the '}' footer (0x7d). For
            // nDataLen 10 the result is 4 + 10 + 2 + 1 = 17, with the CRC at 14 and 15 and the
            // footer at 16. cPtr must hold at least that many bytes and nDataLen must fit in 16
            // bits. The whole data array is copied at offset 4, so its length should equal
            // nDataLen.
            UInt16 tcrcword = 0;
            cPtr[0] = 0x7b;
            // Only the low byte of the block number is kept, so numbers wrap: block 300 is sent as
            // 44.
            cPtr[1] = (byte)(blocknum & 0xff);
            cPtr[2] = (byte)(nDataLen & 0x00ff);
            cPtr[3] = (byte)((nDataLen & 0xff00) >> 8);
            data.CopyTo(cPtr, 4);
            int totLen = 4 + nDataLen + 2 + 1;  //header+length+crc+end
            // The CRC covers the two length bytes plus the data, but not the '{' header or the
            // block number. totLen - 5 equals nDataLen + 2, which for nDataLen 10 is the 12 bytes
            // at offsets 2 to 13.
            byte[] temp = new byte[totLen - 5];
            Array.Copy(cPtr, 2, temp, 0, temp.Length);
            // The CRC is seeded with 0, as is the single-byte CRC that SendEndCmd builds for its
            // end frame.
            tcrcword = DO_CRC16.CRC16Block(0, temp, temp.Length);
            cPtr[totLen - 3] = (byte)(tcrcword & 0x00ff);
            cPtr[totLen - 2] = (byte)((tcrcword & 0xff00) >> 8);
            cPtr[totLen - 1] = 0X7d; //Footer
            return totLen;
        }

        /// <summary>
        /// Writes a framed block of byteNumber bytes and judges the printer's reply by its second
        /// character, the one after the opening '{'. An 'A' there succeeds at once. A 'W' triggers
        /// a second read, whose second character must be 'R' or 'A'. A reply shorter than two
        /// characters, or any other second character, returns false. Every reply received is logged
        /// with nPercentProgress, so a block sender can keep its progress bar steady during the
        /// exchange.
        /// </summary>
        public bool SendBlock(byte[] block, int byteNumber, int nDelayTime, DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
        {
            bool succeeded = false;
            byte[] stochar = new byte[256];
            string msgstr;

            int byteCount = 5; //{WA},{WR} Length = 4 bytes, {AA} {AR} Length = 4 bytes, Header = 2 or Footer = 1

            succeeded = DLPCmds.SendCmdViaCurrentConnection(block, byteNumber);

            string responsestr = "";
            // Reset here so that a successful write alone never makes the method return true; only
            // an accepted reply sets it again.
            succeeded = false;
            responsestr = DLPCmds.ReadViaCurrentConnection(byteCount, byteCount, nDelayTime);
            // Fewer than two characters means nothing usable arrived, because the decision below
            // indexes character 1.
            if (responsestr.Length < 2)
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_NO_WACK_RESPONSE");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                return succeeded;
            }
            // Each reply is echoed to the progress log before it is judged, so the log shows the
            // printer's exact answer even when the block fails.
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responsestr)));
            char chWA = responsestr[1];
            switch (chWA)
            {
                case 'A':
                    succeeded = true;
                    break;
                case 'W':
                    // The 'W' reply is followed by a second reply, read with the same size and
                    // delay arguments as the first.
                    responsestr = DLPCmds.ReadViaCurrentConnection(byteCount, byteCount, nDelayTime);
                    if (responsestr.Length == 0)
                    {
                        msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_NO_ACK_RESPONSE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                        break;
                    }
                    else
                    {
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responsestr)));
                    }
                    // 'R' and 'A' are both accepted here. Any other second character is reported
                    // as a missing acknowledgement and leaves the result false.
                    if (responsestr[1] == 'R')
                    {
                        succeeded = true;
                    }
                    else if (responsestr[1] != 'A')
                    {
                        msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_NO_ACK_RESPONSE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                    } 
                    else
                    {
                        succeeded = true;
                    }
                    break;
            }
            return succeeded;
        }       
        /// <summary>
        /// Sends the fixed 5-byte end frame '{', 'E', CRC low, CRC high, '}' and waits for the
        /// printer to accept it. A reply whose second character is 'A' or 'D' succeeds at once. A
        /// 'W' means the printer is committing data, and a second reply is then read and checked.
        /// Any other second character leaves the result false without a message. All progress is
        /// reported at 0 percent.
        /// </summary>
        public bool SendEndCmd(int nDelayTime, DO_DPL DLPCmds, BackgroundWorker bgw)
        {
            bool succeeded = false;
            byte[]  bResponse = new byte[256];
            string msgstr;
            int byteCount = 5; //{WA},{WR} Length = 4 bytes, {AA} {AR} Length = 4 bytes, Header = 2 or Footer = 1

            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_END_COMMAND");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
            bResponse[0] = 0x7b;
            bResponse[1] = 0x45;//E
            UInt16 tcrcword = 0;
            // Unlike makeblock, this frame has no block number and no length field; the CRC is
            // taken over the single command byte 'E' alone.
            tcrcword = DO_CRC16.CRC16Byte(0, 0x45);
            bResponse[2] = (byte)(tcrcword & 0x00ff);
            bResponse[3] = (byte)((tcrcword & 0xff00) >> 8);
            bResponse[4] = 0X7d; //Footer

            // The frame is written as exactly 5 bytes. A failed write is reported as an error and
            // returns false without reading anything.
            succeeded = DLPCmds.SendCmdViaCurrentConnection(bResponse, 5);
            if (!succeeded)
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_END_COMMAND_FAILED");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                string responsestr = "";
                // Only the printer's reply decides the outcome, as in SendBlock.
                succeeded = false;
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_READING_RESPONSE");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

                responsestr = DLPCmds.ReadViaCurrentConnection(byteCount, 5, nDelayTime); //Length = 2 bytes{ER},{DR},{WR}{AA} = 5
                // An empty read means no reply came within the delay, and the result stays false.
                if (responsestr.Length == 0)
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_NO_RESPONSE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responsestr)));
                    char chResponse = responsestr[1];
                    switch (chResponse)
                    {
                        // 'A' and 'D' are both final, successful answers to the end command.
                        case 'A':
                        case 'D':
                            succeeded = true;
                            break;

                        case 'W':
                            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_COMMITTNG_DATA");
                            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                            responsestr = DLPCmds.ReadViaCurrentConnection(byteCount, 5, nDelayTime);
                            if (responsestr.Length == 0)
                            {
                                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_NO_RESPONSE");
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                            }
                            else
                            {
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responsestr)));
                                // The && ties the length test to both alternatives, so position 2
                                // or 3 is read only when the reply has at least five characters. A
                                // reply of five or more characters that begins "{D@" passes
                                // through the first alternative. One with character value 8 at
                                // position 3 passes through the second.
                                if ((responsestr.Length > 4) && (((responsestr[1] == 'D') && (responsestr[2] == '@')) || responsestr[3] == (char)8))
                                {
                                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_COMMITTED_DATA");
                                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                                    succeeded = true;
                                }
                                else if ((responsestr.Length > 1) && (responsestr[1] != 'A'))
                                {
                                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_RESPONSE");
                                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                                } 
                                else
                                {
                                    succeeded = true;
                                }
                            }
                            break;
                    }
                }
            }
            return succeeded;
        }
        /// <summary>
        /// Reads one reply of up to 64 characters, ending at the '}' byte 0x7d, and returns true
        /// only when it contains "{A" somewhere. An empty read returns false without a message. A
        /// reply with no '{' at all is logged twice and returns false: once as a byte count with a
        /// hex dump, once as raw text.
        /// </summary>
        public bool bGetAckResponse(DO_DPL DLPCmds, BackgroundWorker bgw)
        {
            bool bRc = false;
            string responseStr, msgstr;
            byte chEofOffset = 0x7d;
            string testpattern = "{A";

            responseStr = DLPCmds.ReadViaCurrentConnection(64,chEofOffset);            
            
            if (responseStr.Length != 0)
            {
                if (responseStr.IndexOf('{') == -1)
                {
                    // The hex dump goes through ASCII encoding, so any character above 127 appears
                    // as 3F. Logging the count and the bytes together makes partial or garbled
                    // replies easy to tell apart in the log.
                    msgstr = String.Format("Byte Count: {0}; Data: {1}", responseStr.Length,
                        BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(responseStr)));
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(msgstr)));
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));
                }
                else
                {
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));
                    // Contains rather than a prefix test: "{A" may follow other bytes in the same
                    // read, so "xx{A}" still counts as an ack.
                    if (responseStr.Contains(testpattern))
                    {
                        bRc = true;
                    }
                }
            }
            return bRc;
        }
        /// <summary>
        /// Same as bGetAckResponse, but allows up to 128 characters and looks for "{W". Callers
        /// check for this reply right after sending a command, before reading a status message or
        /// the "{A" reply.
        /// </summary>
        public bool bGetWAckResponse(DO_DPL DLPCmds, BackgroundWorker bgw)
        {
            bool bRc = false;
            string responseStr, msgstr;
            byte chEofOffset = 0x7d;
            string testpattern = "{W";

            responseStr = DLPCmds.ReadViaCurrentConnection(128,chEofOffset);         
            
            if (responseStr.Length != 0)
            {
                if (responseStr.IndexOf('{') == -1)
                {
                    msgstr = String.Format("Byte Count: {0}; Data: {1}", responseStr.Length,
                        BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(responseStr)));
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(msgstr)));
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));
                }
                else
                {
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));
                    if (responseStr.Contains(testpattern))
                    {
                        bRc = true;
                    }
                }
            }
            return bRc;
        }
        /// <summary>
        /// Reads one reply up to the '}' byte and returns it from its first '{' onward, dropping
        /// leading bytes: "xy{S...}" becomes "{S...}". It returns "" when nothing arrives or the
        /// reply has no '{', after reporting an error or the hex dump. Every caller here treats a
        /// zero length as failure. This read passes only the end byte, unlike the two ack readers,
        /// which also pass a character count.
        /// </summary>
        public string GetStatusMsgResponse(DO_DPL DLPCmds, BackgroundWorker bgw)
        {
            string responseStr = "", msgstr;
            byte chEofOffset = 0x7d;
            int nStxIndex = -1;

            responseStr = DLPCmds.ReadViaCurrentConnection(chEofOffset);
            //
            // Nothing is read so there is no response from printer
            //
            if (responseStr.Length == 0)
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_STATUS_MESSAGE");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                nStxIndex = responseStr.IndexOf('{');
                if (nStxIndex == -1)
                {
                    msgstr = String.Format("Byte Count: {0}; Data: {1}", responseStr.Length,
                        BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(responseStr)));
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(msgstr)));
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));
                    // Cleared so that callers, which test only the length, see the same "" as when
                    // no reply came at all.
                    responseStr = "";
                }
                else
                {
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));
                    responseStr = responseStr.Substring(nStxIndex);
                }
            }
            return responseStr;
        }
        
        //============================================================================================
        #endregion
        //            
        #region COMMON Command Functions
        //============================================================================================
        public bool bSendCommandWithAckResponseOnlyToPrinter(string CmdStr, DO_DPL DLPCmds, BackgroundWorker bgw)
        {
            // Sends a text command that is answered by a single "{A" reply. It returns true when
            // both the write and that reply succeed. The command is logged twice: inside a
            // resource message that takes it as format argument {0}, and as raw text.
            // DetectPrinterArchitecture uses it for {C} and ignores the result.
            string MsgStr;
            Boolean ThisCmdWorked = false;

            MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_TO_PRINTER");
            MsgStr = String.Format(MsgStr, CmdStr);
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgStr)));
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
            if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
            {
                MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                MsgStr = String.Format(MsgStr, CmdStr);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgStr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgStr)));
            }
            else
            {
                MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_TO_PRINTER_DONE");
                MsgStr = String.Format(MsgStr, CmdStr);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgStr)));
                ThisCmdWorked = true;
            }
            return ThisCmdWorked;
        }
        /// <summary>
        /// Like the ack-only sender, but expects two replies in order: first one containing "{W",
        /// then one containing "{A". A failure at either stage stops the sequence, reports which
        /// reply was missing and returns false; nothing is retried.
        /// </summary>
        public bool bSendCommandToPrinter(string CmdStr, DO_DPL DLPCmds, BackgroundWorker bgw)
        {
            string MsgStr;
            Boolean ThisCmdWorked = false;

            MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_TO_PRINTER");
            MsgStr = String.Format(MsgStr, CmdStr);
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgStr)));
            
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
            if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
            {
                MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                MsgStr = String.Format(MsgStr, CmdStr);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgStr)));
            }
            else if (!bGetWAckResponse(DLPCmds, bgw))
            {
                MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgStr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgStr)));
            }
            else
            {
                MsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_TO_PRINTER_DONE");
                MsgStr = String.Format(MsgStr, CmdStr);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgStr)));
                ThisCmdWorked = true;
            }
            return ThisCmdWorked;
        } 
        #endregion
        //
        #region BackgroundWork - COMMON  Functions
        //============================================================================================
        public int AdjustDownloadSpeed(SerialPort port, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            // Brings a printer running boot code to the port's current baud rate, confirms it with
            // a {V} query, and returns the starting rate. For 230400 or 460800 the host first
            // drops to 115200, sends {2} or {4} at that rate, then switches back. Any other rate
            // sets the host to 115200 and queries there. Each {V} step must produce "{W", a boot
            // string and "{A", or DO_StatusException is thrown. The accepted boot string is kept
            // in VersionStr.
            string msgStr, responseStr;

            // Captured before any change so it can be returned and switched back to. For 460800
            // the printer is told {4} while the host talks at 115200, and then the host returns to
            // 460800.
            int nCurrentPrinterDownloadSpeed = port.BaudRate;

            try
            {
                switch (port.BaudRate)
                {
                    case 230400:
                    case 460800:
                        // The pause between rate changes is parsed from settings text. A
                        // non-numeric value throws FormatException, which the IOException handler
                        // below does not catch.
                        int nBaudRateDelayTime = Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.SwitchingBaudRateDelayStr);

                        // Set host to 115200
                        port.BaudRate = 115200;
                        // The rate is changed on the port, then the channel is closed, given
                        // nBaudRateDelayTime milliseconds and reopened. Every host rate change in
                        // this class uses this same close, pause, open order.
                        DLPCmds.CloseCommChannel();

                        msgStr = String.Format("Switch Host to {0} baudrate.  Please wait for {1} miliseconds", port.BaudRate, nBaudRateDelayTime);
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgStr)));
                        // These sleeps block the worker thread for the full configured delay, and
                        // cancellation is not checked during any of them.
                        Thread.Sleep(nBaudRateDelayTime);

                        DLPCmds.OpenCommChannel();

                        // Send {#} where # selects the desired baud rate
                        msgStr = String.Format("Switch printer to {0} baudrate.", nCurrentPrinterDownloadSpeed);
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgStr)));
                        // Only two rates reach this case: 230400 sends {2} and 460800 sends {4}.
                        // The write result is not checked; the {V} query at the new rate later
                        // decides whether the method throws.
                        string sCmdStr = (nCurrentPrinterDownloadSpeed == 230400) ? "{2}" : "{4}";
                        DLPCmds.SendCmdViaCurrentConnection(sCmdStr);
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdStr)));

                        // Set Host back to 'current' printer speed                        
                        Thread.Sleep(nBaudRateDelayTime);

                        // After a further pause the port returns to the starting rate, the speed
                        // the printer was just told to use.
                        port.BaudRate = nCurrentPrinterDownloadSpeed;
                        DLPCmds.CloseCommChannel();
                        msgStr = String.Format("Switch Host back to {0} baudrate.  Please wait for {1} miliseconds",
                            port.BaudRate, nBaudRateDelayTime);
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgStr)));

                        Thread.Sleep(nBaudRateDelayTime);

                        DLPCmds.OpenCommChannel();

                        // A third pause follows the reopen, before the buffers are cleared. A full
                        // switch therefore costs one configured delay before the rate command and
                        // three after it.
                        msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER");
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgStr)));
                        Thread.Sleep(nBaudRateDelayTime);

                        // Buffers are cleared only after the final pause, so the {V} exchange
                        // below reads only bytes that arrive after the switch.
                        DLPCmds.ClearCommmunicationBuffers();
                        msgStr = "Get Boot code version...";
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgStr)));

                        // This {V} query is done here rather than through QueryCmdForBootCode. Its
                        // reply must contain a boot marker, it is stored in VersionStr, and the
                        // final ack is mandatory.
                        sCmdStr = "{V}";
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdStr)));
                        if (!DLPCmds.SendCmdViaCurrentConnection(sCmdStr))
                        {
                            msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                            msgStr = String.Format(msgStr, sCmdStr);
                            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgStr)));
                            msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT1_VERSION");
                            throw new DO_StatusException(msgStr);
                        }
                        else if (!bGetWAckResponse(DLPCmds, bgw))
                        {
                            msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT1_VERSION");
                            throw new DO_StatusException(msgStr);
                        }
                        else
                        {
                            // Reads up to the '}' byte. An empty result means no boot string
                            // arrived after the "{W" reply.
                            responseStr = DLPCmds.ReadViaCurrentConnection((byte)0x7d);

                            if (responseStr.Length == 0)
                            {
                                msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT1_VERSION");                                
                                throw new DO_StatusException(msgStr);
                            }
                            else if (responseStr.Contains("{BOOT") || responseStr.Contains("{ Boot") ||
                                     responseStr.Contains("{M-BOOT") || responseStr.Contains("{BOOT-M"))
                            {
                                // The boot strings accepted are those containing "{BOOT", "{
                                // Boot", "{M-BOOT" or "{BOOT-M". Any other reply is dumped in hex
                                // and treated as a failed query.
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));
                                VersionStr = responseStr;
                            }
                            else
                            {
                                msgStr = String.Format("Byte Count: {0}; Data: {1}", responseStr.Length,
                                    BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(responseStr)));
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(msgStr)));
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));

                                msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT1_VERSION");                                
                                throw new DO_StatusException(msgStr);                                
                            } 
                            // The boot string is followed by a separate "{A" reply, which must
                            // also arrive before the rate counts as confirmed.
                            if (!bGetAckResponse(DLPCmds, bgw))
                            {
                                msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                                throw new DO_StatusException(msgStr);
                            }
                        }
                        break;
                    default:
                        // There is no rate-switch sequence here. The port rate is set to 115200
                        // without closing the channel, and the {V} query runs at that rate; the
                        // value returned is still the rate the port had on entry.
                        port.BaudRate = 115200;
                        msgStr = "Get Boot code version...";
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgStr)));

                        sCmdStr = "{V}";
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdStr)));
                        if (!DLPCmds.SendCmdViaCurrentConnection(sCmdStr))
                        {
                            msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                            msgStr = String.Format(msgStr, sCmdStr);
                            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgStr)));
                            msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT1_VERSION");
                            throw new DO_StatusException(msgStr);
                        }
                        else if (!bGetWAckResponse(DLPCmds, bgw))
                        {
                            msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT1_VERSION");
                            throw new DO_StatusException(msgStr);
                        }
                        else
                        {
                            Thread.Sleep(100);
                            responseStr = DLPCmds.ReadViaCurrentConnection((byte)0x7d);

                            if (responseStr.Length == 0)
                            {
                                msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT1_VERSION");
                                throw new DO_StatusException(msgStr);
                            }
                            else if (responseStr.Contains("{BOOT") || responseStr.Contains("{ Boot") ||
                                     responseStr.Contains("{M-BOOT") || responseStr.Contains("{BOOT-M"))
                            {
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));
                                VersionStr = responseStr;
                            }
                            else
                            {
                                msgStr = String.Format("Byte Count: {0}; Data: {1}", responseStr.Length,
                                    BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(responseStr)));
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(msgStr)));
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(responseStr)));

                                msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT1_VERSION");
                                throw new DO_StatusException(msgStr);
                            }
                            if (!bGetAckResponse(DLPCmds, bgw))
                            {
                                msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                                throw new DO_StatusException(msgStr);
                            }
                        }
                        break;
                }
            }
            catch (System.IO.IOException )
            {
            }
            // Both the normal path and a caught IOException end here, returning the rate the port
            // had on entry. Failures of the {V} checks leave by DO_StatusException instead.
            return nCurrentPrinterDownloadSpeed;
        }
        /// <summary>
        /// Moves only the host to 115200, sends nothing to the printer, and returns the rate the
        /// port had on entry so a caller can restore it. At 115200 it does nothing. Otherwise it
        /// closes, pauses, reopens, pauses again and clears the buffers, each pause being the
        /// configured switching delay. An IOException on the way is swallowed and the entry rate is
        /// still returned.
        /// </summary>
        public int AdjustDownloadSpeedForBoot1(SerialPort port, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string msgStr;
            int nCurrentPrinterDownloadSpeed = port.BaudRate;

            try
            {
                // Set host to 115200
                switch (port.BaudRate)
                {
                    case 115200:
                        break;
                    default:
                        int nBaudRateDelayTime = Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.SwitchingBaudRateDelayStr);

                        port.BaudRate = 115200;
                        DLPCmds.CloseCommChannel();

                        msgStr = String.Format("Switch Host to {0} baudrate.  Please wait for {1} miliseconds", port.BaudRate, nBaudRateDelayTime);
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgStr)));
                        Thread.Sleep(nBaudRateDelayTime);

                        DLPCmds.OpenCommChannel();

                        msgStr = BRIBERIO.GetTextFromResource("BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER");
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgStr)));
                        Thread.Sleep(nBaudRateDelayTime);

                        DLPCmds.ClearCommmunicationBuffers();
                        break;
                }
            }
            catch (System.IO.IOException )
            {
            }
            return nCurrentPrinterDownloadSpeed;
        }
        /// <summary>
        /// Runs a protected erase in four steps: "{*}" and its "{A"; then EraseCmdStr and its "{W";
        /// then a status message that must start with '{'; and finally an optional "{A". Each
        /// failure is reported and returns false, and nothing further is sent.
        /// </summary>
        public bool bEraseFlash(string EraseCmdStr, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string msgstr;
            Boolean ThisCmdWorked = false;
           
            //
            // flash in boot2 is erased via {E9},{E5},{Ed}
            //
            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_ERASING_FLASH");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(PROTECTED_COMMAND_ENABLER)));
            if (!DLPCmds.SendCmdViaCurrentConnection(PROTECTED_COMMAND_ENABLER))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, PROTECTED_COMMAND_ENABLER);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(EraseCmdStr)));
                if (!DLPCmds.SendCmdViaCurrentConnection(EraseCmdStr))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                    msgstr = String.Format(msgstr, EraseCmdStr);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if (!bGetWAckResponse(DLPCmds, bgw))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                //
                // {E5} returns '{' asynchrously after erasing takes place.  '{' indicates the erasing job is done
                //
                else if (GetStatusMsgResponse(DLPCmds, bgw).Length == 0)
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_STATUS_MESSAGE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if ((WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 30000, bgw, e) > 0) 
                    &&
                    (!bGetAckResponse(DLPCmds, bgw)))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_ERASING_FLASH_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                    ThisCmdWorked = true;
                }
            }
            return ThisCmdWorked;
        }
        /// <summary>
        /// The same protected exchange as bEraseFlash with the fixed command {X}: enabler and ack,
        /// "{W", a status message from the first '{', then an ack that is required only if data
        /// arrives within 30000 ms. Returns true only when the final branch is reached.
        /// </summary>
        public bool bCopyBoot1FromRAMToFlash(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string CmdStr = "{X}";
            string msgstr;
            Boolean ThisCmdWorked = false;
            
            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_COPY_FROM_RAM_TO_FLASH");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(PROTECTED_COMMAND_ENABLER)));
            if (!DLPCmds.SendCmdViaCurrentConnection(PROTECTED_COMMAND_ENABLER))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, PROTECTED_COMMAND_ENABLER);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else 
            {
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
                if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                    msgstr = String.Format(msgstr, CmdStr);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if (!bGetWAckResponse(DLPCmds, bgw))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                //
                // '{' is returned asynchrously after the job takes place.  '{' indicates the job is done
                //
                else if (GetStatusMsgResponse(DLPCmds, bgw).Length == 0)
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_STATUS_MESSAGE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if ((WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 30000, bgw, e) > 0)
                    &&
                    (!bGetAckResponse(DLPCmds, bgw)))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_COPY_FROM_RAM_TO_FLASH_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                    ThisCmdWorked = true;
                }
            }
            return ThisCmdWorked;
        }
        /// <summary>
        /// Only the "{*}" enabler is acknowledged. CmdStr is written, and the method returns true
        /// as soon as that write succeeds, reading no reply to the command. Whatever the printer
        /// answers stays unread by this method.
        /// </summary>
        public bool SendAProtectedCommandWithOutAcknowlegment(string CmdStr, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string msgstr;
            Boolean ThisCmdWorked = false;

            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT_PROTECTED_COMMAND");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(PROTECTED_COMMAND_ENABLER)));

            if (!DLPCmds.SendCmdViaCurrentConnection(PROTECTED_COMMAND_ENABLER))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, PROTECTED_COMMAND_ENABLER);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            } 
            else
            {
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
                if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                    msgstr = String.Format(msgstr, CmdStr);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT_PROTECTED_COMMAND_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                    ThisCmdWorked = true;
                }
            }
            return ThisCmdWorked;
        }
        /// <summary>
        /// A protected command whose replies are "{W" then "{A", with no status message between
        /// them. Both replies are required and there is no optional wait, so a missing "{A" fails
        /// the command.
        /// </summary>
        public bool SendMBootProtectedCommandWithNoReturnStatusString(string CmdStr, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string msgstr;
            Boolean ThisCmdWorked = false;

            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROTECTED_COMMAND");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(PROTECTED_COMMAND_ENABLER)));

            if (!DLPCmds.SendCmdViaCurrentConnection(PROTECTED_COMMAND_ENABLER))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, PROTECTED_COMMAND_ENABLER);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
                if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                    msgstr = String.Format(msgstr, CmdStr);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if (!bGetWAckResponse(DLPCmds, bgw))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if (!bGetAckResponse(DLPCmds, bgw))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROTECTED_COMMAND_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                    ThisCmdWorked = true;
                }
            }
            return ThisCmdWorked;
        }
        /// <summary>
        /// The bEraseFlash exchange for any CmdStr: enabler and ack, command and "{W", a status
        /// message that must start with '{', then an ack that is required only if data arrives
        /// within 30000 ms. It returns false at the first step that fails.
        /// </summary>
        public bool SendABoot1ProtectedCommand(string CmdStr, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string msgstr;
            Boolean ThisCmdWorked = false;
            
            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT_PROTECTED_COMMAND");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(PROTECTED_COMMAND_ENABLER)));
            if (!DLPCmds.SendCmdViaCurrentConnection(PROTECTED_COMMAND_ENABLER))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, PROTECTED_COMMAND_ENABLER);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
                if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                    msgstr = String.Format(msgstr, CmdStr);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if (!bGetWAckResponse(DLPCmds, bgw))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                //
                // {E5} returns '{' asynchrously after erasing takes place.  '{' indicates the erasing job is done
                //
                else if (GetStatusMsgResponse(DLPCmds, bgw).Length == 0)
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_STATUS_MESSAGE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if ((WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 30000, bgw, e) > 0)
                    &&
                    (!bGetAckResponse(DLPCmds, bgw)))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT_PROTECTED_COMMAND_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                    ThisCmdWorked = true;
                }
            }
            return ThisCmdWorked;
        }
        /// <summary>
        /// Like SendABoot1ProtectedCommand without the status message step. After "{W" it waits up
        /// to 30000 ms and requires "{A" only if data arrives; silence for the whole wait counts as
        /// success.
        /// </summary>
        public bool SendABootProtectedCommandWithoutStatusData(string CmdStr, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string msgstr;
            Boolean ThisCmdWorked = false;

            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT_PROTECTED_COMMAND");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(PROTECTED_COMMAND_ENABLER)));
            if (!DLPCmds.SendCmdViaCurrentConnection(PROTECTED_COMMAND_ENABLER))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, PROTECTED_COMMAND_ENABLER);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
                if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                    msgstr = String.Format(msgstr, CmdStr);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if (!bGetWAckResponse(DLPCmds, bgw))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if ((WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 30000, bgw, e) > 0)
                    &&
                    (!bGetAckResponse(DLPCmds, bgw)))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT_PROTECTED_COMMAND_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                    ThisCmdWorked = true;
                }
            }
            return ThisCmdWorked;
        }
       
        //
        //  sending {R} causes new baudrate take efect.  There is no response from printer for {R}
        //
        public void ResetPrinterInBootCodeContext(DO_DPL DLPCmds, BackgroundWorker bgw)
        {
            // Logs the resource text, then sends {R}. The write result is ignored and nothing is
            // read, so callers must wait and reconnect themselves. bCheckSysAndUserAreaStatus,
            // after calling this, sleeps 2000 ms and reopens the channel at 115200.
            string CmdStr = BRIBERIO.GetTextFromResource("BRIBERIO_RESET_PRINTER");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));

            CmdStr = "{R}";
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
            DLPCmds.SendCmdViaCurrentConnection(CmdStr);
        }
        /// <summary>
        /// A protected {+} exchange with two optional phases after "{W". Each phase waits up to
        /// 10000 ms and reads only if data arrived: first a status message that must start with
        /// '{', then a reply that must contain "{A". If either wait sees nothing, that phase is
        /// skipped, so the backup can report done after up to 20 seconds of silence.
        /// </summary>
        public bool bBackupFirmwareFile(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string msgstr;
            bool ThisCmdWorked = false;
            string CmdStr = "{+}";
            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BACKUP_FIRMWARE_FILE");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(PROTECTED_COMMAND_ENABLER)));
            if (!DLPCmds.SendCmdViaCurrentConnection(PROTECTED_COMMAND_ENABLER))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, PROTECTED_COMMAND_ENABLER);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
                if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                    msgstr = String.Format(msgstr, CmdStr);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if (!bGetWAckResponse(DLPCmds, bgw))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                //
                // {+} returns '{' asynchrously after the backup takes place.  '{' indicates the job is done
                //
                //
                // For higher baudrate '{' still could be not received after 30 seconds timed out. 
                // For now timeout is set 10 seconds.
                //
                else if ((WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 10000, bgw, e) > 0)
                    &&
                    (GetStatusMsgResponse(DLPCmds, bgw).Length == 0))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_STATUS_MESSAGE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else if ((WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 10000, bgw, e) > 0)
                    &&
                    (!bGetAckResponse(DLPCmds, bgw)))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }

                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BACKUP_FIRMWARE_FILE_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                    ThisCmdWorked = true;
                }
            }
            return ThisCmdWorked;
        }
        /// <summary>
        /// Sends a boot query command and returns its status message from the first '{' onward. It
        /// returns "" when the write, the "{W" reply or the status message fails. After the message
        /// it waits up to 5000 ms and expects "{A" if more data arrives. A missing ack there is
        /// reported, but the message already read is still returned, so callers judge success by
        /// the returned length alone.
        /// </summary>
        public string QueryCmdForBootCode(string QueryCmdStr, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string responseStr = "";
            string msgstr;
           
            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_BOOT_QUERY_CMD");
            msgstr = String.Format(msgstr, QueryCmdStr);
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(QueryCmdStr)));
            if (!DLPCmds.SendCmdViaCurrentConnection(QueryCmdStr))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, QueryCmdStr);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetWAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                // The status message is read as soon as "{W" has been seen, with no wait for data
                // first, unlike the ack that follows.
                responseStr = GetStatusMsgResponse(DLPCmds, bgw);

                if (responseStr.Length == 0)
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_STATUS_MESSAGE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }                
                //
                // Some commands such as {V} return ack and message
                //
                else if ((WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 5000, bgw, e) > 0)
                    &&
                    (!bGetAckResponse(DLPCmds, bgw)))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_BOOT_QUERY_CMD_DONE");
                    msgstr = String.Format(msgstr, QueryCmdStr);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                }
            }
            return responseStr;
        }
        /// <summary>
        /// The same exchange as QueryCmdForBootCode with the fixed command {S}, except that the
        /// connection buffers are cleared before sending, so the replies read belong to this {S}.
        /// Returns the text from the first '{', or "" on failure.
        /// </summary>
        public string GetSysAndUserAreaStatus(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string responseStr = "";
            string msgstr, CmdStr = "{S}";

            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_GET_SYS_AND_USER_AREA_STATUS");
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
            DLPCmds.ClearCommmunicationBuffers();
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));

            if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED");
                msgstr = String.Format(msgstr, CmdStr);
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else if (!bGetWAckResponse(DLPCmds, bgw))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_WACK");
                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
            }
            else
            {
                responseStr = GetStatusMsgResponse(DLPCmds, bgw);

                if (responseStr.Length == 0)
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_STATUS_MESSAGE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                //
                // Some commands such as {V} return ack and message
                //
                else if ((WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 5000, bgw, e) > 0)
                    &&
                    (!bGetAckResponse(DLPCmds, bgw)))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_RETRIEVE_ACK");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                }
                else
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_GET_SYS_AND_USER_AREA_STATUS_DONE");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                }
            }
            return responseStr;
        }
        /// <summary>
        /// Polls {S} until one of these happens: the volumes are found mounted, an error is
        /// reported, the user cancels, or the 180-second budget of 5-second waits runs out. Only a
        /// reply with both major values 0 and both areas MOUNTED returns true. While either area
        /// reports major 1, a failed format ends the loop, both mounted triggers a reset and
        /// reconnect, and anything else sleeps 5 s and takes 5 s off the budget. An empty {S}
        /// result, an error or cancellation returns false.
        /// </summary>
        public bool bCheckSysAndUserAreaStatus(SerialPort port, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            bool nRc = false;
            string responseStr = "";
            string msgstr;

            // {S} command takes ~85 seconds in normal condition (firmware is already installed in user area before {S}), 
            // ~180 seconds in case firmware has been erased in user area before {S})
            int nCommunicationTimeout = 180;

            int nSysAreaVolMajState = 0;
            VOLUME_STATUS SysAreaVolMinState = VOLUME_STATUS.VOLUME_STATUS_UNKNOWN;
            int nUserAreaVolMajState = 0;
            VOLUME_STATUS UserAreaVolMinState = VOLUME_STATUS.VOLUME_STATUS_UNKNOWN;

            // The separator text is logged after each remaining-time message, to split the polling
            // passes in the log.
            string sepLine = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
            do
            {
                //
                // verify Abort button is pressed
                //
                if (bgw.CancellationPending)
                {
                    // Cancellation is honoured only here, at the top of each pass, so a pass
                    // already in progress, including its 5-second sleep, finishes first.
                    e.Cancel = true;
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                    break;
                } 
                else
                {
                    // Each pass sends a fresh {S}. An empty result from any step of that exchange
                    // ends the loop with false at once, with no retry.
                    responseStr = GetSysAndUserAreaStatus(DLPCmds, bgw, e);

                    if (responseStr.Length == 0)
                    {
                        msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_GET_SYS_AND_USER_AREA_FAILED");
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                        break;
                    }
                    else
                    {
                        //
                        // status format of response = {SV:n,n;V:n,n}
                        //
                        string[] strToken = responseStr.Split(';');
                        // Reads exactly one character after the first ':' and after the first ','
                        // of each ';'-separated part. For "{SV:1,3;V:0,1}" the system area is
                        // major 1, minor 3 (FORMAT_STARTED) and the user area major 0, minor 1
                        // (MOUNTED). A reply without ';', or with a non-digit in those positions,
                        // throws.
                        nSysAreaVolMajState = Convert.ToInt16(strToken[0].Substring(strToken[0].IndexOf(':') + 1, 1));
                        SysAreaVolMinState = (VOLUME_STATUS)Convert.ToInt16(strToken[0].Substring(strToken[0].IndexOf(',') + 1, 1));
                        // Major 0 is shown as no format attempted and any other value as
                        // attempted; the minor value is shown by its enum name.
                        msgstr = String.Format("System Area: {0}, {1}", (nSysAreaVolMajState == 0 ? "No Format Attempted" : "Format Attempted"), SysAreaVolMinState.ToString());
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

                        nUserAreaVolMajState = Convert.ToInt16(strToken[1].Substring(strToken[1].IndexOf(':') + 1, 1));
                        UserAreaVolMinState = (VOLUME_STATUS)Convert.ToInt16(strToken[1].Substring(strToken[1].IndexOf(',') + 1, 1));
                        msgstr = String.Format("User Area: {0}, {1}", (nUserAreaVolMajState == 0 ? "No Format Attempted" : "Format Attempted"), UserAreaVolMinState.ToString());
                        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

                        // When both majors are 0, neither area attempted a format, so both must
                        // already be MOUNTED. The first area that is not MOUNTED is reported and
                        // ends the loop with false.
                        if ((nSysAreaVolMajState == 0) && (nUserAreaVolMajState == 0))
                        {
                            //
                            // none of them attempts to perform mounting, make sure all is ok before going to next stage
                            //
                            if (SysAreaVolMinState != VOLUME_STATUS.VOLUME_STATUS_MOUNTED)
                            {
                                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SYS_AREA_ERROR");
                                msgstr = String.Format(msgstr, SysAreaVolMinState.ToString());
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                                break;                                
                            }
                            else if (UserAreaVolMinState != VOLUME_STATUS.VOLUME_STATUS_MOUNTED)
                            {
                                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_USER_AREA_ERROR");
                                msgstr = String.Format(msgstr, UserAreaVolMinState.ToString());
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                                break;
                            }
                            else
                            {
                                nRc = true;
                                break;
                            }
                        }
                        else if ((nSysAreaVolMajState == 1) || (nUserAreaVolMajState == 1)) 
                        {
                            //
                            // System and Uer are both successfully mounted to boot code and not 'format started, succeeded or failed'. 
                            // Both status must be 'MOUNTED' to proceed next stage
                            //
                            if (SysAreaVolMinState == VOLUME_STATUS.VOLUME_STATUS_FORMAT_FAILED)
                            {
                                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SYS_AREA_ERROR");
                                msgstr = String.Format(msgstr, SysAreaVolMinState.ToString());
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                                break;
                            }
                            else if (UserAreaVolMinState == VOLUME_STATUS.VOLUME_STATUS_FORMAT_FAILED)
                            {
                                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_USER_AREA_ERROR");
                                msgstr = String.Format(msgstr, UserAreaVolMinState.ToString());
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                                break;
                            }
                            else if ((SysAreaVolMinState == VOLUME_STATUS.VOLUME_STATUS_MOUNTED) &&
                                     (UserAreaVolMinState == VOLUME_STATUS.VOLUME_STATUS_MOUNTED))
                            {
                                //
                                // all is ok proceed to next stage which is to re-establish conntection with boot code if connection speed changes
                                //
                                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_SYS_USER_AREAS_MOUNTED");
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                                // Once both areas have mounted during a format, the printer is
                                // reset with {R} and given 2000 ms, and the host reopens at
                                // 115200. If data arrives within 5000 ms and the original rate
                                // differs, the port is set back to that rate and
                                // AdjustDownloadSpeed renegotiates it. If no data arrives, the
                                // host stays at 115200. The loop then continues and sends {S}
                                // again, and the next reply decides the result.
                                ResetPrinterInBootCodeContext(DLPCmds, bgw);
                                Thread.Sleep(2000);
                                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_RE_CONN");
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                                DLPCmds.CloseCommChannel();
                                // Saved before 115200 is forced, so the comparison below can tell
                                // whether renegotiation is needed; a session already at 115200
                                // needs nothing more.
                                int nCurrentBaudRate = port.BaudRate;
                                port.BaudRate = 115200;
                                DLPCmds.OpenCommChannel();
                                // The rate is restored only when some data arrives within 5000 ms
                                // after the reopen; that data is not read here.
                                if (WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, 5000, bgw, e) > 0)
                                {
                                    //
                                    // restore baudrate to current speed and re-confirm at least our first command is responded.
                                    // just confirm we receive some printer response every single command is not necessary.
                                    //
                                    if (nCurrentBaudRate != port.BaudRate)
                                    {
                                        // AdjustDownloadSpeed performs the host and printer rate
                                        // switch and its {V} check. A DO_StatusException it throws
                                        // propagates out of this method.
                                        port.BaudRate = nCurrentBaudRate;
                                        AdjustDownloadSpeed(port, DLPCmds, bgw, e);
                                    }
                                }                                
                            }
                            else
                            {
                                // Shows the budget before this pass's 5 seconds are subtracted, so
                                // the first message says 180.
                                msgstr = String.Format("Remaining time for formating up to {0} seconds.", nCommunicationTimeout);
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                                bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sepLine)));                                
                                
                                // Each formatting pass takes 5 seconds off the 180-second budget,
                                // so at most 36 such waits happen before the loop ends with false.
                                Thread.Sleep(5000);
                                nCommunicationTimeout = nCommunicationTimeout - 5;
                            }
                        }
                    }
                }
            } while (nCommunicationTimeout > 0);

            return nRc;
        }        
        /// <summary>
        /// Builds the download header for BootFileVerStr and FileName, frames it with makeblock as
        /// block 0, logs it and sends it with SendBlock. The frame buffer is 16 bytes longer than
        /// the header, which leaves room for makeblock's 7 framing bytes. On failure it reports the
        /// error and throws DO_StatusException, so a normal return is always true.
        /// </summary>
        public bool SendFileHeaderInfor(string BootFileVerStr, string FileName, int nDelayTime, DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
        {
            BRIBERIO_Download_Header_Block DLHeader = new BRIBERIO_Download_Header_Block(BootFileVerStr, FileName);            
            string msgstr;
            //
            // Create file header global object and convert it to binary stream for transmitting to printer            
            //
            byte[] bConData = DLHeader.GetDownloadHeaderBytes();
            byte[] bResponse = new byte[bConData.Length + 16];
            // Block number 0 is used for the header. makeblock returns the full frame length,
            // which is the header length plus 7.
            int nSend = makeblock(ref bResponse, bConData, bConData.Length, 0);

            if (nSend == -1)
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_FAILED_CREATE_DATABLOCK");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                throw new DO_StatusException(msgstr);
            }
            
            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_FILEHEADER_SEND");
            msgstr = String.Format(msgstr, nSend);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));

            //
            // Log at most the first 512 characters of the file header block
            int nDataLength = 512;

            // BitConverter.ToString renders the whole buffer, unused tail included, as two hex
            // digits per byte joined by '-'. The builder keeps the first min(buffer length, 512)
            // characters of that text. For a 100-byte header the buffer is 116 bytes and its text
            // 347 characters, and the first 116 characters are logged, covering about the first 39
            // bytes.
            System.Text.StringBuilder strBldr = new System.Text.StringBuilder(BitConverter.ToString(bResponse), 0, (bResponse.Length > nDataLength ? nDataLength : bResponse.Length), nDataLength + 1);
            // The buffers are cleared just before the send, so the reads inside SendBlock see only
            // replies to this header.
            DLPCmds.ClearCommmunicationBuffers();
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strBldr.ToString())));

            // SendBlock writes only nSend bytes, so the spare tail of bResponse is never
            // transmitted.
            if (!SendBlock(bResponse, nSend, nDelayTime, DLPCmds, bgw, nPercentProgress))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_FILEHEADER_SEND_FAILED");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(msgstr)));
                throw new DO_StatusException(msgstr);
            }
            return true;
        }        

        /// <summary>
        /// Returns true when the status query answers, first at the current rate and then at each
        /// rate in RS232_BaudRateStrs in list order. Each candidate rate gets a close, a 1000 ms
        /// pause and a reopen. On success the port stays at the rate that answered; otherwise the
        /// user's rate is put back. Cancellation between attempts restores the rate and throws, and
        /// an IOException becomes DO_StatusException naming the port.
        /// </summary>
        bool bIsPrinterStateApplication(ref DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            bool isApplication = false;            
            
            try
            {
                // The rate to restore is read from the main form's serial port, the same port
                // whose BaudRate is changed below.
                int nUserBaudRate = BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate;                
                //
                // send {Q1111}%*** if no response, try the other baudrates and restore conneciton settings on failure
                //
                if (BRIBERIO.MainForm.QueryPrinterStatus(ref DLPCmds).Length > 0)
                {
                    isApplication = true;
                }
                else
                {
                    for (int nIdx = 0; nIdx < DO_DPL_CommandTypes.RS232_BaudRateStrs.Count(); nIdx++)
                    {
                        BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = Convert.ToInt32(DO_DPL_CommandTypes.RS232_BaudRateStrs[nIdx]);
                        DLPCmds.CloseCommChannel();
                        Thread.Sleep(1000);
                        DLPCmds.OpenCommChannel();
                        if (BRIBERIO.MainForm.QueryPrinterStatus(ref DLPCmds).Length > 0)
                        {
                            isApplication = true;
                            break;
                        }
                        //
                        // Verify user forcely decides to stop this operation
                        //
                        if (bgw.CancellationPending)
                        {
                            e.Cancel = true;
                            BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = nUserBaudRate;
                            throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                        }
                    }
                }
                if (!isApplication)
                {
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = nUserBaudRate;
                }
            }
            catch (IOException x)
            {
                throw new DO_StatusException(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_RS232_UNSUPPORT_BAUDRATE"), x.Message, BRIBERIO.MainForm.BRIBERIOSerialPort.PortName));
            }            
            return isApplication;
        }        
        /// <summary>
        /// Asks the boot code for its version with {N} through QueryCmdForBootCode. An empty string
        /// means the query failed at some step.
        /// </summary>
        public string getBootCodeVersionInformation(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            return QueryCmdForBootCode("{N}", DLPCmds, bgw, e);
        }
        /// <summary>
        /// Turns off the beacon with {C}, without checking the result, then queries {N} and
        /// classifies the reply by substring. An empty reply, or one in the common format with an
        /// unknown platform, throws DO_StatusException. Otherwise the tests run in a fixed order
        /// and the first match wins. nPercentProgress is passed by ref but is only read here.
        /// </summary>
        public BRIBERIOCommonLoader.PRINTER_ARCHITECTURE DetectPrinterArchitecture(DO_DPL DPLCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress)
        {
            string msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_DETECT_PRINTER_ARCHITECTURE_INFOR");
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));            

            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_TURN_OFF_BEACON");
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
            //
            // immersion off BEACON {C}
            // DLP@ prints BEACON OFF in the debug strip
            //
            bSendCommandWithAckResponseOnlyToPrinter("{C}", DPLCmds, bgw);
            //
            // During Immersion boot code dosquery
            // 1) {I-BOOT n.0m mm/dd/yy model} - printer with current boot architecture being DLP v2.0 migration
            // 2) {I-BOOT 3.0     mm/dd/yy model} - printer with current boot architecture being DLP v3.0
            // 3) {I-BOOT 2.0     mm/dd/yy model} - printer with current boot architecture being DLP v2.0
            // otherwise the rest cannot be sure currently is which architecture because printer does not understand I-BOOT
            //
            string BootCodeVersionStr = getBootCodeVersionInformation(DPLCmds, bgw, e);

            // An empty {N} reply throws at once; no other rate is tried in this method.
            if (BootCodeVersionStr.Length == 0)
            {
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_QUERY_BOOT_VERSION_DUE_TO_BAUDRATE"));
            }
            else if (DO_Global.IsVerStringInCommonFormatWithUnknownPlatform(BootCodeVersionStr))
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UNABLE_OBTAIN_PLATFORM_ID");
                msgstr = String.Format(msgstr, BootCodeVersionStr);
                throw new DO_StatusException(msgstr);
            }
            //
            // {BOOT C1.0R0000} {M-BOOT C1.0R0004} {M-BOOT M1.0R0000}
            //
            else if (DO_Global.IsVerStringInCommonFormat(BootCodeVersionStr))
            {
                // IsVerStringInCommonFormatWithUnknownPlatform is tested first, so any string it
                // accepts throws before this test is reached.
                return PRINTER_ARCHITECTURE.PA_C1;
            }
            else if (BootCodeVersionStr.Contains("3.0"))
            {
                return PRINTER_ARCHITECTURE.PA_3;
            }
            //
            // Boot 2.0 Migration {=BOOT 2.0M 05/22/08 PX4D} - P-Family EOF
            //            
            else if (BootCodeVersionStr.Contains("2.0M"))
            {
                // "2.0M" must be tested before "2.0", because any string containing "2.0M" also
                // contains "2.0". "{BOOT 2.0M ...}" therefore yields PA_2_MIGRATION and "{BOOT 2.0
                // ...}" yields PA_2. The "3.0" test runs ahead of both.
                return PRINTER_ARCHITECTURE.PA_2_MIGRATION;
            }
            //
            //{BOOT 2.0}
            //
            else if (BootCodeVersionStr.Contains("2.0"))
            {
                return PRINTER_ARCHITECTURE.PA_2;
            }
            //
            // {= BOOT 1.0M 07/15/09 TLXB}
            //               
            return PRINTER_ARCHITECTURE.PA_1;
        }
        /// <summary>
        /// Finds out what the printer is running, first at the port's current rate and then at each
        /// rate in RS232_BaudRateStrs. Each attempt sends the status query and, if that gets no
        /// answer, a {V} boot query whose reply is matched for "{BOOT 1", "{BOOT 2", "{M-BOOT" or
        /// "{BOOT-M". The first match ends the search and leaves the port at that rate. With three
        /// listed rates there are at most four attempts.
        /// </summary>
        public PRINTER_STATE DetectPrinterStage(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress)
        {
            PRINTER_STATE PrinterStage = PRINTER_STATE.PS_DARK;
            string BootCodeVerStr = "";
            // The starting rate is kept for the cancellation path and the finally block.
            int nCurrentBaudrate = BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate;
            Boolean bBaudRateExhausted = false;            
            
            string msgstr;
            string sepLine = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");

            try
            {
                // Starts at -1 because it is incremented before use, so after the attempt at the
                // starting rate the first switch goes to list entry 0.
                int nBaudrateIdx = -1;                
                while (true)
                {
                    //
                    // Send {Q1111}%**** and check printer response
                    // if {Q1111} is not responsed, Send {V} to determine that printer is in Boot1, Boot2 or M-Boot
                    //
                    if (BRIBERIO.MainForm.QueryPrinterStatus(ref DLPCmds).Length > 0)
                    {
                        // An answer to the status query settles the stage as application; {V} is
                        // not sent in that case.
                        PrinterStage = PRINTER_STATE.PS_APPLICATION;
                        break;
                    }
                    else
                    {
                        msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_CURRENT_PRINTER_STAGE_NOT_APPLICATION");
                        msgstr = String.Format(msgstr, BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(msgstr)));
                    }
                    //
                    // even though printer stage is not Q1111 capable, we are trying to differentiate printer stage is Boot1 or C1, if any 
                    // respond, we have to finish QueryCmd for Boot Code health (RS232 buffer clear-up is extremely important during the query) 
                    //
                    BootCodeVerStr = QueryCmdForBootCode("{V}", DLPCmds, bgw, e);

                    if (BootCodeVerStr.Length > 0)
                    {
                        // The tests run in this order. "{BOOT-M" contains neither "{BOOT 1" nor
                        // "{BOOT 2", so it can match only the third test. A reply that matches
                        // none of them falls through to trying the next rate.
                        if (BootCodeVerStr.Contains("{BOOT 1"))
                        {
                            PrinterStage = PRINTER_STATE.PS_BOOT1;
                            break;
                        }
                        else if (BootCodeVerStr.Contains("{BOOT 2"))
                        {
                            PrinterStage = PRINTER_STATE.PS_BOOT2;
                            break;
                        }
                        //
                        // {M-BOOT M1.0RXXXX} - Boot OS {M-BOOT M1.0RXXXX}
                        // {M-BOOT C1.0RXXXX} - P-Family {M-BOOT C1.0RXXXX}
                        // {BOOT-M C1.0RXXXX} - volt1 {BOOT-M C1.0RXXXX}
                        else if (BootCodeVerStr.Contains("{M-BOOT") || BootCodeVerStr.Contains("{BOOT-M"))
                        {
                            PrinterStage = PRINTER_STATE.PS_M_BOOT;
                            break;
                        }
                    }

                    // Reached when neither query identified a stage at the current rate.
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_CURRENT_PRINTER_STAGE_NOT_BOOT1_OR_BOOT2");
                    msgstr = String.Format(msgstr, BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(msgstr)));
                    //
                    // Verify that user forcely aborts this query operation, restore existing user baudrate
                    //
                    if (bgw.CancellationPending)
                    {
                        // Checked once per unsuccessful attempt, after both queries. The rate is
                        // restored here and again by the finally block, since PrinterStage is
                        // still PS_DARK.
                        e.Cancel = true;
                        //
                        // restore existing baudrate incase no response from printer for all possible baudrates
                        //
                        BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = nCurrentBaudrate;                        
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }
                    //
                    // sending {V} does not retrieve Q1111 and BOOT-1 strings
                    // required further checking baudrate
                    //
                    while (true)
                    {
                        //
                        // this line is to separate proceseed baudrates when open comport doesnt work for a specific baudrate
                        //
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sepLine)));                        
                        // The inner loop skips rates the port refuses. Setting BaudRate may throw
                        // IOException, which is reported, and the next index is tried until one is
                        // accepted or the list runs out.
                        nBaudrateIdx++;

                        // Running past the last entry sets the flag that ends the outer loop with
                        // PS_DARK.
                        if (nBaudrateIdx >= DO_DPL_CommandTypes.RS232_BaudRateStrs.Count())
                        {
                            bBaudRateExhausted = true;
                            break;
                        }

                        try
                        {
                            //
                            // change this-> port Baudrate for '[Q1111}%***" or '{V}' query commands in the next loop
                            //
                            BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = Convert.ToInt32(DO_DPL_CommandTypes.RS232_BaudRateStrs[nBaudrateIdx]); ;
                            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_DETECT_PRINTER_STAGE");
                            msgstr = String.Format(msgstr, BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                            break;
                        }
                        catch (IOException y)
                        {
                            msgstr = y.Message;
                            msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_BAUDRATE_NOT_SUPPORT");
                            msgstr = String.Format(msgstr, DO_DPL_CommandTypes.RS232_BaudRateStrs[nBaudrateIdx], BRIBERIO.MainForm.BRIBERIOSerialPort.PortName);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(msgstr)));
                        }
                    }
                    if (bBaudRateExhausted)
                    {
                        break;
                    }
                    // After each rate change the channel is closed, paused 500 ms and reopened
                    // before the next pair of queries.
                    DLPCmds.CloseCommChannel();
                    Thread.Sleep(500);
                    DLPCmds.OpenCommChannel();
                }//while(true)
            }
            catch (IOException x)
            {
                // Any other IOException during the search is turned into DO_StatusException naming
                // the port; the finally block still restores the rate.
                msgstr = String.Format("DetectPrinterStage(): {0}. Failed to open {1} port.  Check {1} port for correct support of baudrate, parity bit, etc...", x.Message, BRIBERIO.MainForm.BRIBERIOSerialPort.PortName);
                throw new DO_StatusException(msgstr);
            }
            finally
            {
                // Runs on every exit, including exceptions and cancellation, so the starting rate
                // is put back whenever no stage was found. A found stage keeps the rate that
                // produced it.
                if (PrinterStage == PRINTER_STATE.PS_DARK)
                {
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = nCurrentBaudrate;
                }
            }
            return PrinterStage;
        }
        /// <summary>
        /// Reads {N} and requires, anywhere inside the braces, a version of one or two digits, a dot and one
        /// digit, then a platform letter A to X, then four digits. Example: "{12.3B4567}" gives ver
        /// "12.3" and platform "B". Any failure goes through AbortForInvalidDownloadScenario, which
        /// throws, so the method only returns when the firmware matches.
        /// </summary>
        public void ValidateFirmwareArchitectAndPlatformID(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, DO_BinFileContext BinContext)
        {
            string msgstr;
            string BootCodeVersionStr = getBootCodeVersionInformation(DLPCmds, bgw, e);
            //
            // retrieve architecture version and platform id from {BOOT-M 4.0LA1208 08/06/12} or {{BOOT-M C1.0L0000 08/06/12}
            // 
            string MatchPattern = @"\{[^}]*?(?<ver>\d{1,2}\.\d)(?<platform>[A-X])\d{4}[^}]*\}";
            // The lazy [^}]* before the version lets the match start anywhere inside a brace pair.
            // The named groups are used only in the mismatch message below.
            Match result = Regex.Match(BootCodeVersionStr, MatchPattern);

            // A reply with no version and platform in that shape aborts, with the file's expected
            // version and platform in the message.
            if (!result.Success)
            {
                msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_BOOT_INCOMPATIBLE_BOOT_FILE");
                msgstr = String.Format(msgstr, BinContext.getCurrentFirmwarArchitectureVer(), BinContext.getCurrentPlatformID());
                AbortForInvalidDownloadScenario(e, msgstr);
            }
            else
            {
                //
                // Firmware version | PlatformID from file context, ex. 4.0U
                //
                StringBuilder FirmwareVersionPlatformIDBldr = new StringBuilder();
                // The actual check is a plain substring test of the file's version plus platform,
                // for example "4.0" and "U" giving "4.0U", against the whole {N} reply. "{BOOT-M
                // 4.0U1234}" passes for such a file, while a reply reporting 4.0B would abort.
                FirmwareVersionPlatformIDBldr.Append(BinContext.getCurrentFirmwarArchitectureVer());
                FirmwareVersionPlatformIDBldr.Append(BinContext.getCurrentPlatformID());
                if (!BootCodeVersionStr.Contains(FirmwareVersionPlatformIDBldr.ToString()))
                {
                    msgstr = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_BOOT_INCOMPATIBLE_BOOT_FILE_AGAINST_PRINTER_BOOT");
                    msgstr = String.Format(msgstr, result.Groups["ver"].ToString(), result.Groups["platform"].ToString(), 
                                                   BinContext.getCurrentFirmwarArchitectureVer(), BinContext.getCurrentPlatformID());
                    AbortForInvalidDownloadScenario(e, msgstr);
                }
            }
        }
                
        /// <summary>
        /// Marks the worker as cancelled, shows MsgStr in a modal error box titled with the product
        /// name, then throws DO_StatusException with the same text. It never returns normally, so
        /// code after a call to it runs only if the caller catches the exception.
        /// </summary>
        public void AbortForInvalidDownloadScenario(DoWorkEventArgs e, string MsgStr)
        {
            //
            // Preparing update request, cancel background worker
            // stop current working background worker
            //
            e.Cancel = true;
            MessageBox.Show(MsgStr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            throw new DO_StatusException(MsgStr);
        }        
        #endregion
        #endregion
    }
}
