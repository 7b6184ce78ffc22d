using System;
using ValleVo;
using ValleVo.DO_RS232;
using ValleVo.DO_TCPIP;
using ValleVo.DO_Utility;
using BellaNia.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BellaNia
{
    public partial class BRIBERIO : Form
    {
        #region Helper functions

#region GetWiredEthernetSubGroupLabel
		public string GetWiredEthernetSubGroupLabel()
        {
			// "EW[" is the default label. The models listed below use "WE[" instead.
			string WiredEthernetSubGroupLabelStr = "EW[";
			switch (DO_Global.GetPrinterModelByVersionInfor(g_DPL_PrinterObject.PrinterVersion))
            {
                case DO_Global.DO_PRINTER_MODEL.DO_PRINTER_MODEL_NETIRA:
                case DO_Global.DO_PRINTER_MODEL.DO_PRINTER_MODEL_XILOG:
                case DO_Global.DO_PRINTER_MODEL.DO_PRINTER_MODEL_NETIRA_RL4:
                case DO_Global.DO_PRINTER_MODEL.DO_PRINTER_MODEL_XILOG_RL4:
                case DO_Global.DO_PRINTER_MODEL.DO_PRINTER_MODEL_TAMPA:
                case DO_Global.DO_PRINTER_MODEL.DO_PRINTER_MODEL_MAKITA:
                    {
                        WiredEthernetSubGroupLabelStr = "WE[";
                    }
                    break;

                default:
                    break;
            }

            return WiredEthernetSubGroupLabelStr;
        }
#endregion GetWiredEthernetSubGroupLabel

#region QueryPrinterConfigurationOnly
        /// <summary>
        /// Runs on a BackgroundWorker thread. The send and receive messages are reported at 0%, and
        /// only the final report at 100% carries the tree node names and the image callback for the
        /// UI thread. Failures and cancellation leave by DO_StatusException.
        /// </summary>
        public void QueryPrinterConfigurationOnly(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            const int QUERY_PROGRESS_PERCENTANGE = 0;

            string SendCmdStr;
            string QueryAnswerStr;

            // initialize & cast sender as BackGroundWorker
            BackgroundWorker worker = sender as BackgroundWorker;

            // Report query give full printer configuration
			string QueryFullPrinterConfigurationMsgStr = GetTextFromResource("BRIBERIO_QUERY_PRINTER_CONFIGURATION");

            SendCmdStr = DO_DPL_CommandTypes.STX_KcQQQ_Command_Str;

            QueryFullPrinterConfigurationMsgStr = string.Format(QueryFullPrinterConfigurationMsgStr,
                                                                 SendCmdStr);
            worker.ReportProgress(QUERY_PROGRESS_PERCENTANGE,
                                  new BRIBERIOUserState(FormatSendingStatusMsg(QueryFullPrinterConfigurationMsgStr)));

            // Send <STX>KQQQ command string to printer
            QueryAnswerStr = QueryPrinterKcQQQInformationWithRemoveUnwantedChars(DLPCmds,SendCmdStr);

            if (QueryAnswerStr.Length == 0)
            {
                // No response findings, throw exception and exit the thread
                string BRIBERIOQueryGeneralFailedStr = GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED");
                throw new DO_StatusException(BRIBERIOQueryGeneralFailedStr);
            }

            // A two-character reply whose ASCII bytes are exactly 82 and 17 is treated as the
            // printer's error reply, not as configuration data. Encoding.ASCII turns non-ASCII
            // characters into 63, so only true ASCII replies can match.
            if (QueryAnswerStr.Length == 2)
            {
                byte[] AnswerStrArray = Encoding.ASCII.GetBytes(QueryAnswerStr);
                if (AnswerStrArray[0] == 82 &&
                    AnswerStrArray[1] == 17)
                {
                    // error code response, throw exception and exit the thread
                    string BRIBERIOQueryGeneralFailedStr = GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED");
                    throw new DO_StatusException(BRIBERIOQueryGeneralFailedStr);
                }
            }


            // Report query give full printer configuration
            worker.ReportProgress(QUERY_PROGRESS_PERCENTANGE,
                                  new BRIBERIOUserState(FormatReceivingStatusMsg(QueryAnswerStr)));

            // Remove the Escape control code, because the Escape control code exists in query response only
            QueryAnswerStr = g_DPL_PrinterObject.RemoveEscCharsFrString(QueryAnswerStr);

            // parse the configuration information, including the sensor calibration data
            g_DPL_PrinterObject.ParseConfigurationInformation
                (QueryAnswerStr, /*bIncludeSensorCalibrationData:*/ true);

            // A reply made only of escape characters is empty after stripping and is rejected
            // here.
            if (QueryAnswerStr.Length == 0)
            {
                // No response findings, throw exception and exit the thread
                string BRIBERIOQueryGeneralFailedStr = GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED");
                throw new DO_StatusException(BRIBERIOQueryGeneralFailedStr);
            }

            // Cancellation is checked only once, after the whole query. e.Cancel is set before
            // throwing so the worker result reports a cancel.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
                string BRIBERIOQueryAbortByUserStr = GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                throw new DO_StatusException(BRIBERIOQueryAbortByUserStr);
            }
            else
            {
                List<string> CreateListOfTreeNodesFrPrinterConfigurationResponse
                             = new List<string>();
                this.CreateListOfNodeNameForTreeView(ref CreateListOfTreeNodesFrPrinterConfigurationResponse);

                // ReportProgress is raised on the thread that started the worker, which lets the
                // helper touch the tree and picture box.
                worker.ReportProgress(100,    // 100% (done)
                                      new BRIBERIOUserState(CreateListOfTreeNodesFrPrinterConfigurationResponse,
                                                        this.UpdatePrinterImage, // Update printer image
                                                        false));
            }
        }
#endregion QueryPrinterConfigurationOnly

        public void PopulateDataFromConfigurationFile(string PrinterConfigFileStr, bool bIncludeSensorCalibrationData)
        {
            // Parse the Printer Description, Firmware Version and PassPhase to initialize our DO_DPL class
            BRIBERIOPrinterConfigFile PrinterConfigObject = new BRIBERIOPrinterConfigFile(PrinterConfigFileStr);
            // Init clears the previous printer state first, so values absent from the file do not
            // carry over from an earlier query or load.
            g_DPL_PrinterObject.Init();
            // Rebuilds PrinterVersion as "VER: <module>, <firmware>", e.g. "VER: M410,
            // 2.02us0.30". This is the shape the non-RL branch of SaveConfigurationToConfigFile
            // parses when the file is saved again.
            g_DPL_PrinterObject.PrinterVersion = string.Format("VER: {0}, {1}",
                                                               PrinterConfigObject.PrinterModuleStr,
                                                               PrinterConfigObject.FirmwareVersionStr);
            // A configuration file carries no printer key, so a fixed placeholder is stored.
            g_DPL_PrinterObject.PrinterKey = "N/A";

            // Remove the Escape (<ESC>) characters and parse the configuration code into the Printer DPL structure
            PrinterConfigObject.KcCommandStr =
                g_DPL_PrinterObject.RemoveEscCharsFrString(PrinterConfigObject.KcCommandStr);
            g_DPL_PrinterObject.ParseConfigurationInformation
                (PrinterConfigObject.KcCommandStr, bIncludeSensorCalibrationData);

            // Update the printer's PASSPHRASE_47_TITLE, PASSKEY_64_TITLE, USERNAME_45_TITLE, and PASSWORD_46_TITLE
            g_DPL_PrinterObject.m_Passphrase = PrinterConfigObject.PassPhraseStr.Replace(BRIBERIOPrinterConfigFile.PASSPHRASE_47_TITLE, "");
            g_DPL_PrinterObject.m_Passkey = PrinterConfigObject.PassKeyStr.Replace(BRIBERIOPrinterConfigFile.PASSKEY_64_TITLE, "");
            g_DPL_PrinterObject.m_username = PrinterConfigObject.UserNameStr.Replace(BRIBERIOPrinterConfigFile.USERNAME_45_TITLE, "");
            g_DPL_PrinterObject.m_password = PrinterConfigObject.PasswordStr.Replace(BRIBERIOPrinterConfigFile.PASSWORD_46_TITLE, "");

            // Decyrpt the Network PassPhraseStr, PassKeyStr, and the AP AccountName and AccountPassword
            g_DPL_PrinterObject.DecryptCredentialInformation();

            // Update the tree view and click all configuration nodes available
            BRIBERIOGenericConfigurePrinterTreeNode ConfigPrinterTreeNode;
            // Node keys to populate. Order matters only in that the root is filled after all of
            // these.
            List<string> NodeNameList = new List<string> 
			{
                BRIBERIO_TREEVIEW_MEDIA_LABEL_NAME,
                BRIBERIO_TREEVIEW_SYSTEM_NAME,
                BRIBERIO_TREEVIEW_CONTROL_NAME,
                BRIBERIO_TREEVIEW_PRINTER_MISC,
                BRIBERIO_TREEVIEW_SENSOR_NAME,
                BRIBERIO_TREEVIEW_MEMORY_NAME,
                BRIBERIO_TREEVIEW_IMAGES_NAME,
                BRIBERIO_TREEVIEW_FONTS_NAME,
                BRIBERIO_TREEVIEW_STORED_LABELS_NAME,
                BRIBERIO_TREEVIEW_MENU_LANGUAGE_FILE_NAME,
                BRIBERIO_TREEVIEW_RS232_NAME,
                BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME,
                BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME,
                BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME,
                BRIBERIO_TREEVIEW_LEGACY_DESKTOP_WIFI_SETTING_NAME,
                BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME,
				BRIBERIO_TREEVIEW_AIRWATCH_NAME,
				BRIBERIO_TREEVIEW_HCC_NAME,
				BRIBERIO_TREEVIEW_AVALANCHE_ENABLER_NAME,
				BRIBERIO_TREEVIEW_WIFI_NAME,
                BRIBERIO_TREEVIEW_BLUETOOTH_NAME
            };

            foreach(string NodeName in NodeNameList)
            {
                // Nodes[key] returns null when no child has that name, so categories this tree
                // lacks are skipped. Every child found must be a
                // BRIBERIOGenericConfigurePrinterTreeNode, or the cast throws.
                ConfigPrinterTreeNode
                    = (BRIBERIOGenericConfigurePrinterTreeNode)this.treeViewBRIBERIO.Nodes[0].Nodes[NodeName];
                if (ConfigPrinterTreeNode != null)
                {
                    ConfigPrinterTreeNode.populateData(g_DPL_PrinterObject);
                }
            }

            // main root menu is the last one to be updated
            ConfigPrinterTreeNode 
                = (BRIBERIOGenericConfigurePrinterTreeNode)treeViewBRIBERIO.Nodes[0];
            ConfigPrinterTreeNode.populateData(g_DPL_PrinterObject);

            // Sets a control's image directly, so this method must run on the UI thread.
            this.UpdatePrinterImage(null);
        }

        /// <summary>
        /// The unused object parameter lets this method be passed as the callback in the progress
        /// state built by QueryPrinterConfigurationOnly.
        /// </summary>
        public void UpdatePrinterImage(object obj)
        {
            this.pictureBoxPrinter.Image = GetImageFromVersionInformation(g_DPL_PrinterObject.PrinterVersion);
        }

        #endregion Read Configure From Printer Tool Strip

        #region File Navigation Tool Strip

        #region Query Printer Handlers

        /// <summary>
        /// The worker runs QueryPrinter with the argument given to RunWorkerAsync, wrapped by the
        /// shared helper.
        /// </summary>
        private void QueryBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_BackgroundWorkerHelper.DoWork(sender, e, QueryPrinter, e.Argument);
        }

        private void QueryBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            m_BackgroundWorkerHelper.ProgressChanged(sender, e, "BRIBERIO_QUERY_PRINTER_DONE");
        }

        private void QueryBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_BackgroundWorkerHelper.RunWorkerCompleted(sender, e, "BRIBERIO_QUERY_PRINTER_DONE");
            // Runs whether the query succeeded, failed or was cancelled, and shows whatever radio
            // state the printer object currently holds.
            UpdateRadioPowerStateInforForToolBar();
        }
        #endregion BackgroundWorkder for Querying the Printer




        private void UpdateRadioPowerStateInforForToolBar()
        {
            string RadioStrMessage;
            if (g_DPL_PrinterObject.GetRadioStatus() == true)
            {
                this.toolStripRadioPowerStateButton.Image = global::BellaNia.Properties.Resources.wifi_on;
                RadioStrMessage = GetTextFromResource("BRIBERIO_RADIO_STATUS_ON");
            }
            else
            {
                this.toolStripRadioPowerStateButton.Image = global::BellaNia.Properties.Resources.wifi_off;
                RadioStrMessage = GetTextFromResource("BRIBERIO_RADIO_STATUS_OFF");
            }
            this.toolStripRadioPowerStateLabel.Text = RadioStrMessage;
        }
        #endregion File Navigation Tool Strip

        #region Configure Printer Tree Handlers

        #region Button for sending information to Printer
        /// <summary>
        /// Requires a selected node of type BRIBERIOGenericConfigurePrinterTreeNode. Both the message
        /// lookups and the worker argument depend on it.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            // Do not start the BackgroundWorker if it's already running!
            if (SendBackgroundWorker.IsBusy) { return; }

            // Do not start the BackgroundWorker if it's told to cancel, but has not yet cancelled
            if (SendBackgroundWorker.CancellationPending) { return; }

            // get the first message ID regarding starting task description
            string StartMsgIDForTaskDescriptionByTreeNodeStr 
                   = ((BRIBERIOGenericConfigurePrinterTreeNode)this.treeViewBRIBERIO.SelectedNode).
                      GetStartMsgIDForTaskDescriptionByTreeNode();

            // update tool strip to start task
            this.toolStripStatusLabelBRIBERIO.Text
                = GetTextFromResource(StartMsgIDForTaskDescriptionByTreeNodeStr);

            // Prepare the ProgressForm
            PrepareProgressForm(this.toolStripStatusLabelBRIBERIO.Text,
                                this.SendBackgroundWorker);

            // Start the asynchronous on different thread operation
            SendBackgroundWorker.RunWorkerAsync
                (this.treeViewBRIBERIO.SelectedNode as BRIBERIOGenericConfigurePrinterTreeNode);
        }
        #endregion Button for sending information to Printer

        #region Configure Printer Tree Handlers
        private void SendBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the node passed by btnSend_Click. The node's own handler does the send
            // on the worker thread.
            BRIBERIOGenericConfigurePrinterTreeNode SelectedNode 
                = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;
            SelectedNode.BackGroundWorkderForSendEventHandler(sender, e);
        }
      
        private void SendBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The send worker's progress also carries updated data, hence the UpdateData variant
            // of the helper.
            m_BackgroundWorkerHelper.ProgressChangedWithUpdateData(sender, e, "BRIBERIO_UPDATE_PRINTER_INFORMATION");
        }

        /// <summary>
        /// Reads the tree selection at completion time. The node passed to RunWorkerAsync is not
        /// used here, so a selection changed during the send picks the message.
        /// </summary>
        private void SendBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // get the first messege ID regarding outcome of the send operation
            string DoneMsgIDForTaskDescriptionByTreeNodeStr
                   = ((BRIBERIOGenericConfigurePrinterTreeNode)this.treeViewBRIBERIO.SelectedNode).
                      GetDoneMsgIDForTaskDescriptionByTreeNode();

            m_BackgroundWorkerHelper.RunWorkerCompleted(sender, e, DoneMsgIDForTaskDescriptionByTreeNodeStr);
        }
        #endregion Configure Printer Tree Handlers

        #endregion Configure Printer Tree Handlers

        #region Printer Configuration Tool Strip Handlers
        private void Boot2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            // Returns silently while either boot download is marked active, so a second loader
            // cannot start on the same link.
            if (g_Boot1Download_Active || g_Boot2Download_Active)
            {
                return;
            }
            else
            {
                // The drag-and-drop path instead sets AppsSettings.Boot1FileStr or Boot2FileStr
                // and passes true.
                BRIBERIOBoot1Boot2LoaderForm PrinterBootForm = new BRIBERIOBoot1Boot2LoaderForm(false);
                PrinterBootForm.ShowDialog();
            }
            return;
        }

        private void firmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            if (g_FirmwareDownload_Active)
            {
                return;
            }
            else
            {
                BRIBERIO_FirmwareLoaderForm PrinterFirmwareForm = new BRIBERIO_FirmwareLoaderForm(false);
                PrinterFirmwareForm.ShowDialog();
            }
            return;
        }
        #endregion Printer Configuration Tool Strip Handlers

        #region Tool Menu Handlers

        #region SaveSettingsToolStripMenuItem_Click
        private void SaveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            // Writes to the common data folder, whereas the options dialog saves to
            // MainForm.GetApplicationConfigurationFileName().
            string AppsConfigFilePath = Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);

            AppsConfigFilePath = Path.Combine(AppsConfigFilePath, BRIBERIO_APP_SETTINGS_CONFIG_FILENAME);
            AppsSettings.SaveAppSettings(AppsConfigFilePath);

            // Update the DOSerialPort settings, and Store the Serial Port Configuration file
            AppsConfigFilePath = Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);

            AppsConfigFilePath = Path.Combine(AppsConfigFilePath, BRIBERIO_SERIAL_PORT_CONFIG_FILENAME);
            // An empty selection keeps the port name already in BRIBERIOSerialPort.
            // g_Selected_RS232_PortName must not be null.
            if ((g_Selected_RS232_PortName.Length > 0) &&
                (BRIBERIOSerialPort.PortName != g_Selected_RS232_PortName))
            {
                BRIBERIOSerialPort.PortName = g_Selected_RS232_PortName;
            }
            DO_SerializeSerialPort.SaveSerialConfiguration(BRIBERIOSerialPort,
                                                           AppsConfigFilePath);
        }
        #endregion SaveSettingsToolStripMenuItem_Click

        private void SetSelectedControlCodeValues(string SOHValueStr, string STXValueStr,
                                                  string CRValueStr, string ESCValueStr)
        {
            // Normalises each value to bare hex digits. For example "0x02" becomes "02", "0X1B"
            // becomes "1b" and "2" becomes "02". Replace removes every "0x", and PadLeft never
            // shortens, so longer input passes through unchanged.
            string SOHStr = SOHValueStr.ToLower().Replace("0x", "").PadLeft(2, '0');
            string STXStr = STXValueStr.ToLower().Replace("0x", "").PadLeft(2, '0');
            string ESCStr = ESCValueStr.ToLower().Replace("0x", "").PadLeft(2, '0');
            string CRStr = CRValueStr.ToLower().Replace("0x", "").PadLeft(2, '0');
            // set the value of each control code characters
            DO_DPL_CommandTypes.SetValueForEachControlCode(DO_String.HexString2Ascii(SOHStr),
                                                           DO_String.HexString2Ascii(STXStr),
                                                           DO_String.HexString2Ascii(ESCStr),
                                                           DO_String.HexString2Ascii(CRStr));
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            BRIBERIO_ApplicationSettingOptionsForm ApplicationSettingOptionsForm;
            ApplicationSettingOptionsForm = new BRIBERIO_ApplicationSettingOptionsForm();
            // the editable variable from the form
            ApplicationSettingOptionsForm.AutoCloseProgressForm
                = AppsSettings.AutoCloseProgressFormStr;
            ApplicationSettingOptionsForm.DataBlockSize
                = AppsSettings.BlockDataSizeStr;
            ApplicationSettingOptionsForm.TransmissionDelay
                = AppsSettings.TransmissionDelayStr;
            ApplicationSettingOptionsForm.PrinterResetDelay
                = AppsSettings.PrinterResetDelayStr;
            ApplicationSettingOptionsForm.PrinterConfigFilesFolder
                = AppsSettings.PrinterConfigFilesFolderStr;
            ApplicationSettingOptionsForm.SwitchingBaudrateDelay
                = AppsSettings.SwitchingBaudRateDelayStr;
            // ControlCodeMode
            // SOHValueStr, STXValueStr, CRValueStr, ESCValueStr
            ApplicationSettingOptionsForm.ControlCodeMode = AppsSettings.ControlCodeMode;
            ApplicationSettingOptionsForm.SOHValueStr = AppsSettings.SOHValueStr;
            ApplicationSettingOptionsForm.STXValueStr = AppsSettings.STXValueStr;
            ApplicationSettingOptionsForm.CRValueStr = AppsSettings.CRValueStr;
            ApplicationSettingOptionsForm.ESCValueStr = AppsSettings.ESCValueStr;

            // Display form
            if (ApplicationSettingOptionsForm.ShowDialog() == DialogResult.OK)
            {
                AppsSettings.AutoCloseProgressFormStr
                    = ApplicationSettingOptionsForm.AutoCloseProgressForm;
                AppsSettings.BlockDataSizeStr
                    = ApplicationSettingOptionsForm.DataBlockSize;
                AppsSettings.TransmissionDelayStr
                    = ApplicationSettingOptionsForm.TransmissionDelay;
                AppsSettings.PrinterResetDelayStr
                    = ApplicationSettingOptionsForm.PrinterResetDelay;
                AppsSettings.PrinterConfigFilesFolderStr
                    = ApplicationSettingOptionsForm.PrinterConfigFilesFolder;
                AppsSettings.SwitchingBaudRateDelayStr
                    = ApplicationSettingOptionsForm.SwitchingBaudrateDelay;
                if (g_BRIBERIOProgressForm != null)
                {
                    // Convert.ToBoolean accepts only "True" or "False" (any case, trimmed) and
                    // throws FormatException on other text.
                    g_BRIBERIOProgressForm.AutoCloseFormCB.Checked
                        = Convert.ToBoolean(AppsSettings.AutoCloseProgressFormStr);
                }

                // save the control codes
                AppsSettings.ControlCodeMode = ApplicationSettingOptionsForm.ControlCodeMode;
                AppsSettings.SOHValueStr = ApplicationSettingOptionsForm.SOHValueStr;
                AppsSettings.STXValueStr = ApplicationSettingOptionsForm.STXValueStr;
                AppsSettings.CRValueStr = ApplicationSettingOptionsForm.CRValueStr;
                AppsSettings.ESCValueStr = ApplicationSettingOptionsForm.ESCValueStr;
                SetSelectedControlCodeValues(AppsSettings.SOHValueStr, AppsSettings.STXValueStr,
                                             AppsSettings.CRValueStr, AppsSettings.ESCValueStr);

                DisplayCommunicationMethodToStatusLabel();

                // Store the Application Configuration file
                if (ApplicationSettingOptionsForm.isSaveAppSettingFile() == true)
                {
                    AppsSettings.SaveAppSettings(MainForm.GetApplicationConfigurationFileName());
                }
            }
        }

        private void setDefaultSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            BRIBERIO_SetDefaultSettingForm SetDefaultSettingForm = new BRIBERIO_SetDefaultSettingForm();
            SetDefaultSettingForm.ShowDialog();
        }

        private void setInputModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            BRIBERIO_SetInputMode SetInputModeForm = new BRIBERIO_SetInputMode();
            SetInputModeForm.ShowDialog();
        }

        private void sendCurrentSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            BRIBERIO_SetCurrentSettingsForm SetCurrentSettingsForm = new BRIBERIO_SetCurrentSettingsForm();
            SetCurrentSettingsForm.ShowDialog();
        }
        #endregion Tool Menu Handlers

        #region SaveConfigurationToConfigFile
        /// <summary>
        /// File layout, each item followed by CRLF: model line, firmware line, Kc configuration
        /// command plus a blank line, "BRIBERIO Version x" plus a blank line, then four title+value
        /// credential blocks, each plus a blank line. PopulateDataFromConfigurationFile reads back
        /// the model, firmware, command and the four credential titles.
        /// </summary>
        private void SaveConfigurationToConfigFile(string FileName, object sender)
        {
            byte[] CRLF = new byte[] { 0x0D, 0x0A };
            FileStream ConfigFileWriter = null;

            try
            {
                string ErrorInfoStr;

                // Check if the printer's firmware is available
                if (g_DPL_PrinterObject.PrinterVersion == null ||
                    g_DPL_PrinterObject.PrinterVersion.Length < 1)
                {
                    ErrorInfoStr = GetTextFromResource("BRIBERIO_MISSING_FIRMWARE_INFORMATION");
                    throw new DO_StatusException(FormatSendingErrorStatusMsg(ErrorInfoStr));
                }

                ConfigFileWriter = new FileStream(FileName, FileMode.Create);

                string Temp;
                // Parse the version information
                int StartIndex;
                int EndIndex;
                if (g_DPL_PrinterObject.PrinterVersion.Contains("RL3") ||
                    g_DPL_PrinterObject.PrinterVersion.Contains("RL4"))
                {
                    // RL3: LP3, RL4: LP4
                    StartIndex = g_DPL_PrinterObject.PrinterVersion.IndexOf(": ")
                                 + (": ").Length;
                    // On this branch the model ends, and the firmware part begins, two characters
                    // before the first '.' after ": ". For "VER: LP4 2.00v0.26", StartIndex is 5,
                    // the dot is at 10 and EndIndex is 8. That gives model "LP4" and firmware "
                    // 2.00v0.26", which is trimmed only at its end.
                    EndIndex = g_DPL_PrinterObject.PrinterVersion.IndexOf(".", StartIndex) - 2;

                    Temp = g_DPL_PrinterObject.PrinterVersion.Substring(StartIndex, EndIndex - StartIndex);
                    // Printer Module Version LP3, LP4
                    ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                    ConfigFileWriter.Write(CRLF, 0, CRLF.Length);

                    // Printer Version 2.00v0.26
                    Temp = g_DPL_PrinterObject.PrinterVersion.Substring(EndIndex,
                                                                        g_DPL_PrinterObject.PrinterVersion.Length - EndIndex);
                    // Removes only trailing NULs, spaces and line breaks from the firmware part.
                    Temp = Temp.TrimEnd('\0', ' ', '\n', '\r');
                    ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                    ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                }
                else
                {
                    // Expects the "VER: <model>, <firmware>" form that
                    // PopulateDataFromConfigurationFile also builds, trimmed at its end as
                    // QueryPrinter leaves it. For "VER: M410, 2.02us0.30", StartIndex is 5 and
                    // EndIndex is 9. That gives model "M410" and firmware "2.02us0.30".
                    StartIndex = g_DPL_PrinterObject.PrinterVersion.IndexOf(": ") + 2;
                    EndIndex = g_DPL_PrinterObject.PrinterVersion.IndexOf(",", StartIndex);
                    if (EndIndex == -1)
                    {
                        ErrorInfoStr = GetTextFromResource("BRIBERIO_MISSING_MODEL_INFORMATION_FR_VERSION");
                        ErrorInfoStr = string.Format(ErrorInfoStr, g_DPL_PrinterObject.PrinterVersion);
                        throw new DO_StatusException(FormatSendingErrorStatusMsg(ErrorInfoStr));
                    }

                    Temp = g_DPL_PrinterObject.PrinterVersion.Substring(StartIndex, EndIndex - StartIndex);
                    // Printer Version : M410, TX200, etc
                    ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                    ConfigFileWriter.Write(CRLF, 0, CRLF.Length);

                    // Printer Firmware Version : 2.02us0.30
                    Temp = g_DPL_PrinterObject.PrinterVersion.Substring(EndIndex + 2);
                    ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                    ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                }

                // Generate the Printer Configuration file
                // + add the Printer configuration information
                string NetiraConfigCmd = g_DPL_PrinterObject.BuildKcConfigurationCmd(false, false);
                // The byte count is the string's character count. This relies on
                // ConvertStringToByteArray producing one byte per character; otherwise the write
                // is cut short or throws. The same applies to the four credential writes below.
                ConfigFileWriter.Write(DO_String.ConvertStringToByteArray(NetiraConfigCmd), 0,
                                       NetiraConfigCmd.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);

                // + add the Printer configuration program information
                Temp = string.Format("BRIBERIO Version {0}", Assembly.GetExecutingAssembly().
                            GetName().Version.ToString());
                ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);

                // + add the Printer Network Passphase, Passkey, UserName and Password
                g_DPL_PrinterObject.EncryptCredentialInformation();
                // EncryptCredentialInformation rewrites the in-memory credential fields. The
                // Decrypt call after the last block must run so the tree and later sends see plain
                // values again. That call is not inside the finally.
                Temp = BRIBERIOPrinterConfigFile.PASSPHRASE_47_TITLE;
                ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                ConfigFileWriter.Write(DO_String.ConvertStringToByteArray(g_DPL_PrinterObject.m_Passphrase), 0,
                                       g_DPL_PrinterObject.m_Passphrase.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);

                Temp = BRIBERIOPrinterConfigFile.PASSKEY_64_TITLE;
                ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                ConfigFileWriter.Write(DO_String.ConvertStringToByteArray(g_DPL_PrinterObject.m_Passkey), 0,
                                       g_DPL_PrinterObject.m_Passkey.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);

                Temp = BRIBERIOPrinterConfigFile.USERNAME_45_TITLE;
                ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                ConfigFileWriter.Write(DO_String.ConvertStringToByteArray(g_DPL_PrinterObject.m_username), 0,
                                       g_DPL_PrinterObject.m_username.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);

                Temp = BRIBERIOPrinterConfigFile.PASSWORD_46_TITLE;
                ConfigFileWriter.Write(Encoding.ASCII.GetBytes(Temp), 0, Temp.Length);
                ConfigFileWriter.Write(DO_String.ConvertStringToByteArray(g_DPL_PrinterObject.m_password), 0,
                                       g_DPL_PrinterObject.m_password.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                ConfigFileWriter.Write(CRLF, 0, CRLF.Length);
                g_DPL_PrinterObject.DecryptCredentialInformation();

                //Done with all tasks, Flush and close
                ConfigFileWriter.Close();
            }
            catch (UnauthorizedAccessException UnauthorizedAccessEx)
            {
                MessageBox.Show(UnauthorizedAccessEx.Message, sender.ToString(),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            catch (DO_StatusException BRIBERIOGenericEx)
            {
                // StatusStr already carries the formatted error text.
                MessageBox.Show(BRIBERIOGenericEx.StatusStr, sender.ToString());
            }
            finally
            {
                if (ConfigFileWriter != null)
                {
                    // Closing an already closed FileStream is allowed, so this also runs after the
                    // normal Close on success.
                    ConfigFileWriter.Close();
                }
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            BRIBERIOSaveFileDialog.InitialDirectory = AppsSettings.PrinterConfigFilesFolderStr;

            if (BRIBERIOSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveConfigurationToConfigFile(BRIBERIOSaveFileDialog.FileName, sender);
            }
        }
        #endregion SaveConfigurationToConfigFile

        private void printerDemoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            // show the printer demo form, for any link setting, but RS232 or Ethernet can be used for printer Demo app
            BRIBERIO_PrinterDemoForm PrinterDemoForm
                = new BRIBERIO_PrinterDemoForm(AppsSettings.CommunicationMethodStr,
                                           GetInfoFromCommunicationChannelObject(AppsSettings.CommunicationMethodStr),
                                           GetCommunicationChannelObject(AppsSettings.CommunicationMethodStr));
            PrinterDemoForm.Show();
        }

        private void printerDiagnosticToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            // show the printer diagnostic form for the current link setting
            BRIBERIO_PrinterDiagnosticForm PrinterDiagnosticForm
                = new BRIBERIO_PrinterDiagnosticForm(AppsSettings.CommunicationMethodStr,
                                           GetInfoFromCommunicationChannelObject(AppsSettings.CommunicationMethodStr),
                                           GetCommunicationChannelObject(AppsSettings.CommunicationMethodStr));
            PrinterDiagnosticForm.Show();
        }

        private void SaveSettingsToFlashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            const bool CMD_REPLY_REQUIRED = true;

            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            // Show the confirmation form
            BRIBERIO_SavePrinterConfigureToFileForm confirmationForm = new BRIBERIO_SavePrinterConfigureToFileForm();
            confirmationForm.ShowDialog();
            // Any result other than Cancel continues to the send.
            if (DialogResult.Cancel == confirmationForm.DialogResult)
            { // if answer Cancel, then exit
                return;
            }

            // <STX>KcSF<File Name><CR>, 
            // PG114H.glabi
            string SendStr = DO_DPL_CommandTypes.STX_STR;
            SendStr += "KcSF" +
                        confirmationForm.FlashFileName + "\r";

            // Send command to printer Ethernet
            if (SendCommandToPrinter(SendStr,
                                     CMD_REPLY_REQUIRED) == false)
            {
                // On failure the factory-default step below is never reached.
                return;
            }
            

            
            // diplay messagebox, Printer configuration file is saved to flash
            string MsgBoxStr = GetTextFromResource("BRIBERIO_SAVING_CONFIG_TO_FLASH");
            MsgBoxStr = string.Format(MsgBoxStr, confirmationForm.FlashFileName);
            System.Windows.Forms.MessageBox.Show(MsgBoxStr,
                                                 System.Windows.Forms.Application.ProductName);

            if (confirmationForm.SetFileAsFactoryDefaultSettings)
            {
                // Send command to printer RS232 or Ethernet
                // <STX>Kd<File Name><CR>, PG114H.glabi
                SendStr = DO_DPL_CommandTypes.STX_STR;
                SendStr += "Kd" +
                           confirmationForm.FlashFileName +
                           "\r";

                // Send command to printer RS232 or Ethernet
                SendCommandToPrinter(SendStr,
                                     CMD_REPLY_REQUIRED);

                // diplay messagebox, Printer configuration file is set as factory default
                MsgBoxStr = GetTextFromResource("BRIBERIO_SET_FILE_AS_FACTORY_DEFAULT");
                MsgBoxStr = string.Format(MsgBoxStr, confirmationForm.FlashFileName);
                System.Windows.Forms.MessageBox.Show(MsgBoxStr,
                                                     System.Windows.Forms.Application.ProductName);
            }
        }

        private void monitorPrinterStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            BRIBERIO_MonitorPrinterStatusForm MonitorPrinterStatusForm = new BRIBERIO_MonitorPrinterStatusForm();
            MonitorPrinterStatusForm.Show();
        }

        // ICMP Ping
        private void iCMPPingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            // The address comes from the TCP/IP context whatever communication method is selected.
            // It sends 3 pings of 32 bytes with a PingInterval of 500.
            DO_ICMP_Ping_Form IPMPFormObj = new DO_ICMP_Ping_Form
                                            (new DO_ICMP_Ping_Context
                                                 {
                                                     IPAddress = g_BRIBERIO_TCPIPContextInformation.IPAddressStr,
                                                     Size = 32,
                                                     NumPing = 3,
                                                     PingInterval = 500
                                                 }
                                            );
            IPMPFormObj.Show();
        }

        // This function is to handle the boot1toolstripmenuitem click trigger event
        private void Boot1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Coming Soon!", System.Windows.Forms.Application.CompanyName);
            return;
        }

        /**************************************************************************
        **
        **  Function:    ResetToolStripButton_Click
        **
        **  Description: This function asks for confirmation and then sends a
        **               reset command to the printer.
        **
        ***************************************************************************/
        private void ResetToolStripButton_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            // "\n" fills the first placeholder of the resource text as a line break.
            if (MessageBox.Show(string.Format(GetTextFromResource("BRIBERIO_RESET_PRINTER_CONFIGURATION"), "\n"), Application.ProductName,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (SendCommandToPrinter(DO_DPL_CommandTypes.SOH_Reset_Command_Str, true) == false)
                {
                    string ErrorInfo = GetTextFromResource("BRIBERIO_RESET_PRINTER_FAILED");
                    // The cursor is reset before the box so the wait cursor does not stay up while
                    // the message is open.
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(ErrorInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Cursor.Current = Cursors.Default;
            }
        }

        #region Drag File Acceptable Regia
        /// <summary>
        /// Any file drop is accepted here. The file count and type are checked in DragDrop.
        /// </summary>
        private void splitContainerForConfigureTree_Panel2_DragEnter(object sender, DragEventArgs e)
        {
            if( e.Data.GetDataPresent(DataFormats.FileDrop,
                                      false) )
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void splitContainerForConfigureTree_Panel2_DragDrop(object sender, DragEventArgs e)
        {
            DataObject DataObj = e.Data as DataObject;

            if( false == DataObj.ContainsFileDropList() )
            {
                return;
            }

            // A file drop holds a string[] (Mono's X11 drop too, where GetFileDropList throws InvalidCastException).
            System.Collections.Specialized.StringCollection DropFilesStringCollection = new System.Collections.Specialized.StringCollection();
            DropFilesStringCollection.AddRange((string[])DataObj.GetData(DataFormats.FileDrop));

            // Zero or several files are rejected. Only a single dropped path is examined.
            if (DropFilesStringCollection.Count != 1)
            {
                // show message box, inform of only one firmware can be handled
                System.Windows.Forms.MessageBox.Show(GetTextFromResource("BRIBERIO_DOWNLOAD_FIRMWARE_INVALID_SELECTION"));
                return;
            }

            // get the firmware name from collection
            string DroppedPath = DropFilesStringCollection[0];

            // Check if the firmware information is correct, which has been handled the firmware filename
            // compatible to certain printer firmware
            int PrinterFirmwareImageIndex = 0;

            // The firmware checks run first, then Boot2, then Boot1. A file matching more than one
            // kind is handled by the first match.
            if (BRIBERIO_FirmwareLoaderForm.IsValidFirmwareFile(DroppedPath) ||
                BRIBERIO_FirmwareLoaderForm.IsValidIntegrityFirmwareFile(DroppedPath, out PrinterFirmwareImageIndex))
            {
                // Busy checks come after validation, so a valid file dropped during a download is
                // ignored without a message.
                if( g_FirmwareDownload_Active )
                    return;

                // show message box, ask the user to apply the firmware to selected printer
                if (System.Windows.Forms.MessageBox.Show(string.Format(GetTextFromResource("BRIBERIO_DOWNLOAD_FIRMWARE_CONFIRMATION"), DroppedPath, "\n", "\t"),
                                                         System.Windows.Forms.Application.ProductName,
                                                         System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                         System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

                // target file is firmware file, new firmware form
                AppsSettings.FirmwareFileStr = DroppedPath;
                BRIBERIO_FirmwareLoaderForm BRIBERIO_FirmwareForm = new BRIBERIO_FirmwareLoaderForm(true);
                BRIBERIO_FirmwareForm.Show();
                return;
            }

            if (true == BRIBERIOBoot1Boot2LoaderForm.IsValidBoot2File(DroppedPath))
            {
                if (g_Boot2Download_Active)
                {
                    return;
                }

                // show message box, ask the user to apply the new boot2 firmware to selected printer
                if (System.Windows.Forms.MessageBox.Show(string.Format(GetTextFromResource("BRIBERIO_DOWNLOAD_BOOT2_CONFIRMATION"), DroppedPath, "\n", "\t"),
                                                         System.Windows.Forms.Application.ProductName,
                                                         System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                         System.Windows.Forms.MessageBoxIcon.Question)
                    == DialogResult.Cancel)
                {
                    return;
                }

                // Set before the form opens, so another drop or the menu item returns early while
                // this download is pending.
                g_Boot2Download_Active = true;
                AppsSettings.Boot2FileStr = DroppedPath;

                // target file is Boot2 file, new firmware form
                BRIBERIOBoot1Boot2LoaderForm BRIBERIO_Boot2Form = new BRIBERIOBoot1Boot2LoaderForm(true);
                BRIBERIO_Boot2Form.Show();
                return;
            }

            if (true == BRIBERIOBoot1Boot2LoaderForm.IsValidBoot1File(DroppedPath))
            {
                if (g_Boot1Download_Active)
                {
                    return;
                }

                // show message box, ask the user to apply the new boot1 firmware to selected printer
                if (System.Windows.Forms.MessageBox.Show(string.Format(GetTextFromResource("BRIBERIO_DOWNLOAD_BOOT1_CONFIRMATION"), DroppedPath, "\n", "\t"),
                                                         System.Windows.Forms.Application.ProductName,
                                                         System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                         System.Windows.Forms.MessageBoxIcon.Question)
                    == DialogResult.Cancel)
                {
                    return;
                }

                g_Boot1Download_Active = true;
                AppsSettings.Boot1FileStr = DroppedPath;

                // target file is Boot1 file, new firmware form
                BRIBERIOBoot1Boot2LoaderForm BRIBERIO_Boot1Form = new BRIBERIOBoot1Boot2LoaderForm(true);
                BRIBERIO_Boot1Form.Show();
            }

            return;
        }
        #endregion Drag File Acceptable Regia
        
        private void DectectAttachedPrintersBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.DetectAttachedPrinters(sender, e);
        }

        private void DectectAttachedPrintersBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The detection worker reports through WorkerThreadHelper rather than
            // m_BackgroundWorkerHelper.
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_DETECT_PRINTER_DONE");
        }

        private void DectectAttachedPrintersBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.AddDetectAttachedPrintersToCommChoices(sender, e);
        }

        private void recoverPrinterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // force to close since the user is triggering the communication link
            this.ForceToCloseIdleProgressForm();

            BellaNia.Forms.BRIBERIO_RecoverPrinterForm BRIBERIO_RecoverPrinterForm = new Forms.BRIBERIO_RecoverPrinterForm();

            // Modal, so the main form waits until recovery is closed.
            BRIBERIO_RecoverPrinterForm.ShowDialog();

            return;

        }
    }
}
