/*
 * Edits printer system settings in a grid, turns the edited rows into a DPL configuration command,
 * and sends it to the printer on a background worker. populateData and updateData fill one grid
 * from two dictionaries on the printer object: one for regular settings and one for XY settings.
 * BuildConfigurationCmd joins the command that the base class builds from the grid with an XY[...]
 * command built here from rows whose command string belongs to the XY dictionary. The send handler
 * builds that command, opens a channel, sends it, waits for the reply, parses it back into the
 * global printer object and always closes the channel. A cell-change hook lets the user pick a
 * toggle input mode through a dialog and adds new picks to a shared choice list.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;

using ValleVo;

using DictionaryIterator = System.Collections.Generic.KeyValuePair<string, object>;
using SystemStringDictionary = System.Collections.Generic.Dictionary<string, string>;

using System.ComponentModel;
using BellaNia.Forms;

namespace BellaNia
{
    public class BRIBERIOPrinterSystemSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {

        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();

        public BRIBERIOPrinterSystemSettingTreeNode(String NodeName, Panel obj)
            :base(NodeName, obj)
        {
            this.DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();

            // The grid control calls this node's handler through this delegate field whenever a
            // cell value changes.
            m_UserControl.m_CellValueChangedMethod = this.dataGridView_CellValueChanged;
        }

        /// <summary>
        /// Acts only on the toggle input mode row. When its new value starts with &lt;, a dialog
        /// asks for the mode. Cancelling, or picking nothing, restores the old Value; otherwise the
        /// picked text becomes NewValue and is written back into the cell.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            if ((dgv.Columns[e.ColumnIndex] is BRIBERIODataGridViewComboBoxColumn) == false)
                return;

            ///////////////////////////////////////////////////////////
            //////////////////////// IMPORTANT ////////////////////////
            ///////////////////////////////////////////////////////////
            // if current selecteion is not ComboBox then ignore event
            ///////////////////////////////////////////////////////////
            
            if (e.RowIndex == -1)
            {
                // Row index -1 is the header row, which has no row tag to read.
                return;
            }

            CommandAttribute obj = dgv.Rows[e.RowIndex].Tag as CommandAttribute;

            if(obj.Name == BRIBERIO_DPL_PrinterObject.SELECTED_TOGGLE_INPUT_MODE_LABEL_STR)
            {
                if (obj.NewValue.StartsWith("<"))   //for selecting an input mode
                {
                    BRIBERIO_SelectToggleInputModeForAutoInputModeForm form = new BRIBERIO_SelectToggleInputModeForAutoInputModeForm();

                    if (form.ShowDialog() == DialogResult.Cancel)
                    {
                        obj.NewValue = obj.Value;
                    }
                    else
                    {
                        if (form.selectedInputModeStr.Length == 0)
                            obj.NewValue = obj.Value;
                        else
                            obj.NewValue = form.selectedInputModeStr;
                    }

                    // Writing the cell can raise this handler again; the nested call reopens the
                    // dialog only if the written value itself starts with <.
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = obj.NewValue;

                    // A mode not yet in the shared SelectedToggleModesForAutoInputMode list is
                    // added to it. The AT key's choices in the global system-settings dictionary
                    // are then replaced with the whole list. The cell's choices and the
                    // attribute's key/value map are updated too, so the combo box offers the new
                    // text and it maps back to form.selectedInputModeValue converted to a string.
                    if (!DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode.Contains(obj.NewValue))
                    {
                        DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode.Add(obj.NewValue);

                        BRIBERIO.MainForm.g_DPL_PrinterObject.SetKeyChoices(BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary,
                            "AT", DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode.ToArray());

                        BRIBERIODataGridViewCBCellAttributes cell_Info = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as BRIBERIODataGridViewCBCellAttributes;
                        cell_Info.Choices = obj.Choices;
                        obj.AddKeyvalueMapToChoices(
                            Convert.ToString(form.selectedInputModeValue), obj.NewValue);
                    }
                }
            }
        }

       
        public override void InitUIComponent()
        {
            if (m_UserControl == null)
            {
                return;
            }

            InitUserControl(m_UserControl);

            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView);
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            DataGridView dgv = m_UserControl.dataGridView;

            // Both dictionaries feed the same grid. BuildXYConfigCmdFrDataGridView later tells
            // their rows apart by whether each row's ConfigureCmdStr is a key of the XY
            // dictionary.
            PopulateDataForCommonGridView(dgv, DLP_printer.m_DPL_KcQQQ_ForSystemSettings_Dictionary, true, true);
            PopulateDataForCommonGridView(dgv, DLP_printer.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary, false, true);
        }

        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            
            DataGridView dgv = m_UserControl.dataGridView;
            // Refreshes values from the same two dictionaries that populateData used to build the
            // rows.
            UpdateDataForCommonGridView(dgv, DLP_printer.m_DPL_KcQQQ_ForSystemSettings_Dictionary);
            UpdateDataForCommonGridView(dgv, DLP_printer.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary);
        }

        /// <summary>
        /// Walks every grid row and emits cmd,value: for each row whose ConfigureCmdStr is a key of
        /// the global XY settings dictionary and whose Binclude flag is set. If the edited text is
        /// one of the KeyValueMap values, the first key holding it is sent instead, and
        /// string-typed values go through AddEscapeCharsAndSingleQuotesToString. For example,
        /// ConfigureCmdStr AB with NewValue On and map {1: On} gives AB,1:. Every row is expected
        /// to carry a CommandAttribute tag.
        /// </summary>
        private String BuildXYConfigCmdFrDataGridView()
        {
            CommandAttribute obj = null;
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewRow dgvr in m_UserControl.dataGridView.Rows)
            {
                obj = dgvr.Tag as CommandAttribute;

                if (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.ContainsKey(obj.ConfigureCmdStr) &&
                    obj.Binclude)
                {
                    String output = obj.NewValue;

                    /* handle ValueMap */
                    if (obj.KeyValueMap != null && obj.KeyValueMap.ContainsValue(obj.NewValue) == true)
                    {
                        foreach (KeyValuePair<String, String> kv in obj.KeyValueMap)
                        {
                            if (kv.Value.CompareTo(obj.NewValue) == 0)
                            {
                                output = kv.Key.ToString();
                                break;
                            }
                        }
                    }
                    
                    if (obj.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING)
                    {
                        output = BRIBERIO.MainForm.g_DPL_PrinterObject.AddEscapeCharsAndSingleQuotesToString(output);
                    }
                    sb.Append(obj.ConfigureCmdStr + "," + output + ":");
                }
            }

            return sb.ToString();
        }

        private String BuildXYConfigurationCmd()
        {
            String XYConfigCmd = "XY[";

            // The prefix length is remembered so an empty body can be detected. For example, a
            // body of AB,1: gives XY[AB,1:]; followed by the terminator. With no XY rows the
            // result is an empty string, not a bare XY[.
            int iLenBeforeBuild = XYConfigCmd.Length;

            XYConfigCmd += BuildXYConfigCmdFrDataGridView();

            if (XYConfigCmd.Length > iLenBeforeBuild)
            {
                // "];" followed by the command terminator is the command trailer
                XYConfigCmd += "];" + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
            }
            else
            {
                XYConfigCmd = "";
            }

            return XYConfigCmd;
        }

        public override String BuildConfigurationCmd()
        {
            // The base call's return value is discarded; the system part comes from
            // BuildConfigurationCmdFrDataGridView on this grid.
            base.BuildConfigurationCmd();
            
            DataGridView dgv = m_UserControl.dataGridView;


            String SystemCmdStr = BuildConfigurationCmdFrDataGridView(dgv);
            String XYConfigCmdStr = BuildXYConfigurationCmd();

            /* both XGCmd and XYConfig commands exist */
            if (XYConfigCmdStr.Length > "XY[".Length)
            {
                // BuildXYConfigurationCmd returns either an empty string or something longer than
                // XY[, so this branch means an XY command exists. Carriage returns are then
                // stripped from the system part before the XY command is appended, so the combined
                // string ends with the XY command's terminator.
                SystemCmdStr = SystemCmdStr.Replace("\r", "");
                SystemCmdStr += XYConfigCmdStr;
            }
           
            return SystemCmdStr;
        }


        /// <summary>
        /// Runs on the worker thread. e.Argument is the tree node whose command is sent, and every
        /// status message goes out through ReportProgress wrapped in a BRIBERIOUserState.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            BRIBERIOGenericConfigurePrinterTreeNode obj = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;

            String cmdStr = "";
            DO_DPL sdk = null;
            
            String logFileContent = "";
            String statusMsg = "";

            int iProgress = 0;

            try
            {
                // The reset flag and the collected reset-attribute text are cleared before each
                // send; Remove(0, Length) empties the text in place.
                BRIBERIO.MainForm.g_bResetPrinterNotification = false;
                BRIBERIO.MainForm.g_AttributesCauseResetPrinter.Remove(0, BRIBERIO.MainForm.g_AttributesCauseResetPrinter.Length);

                cmdStr = obj.BuildConfigurationCmd();
              
                // A command of three characters or fewer counts as nothing selected. The method
                // returns before any channel is created, so finally finds sdk null and closes
                // nothing.
                if (cmdStr.Length <= 3)
                {
                    statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_NO_SELECTED_ATTRIBUTE");
                    worker.ReportProgress(iProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(statusMsg)));
                    return;
                }

                sdk = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref statusMsg, false);
                worker.ReportProgress(iProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

                statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                worker.ReportProgress(iProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
                // A failed open throws DO_StatusException, which the catch below turns into an
                // error status. Because sdk is already set, finally still calls CloseCommChannel.
                if (sdk.OpenCommChannel() == false)
                {
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                }

                statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                statusMsg = String.Format(statusMsg, cmdStr);
                worker.ReportProgress(iProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
                sdk.SendCmdViaCurrentConnection(cmdStr);


                // Waits for the printer's reply to the selected node's query, then parses only
                // current values from it back into the global printer object, so later grid
                // updates show what the printer reports.
                logFileContent = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(obj, worker, e, iProgress, sdk);
                worker.ReportProgress(iProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(logFileContent)));
                BRIBERIO.MainForm.g_DPL_PrinterObject.ParseCmdTableSystemSettingsForCurrentValueOnly(logFileContent);

                statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                worker.ReportProgress(100, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

                // The extra prompt text is added only when the collected attribute names contain
                // Control Code. The request flag is cleared after the message box, so each request
                // shows the prompt once.
                if (BRIBERIO.MainForm.g_ManualResetPrinterRequest)
                {
                    String AdditionalPromptStr = "";

                    if (BRIBERIO.MainForm.g_AttributesCauseResetPrinter.ToString().Contains("Control Code"))
                    {
                        AdditionalPromptStr = "\n\nIMPORTANT:\nControl Code on the printer has been changed. NETira-CT needs to switch to the same Control Code Mode with the printer.\nFrom NETira-CT:\n\tselect Settings->Options menu item,\n\tselect Control Code Mode tab, and \n\tselect the current Control Code of the printer.";
                    }

                    statusMsg = String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_RESET_REQUEST"),
                          BRIBERIO.MainForm.g_AttributesCauseResetPrinter, AdditionalPromptStr);

                    MessageBox.Show(statusMsg, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                    BRIBERIO.MainForm.g_ManualResetPrinterRequest = false;
                }

                return;

            }
          
            catch (DO_StatusException ex)
            {
                // Only DO_StatusException is reported here; any other exception leaves the method
                // after finally has closed the channel.
                statusMsg = ex.StatusStr;
                worker.ReportProgress(iProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(statusMsg)));
            }

            finally
            {
                if (sdk != null)
                {
                    sdk.CloseCommChannel();
                }
            }
        }
    }
}
