/*
 * Shows the printer's wired Ethernet settings group in an editable grid and sends changed values
 * back to the printer. The constructor puts the grid on the shared panel, stores it in
 * m_BasedUserControl and builds the standard columns. populateData and updateData both read the
 * wired Ethernet hashtable, filling the grid or refreshing the rows already there.
 * BuildConfigurationCmd and the reply parser both use the sub-group label from
 * MainForm.GetWiredEthernetSubGroupLabel. The background handler sends the command, waits for the
 * reply, parses that group and reports progress, closing the channel in every case.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using ValleVo;

namespace BellaNia
{
    class BRIBERIOPrinterWiredEthernetSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {

        /// <summary>
        /// Created at field initialization, so it is non-null before the constructor adds it to the
        /// panel.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();

		public BRIBERIOPrinterWiredEthernetSettingTreeNode(string NodeName, Panel panel)
			: base(NodeName, panel)
        {
            // The control is stored in m_BasedUserControl before InitUIComponent, so the base
            // field already points at this grid during setup.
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
        * <P>
        * Inherited from base class. Method to populate data from a BRIBERIO_DPL_PrinterObject instance
        * back to TreeView node.
        * </P>
        ****/
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // Base data is populated before the grid is filled from the wired Ethernet table.
            base.populateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;

            Hashtable commonTable = DLP_printer.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary;

            PopulateDataForCommonGridView(dataGridView, commonTable, true, true);
        }

        /****
        * <P>
        * Inherited from base class.  Update from printer.
        * </P>
        ****/
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // Only existing grid rows are refreshed here, from the same table that populateData
            // uses.
            base.populateData(DLP_printer);
            DataGridView dataGridView = m_UserControl.dataGridView;

            Hashtable commonTable = DLP_printer.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary;

            UpdateDataForCommonGridView(dataGridView, commonTable);
        }

        /****
        * <P>
        * Inherited from base class. Method to build configuration command base on
        * values from GridView.
        * </P>
        ****/
        public override string BuildConfigurationCmd()
        {
            // The header is STX, then KcNE[, then the sub-group label from the main form. The
            // reply parser below uses the same label, so the two must match.
            string cmdStr = "" + DO_DPL_CommandTypes.STX_STR + "KcNE[" + MainForm.GetWiredEthernetSubGroupLabel();
            int currentLength = cmdStr.Length;
            // The length before this append shows whether the grid contributed any parameters.
            cmdStr += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.dataGridView);
            // With no grid changes the result becomes "", and the send handler skips it. Otherwise
            // the group is closed with "]];" and the terminator, and the reset notification flag
            // is set.
            if (cmdStr.Length > currentLength)
            {
                cmdStr += "]];" + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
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
            BackgroundWorker worker = sender as BackgroundWorker;
            // e.Argument is the node passed to RunWorkerAsync, and BuildConfigurationCmd
            // dispatches on that node.
            BRIBERIOGenericConfigurePrinterTreeNode TreeNode = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;

            string cmdStr = "";
            DO_DPL DLP = null;
            string BackGroundWorkerResultStr = "";
            string StatusStr = "";
            int percentageCompleted = 0;

            try
            {
                cmdStr = TreeNode.BuildConfigurationCmd();
                // Commands of three characters or fewer, including the empty string, mean nothing
                // is sent and nothing is reported.
                if (cmdStr.Length > 3)
                {
                    DLP = MainForm.CreateCommunicationChannelObject(ref StatusStr, false);
                    worker.ReportProgress(percentageCompleted,
                                new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(StatusStr)));

                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    worker.ReportProgress(percentageCompleted,
                                new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(StatusStr)));
                    // A failed open throws DO_StatusException. The finally block still closes the
                    // channel object, because DLP is already set.
                    if (DLP.OpenCommChannel() == false)
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));

                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    StatusStr = String.Format(StatusStr, cmdStr);
                    worker.ReportProgress(percentageCompleted,
                                new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(StatusStr)));
                    DLP.SendCmdViaCurrentConnection(cmdStr);

                    // The helper waits for the printer's reply using this worker and these event
                    // args.
                    BackGroundWorkerResultStr = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(TreeNode, worker, e,
                                                    percentageCompleted, DLP);

                    worker.ReportProgress(percentageCompleted,
                                new BRIBERIOUserState(MainForm.FormatReceivingStatusMsg(BackGroundWorkerResultStr)));

                    // Only the wired Ethernet sub-group is parsed from the reply, into this node's
                    // m_Key_Value_Pair_Dictionary. A parse failure becomes a reported error.
                    if (MainForm.g_DPL_PrinterObject.ParseAGroupFromACmdTableForCurrentValueOnly(BackGroundWorkerResultStr,
                                    MainForm.GetWiredEthernetSubGroupLabel(),
                                    m_Key_Value_Pair_Dictionary) == false)
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_PARSE_WIRED_ETHERNET_GROUP_FAILED"));

                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    // Unlike the general network node, success reports only a status message and
                    // no tree node list.
                    worker.ReportProgress(100,
                                new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(StatusStr)));
                }
            }
            catch (DO_StatusException TransferException)
            {
                // Only DO_StatusException is handled here. Its message is reported at 0 percent.
                StatusStr = TransferException.StatusStr;
                worker.ReportProgress(percentageCompleted,
                            new BRIBERIOUserState(MainForm.FormatSendingErrorStatusMsg(StatusStr)));
            }
            finally
            {
                // DLP is null when no command was sent, so the close is skipped.
                if (DLP != null)
                    DLP.CloseCommChannel();
            }

            return;
        }
    } // end of BRIBERIOPrinterWiredEthernetSettingTreeNode class
}
