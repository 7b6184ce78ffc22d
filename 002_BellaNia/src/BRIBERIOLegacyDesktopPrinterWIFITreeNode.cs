/*
 * Shows and sends the wireless network settings of a legacy desktop printer in a tree node. A
 * general settings grid is always filled from the general WIFI dictionary, and an option grid is
 * filled from one of three adapter dictionaries, picked by the adapter type the printer object
 * reports. populateData fills the grids and updateData refreshes them. BuildConfigurationCmd turns
 * the grid contents into one KcNE WIFI command, and the background send handler transmits it,
 * waits for the reply and parses the returned current values into the shared printer object. The
 * same three-way choice on WIFITypeForLegacyDesktopStrs entries 1, 2 and 3 appears in populating,
 * updating and command building.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

using System.Configuration;

using ValleVo;
using BellaNia.Properties;


namespace BellaNia
{
    // Class for Wireless Network Configuration
    class BRIBERIOLegacyDesktopPrinterWIFITreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// The field initializer runs before any constructor body, so the control already exists
        /// when the constructor adds it to the panel.
        /// </summary>
        public BRIBERIO_NetworkSettingUserControl m_UserControl = new BRIBERIO_NetworkSettingUserControl();

        /// <summary>
        /// Assigning m_BasedUserControl hands the same control to the base class. The group box
        /// title set here is later replaced by populateData.
        /// </summary>
        public BRIBERIOLegacyDesktopPrinterWIFITreeNode(string NodeName, Panel obj) :
            base(NodeName, obj)
        {
            this.DataUIPanel.Controls.Add(m_UserControl);

            m_BasedUserControl = m_UserControl;
            this.InitUIComponent();
            m_UserControl.OptionSettingsGroupBox.Text = "Wireless Adaptor Settings";
        }

        /// <summary>
        /// Both grids get the standard column headers, which the populate and update helpers fill.
        /// </summary>
        public override void InitUIComponent()
        {
            if (m_UserControl == null)
                return;

            InitUserControl(m_UserControl);
            CreateDataGridViewStandardColumnHeaders(m_UserControl.GeneralSettingsDataGridView);
            CreateDataGridViewStandardColumnHeaders(m_UserControl.OptionSettingsDataGridView);
        }


        /// <summary>
        /// Sets BDisplay on a fixed set of attribute keys so those rows show even if they would
        /// otherwise be hidden. Keys missing from the table are skipped.
        /// </summary>
        private void ForceEntryToBeDisplay(System.Collections.Hashtable table)
        {
            // These entries are always displayed
            String[] EntryToBeForcedToDisplay =
            { "9",  
              "10",
              "11",
              "12",
              "13",
              "15",
              "17" };

            foreach (string AttributeNumber in EntryToBeForcedToDisplay)
            {
                if (table.ContainsKey(AttributeNumber))
                {
                    (table[AttributeNumber] as CommandAttribute).BDisplay = true;
                }
            }

        }


        /// <summary>
        /// A null adapter type becomes "N/A" so CompareTo has an instance to call on. For an
        /// unrecognized type the rows are cleared, so settings of an earlier adapter do not stay
        /// visible.
        /// </summary>
        private void PopulateDataFromActiveWirelessInterface(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            String ActiveWireless = DLP_printer.GetLegacyDesktopPrinterWIFIType();

            if (ActiveWireless == null)
            {
                ActiveWireless = "N/A";
            }

            if (ActiveWireless.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[1]) == 0)
            {
                m_UserControl.OptionSettingsGroupBox.Text = "Wireless Adapter Interface: " + ActiveWireless;
                PopulateDataForCommonGridView(m_UserControl.OptionSettingsDataGridView, 
                                              DLP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary,
                                              true, true);
            }
            else if (ActiveWireless.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[2]) == 0)
            {
                m_UserControl.OptionSettingsGroupBox.Text = "Wireless Adapter Interface: " + ActiveWireless;
                PopulateDataForCommonGridView(m_UserControl.OptionSettingsDataGridView,
                                              DLP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary,
                                              true, true);
            }
            else if (ActiveWireless.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[3]) == 0)
            {
                m_UserControl.OptionSettingsGroupBox.Text = "Wireless Adapter Interface: " + ActiveWireless; 
                PopulateDataForCommonGridView(m_UserControl.OptionSettingsDataGridView,
                                              DLP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary,
                                              true, true);
            }
            else
            {
                m_UserControl.OptionSettingsGroupBox.Text = "Wireless Adapter Interface Not Available";
                m_UserControl.OptionSettingsDataGridView.Rows.Clear();
            }
        }


        /// <summary>
        /// The display flags are set first so they are in place when the general grid is then
        /// filled from the same dictionary.
        /// </summary>
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            ForceEntryToBeDisplay(DLP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary);

            PopulateDataForCommonGridView(m_UserControl.GeneralSettingsDataGridView, DLP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary, true, true);
            PopulateDataFromActiveWirelessInterface(DLP_printer);
        }


        /// <summary>
        /// Unlike the populate path, a recognized type refreshes existing rows without changing the
        /// group box title. The unrecognized case still clears the grid.
        /// </summary>
        private void UpdateDataFromActiveWirelessInterface(BRIBERIO_DPL_PrinterObject DBP_printer)
        {
            String ActiveWireless = DBP_printer.GetLegacyDesktopPrinterWIFIType() ?? "N/A";

            if (ActiveWireless.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[1]) == 0)
            {
                UpdateDataForCommonGridView(m_UserControl.OptionSettingsDataGridView, DBP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary);
            }
            else if (ActiveWireless.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[2]) == 0)
            {
                UpdateDataForCommonGridView(m_UserControl.OptionSettingsDataGridView, DBP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary);
            }
            else if (ActiveWireless.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[3]) == 0)
            {
                UpdateDataForCommonGridView(m_UserControl.OptionSettingsDataGridView, DBP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary);
            }
            else
            {
                m_UserControl.OptionSettingsGroupBox.Text = "Wireless Adapter Interface Not Available";
                m_UserControl.OptionSettingsDataGridView.Rows.Clear();
            }
        }

        /// <summary>
        /// The base update runs first, then the general grid, then the option grid for the active
        /// adapter.
        /// </summary>
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.updateData(DLP_printer);

            UpdateDataForCommonGridView(m_UserControl.GeneralSettingsDataGridView, DLP_printer.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary);
            UpdateDataFromActiveWirelessInterface(DLP_printer);
        }


        /// <summary>
        /// Counter adds up the length of the fixed framing only, so CmdStr is longer than Counter
        /// exactly when a grid produced some setting text. The adapter type is read from the global
        /// printer object, not from a parameter.
        /// </summary>
        public override string BuildConfigurationCmd()
        {
            string CmdStr = DO_DPL_CommandTypes.STX_STR + "KcNE[WIFI[";
            int Counter = CmdStr.Length;

            CmdStr += "G[";
            CmdStr += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.GeneralSettingsDataGridView);
            CmdStr += "]";

            // Counts the "G[" and "]" framing just appended, leaving out the settings text between
            // them.
            Counter += "G[]".Length;

            string WirelessType = BRIBERIO.MainForm.g_DPL_PrinterObject.GetLegacyDesktopPrinterWIFIType() ?? "N/A";
            // Stays empty for an unrecognized adapter, and then no subgroup section is written at
            // all.
            string SubGroupCode = "";

            if (WirelessType.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[1]) == 0)
            {
                SubGroupCode = "DV1";
            }
            else if (WirelessType.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[2]) == 0)
            {
                SubGroupCode = "SV1";
            }
            else if (WirelessType.CompareTo(DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs[3]) == 0)
            {
                SubGroupCode = "DV2";
            }

            if (SubGroupCode.Length > 0)
            {
                // Put subgroup code + "[" + subgroup settings + "]".
                CmdStr += SubGroupCode;
                CmdStr += "[";
                CmdStr += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.OptionSettingsDataGridView);
                CmdStr += "]";

                // The 2 covers the "[" and "]" around the subgroup settings.
                Counter += SubGroupCode.Length + 2;
            }

            // Closes the WIFI and KcNE brackets.
            CmdStr += "]];";

            // Counter is used to keep record of how many nonempty characters has generated so far, and used for make decison later
            Counter += "]];".Length;

            // Example with a DPAC1 type and both grids producing nothing: CmdStr is STX_STR plus
            // "KcNE[WIFI[G[]DV1[]]];", which is the same length as Counter, so the result is "".
            // If the general grid yields 5 characters, CmdStr is 5 longer, so the terminator is
            // appended.
            if (CmdStr.Length > Counter)
            {
                CmdStr += DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
                // Setting this value is a must. 
                BRIBERIO.MainForm.g_bResetPrinterNotification = true;
            }
            else
            {
                // An empty result tells the send handler there is nothing to send.
                CmdStr = "";
            }

            return CmdStr;
        }


        /// <summary>
        /// Runs on a BackgroundWorker with the selected tree node as the argument. Progress stays
        /// at 0 until the final report of 100. DO_StatusException is reported as an error message,
        /// while other exceptions leave the handler and surface through the BackgroundWorker's
        /// completion event.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            BRIBERIOGenericConfigurePrinterTreeNode SelectedNode = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;

            string strResult = "";
            ValleVo.DO_DPL DLP_comm = null;
            string SendBackMsg = "";
            string ProgressBarMsg = "";

            int ProgressBarValueToBeUpdateInPercent = 0;

            try
            {
                strResult = SelectedNode.BuildConfigurationCmd();
                if (strResult.Length > 0) // There are setting that is valid
                {
                    // The channel object is only created here, and its status text is reported
                    // before the channel is opened.
                    DLP_comm = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref ProgressBarMsg, false);
                    worker.ReportProgress(ProgressBarValueToBeUpdateInPercent,
                                          new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(ProgressBarMsg)));

                    ProgressBarMsg = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    worker.ReportProgress(ProgressBarValueToBeUpdateInPercent,
                                          new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(ProgressBarMsg)));

                    // The failure is thrown so the catch reports it and the finally still runs.
                    if (DLP_comm.OpenCommChannel() == false)
                    {
                        throw new ValleVo.DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                    }

                    ProgressBarMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    // The format string gets the full command text inserted.
                    ProgressBarMsg = String.Format(ProgressBarMsg, strResult);

                    worker.ReportProgress(ProgressBarValueToBeUpdateInPercent,
                                                  new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(ProgressBarMsg)));

                    DLP_comm.SendCmdViaCurrentConnection(strResult);

                    // Blocks until the helper returns the printer's reply text for this node.
                    SendBackMsg = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(SelectedNode, worker, e, ProgressBarValueToBeUpdateInPercent, DLP_comm);

                    worker.ReportProgress(ProgressBarValueToBeUpdateInPercent,
                                          new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(SendBackMsg)));

                    // Only current values are parsed from the reply into the global printer
                    // object.
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseCmdTableLegacyDesktopWIFISubGroupForCurrentValueOnly(SendBackMsg);

                    ProgressBarMsg = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    worker.ReportProgress(100, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(ProgressBarMsg)));

                }
                else
                {
                    // No channel is opened in this branch, so DLP_comm stays null.
                    ProgressBarMsg = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_NO_SELECTED_ATTRIBUTE");
                    worker.ReportProgress(ProgressBarValueToBeUpdateInPercent, 
                                          new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(ProgressBarMsg)));
                }
            }
            catch (ValleVo.DO_StatusException exc)
            {
                ProgressBarMsg = exc.StatusStr;
                worker.ReportProgress(ProgressBarValueToBeUpdateInPercent,
                                      new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(ProgressBarMsg)));
            }
            finally
            {
                // DLP_comm is null when nothing was sent or creating the channel threw.
                if (DLP_comm != null)
                {
                    DLP_comm.CloseCommChannel();
                }
            }
        }
    }
}
