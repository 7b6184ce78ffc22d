/*
 * Shows the printer's AirWatch settings in an editable grid and sends edited values back to the
 * printer. The constructor puts the grid into the shared data panel and registers it as the base
 * user control before setting up its columns. populateData and updateData fill the grid from the
 * printer object's AirWatch table. On send, a background worker builds a KcAW[ command from the
 * grid, writes it over a new channel, waits for the reply and parses it into this node's key/value
 * dictionary, reporting each stage as progress.
 */
using System.Collections;
using System.Windows.Forms;

namespace BellaNia
{
    internal class BRIBERIOPrinterAirWatchSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();

        public BRIBERIOPrinterAirWatchSettingTreeNode(string NodeName, Panel panel)
            : base(NodeName, panel)
        {
            // The control has to be in the panel and set as m_BasedUserControl before
            // InitUIComponent, which hands this same control to InitUserControl and the column
            // setup.
            base.DataUIPanel.Controls.Add((Control)this.m_UserControl);
            base.m_BasedUserControl = this.m_UserControl;
            this.InitUIComponent();
        }

        public override void InitUIComponent()
        {
            if (this.m_UserControl == null)
                return;
            this.InitUserControl((UserControl)this.m_UserControl);
            this.CreateDataGridViewStandardColumnHeaders(this.m_UserControl.dataGridView);
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            DataGridView dataGrid = this.m_UserControl.dataGridView;
            Hashtable DPL_Hashtable = DLP_printer.m_DPL_KcQQQ_For_AirWatch_Dictionary;
            this.PopulateDataForCommonGridView(dataGrid, DPL_Hashtable, true, true);
        }

        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // Runs the base populateData, not a base updateData, and then passes the grid and
            // AirWatch table to UpdateDataForCommonGridView rather than to the populate helper.
            base.populateData(DLP_printer);
            DataGridView dataGridView = this.m_UserControl.dataGridView;
            Hashtable DPL_Hashtable = DLP_printer.m_DPL_KcQQQ_For_AirWatch_Dictionary;
            this.UpdateDataForCommonGridView(dataGridView, DPL_Hashtable);
        }

        public override string BuildConfigurationCmd()
        {
            // The prefix length is kept to tell whether the grid added anything. If
            // BuildPartialNetworkConfigCmdFrDataGridView returns nothing, str2 stays the same
            // length as the prefix, the result is the empty string and the send handler skips it.
            string str1 = ValleVo.DO_DPL_CommandTypes.STX_STR + "KcAW[";
            int length = str1.Length;
            string str2 = str1 + (object)this.BuildPartialNetworkConfigCmdFrDataGridView(this.m_UserControl.dataGridView);
            string str3;
            if (str2.Length > length)
                str3 = str2 + "];" + ValleVo.DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
            else
                str3 = "";
            return str3;
        }

        public override void BackGroundWorkderForSendEventHandler(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker backgroundWorker = sender as System.ComponentModel.BackgroundWorker;
            BRIBERIOGenericConfigurePrinterTreeNode printerTreeNode = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;
            string str = "";
            ValleVo.DO_DPL doDpl = (ValleVo.DO_DPL)null;
            string data = "";
            string statusStr = "";
            int progress = 0;
            try
            {
                str = printerTreeNode.BuildConfigurationCmd();
                // Commands of three characters or fewer are not sent, and that includes the empty
                // string. This return comes before any channel is created.
                if (str.Length <= 3)
                    return;
                doDpl = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref statusStr, false);
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
                statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
                // A failed open becomes a DO_StatusException so that the catch block reports it as
                // an error, and finally still closes the channel object.
                if (!doDpl.OpenCommChannel())
                    throw new ValleVo.DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                statusStr = string.Format(statusStr, (object)str);
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
                doDpl.SendCmdViaCurrentConnection(str);
                data = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode((BRIBERIOGenericConfigurePrinterTreeNode)printerTreeNode, backgroundWorker, e, progress, doDpl);
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(data)));
                // Only the AW[ group of the reply is parsed, and its current values go into this
                // node's m_Key_Value_Pair_Dictionary. The command itself was built by the node
                // passed in e.Argument.
                if (!BRIBERIO.MainForm.g_DPL_PrinterObject.ParseAGroupFromACmdTableForCurrentValueOnly(data, "AW[", this.m_Key_Value_Pair_Dictionary))
                    throw new ValleVo.DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_PARSE_AIRWATCH_GROUP_FAILED"));
                statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                backgroundWorker.ReportProgress(100, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
            }
            catch (ValleVo.DO_StatusException ex)
            {
                // Only DO_StatusException is reported here. Any other exception leaves after
                // finally closes the channel, and BackgroundWorker passes it on to its completion
                // event.
                statusStr = ex.StatusStr;
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(statusStr)));
            }
            finally
            {
                if (doDpl != null)
                    doDpl.CloseCommChannel();
            }
        }
    }
}
