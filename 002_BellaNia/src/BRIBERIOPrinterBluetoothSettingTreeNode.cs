/*
 * Provides the Bluetooth settings page of the printer configuration tree, shown as a data grid.
 * The constructor adds the grid to the shared panel and registers it with the base class before
 * laying out standard columns. populateData and updateData fill the grid from the printer object's
 * Bluetooth dictionary. BuildConfigurationCmd turns edited rows into one command string. The
 * background-worker handler sends that string over a freshly opened channel, waits for the
 * printer's reply, parses the returned Bluetooth group back into this node's key/value dictionary
 * and reports each stage as progress text.
 */
using System.ComponentModel;

//Add to Support Init from Resource dynamically
using System.Windows.Forms;
using System.Resources;

using ValleVo;
 
namespace BellaNia
{
    //----------------------------------------------------------------------
    class BRIBERIOPrinterBluetoothSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Field initializers run before the base constructor, so this grid control exists by the
        /// time base(NodeName, obj) executes.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();
        public BRIBERIOPrinterBluetoothSettingTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            // The grid must be on the panel and stored in m_BasedUserControl before
            // InitUIComponent runs, because the base helpers work on the registered control.
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            //Flag that Our UI are Customize 
            //Bypass it when we init it by sub init from base class
            InitUIComponent();
        }

        public override void InitUIComponent()
        {
            if (m_UserControl == null)
            {
                return;
            }
            InitUserControl(m_UserControl);
            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView);
            return;

        }//End of InitUIComponent()

   
        override public void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // The base class handles its shared data first; only then is the grid filled from the
            // Bluetooth dictionary.
            base.populateData(DLP_printer);

            DataGridView dgv = m_UserControl.dataGridView;
            PopulateDataForCommonGridView(dgv, DLP_printer.m_DPL_KcQQQ_ForBluetooth_Dictionary, true, true);
        }//End of populateData

        override public void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // Same order as populateData: base update first, then existing grid rows are refreshed
            // from the Bluetooth dictionary.
            base.updateData(DLP_printer);
            DataGridView dgv = m_UserControl.dataGridView;
            UpdateDataForCommonGridView(dgv, DLP_printer.m_DPL_KcQQQ_ForBluetooth_Dictionary);
        }//End of updateData

        public override string BuildConfigurationCmd()
        {
            string strConfigToBeSend = DO_DPL_CommandTypes.STX_STR + "KcBT[";
            // Records the prefix length so the code can tell afterwards whether the grid added any
            // text.
            int nLengthWTStx = strConfigToBeSend.Length;

            strConfigToBeSend += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.dataGridView);
            // If the grid yields text T, the result is STX + "KcBT[" + T + "];" + terminator. If
            // it yields nothing, the length is unchanged and an empty string is returned so that
            // no command is sent.
            if (strConfigToBeSend.Length > nLengthWTStx)
            {
                strConfigToBeSend += "];" + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
                // Setting this global flag only when a real command is built means the reset
                // notification is raised just for sends that change settings.
                BRIBERIO.MainForm.g_bResetPrinterNotification = true;
            }
            else
            {
                strConfigToBeSend = "";
            }
            return strConfigToBeSend;

        }//End of BuildConfigurationCmd

        /// <summary>
        /// Runs on the BackgroundWorker thread. The node in e.Argument builds the command, but the
        /// parsed reply is written into this node's own m_Key_Value_Pair_Dictionary. Progress stays
        /// at 0 for every message except the final success report at 100.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bkgWorker = sender as BackgroundWorker;
            BRIBERIOGenericConfigurePrinterTreeNode BRIBERIOGenericConfigurePrinterTreeNodeObj = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;

            string strConfigSendingCmd = "";
            DO_DPL Printer = null;
            string strSendingMsg = "";
            string strReceivedPrinterStatus = "";
            int nProgress = 0;
            try
            {
                strConfigSendingCmd = BRIBERIOGenericConfigurePrinterTreeNodeObj.BuildConfigurationCmd();

                // A command of three characters or fewer, including the empty string from
                // BuildConfigurationCmd, skips the whole send, and no channel is created.
                if (strConfigSendingCmd.Length > 3)
                {
                    Printer = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref strSendingMsg, false);
                    bkgWorker.ReportProgress(nProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strSendingMsg)));

                    //Open Channel
                    strSendingMsg = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    bkgWorker.ReportProgress(nProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strSendingMsg)));
                    // A failed open throws the same DO_StatusException type as a parse failure, so
                    // both end up in the single catch below as an error status message.
                    if (Printer.OpenCommChannel() == false)
                    {
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                    }
                    strSendingMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    // The localized message is a format string; the outgoing command is inserted
                    // into its placeholder.
                    strSendingMsg = string.Format(strSendingMsg, strConfigSendingCmd);
                    bkgWorker.ReportProgress(nProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strSendingMsg)));
                    Printer.SendCmdViaCurrentConnection(strConfigSendingCmd);

                    strReceivedPrinterStatus = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(
                                BRIBERIOGenericConfigurePrinterTreeNodeObj, bkgWorker, e, nProgress, Printer);

                    bkgWorker.ReportProgress(nProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(strReceivedPrinterStatus)));

                    // Only the "BT[" group of the reply is parsed, and only current values are
                    // kept; a parse failure aborts before the success message.
                    if (BRIBERIO.MainForm.g_DPL_PrinterObject.ParseAGroupFromACmdTableForCurrentValueOnly(strReceivedPrinterStatus, "BT[", m_Key_Value_Pair_Dictionary) == false)
                    {
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_PARSE_BT_GROUP_FAILED"));
                    }

                    strSendingMsg = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    bkgWorker.ReportProgress(100, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strSendingMsg)));

                }
            }
            catch (DO_StatusException oEx)
            {
                strSendingMsg = oEx.StatusStr;
                bkgWorker.ReportProgress(nProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strSendingMsg)));
            }
            finally
            {
                // The channel is closed on both success and failure, but only if it was created.
                if (Printer != null)
                {
                    Printer.CloseCommChannel();
                }
            }
        }
        //End of BackGroundWorkderForSendEventHandler
    }
    //----------------------------------------------------------------------
}
