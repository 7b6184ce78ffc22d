/*
 * Code on the main form that talks to a label printer over the configured serial, USB or TCP/IP
 * channel, handles the printer and configuration menu items and the settings tree view, and runs
 * parts of a background query. Most printer calls follow one pattern: get a DO_DPL channel from
 * CreateCommunicationChannelObject, open it, send a command, read the reply, and close the channel
 * in a finally block. DO_StatusException carries user-facing text, and the catch blocks show it in
 * a message box. The protected-mode operations first enter the mode and check for "OK", then send
 * their command and check the echo; once entry has been confirmed, the finally block sends the
 * exit command. The background-job helpers report progress as prefixed text inside
 * BRIBERIOUserState, and they stop on cancellation by setting e.Cancel and throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using System.Management;
using System.Threading;
using ValleVo;
using ValleVo.DO_TCPIP;
using ValleVo.DO_USB;
using ValleVo.DO_RS232;
using System.ComponentModel;
using System.Reflection.Emit;
using System.Diagnostics.CodeAnalysis;

namespace BellaNia
{
    public partial class BRIBERIO : Form
    {
        /// <summary>
        /// Sends CmdStr through QueryByTerminators with the given terminator bytes and returns the
        /// reply text. If a DO_StatusException occurs, its text is shown and "" is returned.
        /// Exceptions of other types propagate, but the channel is still closed by the finally
        /// block.
        /// </summary>
        public string SendQueryByTerminatorsCommandToPrinter(string CmdStr, byte[] Terminators)
        {
            DO_DPL DOPrinter = null;
            string strResults = "";
            string strReceivingMessage = "";

            try
            {
                // No explicit OpenCommChannel call comes before the query here, unlike the other
                // methods in this file that create their own channel.
                DOPrinter = CreateCommunicationChannelObject(ref strReceivingMessage, false);
                strResults = DOPrinter.QueryByTerminators(CmdStr, Terminators);
            }
            catch (DO_StatusException e)
            {
                MessageBox.Show(e.StatusStr, Application.ProductName);
                // Returning from the catch still runs the finally block, so the channel closes
                // first. strResults is still "" because the failed query never assigned it.
                return strResults;
            }
            finally
            {
                if (DOPrinter != null)
                    DOPrinter.CloseCommChannel();
            }

            return strResults;
        }

        /// <summary>
        /// Uses the caller's already-open connection DLPCmds and never opens or closes it. The
        /// steps are: enable protected mode and expect "OK", send CmdStr and expect a reply holding
        /// both "OK" and CmdStr, then leave protected mode in the finally block. Each step is
        /// reported through bgw with a progress value of 0.
        /// </summary>
        public bool SendDOCCommandToPrinter(string CmdStr, DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            bool bRetVal = false;
            // Set only after the printer confirms protected mode, so the exit command is sent only
            // when there is a mode to leave.
            bool bNeederForExit = false;
            string strResponse;
            string strDisplayMsg;
            int nPercentProgress = 0;

            try
            {
                //Enable Protected Mode
                strDisplayMsg = GetTextFromResource("BRIBERIO_DOC_COMMAND_ENTER");
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strDisplayMsg)));
                // A failure here throws before bNeederForExit is set, so the finally block sends
                // nothing.
                if (!DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.DOC_Enable_Command_Str))
                {
                    strDisplayMsg = GetTextFromResource("BRIBERIO_ENTER_PROTECTED_MODE_COMMAND_FAILED");
                    throw new DO_StatusException(strDisplayMsg);
                }

                //Expecting a response OK from the printer when the Printer is in the Protected Mode
                strResponse = DLPCmds.ReadViaCurrentConnection();
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatReceivingStatusMsg(strResponse)));
                // This is a substring test, so any reply that contains "OK" anywhere counts as
                // confirmation.
                if (!strResponse.Contains("OK"))
                {
                    strDisplayMsg = GetTextFromResource("BRIBERIO_READ_PROTECTED_MODE_COMMAND_FAILED");
                    throw new DO_StatusException(strDisplayMsg);
                }
                // From this point on, every path that leaves the try block, including a thrown
                // DO_StatusException, sends the exit command in the finally block.
                bNeederForExit = true;

                //Send the DOC command
                strDisplayMsg = String.Format("Sending DOC command, {0}, to printer.", CmdStr);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strDisplayMsg)));
                if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
                {
                    strDisplayMsg = GetTextFromResource("BRIBERIO_SEND_DOC_COMMAND_FAILED");
                    throw new DO_StatusException(strDisplayMsg);
                }

                strResponse = DLPCmds.ReadViaCurrentConnection();
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatReceivingStatusMsg(strResponse)));
                // The printer must echo the command text, so a reply that contains "OK" but not
                // CmdStr is treated as a failed DOC command.
                if (!strResponse.Contains("OK") || !strResponse.Contains(CmdStr))
                {
                    strDisplayMsg = GetTextFromResource("BRIBERIO_SEND_DOC_COMMAND_FAILED");
                    throw new DO_StatusException(strDisplayMsg);
                }
            }
            catch (DO_StatusException eStatus)
            {
                // The exception is handled here and not rethrown, so control moves on to the
                // finally block, which still tries to leave protected mode.
                MessageBox.Show(eStatus.StatusStr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                // Runs after success, after a caught DO_StatusException, and before any other
                // exception propagates. In every case it acts only if protected mode was entered.
                if (bNeederForExit)
                {
                    //Send Exit Protected Mode Command
                    strDisplayMsg = GetTextFromResource("BRIBERIO_DOC_COMMAND_EXIT");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strDisplayMsg)));
                    // The send result is ignored. Only the reply read next decides the outcome.
                    DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.DOC_Exit_Command_Str);

                    strResponse = DLPCmds.ReadViaCurrentConnection();
                    // bRetVal is assigned only here, from the reply to the exit command.
                    if (strResponse.Contains("OK"))
                    {
                        bRetVal = true;
                    }
                    else
                    {
                        strDisplayMsg = GetTextFromResource("BRIBERIO_SEND_DOC_COMMAND_FAILED_EXIT");
                        MessageBox.Show(strDisplayMsg, Application.ProductName);
                        bRetVal = false;
                    }
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Creates and opens its own channel, asks for the detailed result of the last dot check,
        /// waits the given number of seconds, then makes one read call with the argument 16384. On
        /// a DO_StatusException it shows the text and returns "". The channel is always closed in
        /// the finally block.
        /// </summary>
        public string GetDetailResultForLastDotCheck(Int32 WaitSecondsBeforeReading)
        {
            DO_DPL DOPrinter = null;
            string strResults = "";
            string strReceivingMessage = "";
            try
            {
                DOPrinter = CreateCommunicationChannelObject(ref strReceivingMessage, true);

                // OpenCommChannel reports failure by returning false; that is turned into a
                // DO_StatusException so the single catch block handles it.
                if (!DOPrinter.OpenCommChannel())
                {
                    strReceivingMessage = GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED");
                    throw new DO_StatusException(strReceivingMessage);
                }

                if (!DOPrinter.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.STX_Get_DotCheck_Detail_Result_Str))
                {
                    strReceivingMessage = "Failed to send the command to get the detail result from last Dot Check test";
                    throw new DO_StatusException(strReceivingMessage);
                }

                // Blocks the calling thread for WaitSecondsBeforeReading × 1000 ms. For example, 3
                // gives 3000 ms, and 0 reads immediately. A negative argument makes Thread.Sleep
                // throw ArgumentOutOfRangeException, which this catch block does not handle.
                System.Threading.Thread.Sleep(WaitSecondsBeforeReading * 1000);
                strResults = DOPrinter.ReadViaCurrentConnection(16384);                
            }
            catch (DO_StatusException e)
            {
                MessageBox.Show(e.StatusStr, Application.ProductName);
                return strResults;
            }
            finally
            {
                if (DOPrinter != null)
                    DOPrinter.CloseCommChannel();
            }

            return strResults;
        }

        /// <summary>
        /// Owns its channel from creation to close. It enters protected mode, sends the
        /// set-serial-number command, checks that the reply echoes the number, and leaves protected
        /// mode in the finally block before closing the channel. The return value is set only from
        /// the exit reply, and any failure is shown in a message box.
        /// </summary>
        public bool SendSerialNumberToPrinter(string SerialNumberStr)
        {
            DO_DPL DOPrinter = null;
            bool retValue = false;
            string strReceivingMessage = "";
            string strResponse;
            bool bNeedToDoPostProcess = false;

            try
            {
                DOPrinter = CreateCommunicationChannelObject(ref strReceivingMessage, true);

                if (!DOPrinter.OpenCommChannel())
                {
                    strReceivingMessage = GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED");
                    throw new DO_StatusException(strReceivingMessage);
                }

                //Enter the protected mode
                if (!DOPrinter.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.DOC_Enable_Command_Str))
                {
                    strReceivingMessage = GetTextFromResource("BRIBERIO_ENTER_PROTECTED_MODE_COMMAND_FAILED");
                    throw new DO_StatusException(strReceivingMessage);
                }

                //Expecting a response OK from the printer when the Printer is in the Protected Mode
                strResponse = DOPrinter.ReadViaCurrentConnection();

                // Substring test: any reply containing "OK" confirms protected mode. If it fails,
                // the method throws before bNeedToDoPostProcess is set, so no exit command is
                // sent.
                if (!strResponse.Contains("OK"))
                {
                    strReceivingMessage = GetTextFromResource("BRIBERIO_READ_PROTECTED_MODE_COMMAND_FAILED");
                    throw new DO_StatusException(strReceivingMessage);
                }

                // DOPrinter is already non-null at this point, so the finally block can use it
                // without a null check when this flag is true.
                bNeedToDoPostProcess = true;

                // The full command is the partial prefix, then the serial number, then "\r\n". For
                // example, "AB12" becomes prefix + "AB12\r\n".
                string strCmdToSend = DO_DPL_CommandTypes.DOC_Set_Serial_Number_Partial_Command_Str;

                strCmdToSend += SerialNumberStr;
                strCmdToSend += "\r\n";

                if (!DOPrinter.SendCmdViaCurrentConnection(strCmdToSend))
                {
                    strReceivingMessage = GetTextFromResource("BRIBERIO_SET_SERIAL_NUMBER_FAILED");
                    throw new DO_StatusException(strReceivingMessage);
                }

                strResponse = DOPrinter.ReadViaCurrentConnection();

                // The reply is expected to hold the number in upper case. For example, input
                // "ab12" passes only if "AB12" appears next to "OK".
                if (!strResponse.Contains("OK") || !strResponse.Contains(SerialNumberStr.ToUpper()))
                {
                    strReceivingMessage = GetTextFromResource("BRIBERIO_SET_SERIAL_NUMBER_FAILED");
                    throw new DO_StatusException(strReceivingMessage);
                }
            }
            catch (DO_StatusException e)
            {
                MessageBox.Show(e.StatusStr, Application.ProductName);
            }
            finally
            {
                // The exit command must go out before CloseCommChannel, because it is sent over
                // the same open connection.
                if (bNeedToDoPostProcess)
                {
                    // The send result is ignored; success depends on the reply containing "OK".
                    DOPrinter.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.DOC_Exit_Command_Str);
                    strResponse = DOPrinter.ReadViaCurrentConnection();

                    if (strResponse.Contains("OK"))
                    {
                        retValue = true;
                    }
                    else
                    {
                        strReceivingMessage = GetTextFromResource("BRIBERIO_SET_SERIAL_NUMBER_PROTECTED_MODE_EXIT_FAILED");
                        MessageBox.Show(strReceivingMessage, Application.ProductName);
                        retValue = false;
                    }
                }

                if (DOPrinter != null)
                    DOPrinter.CloseCommChannel();
            }

            return retValue;
        }

        /// <summary>
        /// Opens its own channel and polls for received bytes once per second. It returns the byte
        /// count seen on the last poll, or 0 if none arrived in time. The poll window comes from
        /// PrinterResetDelayStr, which is in milliseconds.
        /// </summary>
        public int WaitForIncomingData()
        {
            DO_DPL DOPrinter = null;
            Int32 bytesInBuffer = 0;
            // Integer division truncates, so "5000" gives 5 polls and "4500" gives 4. A value
            // under 1000 gives 0, so the method returns 0 without polling. Convert.ToInt32 runs
            // outside the try block, so a non-numeric setting throws FormatException to the
            // caller.
            int nMaxRespondWaitingTime = Convert.ToInt32(AppsSettings.PrinterResetDelayStr) / 1000; 

            try
            {
                string strReceiving = "";
                DOPrinter = CreateCommunicationChannelObject(ref strReceiving, false);

                if (!DOPrinter.OpenCommChannel())
                {
                    throw new DO_StatusException(GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                }

                // The post-decrement makes the body run exactly nMaxRespondWaitingTime times.
                // There is a 1-second sleep after each empty poll.
                while (nMaxRespondWaitingTime-- > 0)
                {
                    bytesInBuffer = DOPrinter.BytesToRead();

                    if (bytesInBuffer > 0)
                    {
                        // Leaves as soon as any bytes are waiting. The data is not read here; the
                        // channel is closed with it still pending.
                        break;
                    }

                    Thread.Sleep(1000);
                }

            }
            catch (DO_StatusException e)
            {
                MessageBox.Show(e.StatusStr, Application.ProductName);
                return bytesInBuffer;
            }
            finally
            {
                if (DOPrinter != null)
                    DOPrinter.CloseCommChannel();
            }

            return bytesInBuffer;
        }

        /// <summary>
        /// Reads two boot-code versions into g_Boot1_Version and g_Boot2_Version. It resets the
        /// printer, switches the serial port to 115200 baud, waits for traffic, sends "{V}",
        /// switches to the second boot stage with "{G}", sends "{V}" again, then sends "{R}" and
        /// restores the saved baud rate. Each stage waits 2 seconds and then calls
        /// WaitForIncomingData before querying.
        /// </summary>
        public void GetBootCodeVersions()
        {
            int nPreviousBaudRate = 0;
            string strResult;

            // Saved before anything changes, so it can be restored once the full sequence has run.
            nPreviousBaudRate = BRIBERIOSerialPort.BaudRate;

            Cursor.Current = Cursors.WaitCursor;

            //reset to Application mode
            if (!SendCommandToPrinter(DO_DPL_CommandTypes.STX_KgRB1_Command_Str, false))
            {
                return;
            }
            // Gives the printer 2 seconds after the reset before the port speed changes and
            // polling begins.
            Thread.Sleep(2000);
            // Set on MainForm's port object; the polling and queries that follow go out at this
            // speed.
            MainForm.BRIBERIOSerialPort.BaudRate = 115200;

            //Check communication before reading Boot-code version
            if (WaitForIncomingData() <= 0)
            {
                //Not able to get the Boot1 version information
                g_Boot1_Version = "";
                // Both versions are cleared, because the second boot stage is only reached through
                // the first.
                g_Boot2_Version = "";
                return;
            }
            
            //get the Boot1 first
            strResult = MainForm.SendQueryCommandToPrinter("{V}", 32);
            // The version is the five characters after the first colon. For example, "V:1.23A\r"
            // gives "1.23A". Substring throws ArgumentOutOfRangeException if fewer than five
            // characters follow the colon. Without a colon, the previous value is kept.
            if (strResult.Contains(':'))
            {
                g_Boot1_Version = strResult.Substring(strResult.IndexOf(':') + 1, 5);
            }

            //Send the command to enter the Boot2 mode
            if (!MainForm.SendCommandToPrinter("{G}", false))
            {
                return;
            }
            // Gives the printer 2 seconds to enter the second boot stage before polling again.
            Thread.Sleep(2000);

            //Check communication before reading Boot-code version
            if (WaitForIncomingData() <= 0)
            {
                //Not able to get the Boot2 version information
                g_Boot2_Version = "";
                // Only the second version is cleared; a Boot1 version already read is kept.
                return;
            }

            //get the Boot2 Code Version
            strResult = MainForm.SendQueryCommandToPrinter("{V}", 32);
            if (strResult.Contains(':'))
            {
                // Uses the same five-characters-after-colon rule as the first version.
                g_Boot2_Version = strResult.Substring(strResult.IndexOf(':') + 1, 5);
            }

            //Send the command back to Application mode
            SendCommandToPrinter("{R}", false);

            //Recover the original Baudrate settings
            BRIBERIOSerialPort.BaudRate = nPreviousBaudRate;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Each menu handler in this file calls this first, so a progress form left over from an
        /// earlier background job is closed before new work starts.
        /// </summary>
        public void ForceToCloseIdleProgressForm()
        {
            if ((g_BRIBERIOProgressForm != null) && (!g_BRIBERIOProgressForm.IsDisposed))
            {
                //have to close form to move the indeterminate progressbar to next graphics position; otherwise, it just spins in the same location
                g_BRIBERIOProgressForm.Close();
            }
        }

        #region Menu Command Event Handlers

        /// <summary>
        /// Shows the serial settings dialog on the shared port object. On OK, it saves the settings
        /// to a file under the common data path, remembers the chosen port name, and refreshes the
        /// status label. Cancel leaves the saved settings untouched, although the dialog has
        /// already been given the port by reference.
        /// </summary>
        private void rS232ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();

            // An empty remembered name leaves the port's current name in place.
            if ((g_Selected_RS232_PortName.Length > 0) &&
                (!BRIBERIOSerialPort.PortName.Equals(g_Selected_RS232_PortName)))
                BRIBERIOSerialPort.PortName = g_Selected_RS232_PortName;

            // The port is passed by ref, so the dialog edits BRIBERIOSerialPort directly, and
            // PortName is read back from it after OK.
            DO_RS232ConfigForm RS232_config_form = new DO_RS232ConfigForm(ref BRIBERIOSerialPort);
            if (RS232_config_form.ShowDialog() == DialogResult.OK)
            {
                // The file path is the common data path, then the config subfolder, then the
                // serial-port config file name.
                String serialConfigFullPath = Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);
                serialConfigFullPath = Path.Combine(serialConfigFullPath, BRIBERIO_SERIAL_PORT_CONFIG_FILENAME);
                g_Selected_RS232_PortName = BRIBERIOSerialPort.PortName;
                DO_SerializeSerialPort.SaveSerialConfiguration(BRIBERIOSerialPort, serialConfigFullPath);
                DisplayCommunicationMethodToStatusLabel();
            }
        }

        /// <summary>
        /// Opens the TCP/IP dialog on the current context. On OK, it copies the address string,
        /// port number and send/receive timeouts back into the context, writes it to the TCP/IP
        /// config file, and updates the status label.
        /// </summary>
        private void TCPIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();

            DO_TCPIPConfigForm TCPIP_config_form = new DO_TCPIPConfigForm(g_BRIBERIO_TCPIPContextInformation);
            if (TCPIP_config_form.ShowDialog() == DialogResult.OK)
            {
                byte[] IPAddr = new byte[4];
                IPAddr = TCPIP_config_form.GetIPAddressBytes();
                g_BRIBERIO_TCPIPContextInformation.IPAddressStr = TCPIP_config_form.GetIPAddressStr();
                g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber = TCPIP_config_form.GetPortNumber();
                g_BRIBERIO_TCPIPContextInformation.SendTimeout = TCPIP_config_form.GetSendTimeout();
                g_BRIBERIO_TCPIPContextInformation.ReceiveTimeout = TCPIP_config_form.GetReceiveTimeout();

                String strTCPIPSerializationFileFullPath = Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);
                strTCPIPSerializationFileFullPath = Path.Combine(strTCPIPSerializationFileFullPath, BRIBERIO_TCPIP_CONFIG_FILENAME);

                // Stored under the same config subfolder as the serial settings, with its own file
                // name.
                g_BRIBERIO_TCPIPContextInformation.SerializeTCPIPConfiguration(strTCPIPSerializationFileFullPath);                
                DisplayCommunicationMethodToStatusLabel();
            }
        }

        private void printATestLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();
            // The test-label command is the STX prefix followed by "T" and a CRLF terminator.
            string TestLabelCommand = DO_DPL_CommandTypes.STX_STR + "T\r\n";
            if (!SendCommandToPrinter(TestLabelCommand, true)) {
                return;
            }
        }

        private void printConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();
            string PrintConfigStr = DO_DPL_CommandTypes.STX_Print_Configuration_Command_Str;
            if (!SendCommandToPrinter(PrintConfigStr, true)) {
                return;
            }
        }

        private void printFormFeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();
            string PrintFormFeedStr = DO_DPL_CommandTypes.STX_FormFeed_Command_Str;
            //send a form feed command to the printer
            SendCommandToPrinter(PrintFormFeedStr, true);
        }

        private void printAFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();
            // The dialog starts in the process's current directory, which the previous successful
            // pick changes.
            openFileDialogBRIBERIO.InitialDirectory = Directory.GetCurrentDirectory();

            if (openFileDialogBRIBERIO.ShowDialog() == DialogResult.OK)
            {
                //read the print job from the file
                string strCmd = File.ReadAllText(openFileDialogBRIBERIO.FileName);
                // The whole file is read as text and sent as one command string, with no parsing
                // or splitting.
                SendCommandToPrinter(strCmd, true);

                //Set the current directory for open dialog
                Directory.SetCurrentDirectory(Path.GetDirectoryName(openFileDialogBRIBERIO.FileName));
            }
        }

        #endregion
    
        #region Event Handlers
        private void treeViewBRIBERIO_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // On the first selection SelectedNode is still null, so there is no panel to hide.
            TreeView treeView = sender as TreeView;
            if (treeView.SelectedNode != null)
            {
                // The cast assumes every node in this tree is a
                // BRIBERIOGenericConfigurePrinterTreeNode; any other node type throws
                // InvalidCastException. The outgoing node's panel is hidden here before
                // AfterSelect shows the new one.
                BRIBERIOGenericConfigurePrinterTreeNode gcpTreeNode = (BRIBERIOGenericConfigurePrinterTreeNode)treeView.SelectedNode;

                gcpTreeNode.HidePanelContent();
            }
        }

        /// <summary>
        /// After a node is selected: puts the node's text in the view label, enables Send except
        /// for certain nodes, picks a hint resource by node name, shows the hint, and then shows
        /// the new node's panel.
        /// </summary>
        private void treeViewBRIBERIO_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView treeView = sender as TreeView;
            string strMessageRsc = "BRIBERIO_HINT_BLANK";
            lblDataGridCurrentView.Text = treeView.SelectedNode.Text;
            btnSend.Enabled = true;

            switch (treeView.SelectedNode.Name)
            {
                case BRIBERIO_TREEVIEW_SMART_BATTERY_NAME:
                case BRIBERIO_TREEVIEW_PRINT_HEAD_INFORMATION:
                case BRIBERIO_TREEVIEW_ROOT_NODE_NAME:
                case BRIBERIO_TREEVIEW_MEMORY_NAME:
                    // These four nodes turn Send off. All other nodes leave it on, as set above
                    // the switch.
                    btnSend.Enabled = false;
                    break;
                case BRIBERIO_TREEVIEW_MENU_LANGUAGE_FILE_NAME:
                case BRIBERIO_TREEVIEW_STORED_LABELS_NAME:
                case BRIBERIO_TREEVIEW_IMAGES_NAME:
                case BRIBERIO_TREEVIEW_FONTS_NAME:
                    // The four download-type nodes get the download-speed hint instead of the
                    // blank one.
                    strMessageRsc = "BRIBERIO_HINT_ADJUST_DOWNLOADING_SPEED";
                    break;
                case BRIBERIO_TREEVIEW_RS232_NAME:
                case BRIBERIO_TREEVIEW_BLUETOOTH_NAME:
                case BRIBERIO_TREEVIEW_WIFI_NAME:
                case BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME:
                case BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME:
                case BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME:
                case BRIBERIO_TREEVIEW_LEGACY_DESKTOP_WIFI_SETTING_NAME:
                case BRIBERIO_TREEVIEW_PRINTER_MISC:
                case BRIBERIO_TREEVIEW_AVALANCHE_ENABLER_NAME:
                case BRIBERIO_TREEVIEW_AIRWATCH_NAME:
                case BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME:
                case BRIBERIO_TREEVIEW_HCC_NAME:
                // The listed names share the default path: blank hint, and Send stays enabled.
                default:
                    break;
            }

            DisplayMessageToComponentMessageLabel(strMessageRsc);

            BRIBERIOGenericConfigurePrinterTreeNode gcpTreeNode = (BRIBERIOGenericConfigurePrinterTreeNode)treeView.SelectedNode;
            if (gcpTreeNode != null)
            {
                // Pairs with HidePanelContent in BeforeSelect, so only the new node's panel ends
                // up visible.
                gcpTreeNode.DisplayPanelContent();
            }
        }

        /// <summary>
        /// Get printer image base on the version information that returned from printer.
        /// for example: E4, E2, EA2.
        /// </summary>
        /// <param name="VersionInfor">the Version info of any printer models</param>
        /// <returns>Printer Image for Display</returns>
        private System.Drawing.Bitmap GetImageFromVersionInformation(string VersionInfor)
        {
            // DO_Global turns the version text into a model value. Each model value maps to one
            // bundled resource image, and some models share an image.
            DO_Global.DO_PRINTER_MODEL printerModelEnum = DO_Global.GetPrinterModelByVersionInfor(VersionInfor);
            Bitmap PrinterImages;

            switch (printerModelEnum)
            {
                case DO_Global.DO_PRINTER_MODEL.E_ClassMII:      //"E-Class Mark II", "EH4", "EH-4"
                    PrinterImages = BellaNia.Properties.Resources.E_ClassMII_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.E_ClassMIII_BSC: //"E-Class Mark III BSC", "EA2-00-","EA20","EA22-00-"
                // Both variants of this model use the same image.
                case DO_Global.DO_PRINTER_MODEL.E_ClassMIII_BSC_32MB_SDRAM: //"E-Class Mark III BSC"
                    PrinterImages = BellaNia.Properties.Resources.E_ClassMIII_Bsc_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.E_ClassMIII_BSC_ADV: //"E-Class Mark III BSC +", "EA4-20","EA22-20","EA3-20","EA42-20"
                // The alternate variant shares the image of the main one.
                case DO_Global.DO_PRINTER_MODEL.E_ClassMIII_BSC_ADV_Alternate:
                    PrinterImages = BellaNia.Properties.Resources.E_ClassMIII_BscAdv_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.E_ClassMIII_Pro:     //"E-Class Mark III Professional", "EA3-00-", "EA4-00-"
                    PrinterImages = BellaNia.Properties.Resources.E_ClassMIII_Pro_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.E_ClassMIII_ProPlus:    //"E-Class Mark III Professional", "EA3-00-", "EA4-00-"
                    PrinterImages = BellaNia.Properties.Resources.E_ClassMIII_ProPlus_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.H_Class:                //"H-Class"/"HMT"
                    PrinterImages = BellaNia.Properties.Resources.H_Class_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.S_ClassMII:             // "S-Class Mark II"
                    PrinterImages = BellaNia.Properties.Resources.S_ClassMII_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.S_Class:                // "S-Class"
                    PrinterImages = BellaNia.Properties.Resources.S_Class_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.A_ClassMII:             //"A", "A300", "A300n", "A-Class Mark II", "A-Class2"
                    PrinterImages = BellaNia.Properties.Resources.A_ClassMII_220x220;
                    break;    
                case DO_Global.DO_PRINTER_MODEL.M_ClassMII:             //"M-Class Mark II", "MT06","MT10"
                    PrinterImages = BellaNia.Properties.Resources.M_ClassMII_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.M_ClassMIII:             //"M-Class Mark III"
                    PrinterImages = BellaNia.Properties.Resources.M_ClassMIII_220x220_V2;
                    break;
                case DO_Global.DO_PRINTER_MODEL.MP_Nova4_Mark_II:          //"MP-Nova"
                    PrinterImages = BellaNia.Properties.Resources.MP_Nova_Mark_II_HUE;
                    break;
                case DO_Global.DO_PRINTER_MODEL.MP_Compact4_Mark_III:          //"MP-Compact4"

                    PrinterImages = BellaNia.Properties.Resources.MP_Compact4_Mark_III_220x220_hue;
                    break;
                case DO_Global.DO_PRINTER_MODEL.I_ClassMII:             //"I-Class Mark II"
                    PrinterImages = BellaNia.Properties.Resources.I_ClassMII_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.I_Class:             //"I-Class"
                    PrinterImages = BellaNia.Properties.Resources.I_Class_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.DO_RL4:
                    PrinterImages = BellaNia.Properties.Resources.RL4_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.DO_RL3:
                    PrinterImages = BellaNia.Properties.Resources.RL3_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.PLT:
                    PrinterImages = BellaNia.Properties.Resources.LP3e_220x293;
                    break;
                case DO_Global.DO_PRINTER_MODEL.LP2:
                    PrinterImages = BellaNia.Properties.Resources.RP2_June_2017;
                    break;
                case DO_Global.DO_PRINTER_MODEL.RP3:
                    PrinterImages = BellaNia.Properties.Resources.SAV3_220x220;
                    break;
                case DO_Global.DO_PRINTER_MODEL.RP4:
                    PrinterImages = BellaNia.Properties.Resources.RP4_June_2017;
                    break;
                case DO_Global.DO_PRINTER_MODEL.Unknown:
                // Unknown, and any model value not listed above, falls back to the logo-only
                // image.
                default:
                    PrinterImages = BellaNia.Properties.Resources.DOLogoOnly;
                    break;
            }

            return PrinterImages;
        }

        private void openFileDialogBRIBERIO_FileOk(object sender, CancelEventArgs e)
        {

        }

        private void BRIBERIO_Load(object sender, EventArgs e)
        {
            // Only when the form was started with a remote-launch context: the open-file handler
            // is posted rather than called, so it runs on the UI thread after Load returns.
            if (g_RemoteLaunchContext != null)
            {
                BRIBERIO.WindowsMessageDelegate winMsg = new BRIBERIO.WindowsMessageDelegate(openToolStripMenuItem_Click);
                // The sender is a plain object and the EventArgs is empty, because
                // openToolStripMenuItem_Click is invoked here without a real menu event.
                this.BeginInvoke(winMsg, new object[] { new object(), new EventArgs() });
            }
        }

        /// <summary>
        /// The three formatters prefix progress-log lines: "*** " for errors, "&gt;&gt;&gt; " for
        /// outgoing or status text, and "&lt;&lt;&lt; " for printer replies. For example, "OK"
        /// becomes "&lt;&lt;&lt; OK".
        /// </summary>
        public string FormatSendingErrorStatusMsg(string MsgStr)
        {
            return @"*** " + MsgStr;
        }

        public string FormatSendingStatusMsg(string MsgStr)
        {
            return @">>> " + MsgStr;
        }

        public string FormatReceivingStatusMsg(string MsgStr)
        {
            return @"<<< " + MsgStr;
        }
        #endregion

        #region Asynchronized Background Job
        /// <summary>
        /// Replaces g_BRIBERIOProgressForm with a new form bound to WorkerThread. The previous form
        /// is not closed here; the menu handlers close it first through
        /// ForceToCloseIdleProgressForm.
        /// </summary>
        public void PrepareProgressForm(string MsgStr, BackgroundWorker WorkerThread)
        {
            g_BRIBERIOProgressForm = new BRIBERIO_QueryProgressForm();
            g_BRIBERIOProgressForm.PrepareProgressForm(MsgStr, WorkerThread);
        }

        /// <summary>
        /// Starts a printer query on the background worker. Clicks are ignored while a query runs
        /// or a cancellation is pending. The selected node is restored by name after the tree is
        /// rebuilt, and the status text and progress form are set up before the worker starts.
        /// </summary>
        private void QueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();

            // RunWorkerAsync throws InvalidOperationException on a busy worker; this check
            // prevents that.
            if (QueryBackgroundWorker.IsBusy)
                return;

            if (QueryBackgroundWorker.CancellationPending)
                return;

            // Saved because InitConfigurationTree rebuilds the nodes, so the node is found again
            // by its Name.
            System.Windows.Forms.TreeNode saveSelectedNode = treeViewBRIBERIO.SelectedNode;

            //Redraw tree-view
            InitConfigurationTree();

            if (saveSelectedNode.Name == BRIBERIO_TREEVIEW_ROOT_NODE_NAME)
            {
                treeViewBRIBERIO.SelectedNode = treeViewBRIBERIO.Nodes[BRIBERIO_TREEVIEW_ROOT_NODE_NAME];
            }
            else
            {
                // Assumes non-root nodes are direct children of the first top-level node. The key
                // indexer returns null for a missing name, which leaves nothing selected. Setting
                // SelectedNode raises BeforeSelect and AfterSelect.
                treeViewBRIBERIO.SelectedNode = treeViewBRIBERIO.Nodes[0].Nodes[saveSelectedNode.Name];
            }

            string sMsg = GetTextFromResource("BRIBERIO_QUERY_PRINTER_IN_PROCESS");

            toolStripStatusLabelBRIBERIO.Text = sMsg;
            PrepareProgressForm(sMsg, QueryBackgroundWorker);
            QueryBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Sends the status query over the already-open connection with argument 16 and the DPL
        /// terminator byte. The reply is accepted only if every character is 'Y', 'N', NUL or CR.
        /// For example, "YNNY\r" is returned unchanged, while "YNZ" gives "". An empty reply passes
        /// the check and is returned as "".
        /// </summary>
        public string QueryPrinterStatus(ref DO_DPL DLPCmds)
        {

            string strTmp = "";
            bool bloopok = false;

            strTmp = DLPCmds.QueryViaCurrentConnection(DO_DPL_CommandTypes.SOH_Status_Command_Str, 16, DO_DPL_CommandTypes.DLP_TERMINATOR_BYTE);
            //Verify the response from the printer in the HEX text mode
            bloopok = true;
            foreach (char ch in strTmp)
            {
                if (ch != 'Y' && ch != 'N' && ch != 0x00 && ch != '\r')
                {
                    bloopok = false;
                    break;
                }
            }
            if (bloopok == false)
            {
                strTmp = "";
            }
            return strTmp;
        }

        /// <summary>
        /// Applies only when the communication method string contains the USB virtual-COM name;
        /// otherwise it returns false at once. It looks for the virtual COM port once per second
        /// and reports a countdown. When the port is found under a new name, it repoints the CDC
        /// communication method and the serial port and returns true. If no port turns up before
        /// the countdown ends, it throws.
        /// </summary>
        public bool UpdateUSBVirtualCOMPort(BackgroundWorker bgw, int nPercentProgress, DoWorkEventArgs e)
        {
            bool bRelease = false;
            if (!MainForm.AppsSettings.CommunicationMethodStr.Contains(DO_Global.DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString())) return bRelease;
            try
            {
                string strDisplay = GetTextFromResource("BRIBERIO_USB_VIRTUAL_COM_DETECT_UPDATE_PROGRESS");
                string strMsg;
                string lastPortName = "";
                // The countdown starts from the reset delay in seconds. For example, "5000" gives
                // 5: the loop decrements first, so there are at most four lookups (at 4, 3, 2 and
                // 1), and it throws on reaching 0.
                int cnt = Convert.ToInt32(MainForm.AppsSettings.PrinterResetDelayStr) / 1000;
                do
                {
                    if (bgw.CancellationPending)
                    {
                        // Marks the worker's result as cancelled before throwing, so the caller's
                        // loop sees cancellation on its next check.
                        e.Cancel = true;
                        throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }
                    cnt--;

                    if (cnt == 0)
                    {
                        if (lastPortName.Length > 0)
                        {
                            break;
                        }
                        else
                        {
                            throw new DO_StatusException(GetTextFromResource("BRIBERIO_USB_VIRTUAL_COM_DETECTION_UPDATE"));
                        }
                    }

                    // The resource text is formatted with the remaining count as {0}.
                    strMsg = String.Format(strDisplay, cnt);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strMsg)));

                    System.Threading.Thread.Sleep(1000);
                    lastPortName = DO_USBVirtualCOMPort.FindUSBVirtualCOMPort();
                } while (lastPortName.Length == 0);


                if (lastPortName.Length > 0)
                {
                    strDisplay = GetTextFromResource("BRIBERIO_USB_VIRTUAL_COM_UPDATE_SUCCESS");
                    strMsg = String.Format(strDisplay, lastPortName);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strMsg)));

                    //ensure the current printer reference is up to date
                    if (!MainForm.BRIBERIOSerialPort.PortName.Equals(lastPortName))
                    {
                        // When the found port name differs, the communication method string is
                        // rebuilt and selected for that port before PortName is changed.
                        string strCommunicationMethodStr = MainForm.BuildPortNameForCDCPrinter(lastPortName);
                        MainForm.SelectCDCPrinterCommunicationMethod(bgw, strCommunicationMethodStr);
                        MainForm.BRIBERIOSerialPort.PortName = lastPortName;
                    }
                    
                    bRelease = true;
                }
            }
            catch (DO_StatusException e_ds)
            {
                MessageBox.Show(e_ds.StatusStr, Application.ProductName);
                // The text is shown first and then thrown again as a new DO_StatusException, so
                // each failed attempt inside the caller's retry loop shows its own message box.
                throw new DO_StatusException(e_ds.StatusStr);
            }
            catch (System.IO.IOException eIO)
            {
                // I/O errors are shown and swallowed, and the method returns false.
                MessageBox.Show(eIO.Message, Application.ProductName);
            }
            return bRelease;
        }

        /// <summary>
        /// Runs only after a printer reset has been flagged. It closes the channel, clears the
        /// flag, waits 30 seconds with a per-second count, and then makes up to 180 reconnect
        /// attempts. Each attempt sleeps 4 seconds, refreshes the virtual COM port and tries to
        /// open the channel. After a successful open it waits 5 more seconds and stops. Worst case
        /// is about 30 + 180 × 4 seconds, roughly 12.5 minutes.
        /// </summary>
        public void WaitForVirtualConnectionToBeReady(DO_DPL DLPCmds, BackgroundWorker bgw, DoWorkEventArgs e, int nPercentProgress)
        {
            if (!MainForm.g_bResetPrinterNotification)
            {
                //No reset command sent out, no need to wait for reset
                return;
            }

            // The channel is closed before waiting, so the reconnect attempts below start from a
            // closed state.
            DLPCmds.CloseCommChannel();
            string strMsg;

            int retryPeriod = 30;
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg("Printer will be reset soon...")));
            strMsg = string.Format("Wait {0} seconds for virtual COM port to be re-enumerate by the host...", retryPeriod);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strMsg)));
            // Cleared before the wait, so a later call returns at once unless a new reset is
            // flagged.
            MainForm.g_bResetPrinterNotification = false;

            int totalWaitCycle = retryPeriod;
            while (retryPeriod-- > 0)
            {
                // With a total of 30, the first pass (retryPeriod now 29) shows "1/30" and the
                // last pass (0) shows "30/30".
                strMsg = String.Format("{0}/{1}...", totalWaitCycle - retryPeriod, totalWaitCycle);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strMsg)));
                System.Threading.Thread.Sleep(1000);
                if (bgw.CancellationPending)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }
            }
                
            for (int nLoopCount = 180; nLoopCount > 0; nLoopCount--)
            {

                // Sits outside the inner try, so this cancellation throws out of the method. This
                // includes a cancellation recorded earlier inside UpdateUSBVirtualCOMPort, whose
                // exception the inner catch absorbed.
                if (bgw.CancellationPending)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }

                try
                {
                    System.Threading.Thread.Sleep(4000);

                    UpdateUSBVirtualCOMPort(bgw, nPercentProgress, e);

                    //Retry to get the version information
                    if (DLPCmds.OpenCommChannel())
                    {

                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg("Wait 5 seconds for virtual COM port to be ready...")));
                        System.Threading.Thread.Sleep(5000);

                        break;
                    }
                }
                catch (DO_StatusException e_ds)
                {
                    // Only communication errors produce the countdown message and the extra
                    // 1-second pause. A DO_StatusException with any other code falls through
                    // silently to the next attempt.
                    if (e_ds.Status_code_value == DO_StatusException.DO_StatusException_Code.CommunicationError)
                    {
                        // On the last attempt the failure and port name are reported, and the loop
                        // ends without throwing. The method returns normally, and the failure
                        // appears only in the progress log.
                        if (nLoopCount == 1)
                        {
                            strMsg = GetTextFromResource("BRIBERIO_USB_FAILED_RE_CONNECT");
                            strMsg = String.Format(strMsg, MainForm.BRIBERIOSerialPort.PortName);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingErrorStatusMsg(strMsg)));

                            break;
                        }

                        strMsg = GetTextFromResource("BRIBERIO_USB_WAIT_FOR_BOOTING_UP");
                        strMsg = String.Format(strMsg, nLoopCount);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatReceivingStatusMsg(strMsg)));
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch (Exception)
                {
                }
            }

        }
        #endregion
    }
}
