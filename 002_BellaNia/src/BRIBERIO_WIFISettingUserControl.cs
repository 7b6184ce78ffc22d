/*
 * Lets the user review and edit WIFI settings in three grids, switch between WPA/WPA2 and static
 * WEP authentication panels, and turn the printer radio on or off in the background. Grid rows
 * carry a CommandAttribute in their Tag, and the handlers here keep each attribute's NewValue and
 * Binclude flag matched to what the user picks, ticks or selects with the Select All boxes.
 * Picking a network authentication type or an EAP type in the WPA/WPA2 grid reshapes that grid:
 * rows are added back from the printer object's WIFI dictionary or removed, and phase-2 choices
 * are swapped. The radio toggle runs TurnRadioOnOff on the BackgroundWorker through the shared
 * helper, which sends the command, waits for the printer and queries its configuration again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ValleVo;
using System.Threading;



namespace BellaNia
{
    public partial class BRIBERIO_WIFISettingUserControl : BRIBERIO_BasedGenericUserControl
    {
        /// <summary>
        /// Shared helper that wraps the worker's DoWork, ProgressChanged and RunWorkerCompleted
        /// events; TurnRadioOnOff is passed to it as the work delegate.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        /// <summary>
        /// Each authentication panel is created once and reused: the radio-button handlers move it
        /// into AuthenticationSplitContainer.Panel2 or take it out, so its state survives switching
        /// back and forth.
        /// </summary>
        public BRIBERIO_WEPAuthenticationUserControl m_WEPUserControl = new BRIBERIO_WEPAuthenticationUserControl();
        public BRIBERIO_WPA_WPA2_AuthenticationUserControl m_WPA_WPA2_AuthenticateUserControl = new BRIBERIO_WPA_WPA2_AuthenticationUserControl();

        public BRIBERIO_WIFISettingUserControl()
        {
            // The designer sets WPA/WPA2 to checked before its CheckedChanged handler is attached,
            // and setting Checked to true again below changes nothing, so no event fires; the
            // constructor therefore adds the WPA/WPA2 panel and group title itself.
            InitializeComponent();

            //set default
            WPA_WPA2_AuthenticationRadioButton.Checked = true;
            AuthenticationWIFIGroupBox.Text = "WPA/WPA2 Settings";
            m_WPA_WPA2_AuthenticateUserControl.Visible = true;
            AuthenticationSplitContainer.Panel2.Controls.Add(m_WPA_WPA2_AuthenticateUserControl);
            m_WPA_WPA2_AuthenticateUserControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Shows or hides the WPA/WPA2 grid and its Select All box to match this radio button. Both
        /// authentication grids and both Select All boxes sit at the same positions, so only the
        /// one for the checked method should be visible.
        /// </summary>
        private void MoreRobustAuthenticationRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton moreRobustAuthenRadioButton = sender as RadioButton;
            SpecificWPA_WPA2AuthenticationSettingDataGridView.Visible = moreRobustAuthenRadioButton.Checked;
            SpecificWPA_WPA2_AuthenticationSettingCheckBox.Visible = moreRobustAuthenRadioButton.Checked;

            // The same handler runs when the button is unchecked, which is where the WPA/WPA2
            // panel is taken out of Panel2; together with the WEP handler this leaves only the
            // selected method's panel in place.
            if (moreRobustAuthenRadioButton.Checked)
            {
                AuthenticationSplitContainer.Panel2.Controls.Add(m_WPA_WPA2_AuthenticateUserControl);
                m_WPA_WPA2_AuthenticateUserControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                m_WPA_WPA2_AuthenticateUserControl.Dock = DockStyle.Fill;
                AuthenticationWIFIGroupBox.Text = "WPA/WPA2 Settings";
            }
            else
            {
                AuthenticationSplitContainer.Panel2.Controls.Remove(m_WPA_WPA2_AuthenticateUserControl);
            }
        }

        /// <summary>
        /// Mirror of the WPA/WPA2 handler for static WEP: toggles the WEP grid and Select All box,
        /// and adds or removes the WEP panel and sets the group title.
        /// </summary>
        private void WEPAuthenticationRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton moreRobustAuthenRadioButton = sender as RadioButton;
            SpecificWEPAuthenticationSettingDataGridView.Visible = moreRobustAuthenRadioButton.Checked;
            SpecificWEPAuthenticationSettingCheckBox.Visible = moreRobustAuthenRadioButton.Checked;

            if (moreRobustAuthenRadioButton.Checked)
            {
                AuthenticationSplitContainer.Panel2.Controls.Add(m_WEPUserControl);
                m_WEPUserControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                m_WEPUserControl.Dock = DockStyle.Fill;
                AuthenticationWIFIGroupBox.Text = "WEP Settings";
            }
            else
            {
                AuthenticationSplitContainer.Panel2.Controls.Remove(m_WEPUserControl);
            }
        }

        /// <summary>
        /// Only acts when checked, and then clears both panels; the group title and grid visibility
        /// are left as the other handlers last set them.
        /// </summary>
        private void NoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton moreRobustAuthenRadioButton = sender as RadioButton;

            if (moreRobustAuthenRadioButton.Checked)
            {
                AuthenticationSplitContainer.Panel2.Controls.Remove(m_WEPUserControl);
                AuthenticationSplitContainer.Panel2.Controls.Remove(m_WPA_WPA2_AuthenticateUserControl);
            }
        }

        // Mouse hover handler
        private void RadioOnOffPictureBox_MouseHover(object sender, EventArgs e)
        {
            // Queries the radio status on every hover so the tooltip matches the printer's current
            // state rather than a cached value.
            string Caption = string.Empty;

            if (BRIBERIO.MainForm.g_DPL_PrinterObject.GetRadioStatus())
                Caption = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_ON_TOOLTIP");
            else
                Caption = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_OFF_TOOLTIP");

            // The resource text holds a {0} placeholder, which string.Format replaces with a
            // newline to split the tooltip over two lines.
            Caption = string.Format(Caption, "\n");
            DOCPWIFISettingToolTip.SetToolTip(sender as Control, Caption);
        }

        private void RadioOnOffPictureBox_Click(object sender, EventArgs e)
        {
            string Msg;

            // Status is read before the busy checks, and the result decides both which
            // confirmation is shown and which argument is given to the worker.
            bool bRadioOn = BRIBERIO.MainForm.g_DPL_PrinterObject.GetRadioStatus();
            // A second click while a toggle is running or being cancelled is ignored, since
            // RunWorkerAsync on a busy worker throws.
            if (WIFISetttingUserControlBackGroundWorker.CancellationPending)
                return;
            if (WIFISetttingUserControlBackGroundWorker.IsBusy)
                return;

            if (bRadioOn)
            {
                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_TURN_OFF_CONFIRMATION");
                if (MessageBox.Show(Msg, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;

                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_TURN_OFF");
                BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = Msg;
                BRIBERIO.MainForm.PrepareProgressForm(Msg, WIFISetttingUserControlBackGroundWorker);
                // Argument 0 means turn off; it reaches TurnRadioOnOff through e.Argument and
                // selects the OFF command there.
                WIFISetttingUserControlBackGroundWorker.RunWorkerAsync(0);
            }
            else
            {
                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_TURN_ON_CONFIRMATION");
                // The turn-on confirmation text has a {0} placeholder that becomes a line break.
                Msg = string.Format(Msg, "\n");
                if (MessageBox.Show(Msg, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;

                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_TURN_ON");
                BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = Msg;
                BRIBERIO.MainForm.PrepareProgressForm(Msg, WIFISetttingUserControlBackGroundWorker);
                // Argument 1 means turn on, which also makes TurnRadioOnOff close and reopen the
                // comm channel after sending the command.
                WIFISetttingUserControlBackGroundWorker.RunWorkerAsync(1);
            }
        }

        #region Background Worker Code
        private void WIFISetttingUserControlBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The helper runs TurnRadioOnOff and supplies its DO_DPL command object by reference;
            // e.Argument carries the 0 or 1 chosen in the click handler.
            WorkerThreadHelper.DoWork(sender, e, TurnRadioOnOff, e.Argument);
        }

        private void WIFISetttingUserControlBackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress and completion both go to the helper with the same resource key for the
            // finish message.
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_RADIO_TURN_ON_OFF_DONE");
        }

        private void WIFISetttingUserControlBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_RADIO_TURN_ON_OFF_DONE");
        }

        /// <summary>
        /// Runs on the worker thread, so all UI status is sent through bw.ReportProgress instead of
        /// touching controls. Failures are raised as DO_StatusException after setting e.Cancel; the
        /// helper's RunWorkerCompleted is what reports them.
        /// </summary>
        private void TurnRadioOnOff(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            string Msg;
            string CommandSetStr;
            int ProgressCount = 0;
            BackgroundWorker bw = sender as BackgroundWorker;
            // Reads the on/off flag from e.Argument; param is only passed on to the configuration
            // query at the end.
            int TurnOnOff = (int)e.Argument;

            // Checked once, before anything is sent; a cancel requested later is not seen here,
            // though WaitForPrinter receives bw and e as well.
            if (bw.CancellationPending == true)
            {
                e.Cancel = true;
                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER");
                throw new DO_StatusException(Msg);
            }

            // Any value other than 0 is treated as turn on.
            if (TurnOnOff == 0)
            {
                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_TURNING_OFF");
                CommandSetStr = DO_DPL_CommandTypes.STX_KgWR1_Radio_OFF_Command_Str;
            }
            else
            {
                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_TURNING_ON");
                CommandSetStr = DO_DPL_CommandTypes.STX_KgWR2_Radio_ON_Command_Str;
            }

            bw.ReportProgress(ProgressCount, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Msg)));
            // Sends the command over the current connection and returns the printer's reply as
            // text.
            string QueryResponse = DLPCmds.QueryViaCurrentConnection(CommandSetStr);
            bw.ReportProgress(ProgressCount, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CommandSetStr)));

            // An empty reply is taken as no answer from the printer, and the job stops before any
            // waiting or re-query.
            if (QueryResponse.Length == 0)
            {
                e.Cancel = true;
                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_SET_NO_NACK");
                Msg = BRIBERIO.MainForm.FormatSendingErrorStatusMsg(Msg);
                throw new DO_StatusException(Msg);
            }
            // The reply is logged as received text only after the empty check passes.
            bw.ReportProgress(ProgressCount, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(QueryResponse)));

            // Close and reopen the comm channel is important to wifi setting to get updated status
            if (TurnOnOff == 1)
            {
                // Only the turn-on path cycles the channel, with a one second pause after closing
                // and after reopening, about two seconds in total before polling starts.
                DLPCmds.CloseCommChannel();
                Thread.Sleep(1000);
                DLPCmds.OpenCommChannel();
                Thread.Sleep(1000);
            }

            // Passed both to the wait message and to WaitForPrinter, so the message shows the same
            // limit the wait uses, here 30.
            int WaitTime = 30;

            Msg = BRIBERIO.GetTextFromResource("BRIBERIO_WAIT_UNTIL_EXPIRATION");
            Msg = string.Format(Msg, WaitTime);
            bw.ReportProgress(ProgressCount, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Msg)));

            // ProgressCount is passed by reference, so WaitForPrinter may advance it and later
            // reports use the updated count.
            if (!BRIBERIO.MainForm.WaitForPrinter(bw, ref DLPCmds, e, ref ProgressCount, WaitTime))
            {
                Msg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_NOT_ONLINE_AFTER_WAIT_TIME");
                Msg = string.Format(Msg, WaitTime);
                bw.ReportProgress(ProgressCount, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(Msg)));
                // On timeout the job reports an error and returns normally without throwing, so
                // the configuration is not queried again and the worker completes without e.Cancel
                // set here.
                return;
            }

            Msg = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_PRINTER_CONFIGURATION_FOR_UPDATE");
            bw.ReportProgress(ProgressCount, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Msg)));

            // Reloads the printer configuration on this worker thread so the screen reflects the
            // radio's new state.
            BRIBERIO.MainForm.QueryPrinterConfigurationOnly(sender, e, ref DLPCmds, param);
        }

        private void GeneralWIFIDataGridViewUserControl_Load(object sender, EventArgs e)
        {                 
        }

        /// <summary>
        /// Shared by all three grids. Clicking a check box cell flips the row attribute's Binclude
        /// directly, rather than reading the cell, whose value may not be committed yet when this
        /// event fires.
        /// </summary>
        private void CellContentClickHandler(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Handling the backup state
            if (dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                if (e.RowIndex != -1)
                {
                    // Read-only rows are skipped, so their include flag can never be toggled from
                    // the grid.
                    if (!dgv.Rows[e.RowIndex].ReadOnly)
                    {
                        CommandAttribute cmdAttr = dgv.Rows[e.RowIndex].Tag as CommandAttribute;
                        cmdAttr.Binclude = !cmdAttr.Binclude;
                    }
                }
        }

        /// <summary>
        /// Shared by all three grids. When a combo box cell changes, the new text is stored as the
        /// attribute's NewValue and compared with its current Value to set the status icon and the
        /// Include cell.
        /// </summary>
        private void CellValueChangedHandler(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Handling the new value here
            if ((dgv.Columns[e.ColumnIndex] is BRIBERIODataGridViewComboBoxColumn) && (e.RowIndex != -1))
            {
                CommandAttribute cmdAttr = dgv.Rows[e.RowIndex].Tag as CommandAttribute;
                // ToString on the cell value assumes the combo always holds a selection; the
                // string is what later comparisons and handlers read.
                cmdAttr.NewValue = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                // Set the "Include" column
                DataGridViewImageCell istatusImgCell =
                    (DataGridViewImageCell)dgv.Rows[e.RowIndex].Cells["Status-Column"];
                istatusImgCell.ValueIsIcon = true;
                // Example: Value "ON" and the user picks "OFF" gives the diff icon and Include
                // true; picking "ON" again restores the same icon and Include false.
                istatusImgCell.Value = (cmdAttr.NewValue == cmdAttr.Value) ? BRIBERIO.MainForm.g_SameIcon : BRIBERIO.MainForm.g_DiffIcon;
                // Writing the Include cell raises CellValueChanged again, but that column is not a
                // combo box column, so this handler ignores the second call.
                dgv.Rows[e.RowIndex].Cells["Include-Column"].Value = cmdAttr.NewValue != cmdAttr.Value;
                cmdAttr.Binclude = cmdAttr.NewValue != cmdAttr.Value ? true : false;
            }            
        }

        /// <summary>
        /// Select All for the general grid: writes the box's state to every editable row's
        /// attribute and its Include cell, keeping the two in step.
        /// </summary>
        private void GeneralWIFICheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvrow in GeneralWIFIDataGridView.Rows)
            {
                if (!dgvrow.ReadOnly)
                {
                    CommandAttribute cmdAttr = dgvrow.Tag as CommandAttribute;
                    cmdAttr.Binclude = GeneralWIFICheckBox.Checked;
                    dgvrow.Cells["Include-Column"].Value = cmdAttr.Binclude;
                }
            }
        }
        
        private void GeneralWIFIDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            CellContentClickHandler(sender, e);
        }

        private void GeneralWIFIDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedHandler(sender, e);
        }

        /// <summary>
        /// Select All for the WEP grid, with the same rule as the general grid: read-only rows are
        /// left unchanged.
        /// </summary>
        private void SpecificAuthenticationSettingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvrow in SpecificWEPAuthenticationSettingDataGridView.Rows)
            {
                if (!dgvrow.ReadOnly)
                {
                    CommandAttribute cmdAttr = dgvrow.Tag as CommandAttribute;
                    cmdAttr.Binclude = SpecificWEPAuthenticationSettingCheckBox.Checked;
                    dgvrow.Cells["Include-Column"].Value = cmdAttr.Binclude;
                }
            }
        }

        private void SpecificWEPAuthenticationSettingDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            CellContentClickHandler(sender, e);
        }

        private void SpecificWEPAuthenticationSettingDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedHandler(sender, e);
        }

        /// <summary>
        /// Select All for the WPA/WPA2 grid; rows added or removed later by the EAP logic are not
        /// affected until the box is clicked again.
        /// </summary>
        private void SpecificWPA_WPA2_AuthenticationSettingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvrow in SpecificWPA_WPA2AuthenticationSettingDataGridView.Rows)
            {
                if (!dgvrow.ReadOnly)
                {
                    CommandAttribute cmdAttr = dgvrow.Tag as CommandAttribute;
                    cmdAttr.Binclude = SpecificWPA_WPA2_AuthenticationSettingCheckBox.Checked;
                    dgvrow.Cells["Include-Column"].Value = cmdAttr.Binclude;
                }
            }
        }

        private void SpecificWPA_WPA2AuthenticationSettingDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            CellContentClickHandler(sender, e);
        }

        /// <summary>
        /// Order matters: the shared handler first stores the new combo value in cmdAttr.NewValue,
        /// which the WPA/WPA2 handler then reads to reshape the grid.
        /// </summary>
        private void SpecificWPA_WPA2AuthenticationSettingDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedHandler(sender, e);
            CellValueChangedForWPA_WPA2AuthenticationOnly(sender, e);
        }

        
        // Remove EAP Type and Phase 2 Method rows from the grid
        public void RemoveEAPTypeAndPhase2MethodFromDataGridView(DataGridView dataGridView)
        {
            // Indices are collected first and rows removed afterwards, so the loop above never
            // runs over a collection that shrinks under it.
            List<int> rowIndexList = new List<int>();
            
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            { 
                CommandAttribute cmdAttr = dataGridView.Rows[i].Tag as CommandAttribute;
                if (cmdAttr.Name.CompareTo(BRIBERIO_DPL_PrinterObject.EAP_TYPE_LABEL) == 0 || cmdAttr.Name.CompareTo(BRIBERIO_DPL_PrinterObject.PHASE_2_METHOD_LABEL) == 0)
                    rowIndexList.Add(i);
            }
            
            if (rowIndexList.Count > 0)
            {
                // Removes from the highest index down so earlier indices stay valid; example, a
                // list of 2 and 5 removes row 5 and then row 2, where the other order would shift
                // the second row to 4.
                for (int i = rowIndexList.Count; i > 0; i--)
                    dataGridView.Rows.RemoveAt(rowIndexList[i-1]);
            }
        }
                
        /// <summary>
        /// Shows the one WPA/WPA2 parameter panel that matches the chosen network authentication
        /// type and adds or removes grid rows to suit; each case matches either the plain or the
        /// MFP variant of its type string.
        /// </summary>
        public void UpdateUIByNetworkAuthenType(string NetworkAuthenticationType)
        {
            // A null type hides all three parameter panels and leaves the grid rows as they are.
            if (NetworkAuthenticationType == null)
            {
                m_WPA_WPA2_AuthenticateUserControl.m_LEAP_Param.Visible = false;
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.Visible = false;
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.Visible = false;
                return;
            }

            if (NetworkAuthenticationType.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[(int)DO_DPL_CommandTypes.NetworkAuthenticationType.WPA_WPA2Authentication]) == 0 ||
                NetworkAuthenticationType.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[(int)DO_DPL_CommandTypes.NetworkAuthenticationType.MFP_WPA_WPA2Authentication]) == 0)
            {
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.Visible = true;
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.Visible = false;
                m_WPA_WPA2_AuthenticateUserControl.m_LEAP_Param.Visible = false;
                
                // To see if the EAP Type and Phase 2 Method exists, if not then add them

                string[] EAPPhase = { "43", "44" };

                // Collects dictionary entries, keyed by their key string, for keys that exist in
                // the WIFI dictionary but have no grid row with the same name.
                Hashtable missingEAPPhase = new Hashtable(7);

                // Find missing EAPPhase and put them in the hashtable
                for (int i = 0; i < EAPPhase.Length; i++)
                {
                    if (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains(EAPPhase[i]))
                    {
                        bool bfound = false;

                        foreach (DataGridViewRow row in SpecificWPA_WPA2AuthenticationSettingDataGridView.Rows)
                        {
                            CommandAttribute item = BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[EAPPhase[i]] as CommandAttribute;
                            // A row counts as present when its Name-Column text equals the entry's
                            // Name exactly.
                            if (row.Cells["Name-Column"].Value.ToString().CompareTo(item.Name) == 0)
                            {
                                bfound = true;
                                break;
                            }
                        }
                        if (!bfound)
                            missingEAPPhase.Add(EAPPhase[i], BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[EAPPhase[i]]);
                    }
                }
                
                ((BRIBERIOPrinterWLANSettingTreeNode)BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes["WIFISettings"]).PopulateDataForCommonGridView(SpecificWPA_WPA2AuthenticationSettingDataGridView, missingEAPPhase,false,false);   //add the missing EAP Type and Phase 2 Method rows

                // Uses the stored Value of entry "43", not a pending NewValue, to set the phase-2
                // choices and the client certificate row for the grid as rebuilt above.
                if (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.ContainsKey("43"))
                {
                    string EAPTypeStr = (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary["43"] as CommandAttribute).Value;
                    UpdateUIPhase2MethodOptionsByEAPType(EAPTypeStr);
                    ToggleUseClientCertificateByEAPType(EAPTypeStr);
                }      
            }
            else if (NetworkAuthenticationType.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[(int)DO_DPL_CommandTypes.NetworkAuthenticationType.WPA_WPA2_PSK_Authentication]) == 0 ||
                     NetworkAuthenticationType.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[(int)DO_DPL_CommandTypes.NetworkAuthenticationType.MFP_WPA_WPA2_PSK_Authentication]) == 0)
            {
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.Visible = true;
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.Visible = false;
                m_WPA_WPA2_AuthenticateUserControl.m_LEAP_Param.Visible = false;

                // To remove EAP Type and Phase 2 Method, if there is, since the value cannot be changed based on the current selection
                RemoveEAPTypeAndPhase2MethodFromDataGridView(SpecificWPA_WPA2AuthenticationSettingDataGridView);
            }
            else if (NetworkAuthenticationType.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[(int)DO_DPL_CommandTypes.NetworkAuthenticationType.LEAPAuthentication]) == 0 ||
                      NetworkAuthenticationType.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[(int)DO_DPL_CommandTypes.NetworkAuthenticationType.MFP_LEAPAuthentication]) == 0)
            {
                m_WPA_WPA2_AuthenticateUserControl.m_LEAP_Param.Visible = true;
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.Visible = false;
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.Visible = false;

                // To remove EAP Type and Phase 2 Method, if there is, since the value cannot be changed based on the current selection
                RemoveEAPTypeAndPhase2MethodFromDataGridView(SpecificWPA_WPA2AuthenticationSettingDataGridView);
            }
            else
            {
                // Any unknown type string hides all three panels without changing grid rows.
                m_WPA_WPA2_AuthenticateUserControl.m_LEAP_Param.Visible = false;
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.Visible = false;
                m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.Visible = false;
            }
        }

        /// <summary>
        /// Replaces the combo choices of the first row whose attribute name is the phase-2 label;
        /// if no such row exists the grid is left unchanged.
        /// </summary>
        private void UpdatePhase2MethodOptionsFromDataGridViewCBCell(DataGridView dataGridView, string[] choices)
        {
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                CommandAttribute cmdAttr = dataGridView.Rows[i].Tag as CommandAttribute;
                if (cmdAttr.Name.CompareTo(BRIBERIO_DPL_PrinterObject.PHASE_2_METHOD_LABEL) == 0)
                {
                    BRIBERIODataGridViewCBCellAttributes CBCellAttr = dataGridView.Rows[i].Cells["New-Value-Column"].Tag as BRIBERIODataGridViewCBCellAttributes;
                    CBCellAttr.Choices = choices;                
                        
                    // The choices list lives in the cell's Tag attributes, so the new options take
                    // effect by updating that object rather than the column.
                    dataGridView.Rows[i].Cells["New-Value-Column"].Tag = CBCellAttr; //update the CBCellAttributes;
                    break;
                }
            }
        }

        /// <summary>
        /// Matches the EAP type exactly and case-sensitively. For each match it updates both the
        /// dictionary's key-value map for entry "44" and the grid's phase-2 choices, so the two
        /// lists stay in step; any other type, including "EAP-TLS", gets the general phase-2 list.
        /// </summary>
        public void UpdateUIPhase2MethodOptionsByEAPType(string EAPTypeStr)
        {
            if (EAPTypeStr.Equals("EAP-TTLS"))
            {
                BRIBERIO.MainForm.g_DPL_PrinterObject.SetKeyvalueMap(BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "44", DO_DPL_CommandTypes.Phase2Method_EAP_TTLS_Strs, DO_DPL_CommandTypes.Phase2Method_EAP_TTLS_Values);
                UpdatePhase2MethodOptionsFromDataGridViewCBCell(SpecificWPA_WPA2AuthenticationSettingDataGridView, DO_DPL_CommandTypes.Phase2Method_EAP_TTLS_Strs); //update the phase 2 options
            }
            else if (EAPTypeStr.Equals("EAP-FAST"))
            {
                BRIBERIO.MainForm.g_DPL_PrinterObject.SetKeyvalueMap(BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "44", DO_DPL_CommandTypes.Phase2Method_EAP_FAST_Strs, DO_DPL_CommandTypes.Phase2Method_EAP_FAST_Values);
                UpdatePhase2MethodOptionsFromDataGridViewCBCell(SpecificWPA_WPA2AuthenticationSettingDataGridView, DO_DPL_CommandTypes.Phase2Method_EAP_FAST_Strs); //update the phase 2 options
            }
            else if (EAPTypeStr.Equals("EAP-PEAP"))
            {
                BRIBERIO.MainForm.g_DPL_PrinterObject.SetKeyvalueMap(BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "44", DO_DPL_CommandTypes.Phase2Method_EAP_PEAP_Strs, DO_DPL_CommandTypes.Phase2Method_EAP_PEAP_Values);
                UpdatePhase2MethodOptionsFromDataGridViewCBCell(SpecificWPA_WPA2AuthenticationSettingDataGridView, DO_DPL_CommandTypes.Phase2Method_EAP_PEAP_Strs); //update the phase 2 options
            }
            else
            {
                BRIBERIO.MainForm.g_DPL_PrinterObject.SetKeyvalueMap(BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "44", DO_DPL_CommandTypes.Phase2MethodStrs, DO_DPL_CommandTypes.Phase2MethodValues);
                UpdatePhase2MethodOptionsFromDataGridViewCBCell(SpecificWPA_WPA2AuthenticationSettingDataGridView, DO_DPL_CommandTypes.Phase2MethodStrs); //update the phase 2 options
            }
        }

        /// <summary>
        /// For "EAP-TLS" it removes the first row whose name contains "Use Client Certificate"; for
        /// FAST, PEAP or TTLS it adds the dictionary entry "67" back when no row carries its name;
        /// for any other type the grid is left as is.
        /// </summary>
        private void ToggleUseClientCertificateByEAPType(string EAPTypeStr)
        {
            DataGridView dataGridView = SpecificWPA_WPA2AuthenticationSettingDataGridView; 

            if (EAPTypeStr.Equals("EAP-TLS"))
            {  
                int rowIndex = -1; // initialize to non-existing index
                
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    CommandAttribute cmdAttr = dataGridView.Rows[i].Tag as CommandAttribute;
                    if (cmdAttr.Name.Contains("Use Client Certificate"))
                    {
                        rowIndex = i;
                        break;
                    }
                }

                if (rowIndex != -1) // Check to see if the "Use Client Certificate" exists, if so that means the control for that is visible
                {
                    dataGridView.Rows.RemoveAt(rowIndex);
                }
            }
            else if (EAPTypeStr.Equals("EAP-FAST") || EAPTypeStr.Equals("EAP-PEAP") || EAPTypeStr.Equals("EAP-TTLS"))
            {
                // To see if the Use Client Certificate exists, if not then add it
                string[] temp = { "67" };
                
                // Built the same way as the EAP list in UpdateUIByNetworkAuthenType: only entries
                // found in the dictionary but absent from the grid are added.
                Hashtable missingCmdAttrHashTable = new Hashtable();

                // To see if "Use Client Certificate" exits, if not then add them back
                for (int i = 0; i < temp.Length; i++)
                {
                    if (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains(temp[i]))
                    {
                        bool bfound = false;

                        foreach (DataGridViewRow row in SpecificWPA_WPA2AuthenticationSettingDataGridView.Rows)
                        {
                            CommandAttribute item = BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[temp[i]] as CommandAttribute;
                            if (row.Cells["Name-Column"].Value.ToString().CompareTo(item.Name) == 0)
                            {
                                bfound = true;
                                break;
                            }
                        }
                        if (!bfound)
                            missingCmdAttrHashTable.Add(temp[i], BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[temp[i]]);
                    }
                }

                ((BRIBERIOPrinterWLANSettingTreeNode)BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes["WIFISettings"]).
                        PopulateDataForCommonGridView(SpecificWPA_WPA2AuthenticationSettingDataGridView, missingCmdAttrHashTable, false, false);
            }
        }

        /// <summary>
        /// Runs after CellValueChangedHandler for the WPA/WPA2 grid and reacts only to combo
        /// changes on the network authentication type or EAP type rows, passing the just-stored
        /// NewValue.
        /// </summary>
        public void CellValueChangedForWPA_WPA2AuthenticationOnly(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Handling the new value here
            if ((dgv.Columns[e.ColumnIndex] is BRIBERIODataGridViewComboBoxColumn) && (e.RowIndex != -1))
            {
                CommandAttribute cmdAttr = dgv.Rows[e.RowIndex].Tag as CommandAttribute;

                if (cmdAttr.Name == BRIBERIO_DPL_PrinterObject.NETWORK_AUTHENTICATION_TYPE_LABEL)
                {
                    UpdateUIByNetworkAuthenType(cmdAttr.NewValue);                    
                }
                else if (cmdAttr.Name == BRIBERIO_DPL_PrinterObject.EAP_TYPE_LABEL)
                {
                    // The phase-2 choices are updated before the client certificate row is added
                    // or removed.
                    UpdateUIPhase2MethodOptionsByEAPType(cmdAttr.NewValue);
                    ToggleUseClientCertificateByEAPType(cmdAttr.NewValue);
                }
            }
        }
        #endregion
    }
}
