/*
 * Lets the user edit and send two printer configuration groups, AV and CU, and reads a saved
 * printer configuration file. Each tree node adds a data grid user control to the shared data
 * panel and fills it from a Hashtable on the printer object. When the user sends, the node turns
 * the grid into one group command wrapped in a "Kc" header, "];" and the terminator. The send
 * handler runs on a BackgroundWorker. It builds the command, creates and opens a channel, sends
 * the command, waits for the reply and parses the group into m_Key_Value_Pair_Dictionary,
 * reporting status at each step and closing the channel in finally. The configuration file reader
 * loads the whole file, splits it on CRLF and takes fixed lines by position and other lines by a
 * title they contain.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO.Ports;
using ValleVo;
using ValleVo.DO_Utility;

namespace BellaNia
{
    //!PrinterAvaEnabler Setting 
    internal class BRIBERIOPrinterAvaEnablerSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// C# runs field initializers before the base constructor, so this control already exists
        /// if the base constructor calls an override such as InitUIComponent.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();
        public BRIBERIOPrinterAvaEnablerSettingTreeNode(string NodeName, Panel panel) : base(NodeName, panel)
        {
            // add this to data UI panel
            DataUIPanel.Controls.Add(m_UserControl);
            // Gives the control to the base class through its shared field before InitUIComponent
            // runs.
            m_BasedUserControl = m_UserControl;
            InitUIComponent(); // should be automatically invoked: Designed the code in a way that this is automatically invoked when a node is created
        }
        /// <summary>
        /// The user control is set up first and the grid gets its standard column headers after.
        /// InitUserControl is virtual, so a subclass override runs at this point.
        /// </summary>
        public override void InitUIComponent()
        {
            if (null == m_UserControl)
                return;

            // intiailize user control
            InitUserControl(m_UserControl);

            // initiailize the data grid view
            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView);
        }
        /// <summary>
        /// Lets the base class do its own population, then fills the grid from the AV hashtable on
        /// the printer object. The two true flags go to PopulateDataForCommonGridView unchanged.
        /// </summary>
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            DataGridView dgv = m_UserControl.dataGridView;
            Hashtable hashtable = DLP_printer.m_DPL_KcQQQ_ForAvaEnabler_Dictionary;
            PopulateDataForCommonGridView(dgv, hashtable, true, true);
        }
        /// <summary>
        /// Takes values from the same AV hashtable but passes them to UpdateDataForCommonGridView
        /// instead of PopulateDataForCommonGridView.
        /// </summary>
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            DataGridView dgv = m_UserControl.dataGridView;
            Hashtable hashtable = DLP_printer.m_DPL_KcQQQ_ForAvaEnabler_Dictionary;
            UpdateDataForCommonGridView(dgv, hashtable);
        }
        /// <summary>
        /// Returns either a complete group command or "". The length after the STX plus "KcAV["
        /// header is recorded. If the grid helper appends nothing, the length stays equal to
        /// originalLength and the result is reset to "". Any appended text is closed with "];" and
        /// the terminator.
        /// </summary>
        public override string BuildConfigurationCmd()
        {
            // build the group commmand
            string retStr = ValleVo.DO_DPL_CommandTypes.STX_STR + "KcAV[";

            // record the current Length after creating the partition for the AV group
            int originalLength = retStr.Length;

            // end of partition header
            retStr += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.dataGridView);

            // if the Length is different, 
            if (retStr.Length > originalLength)
                // if there is value in this table
                // close the group command
                retStr += "];" + ValleVo.DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
            else
                retStr = ""; // reset to empty string
            // An empty result has length 0, so the send handler's length check skips sending.
            return retStr;
        }
        /// <summary>
        /// Runs on the worker thread. sender must be the BackgroundWorker, and e.Argument must be
        /// the tree node whose command is sent. Status reaches the UI only as BRIBERIOUserState
        /// objects through ReportProgress, so the worker must have WorkerReportsProgress enabled.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // get the tree node
            BRIBERIOGenericConfigurePrinterTreeNode node = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;
            // get the configuration command
            string cmd = "";
            // Declared outside the try so that finally can close whatever channel object was
            // created, even when a later step throws.
            DO_DPL dpl = null;
            string receiveStr = "";
            string MessageStr = "";
            // Every intermediate message reports 0. Only the completion message reports 100.
            int progress = 0;
            // which message to show?
            // Sending Commands

            try
            {
                #region Build Configuration Cmd
                // The command comes from the node passed in e.Argument, not from this instance.
                cmd = node.BuildConfigurationCmd();
                #endregion
                #region valid command
                // An empty command fails this test. Nothing is then opened, sent or reported, and
                // the handler returns quietly.
                if (cmd.Length > 3) // 3: STX + CommandType + DLP_COMMAND_TERMINATOR
                {
                    // MessageStr is passed by ref so the factory can leave a status text, which is
                    // reported on the next line.
                    dpl = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref MessageStr, false);
                    worker.ReportProgress(progress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MessageStr)));
                    #region Open Communication Channel
                    MessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    worker.ReportProgress(progress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MessageStr)));
                    // A failed open becomes a DO_StatusException, and the catch below reports it
                    // as an error status. finally still closes the channel object.
                    if (!dpl.OpenCommChannel())
                    {
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                    }
                    #endregion

                    #region Send command
                    MessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    // The resource text is a format string, and the command is its argument, so
                    // the status shows exactly what is sent.
                    MessageStr = string.Format(MessageStr, cmd);
                    worker.ReportProgress(progress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MessageStr)));
                    dpl.SendCmdViaCurrentConnection(cmd);
                    #endregion
                    #region Check returned string
                    // Gets the printer's reply for this node from the helper. The helper is given
                    // the worker, the event args, the current progress and the open channel.
                    receiveStr = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(node, worker,
                        e, progress, dpl);
                    worker.ReportProgress(progress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(receiveStr)));
                    #endregion
                    #region update local data
                    // temporarily parse to update the value
                    if (!BRIBERIO.MainForm.g_DPL_PrinterObject.ParseAGroupFromACmdTableForCurrentValueOnly(receiveStr,
                        "AV[", m_Key_Value_Pair_Dictionary))
                    {
                        // Reached when the reply has no AV group that can be parsed. The resource
                        // text becomes the error status through the catch below.
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_PARSE_AVA_GROUP_FAILED"));
                    }
                    #endregion
                    #region Done
                    // Done                    
                    MessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    // Reached only after the send, the wait and the parse have all succeeded.
                    worker.ReportProgress(100,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MessageStr)));
                    #endregion
                }
                #endregion
            }
            catch (DO_StatusException statusstr)
            {
                // Only DO_StatusException is caught. Any other exception leaves the handler after
                // finally has run.
                MessageStr = statusstr.StatusStr;
                worker.ReportProgress(progress,
                    new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MessageStr)));
            }
            finally
            {
                // dpl is still null when the command was empty or when the channel factory threw,
                // so no close is attempted then.
                if (null != dpl)
                    dpl.CloseCommChannel();
            }            
        }
    }
    //!PrinterConfigFile
    // finding the basic way to parse the string
    class BRIBERIOPrinterConfigFile
    {
        /// <summary>
        /// Stays false unless the constructor finds at least five lines.
        /// </summary>
        bool bIsValidConfigFileObj;
        string FileName;
        string PrinterModule;
        string FirmwareVersion;
        string KcCommand;
        string BRIBERIOVersion;
        // new additions for the NetIRA printer: pass phrase, pass key, username, password
        string PassPhrase;
        string PassKey;
        string UserName;
        string Password;
        public bool IsValidConfigFileObj { get { return bIsValidConfigFileObj; } set { bIsValidConfigFileObj = value; } }
        public string FileNameStr { get { return FileName; } set { FileName = value; } }
        public string PrinterModuleStr { get { return PrinterModule; } set { PrinterModule = value; } }
        public string FirmwareVersionStr { get { return FirmwareVersion; } set { FirmwareVersion = value; } }
        public string KcCommandStr { get { return KcCommand; } set { KcCommand = value; } }
        public string BRIBERIOVersionStr { get { return BRIBERIOVersion; } set { BRIBERIOVersion = value; } }
        public string PassPhraseStr { get { return PassPhrase; } set { PassPhrase = value; } }
        public string PassKeyStr { get { return PassKey; } set { PassKey = value; } }
        public string UserNameStr { get { return UserName; } set { UserName = value; } }
        public string PasswordStr { get { return Password; } set { Password = value; } }

        // helper to get the title and content in the setting file
        private string GetKeyValueByKeyTitle(String[] Lines, String KeyTitle)
        {
            // Returns the whole first line that contains KeyTitle anywhere in it, title included.
            // For example, a line "UserName_45:x" comes back as "UserName_45:x". If no line
            // matches, the result is "".
            string returnString = "";
            foreach (String LineString in Lines)
            {
                if (LineString.Contains(KeyTitle))
                {
                    returnString = LineString;
                    // Stopping at the first match means a later line with the same title is
                    // ignored.
                    break;
                }
            }

            return returnString;
        }
        // sample save string:
        // line 0:
        // PM47; -- Module
        // line 1:
        // FV19.19.16488; -- Firmware Version
        // line 2:
        // Kc<group settings>; -- configuration command
        // line 3
        // CTRL-XX-BRIBERIOVersion-KKK;
        public static string NETIRA_CT_VERSION_TITLE = "BRIBERIO Version";
        /// <summary>
        /// GetKeyValueByKeyTitle searches for these titles as substrings, and the line it returns
        /// still includes the title.
        /// </summary>
        public static string PASSPHRASE_47_TITLE = "PassPhrase_47:";
        public static string PASSKEY_64_TITLE = "PassKey_64:";
        public static string USERNAME_45_TITLE = "UserName_45:";
        public static string PASSWORD_46_TITLE = "Password_46:";
        /// <summary>
        /// All reading happens here. The keyed fields start as "", so a file without those titles
        /// leaves them empty. PrinterModule, FirmwareVersion and KcCommand stay null unless the
        /// file has at least five lines.
        /// </summary>
        public BRIBERIOPrinterConfigFile(string Filename)
        {
            FileName = Filename;
            bIsValidConfigFileObj = false;
            BRIBERIOVersion = "";
            PassPhrase = "";
            PassKey = "";
            UserName = "";
            Password = "";

            try
            {
                // FileIO
                byte[] buffer = File.ReadAllBytes(FileName);
                // An empty file returns here with IsValidConfigFileObj still false.
                if (0 == buffer.Length)
                    return; // no need to check
                string OutputStr = DO_String.ConvertByteArrayToString(buffer, buffer.Length);
                if (OutputStr.Length > 0) // a little redundent. Just to be safe
                {
                    // separator
                    string[] separator = new string[1];
                    separator[0] = "\r\n"; // The paragraph stopper
                    // Splits only on CRLF, so a file with bare LF endings becomes a single line,
                    // fails the five-line test and stays invalid. StringSplitOptions.None keeps
                    // empty entries, so blank lines and a trailing CRLF count toward the five.
                    String[] Lines = OutputStr.Split(separator, StringSplitOptions.None);
                    // now start to process it
                    // first pass : must has at least 5 total lines
                    if (Lines != null && Lines.Length >= 5)
                    {
                        // set up the top 3 lines
                        PrinterModule = Lines[0];
                        // Lines are taken by position, so the module, the firmware version and the
                        // Kc command must be the first three lines in that order.
                        FirmwareVersion = Lines[1];
                        KcCommand = Lines[2];
                        // new 5 lines
                        BRIBERIOVersion = GetKeyValueByKeyTitle(Lines, NETIRA_CT_VERSION_TITLE);
                        PassPhrase = GetKeyValueByKeyTitle(Lines, PASSPHRASE_47_TITLE);
                        PassKey = GetKeyValueByKeyTitle(Lines, PASSKEY_64_TITLE);
                        UserName = GetKeyValueByKeyTitle(Lines, USERNAME_45_TITLE);
                        Password = GetKeyValueByKeyTitle(Lines, PASSWORD_46_TITLE);
                        // Valid only means at least five lines were found; any of the keyed values
                        // may still be "".
                        bIsValidConfigFileObj = true;
                    }
                }
            }
            catch (UnauthorizedAccessException unauthException)
            {
                // Access and IO failures are rethrown as DO_StatusException and keep only the
                // original message text.
                throw new DO_StatusException(unauthException.Message);
            }
            catch (IOException ioexceptin)
            {
                throw new DO_StatusException(ioexceptin.Message);
            }
            catch (IndexOutOfRangeException)
            { } // automatically invalid configfile because of image							                            
        }       
    }
    //!PrinterConfigurationUpdgradePackage (KcCU[]) TreeNode Class
    internal class BRIBERIOPrinterConfigurationUpgradePackageTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Created at field initialization, just like the AV node's control, so it exists before
        /// the base constructor runs.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();
        public BRIBERIOPrinterConfigurationUpgradePackageTreeNode(string NodeName, Panel panel) : base(NodeName, panel)
        {
            // add this to data UI panel
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;
            InitUIComponent(); // should be automatically invoked: Designed the code in a way that this is automatically invoked when a node is created
        }       
        /// <summary>
        /// Runs the base setup, then shows SendAutoUpdateRequestButton. InitUIComponent calls this
        /// override, so the button is shown during construction.
        /// </summary>
        public override void InitUserControl(UserControl uc)
        {
            // do the base function
            base.InitUserControl(uc);
            // add more specific controls
            m_UserControl.SendAutoUpdateRequestButton.Visible = true;
        }
        public override void InitUIComponent()
        {
            if (null == m_UserControl)
                return;

            // intiailize user control
            InitUserControl(m_UserControl);

            // initiailize the data grid view
            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView);
        }
        /// <summary>
        /// Same flow as the AV node, but reads the CU hashtable on the printer object.
        /// </summary>
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            DataGridView dgv = m_UserControl.dataGridView;
            Hashtable hashtable = DLP_printer.m_DPL_KcQQQ_ForCU_Dictionary;
            PopulateDataForCommonGridView(dgv, hashtable, true, true);
        }
        /// <summary>
        /// Refreshes the grid from the CU hashtable through UpdateDataForCommonGridView.
        /// </summary>
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            DataGridView dgv = m_UserControl.dataGridView;
            Hashtable hashtable = DLP_printer.m_DPL_KcQQQ_ForCU_Dictionary;
            UpdateDataForCommonGridView(dgv, hashtable);
        }
        /// <summary>
        /// Same shape as the AV builder, with a "KcCU[" header. It returns "" when the grid adds
        /// nothing, and that makes the send handler skip the send.
        /// </summary>
        public override string BuildConfigurationCmd()
        {
            // build the group commmand
            string retStr = ValleVo.DO_DPL_CommandTypes.STX_STR + "KcCU[";

            // record the current Length after creating the partition for the CU group
            int originalLength = retStr.Length;

            // end of partition header
            retStr += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.dataGridView);
            
            // if the Length is different, 
            if (retStr.Length > originalLength)
                // if there is value in this table
                // close the group command
                retStr += "];" + ValleVo.DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
            else
                retStr = ""; // reset to empty string
            return retStr;
        }
        /// <summary>
        /// Follows the same steps as the AV handler. It differs only in parsing the "CU[" group and
        /// in the resource text used when parsing fails.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // get the tree node
            BRIBERIOGenericConfigurePrinterTreeNode node = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;
            // get the configuration command
            string cmd = "";
            DO_DPL dpl = null;
            string receiveStr = "";
            string MessageStr = "";
            int progress = 0;
            // which message to show?
            // Sending Commands

            try
            {
                #region Build Configuration Cmd
                cmd = node.BuildConfigurationCmd();
                #endregion
                #region valid command
                // An empty command from BuildConfigurationCmd fails here, and the handler returns
                // without opening a channel.
                if (cmd.Length > 3) // 3: STX + CommandType + DLP_COMMAND_TERMINATOR
                {
                    dpl = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref MessageStr, false);
                    worker.ReportProgress(progress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MessageStr)));
                    #region Open Communication Channel
                    MessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    worker.ReportProgress(progress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MessageStr)));
                    if (!dpl.OpenCommChannel())
                    {
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                    }
                    #endregion

                    #region Send command
                    MessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    MessageStr = string.Format(MessageStr, cmd);
                    worker.ReportProgress(progress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MessageStr)));
                    dpl.SendCmdViaCurrentConnection(cmd);
                    #endregion
                    #region Check returned string
                    // Gets the printer's reply for this node from the helper. The reply is then
                    // shown and parsed for the "CU[" group into m_Key_Value_Pair_Dictionary.
                    receiveStr = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(node, worker,
                        e, progress, dpl);
                    worker.ReportProgress(progress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(receiveStr)));
                    #endregion
                    #region update local data
                    // temporarily parse to update the value
                    if (!BRIBERIO.MainForm.g_DPL_PrinterObject.ParseAGroupFromACmdTableForCurrentValueOnly(receiveStr,
                        "CU[", m_Key_Value_Pair_Dictionary))
                    {
                        // Raised when the reply has no CU group that can be parsed, and reported
                        // through the catch below.
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_PARSE_CU_GROUP_FAILED"));
                    }
                    #endregion
                    #region Done
                    // Done                    
                    MessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    worker.ReportProgress(100,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MessageStr)));
                    #endregion
                }
                #endregion
            }
            catch (DO_StatusException statusstr)
            {
                MessageStr = statusstr.StatusStr;
                worker.ReportProgress(progress,
                    new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MessageStr)));
            }
            finally
            {
                // Closes the channel whether the steps succeeded or threw, as long as a channel
                // object was created.
                if (null != dpl)
                    dpl.CloseCommChannel();
            }
        }
    }
}
