/*
 * Shows the printer's general network settings group in an editable grid and sends changed values
 * back to the printer. The constructor puts the grid control on the shared panel, stores it in
 * m_BasedUserControl and builds the standard columns. populateData first forces four address
 * entries to be shown, then fills the grid from the general network hashtable, while updateData
 * refreshes the existing grid from that same table. BuildConfigurationCmd wraps the parameters
 * taken from the grid in a KcNE G[ group command. The background send handler sends that command,
 * waits for the reply, parses the G[ group and reports progress, ending with a fresh list of tree
 * node names.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using ValleVo;

namespace BellaNia
{
    class BRIBERIOPrinterGeneralNetworkSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {

        /// <summary>
        /// Field initializers run before any constructor body, so this control already exists when
        /// the constructor adds it to the panel.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();

        public BRIBERIOPrinterGeneralNetworkSettingTreeNode(string NodeName, Panel panel)
            : base(NodeName, panel)
        {
            // The control is added to the panel and stored in m_BasedUserControl before
            // InitUIComponent runs, so the base field already points at this grid during
            // initialization.
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;
            InitUIComponent();
        }

        /****
        * <P>
        * Inherited from base class. Method to initialize UI UserControl.
        * </P>
        ****/
        public override void InitUIComponent()
        {
            // If the control is null, no columns are built.
            if (m_UserControl == null)
                return;

            InitUserControl(m_UserControl);

            // Create dataGridView column headers and set some attributes.
            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView);
        }


        /****
        * For network general group, force the address entries to be displayed.
        ****/
        private void ForceEntryToBeDisplay(Hashtable table)
        {
            // Next Hop Address, Wireless IP Address Range,
            // Lowest DHCP IP Address, and Highest DHCP IP Address
            string[] Next_Hop_Wireless_Lowest_Highest = { "2", "32", "42", "45" };

            // Keys missing from the table are skipped, so only entries the printer actually
            // reported are touched. Each entry that is present has BDisplay set to true, whatever
            // its earlier value.
            foreach (string key in Next_Hop_Wireless_Lowest_Highest)
            {
                if (table.ContainsKey(key))
                    (table[key] as CommandAttribute).BDisplay = true;
            }
        }

        /****
        * <P>
        * Inherited from base class. Method to populate data from a BRIBERIO_DPL_PrinterObject instance
        * back to TreeView node.
        * </P>
        ****/
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // The base class populates its own part first, and only then is the grid filled.
            base.populateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;

            Hashtable commonTable = DLP_printer.m_DPL_KcQQQ_ForNetwork_General_Dictionary;

            // This is the same hashtable as commonTable. The display flags must be set before
            // PopulateDataForCommonGridView builds the rows, or the forced entries could stay
            // hidden.
            ForceEntryToBeDisplay(DLP_printer.m_DPL_KcQQQ_ForNetwork_General_Dictionary);
            PopulateDataForCommonGridView(dataGridView, commonTable, true, true);
        }

        /****
        * <P>
        * Inherited from base class.  Update from printer.
        * </P>
        ****/
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // updateData reuses the general network table that populateData reads, and only
            // updates the rows already in the grid.
            base.populateData(DLP_printer);
            UpdateDataForCommonGridView(m_UserControl.dataGridView,
                                        DLP_printer.m_DPL_KcQQQ_ForNetwork_General_Dictionary);
        }

        /****
        * <P>
        * Inherited from base class. Method to build configuration command base on
        * values from GridView.
        * </P>
        ****/
        public override string BuildConfigurationCmd()
        {
            // The command starts with STX and the KcNE[G[ group header. Its length is recorded so
            // the code can tell whether the grid added any parameters.
            string cmdStr = "" + DO_DPL_CommandTypes.STX_STR + "KcNE[G[";
            int currentLength = cmdStr.Length;
            cmdStr += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.dataGridView);
            // If the grid added nothing, the result is an empty string, which the send handler's
            // length check (> 3) treats as nothing to send. Otherwise the group is closed with
            // "]];" and the terminator.
            if (cmdStr.Length > currentLength)
            {
                cmdStr += "]];" + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
                // Any real configuration command also sets the main form's reset-printer
                // notification flag.
                MainForm.g_bResetPrinterNotification = true;
            }
            else
                cmdStr = "";

            return cmdStr;
        }

        /****
        * <P>
        * Inherited from base class.
        * </P>
        * <P>
        * This routine will be called with BackgroundWorker.RunWorkerAsync().
        * </P>
        ****/
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the tree node passed to RunWorkerAsync. The command is built from that
            // node, while the parsed reply goes into this object's m_Key_Value_Pair_Dictionary.
            BackgroundWorker worker = sender as BackgroundWorker;
            BRIBERIOGenericConfigurePrinterTreeNode TreeNode = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;

            string cmdStr = "";
            DO_DPL DLP = null;
            string BackGroundWorkerResultStr = "";
            string StatusStr = "";
            int percentageCompleted = 0;

            try
            {
                cmdStr = TreeNode.BuildConfigurationCmd();
                // An empty command (no grid changes) skips the whole exchange and reports nothing.
                if (cmdStr.Length > 3)
                {
                    DLP = MainForm.CreateCommunicationChannelObject(ref StatusStr, false);
                    worker.ReportProgress(percentageCompleted,
                                new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(StatusStr)));

                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    worker.ReportProgress(percentageCompleted,
                                new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(StatusStr)));
                    // A failed open throws DO_StatusException. That exception is caught below, and
                    // the finally block still closes the channel object.
                    if (DLP.OpenCommChannel() == false)
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));

                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    StatusStr = String.Format(StatusStr, cmdStr);
                    worker.ReportProgress(percentageCompleted,
                                new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(StatusStr)));
                    DLP.SendCmdViaCurrentConnection(cmdStr);

                    // The reply is collected by the helper using the same worker and event args,
                    // so it can report progress while waiting.
                    BackGroundWorkerResultStr = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(TreeNode, worker, e,
                                                    percentageCompleted, DLP);

                    worker.ReportProgress(percentageCompleted,
                                new BRIBERIOUserState(MainForm.FormatReceivingStatusMsg(BackGroundWorkerResultStr)));

                    // Only the G[ group of the reply is parsed, and only current values are read.
                    // A parse failure is reported as an error message.
                    if (MainForm.g_DPL_PrinterObject.ParseAGroupFromACmdTableForCurrentValueOnly(BackGroundWorkerResultStr,
                                    "G[",
                                    m_Key_Value_Pair_Dictionary) == false)
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_PARSE_NE_GENERAL_GROUP_FAILED"));

                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    worker.ReportProgress(100,
                                new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(StatusStr)));

                    // After success, a fresh list of tree node names is sent through
                    // ReportProgress so the UI thread can use it.
                    List<string> nodeList = new List<string>();
                    MainForm.CreateListOfNodeNameForTreeView(ref nodeList);

                    worker.ReportProgress(100,
                                new BRIBERIOUserState(nodeList, null, true));
                }
            }
            catch (DO_StatusException TransferException)
            {
                // Only DO_StatusException is caught here. The error is reported at the current
                // percentage, which is still 0.
                StatusStr = TransferException.StatusStr;
                worker.ReportProgress(percentageCompleted,
                            new BRIBERIOUserState(MainForm.FormatSendingErrorStatusMsg(StatusStr)));
            }
            finally
            {
                // DLP stays null when no command was sent, so there is nothing to close.
                if (DLP != null)
                    DLP.CloseCommChannel();
            }

            return;
        }
    } // end of BRIBERIOPrinterGeneralNetworkSettingTreeNode class
}
