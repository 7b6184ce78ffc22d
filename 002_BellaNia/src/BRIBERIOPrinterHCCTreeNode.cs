/*
 * Shows the printer's HCC parameters in a grid plus two optional checkbox-and-text fields, and
 * sends them to the printer. Construction, population and the background send follow the same
 * sequence as the other configurable tree nodes. The differences are the HCC table, the KcCA[
 * command and reply group CA[, and the extra fields appended after the grid entries. Progress
 * reports stay at 0 until the final success report of 100, and an error status is reported if
 * opening the channel or parsing the reply fails.
 */
using System.Collections;
using System.Windows.Forms;

namespace BellaNia
{
    internal class BRIBERIOPrinterHCCTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        public BRIBERIO_HCC_ParamUserControl m_UserControl = new BRIBERIO_HCC_ParamUserControl();

        public BRIBERIOPrinterHCCTreeNode(string NodeName, Panel panel)
            : base(NodeName, panel)
        {
            base.DataUIPanel.Controls.Add((Control)this.m_UserControl);
            // Must be assigned before InitUIComponent runs, because that method and the column
            // setup work on HCCDataGridView of this control.
            base.m_BasedUserControl = this.m_UserControl;
            this.InitUIComponent();
        }

        public override void InitUIComponent()
        {
            if (this.m_UserControl == null)
                return;
            this.InitUserControl((UserControl)this.m_UserControl);
            this.CreateDataGridViewStandardColumnHeaders(this.m_UserControl.HCCDataGridView);
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            DataGridView dataGrid = this.m_UserControl.HCCDataGridView;
            Hashtable DPL_Hashtable = DLP_printer.m_DPL_KcQQQ_ForHCC_Dictionary;
            this.PopulateDataForCommonGridView(dataGrid, DPL_Hashtable, true, true);
        }

        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // Like the AirWatch node, this calls the base populateData and then
            // UpdateDataForCommonGridView on the HCC grid and table.
            base.populateData(DLP_printer);
            DataGridView dataGridView = this.m_UserControl.HCCDataGridView;
            Hashtable DPL_Hashtable = DLP_printer.m_DPL_KcQQQ_ForHCC_Dictionary;
            this.UpdateDataForCommonGridView(dataGridView, DPL_Hashtable);
        }

        public override string BuildConfigurationCmd()
        {
            string str1 = ValleVo.DO_DPL_CommandTypes.STX_STR + "KcCA[";
            int length = str1.Length;
            // Grid entries come first and the checkbox fields after them, so field 7 and field 8
            // always follow whatever the grid produced.
            string str2 = str1 + (object)this.BuildPartialNetworkConfigCmdFrDataGridView(this.m_UserControl.HCCDataGridView);
            // A field is added only when its box is checked and its text is non-empty. For
            // example, with UID checked and text "ABC" and the other box unchecked, ",7,ABC:" is
            // not produced; instead "7,ABC:" is appended, giving the prefix, any grid part, then
            // "7,ABC:];" and the terminator.
            if (this.m_UserControl.HCCUIDCheckBox.Checked && this.m_UserControl.HCCUIDTextBox.Text.Length > 0)
                str2 = str2 + "7," + this.m_UserControl.HCCUIDTextBox.Text + ":";
            if (this.m_UserControl.HCCFPCheckBox.Checked && this.m_UserControl.HCCFPTextBox.Text.Length > 0)
                str2 = str2 + "8," + this.m_UserControl.HCCFPTextBox.Text + ":";
            string str3;
            // The checkbox fields also count toward this length test, so a command can be sent
            // with an empty grid as long as one checked field has text.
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
                // Skipping happens before a channel exists, so nothing needs closing in that case.
                if (str.Length <= 3)
                    return;
                doDpl = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref statusStr, false);
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
                statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
                if (!doDpl.OpenCommChannel())
                    throw new ValleVo.DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                statusStr = string.Format(statusStr, (object)str);
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
                doDpl.SendCmdViaCurrentConnection(str);
                // The helper waits for the reply using the same worker, event arguments and open
                // channel, and the raw reply is echoed to the status display before parsing.
                data = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode((BRIBERIOGenericConfigurePrinterTreeNode)printerTreeNode, backgroundWorker, e, progress, doDpl);
                backgroundWorker.ReportProgress(progress, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(data)));
                // The reply's CA[ group is parsed for current values into this node's
                // m_Key_Value_Pair_Dictionary. Failure is reported through the catch block, and
                // finally still closes the channel.
                if (!BRIBERIO.MainForm.g_DPL_PrinterObject.ParseAGroupFromACmdTableForCurrentValueOnly(data, "CA[", this.m_Key_Value_Pair_Dictionary))
                    throw new ValleVo.DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_PARSE_SENTIENCE_GROUP_FAILED"));
                statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                backgroundWorker.ReportProgress(100, (object)new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
            }
            catch (ValleVo.DO_StatusException ex)
            {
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
