/*
 * Abstract tree node for one page of printer configuration. Each node owns a user control shown in
 * a shared panel and a table of attributes keyed by configure command. It fills editable grids
 * from that table and turns the checked rows back into a DPL configuration command. The background
 * handler asks the node for its command, opens a channel, sends it, waits for the reply, and
 * parses the current values back into the node's table. Nodes share state with the builders
 * through BRIBERIO.MainForm's reset flag and reset list: the handler clears the list before
 * building, building appends to it and sets the flag, and the handler reads both after sending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Collections;
using ValleVo;

namespace BellaNia
{
    public abstract class BRIBERIOGenericConfigurePrinterTreeNode : TreeNode
    {
        #region PUBLIC VARIABLE

        /// <summary>
        /// Host panel handed to the constructor; this class only stores it.
        /// </summary>
        public System.Windows.Forms.Panel DataUIPanel;
        /// <summary>
        /// Shown and hidden by DisplayPanelContent and HidePanelContent; while null, both do
        /// nothing.
        /// </summary>
        public UserControl m_BasedUserControl { get; set; }
        protected static BRIBERIO MainForm { get { return BRIBERIO.MainForm; } }
        /// <summary>
        /// Keyed by configure command string. BuildConfigurationCmdFrDataGridView sends only rows
        /// whose command is a key here, and the send handler parses the printer's reply into it. It
        /// is not created here, so it must be assigned before either runs.
        /// </summary>
        public System.Collections.Hashtable m_Key_Value_Pair_Dictionary;
        
        public string m_QueryCmd_For_Configuration = DO_DPL_CommandTypes.STX_KcQQQ_Command_Str;
        

        #endregion
        
        #region ABSTRACT AND VIRTUAL METHODS
        

        /// <summary>
        /// Sets only the node caption and the host panel; the user control is attached separately.
        /// </summary>
        public BRIBERIOGenericConfigurePrinterTreeNode(string NodeName, Panel obj)
        {
            Text = NodeName;
            DataUIPanel = obj;
        }

        /// <summary>
        /// BringToFront lifts this node's control above the sibling controls that share the panel,
        /// so only the selected page is seen.
        /// </summary>
        public virtual void DisplayPanelContent()
        {
            if (m_BasedUserControl != null)
            {
                m_BasedUserControl.Visible = true;
                m_BasedUserControl.BringToFront();
            }
        }

        public virtual void HidePanelContent()
        {
            if (m_BasedUserControl != null)
            {
                m_BasedUserControl.Visible = false;
            }
        }

        /// <summary>
        /// Empty hook; the base node has no controls to build.
        /// </summary>
        public virtual void InitUIComponent()
        { 
        }

        
        /// <summary>
        /// Empty hooks in the base; a subclass fills its controls from, or writes them back to, the
        /// printer object.
        /// </summary>
        public virtual void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        { }

        public virtual void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        { }
        
        /// <summary>
        /// The base node returns an empty command, which the send handler treats as having no
        /// selected attribute, so nothing is sent.
        /// </summary>
        public virtual string BuildConfigurationCmd()
        {
            return "";
        }
        
        /// <summary>
        /// The control fills the panel but stays hidden until DisplayPanelContent shows it.
        /// </summary>
        public virtual void InitUserControl(UserControl uc)
        {
            uc.Dock = DockStyle.Fill;
            uc.BringToFront();
            uc.Visible = false;
        }

        #endregion
        


        #region BACKGROUND WORKER METHODS
        
        /// <summary>
        /// Streams a file to the printer in 1024-byte chunks over DLPCmds' open connection and
        /// returns true only when the bytes sent equal the file length. For a 2500-byte file the
        /// chunks are 1024, 1024 and 452, and the percent in the status text goes 40, then 81. The
        /// 452-byte read is shorter than the buffer and ends the loop, giving 2500 bytes and
        /// success. An empty file reads 0 bytes and still succeeds. nPercentProgress is reported as
        /// given and never changed.
        /// </summary>
        public bool SendComponentFileToPrinter(string FileName, ref int nPercentProgress, 
                                BackgroundWorker WorkerThread, 
                                DoWorkEventArgs e, DO_DPL DLPCmds)
        {
            bool bOK = false;
			int bBuffSize = 1024;
            // A delay of 0 makes Thread.Sleep only yield the rest of the time slice between
            // chunks.
            int nDelay = 0;
            
            int totNumBytesRead = 0;
			int nPercent = 0;
            int iReadedBytes = 0;

			byte[] szRead = new byte[bBuffSize];
            FileStream fileStreamCow = null;

            string statusStr;

            try
            {
				
                fileStreamCow = File.OpenRead(FileName);
                iReadedBytes = fileStreamCow.Read(szRead, 0, bBuffSize);

				while (iReadedBytes > 0)
				{
                   // The percent shown here is the one computed after the previous chunk, so the
                   // first chunk always reports 0%.
                   statusStr = String.Format("Sending {0} bytes to printer ({1}%)...", iReadedBytes, nPercent);
                   WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));

                    // On a failed send the loop stops, the total falls short of the file length,
                    // and the method returns false.
                    if (!DLPCmds.SendCmdViaCurrentConnection(szRead, iReadedBytes))
                    {
                           statusStr = String.Format("Failed sending {0} bytes to printer...", iReadedBytes);
                           e.Cancel = true;
                           WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(statusStr)));
                           break;
                    }
                    
                    Thread.Sleep(nDelay);
                    totNumBytesRead = totNumBytesRead + iReadedBytes;
                    nPercent = Convert.ToInt32((totNumBytesRead * 100) / fileStreamCow.Length);

                    // A user cancel throws a DO_StatusException that this method does not catch.
                    // The finally block still closes the file and marks the cancel, and the caller
                    // receives the exception.
                    if (WorkerThread.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }

                    // A short read means the end of the file. A file whose length is an exact
                    // multiple of 1024 instead ends when the next read returns 0.
                    if (iReadedBytes != bBuffSize)
                    {
                        break ;
                    }

                    iReadedBytes = fileStreamCow.Read(szRead, 0, bBuffSize);
				}
                if (totNumBytesRead == fileStreamCow.Length)
                {
                    statusStr = String.Format("All data sent: {0} bytes (100%)", totNumBytesRead);
                    WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));
                    bOK = true;
                }
            }
            catch (FileNotFoundException ex)
            {
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(ex.Message)));
            }
            finally
            {
                // Any result other than full success, whether a send failure, a missing file or an
                // abort, marks the worker's DoWorkEventArgs as cancelled.
                if (! bOK)
                {
                    e.Cancel = true;
                }
                if (fileStreamCow != null)
                {
                    fileStreamCow.Close();
                }
            }

            return bOK;
        }
       
        /// <summary>
        /// DoWork handler whose argument must be the tree node to configure. Progress stays at 0
        /// for every report until the final 100. Only DO_StatusException is caught; any other
        /// exception leaves the handler, and BackgroundWorker passes it to RunWorkerCompleted.
        /// </summary>
        public virtual void BackGroundWorkderForSendEventHandler(Object sender, DoWorkEventArgs e)
        {
            BackgroundWorker WorkerThread = sender as BackgroundWorker;
            BRIBERIOGenericConfigurePrinterTreeNode SelectedTreeNode = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;

            string CmdSentToPrinterStr = "";
            DO_DPL connection = null;
            string CmdRecvFromPrinterStr = "";
            string statusStr = "";
            int nPercentProgress = 0;

            try
            {
                // Clearing the reset list before BuildConfigurationCmd runs means the list names
                // only attributes added while building this command.
                BRIBERIO.MainForm.g_bResetPrinterNotification = false;
                BRIBERIO.MainForm.g_AttributesCauseResetPrinter.Remove(0, BRIBERIO.MainForm.g_AttributesCauseResetPrinter.Length);

                CmdSentToPrinterStr = SelectedTreeNode.BuildConfigurationCmd();
                // An empty command from the base node falls into this branch, and no channel is
                // opened.
                if (CmdSentToPrinterStr.Length <= 3)
                {
                    statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_NO_SELECTED_ATTRIBUTE");
                    WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(statusStr)));
                }
                else
                {
                    // The channel factory writes its own status text into statusStr, which is
                    // reported before the open attempt.
                    connection = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref statusStr, false);
                    WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));


                    statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));

                    // A failed open jumps to the catch below as an error status. The finally block
                    // still closes the connection because the object exists.
                    if (!connection.OpenCommChannel())
                    {
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                    }
                    statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    statusStr = String.Format(statusStr, CmdSentToPrinterStr);
                    WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));

                    connection.SendCmdViaCurrentConnection(CmdSentToPrinterStr);
                    // After sending, the helper waits for the printer's reply for this node; that
                    // reply text drives both the receiving status and the parse below.
                    CmdRecvFromPrinterStr = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(SelectedTreeNode, WorkerThread, e, nPercentProgress, connection);
                    

                    WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(CmdRecvFromPrinterStr)));
                    
                    // Only the current values in the node's table are updated, so a grid must be
                    // refreshed from the table, for example by UpdateDataForCommonGridView, to
                    // show them.
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseCmdTableForCurrentValueOnly(CmdRecvFromPrinterStr, SelectedTreeNode.m_Key_Value_Pair_Dictionary);
                    
                    statusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    
                    WorkerThread.ReportProgress(100, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusStr)));

                    #region Reset Printer and Switch Control Code if Neccessary
                    // Set when BuildConfigurationCmdFrDataGridView included a reset-required
                    // attribute. The flag is cleared only after the message box is dismissed, so
                    // the next send does not repeat the notice.
                    if (BRIBERIO.MainForm.g_ManualResetPrinterRequest)
                    {
                        string PrintControlCodeMessage = "";
                        // The joined attribute names are searched as text, so any included
                        // attribute whose name contains "Control Code" adds the extra
                        // instructions.
                        if (BRIBERIO.MainForm.g_AttributesCauseResetPrinter.ToString().Contains("Control Code"))
                        {
                            PrintControlCodeMessage = "\n\nIMPORTANT:\nControl Code on the printer has been changed. NETira-CT needs to switch to the same Control Code Mode with the printer.\nFrom NETira-CT:\n\tselect Settings->Options menu item,\n\tselect Control Code Mode tab, and \n\tselect the current Control Code of the printer.";
                        }

                        // The resource text receives the comma-separated attribute names as
                        // argument 0 and the optional control-code text as argument 1.
                        statusStr = String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_RESET_REQUEST"), BRIBERIO.MainForm.g_AttributesCauseResetPrinter, PrintControlCodeMessage);
                        MessageBox.Show(statusStr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        BRIBERIO.MainForm.g_ManualResetPrinterRequest = false;
                    }
                    #endregion
                }
                
            }
            catch (DO_StatusException ex)
            {
                statusStr = ex.StatusStr;
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(statusStr)));
            }
            finally
            {
                // Runs on success, on failure and after a failed open, so every channel this
                // handler creates gets closed.
                if (connection != null)
                {
                    connection.CloseCommChannel();
                }
            }
        }

        /// <summary>
        /// Resource keys for the task's start and done messages; a subclass overrides them to
        /// describe its own task.
        /// </summary>
        public virtual string GetStartMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_CONFIGURE_PRINTER_IN_PROCESS";
        }

        public virtual string GetDoneMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_CONFIGURE_PRINTER_DONE";
        }


        #endregion


        #region DATAGRIDVIEW METHODS

        /// <summary>
        /// With the grid in Fill mode, a fill weight of 40 against the 100 used by the text columns
        /// gives this column about two fifths of their width.
        /// </summary>
        public DataGridViewCheckBoxColumn CreateDataGridViewCheckBoxColumn(string Name, string HeaderText, bool bReadOnly)
        {
            DataGridViewCheckBoxColumn checkboxcolumn = new DataGridViewCheckBoxColumn();
            checkboxcolumn.ReadOnly = bReadOnly;
            checkboxcolumn.HeaderText = HeaderText;
            checkboxcolumn.Name = Name;
            checkboxcolumn.FillWeight = 40;
            return checkboxcolumn;
        }

        /// <summary>
        /// Read-only three-column layout. The hidden Order column exists only so
        /// PopulateDataForInformationOnlyCommonGridView can sort rows by each attribute's order
        /// string.
        /// </summary>
        public void CreateDataGridViewStandardColumnHeadersForInformationOnly(DataGridView dataGridView)
        {
            // Clear all columns and rows.
            dataGridView.Columns.Clear();

            // Create and add a column to the DataGridView.
            dataGridView.Columns.Add("Name-Column", "Name");
            // Set the column name as read only
            dataGridView.Columns["Name-Column"].ReadOnly = true;

            dataGridView.Columns.Add("Information-Column", "Information");
            dataGridView.Columns["Information-Column"].ReadOnly = true;

            dataGridView.Columns.Add("Order-Column", "Order");
            dataGridView.Columns["Order-Column"].ReadOnly = true;
            dataGridView.Columns["Order-Column"].Visible = false;

           

        }
        /// <summary>
        /// Editable layout with five columns in the order Include, Name, Current Value, Status, New
        /// Value. AddAttributeToGridView fills rows positionally, so that order must be kept. With
        /// weights 40, 100, 100, 40 and 100, Include gets 40/380 of the width, about 10%.
        /// </summary>
        public void CreateDataGridViewStandardColumnHeaders(DataGridView dataGridView)
        {
            // Clear all columns and rows.
            dataGridView.Columns.Clear();

            // Clear all rows and columns, and resize the column widths to
            // fit the new data. Also enable column headers if necessary.
            dataGridView.ReadOnly = false;
            dataGridView.AutoSizeColumnsMode =
                DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.ColumnHeadersVisible = true;

            DataGridViewCheckBoxColumn checkboxcolumn = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            checkboxcolumn.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(checkboxcolumn);
            
            // Create and add "Name" column to the DataGridView.
            dataGridView.Columns.Add("Name-Column", "Name");
            dataGridView.Columns["Name-Column"].ReadOnly = true;
            dataGridView.Columns["Name-Column"].FillWeight = 100;
            
            // Create and add "Current Value" column to the DataGridView.
            dataGridView.Columns.Add("Value-Column", "Current Value");
            dataGridView.Columns["Value-Column"].ReadOnly = true;
            dataGridView.Columns["Value-Column"].FillWeight = 100;
            
            // Create "Update Status" column of the DataGridView.
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn(true);
            imageColumn.Image = BellaNia.Properties.Resources.DO;
            imageColumn.Icon = BellaNia.Properties.Resources.Same;
            imageColumn.ValuesAreIcons = true;
            imageColumn.FillWeight = 40;
            imageColumn.Name = "Status-Column";
            imageColumn.HeaderText = "Status";
            imageColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(imageColumn);
            // Mono's image cell paints only images, so the icons reach it as bitmaps.
            dataGridView.CellFormatting -= StatusIconCellFormatting;
            // Unsubscribing first keeps a single handler attached even when this method runs again
            // on the same grid.
            dataGridView.CellFormatting += StatusIconCellFormatting;
            
            
            // Create and add "New Value" column to the DataGridView.
            BRIBERIODataGridViewComboBoxColumn comboBoxColumn = new BRIBERIODataGridViewComboBoxColumn();
            
            // The custom combo column takes its choices from the attributes object that
            // AddAttributeToGridView stores in each cell's Tag.
            comboBoxColumn.HeaderText = "New Value";
            comboBoxColumn.Name = "New-Value-Column";
            comboBoxColumn.FillWeight = 100;
            comboBoxColumn.ReadOnly = false;
            comboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(comboBoxColumn);
           

        }

        /// <summary>
        /// Adds one read-only row per attribute that is neither hidden nor excluded from display,
        /// and keeps the attribute in the row Tag. Hashtable keys come in no set order, so without
        /// bSort the rows appear in that unordered sequence.
        /// </summary>
        public void PopulateDataForInformationOnlyCommonGridView(DataGridView dataGridView, System.Collections.Hashtable CmdTable, bool ClearAllRows, bool bSort)
        {
            if (ClearAllRows)
            {
                dataGridView.Rows.Clear();
            }

            CommandAttribute CommandAttr = null;
            int rowInformationIndex = -1;
                       
            
            foreach (string CmdStr in CmdTable.Keys)
            {
                CommandAttr = CmdTable[CmdStr] as CommandAttribute;

                if ((CommandAttr.IsHidden == false) && (CommandAttr.BDisplay))
                {
                    string[] RowDataStr = { CommandAttr.Name, CommandAttr.Value, CommandAttr.OrderStr };
                    rowInformationIndex = dataGridView.Rows.Add(RowDataStr);
                    dataGridView.Rows[rowInformationIndex].Tag = CommandAttr;
                   
                    dataGridView.Rows[rowInformationIndex].ReadOnly = CommandAttr.BReadOnly;

                }
            }

            if ((dataGridView.Rows.Count > 0) && (bSort))
            {
                dataGridView.Sort(dataGridView.Columns["Order-Column"], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Turns icon values into bitmaps when a cell is formatted and leaves every other value
        /// untouched. It is static, so the -= in CreateDataGridViewStandardColumnHeaders matches
        /// the earlier += on the same grid.
        /// </summary>
        private static void StatusIconCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            System.Drawing.Icon icon = e.Value as System.Drawing.Icon;
            if (icon != null)
            {
                e.Value = icon.ToBitmap();
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Adds one editable row for a key that exists in the table and whose attribute is neither
        /// hidden nor excluded from display; other keys are ignored. The row values follow the
        /// column order, with Binclude as "True" or "False" for the checkbox and null for the
        /// status image.
        /// </summary>
        protected void AddAttributeToGridView(DataGridView dataGridView, System.Collections.Hashtable table, string Attribute)
        {
            CommandAttribute CommandAttr = null;
            int rowInformationIndex = -1;

            if (table.Contains(Attribute))
            {
                CommandAttr = table[Attribute] as CommandAttribute;

                if ((CommandAttr.IsHidden == false) && (CommandAttr.BDisplay))
                {
                    // Built from the attribute's choices, combo style and read-only state, and
                    // attached below to the New Value cell so the combo column can use them.
                    BRIBERIODataGridViewCBCellAttributes CBCellAttributes = new BRIBERIODataGridViewCBCellAttributes(CommandAttr.Choices, CommandAttr.CbStyle, CommandAttr.BReadOnly);
                    string[] RowDataStr = { CommandAttr.Binclude.ToString(), CommandAttr.Name, CommandAttr.Value, null, CommandAttr.NewValue };
                    // The row holds its Tag before it joins the grid: Mono raises CellValueChanged while Rows.Add fills the cells.
                    DataGridViewRow row = new DataGridViewRow { Tag = CommandAttr };
                    row.CreateCells(dataGridView, RowDataStr);
                    rowInformationIndex = dataGridView.Rows.Add(row);

                    // Show read-only or settable attribute information
                    dataGridView.Rows[rowInformationIndex].ReadOnly = CommandAttr.BReadOnly;

                    // ------ Make Combo Box as a Cell Styles of The New Value Column ------
                    dataGridView.Rows[rowInformationIndex].Cells["New-Value-Column"].Tag = CBCellAttributes;

                    // Mark the Status Column if the Current Value is the Same with New Value for Default
                    ((DataGridViewImageCell)(dataGridView.Rows[rowInformationIndex].Cells["Status-Column"])).Value = 
                        (CommandAttr.NewValue == CommandAttr.Value) ? BRIBERIO.MainForm.g_SameIcon : BRIBERIO.MainForm.g_DiffIcon;

                }
            }
        }

        /// <summary>
        /// Sorting by name runs only when bSort is set and at least one row exists; otherwise the
        /// rows stay in hashtable key order.
        /// </summary>
        public void PopulateDataForCommonGridView(DataGridView dataGridView, System.Collections.Hashtable CmdTable, bool ClearAllRows, bool bSort)
        {
            if (ClearAllRows)
            {
                dataGridView.Rows.Clear();
            }

            foreach (String CmdStr in CmdTable.Keys)
            {
                AddAttributeToGridView(dataGridView, CmdTable, CmdStr);
            }
            if ((dataGridView.Rows.Count > 0) && (bSort))
            {
                dataGridView.Sort(dataGridView.Columns["Name-Column"], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Copies the newly parsed current value into each included row whose configure command
        /// appears in CmdTable; rows not included keep their old value. If an included row's new
        /// value is "5" and the table now holds "5", its status switches to the same-value icon.
        /// </summary>
        public void UpdateDataForCommonGridView(DataGridView dataGridView, System.Collections.Hashtable CmdTable)
        {
            CommandAttribute CommandAttr = null;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                CommandAttr = row.Tag as CommandAttribute;

                if ((CommandAttr != null) && (CommandAttr.Binclude) && (CmdTable.Contains(CommandAttr.ConfigureCmdStr)))
                {
                    CommandAttr.Value = (CmdTable[CommandAttr.ConfigureCmdStr] as CommandAttribute).Value;
                    row.Cells["Value-Column"].Value = CommandAttr.Value;

                    // Mark the status column as changable
                    ((DataGridViewImageCell)(row.Cells["Status-Column"])).Value = 
                        (CommandAttr.NewValue == CommandAttr.Value) ? BRIBERIO.MainForm.g_SameIcon : BRIBERIO.MainForm.g_DiffIcon;
                }

            }
        }
        
        /// <summary>
        /// Builds STX + "Kc" followed by one "command+value;" entry for each included row whose
        /// command is a key in the node's table, then appends the terminator. With no entries, the
        /// bare header is returned without a terminator. Each reset-required row sets the main
        /// form's reset flag and appends its name, so two such rows named A and B leave "A, B". A
        /// second call without the handler's clearing would list the names twice.
        /// </summary>
        public virtual string BuildConfigurationCmdFrDataGridView(DataGridView dataGridView)
        {
            CommandAttribute CommandAttr = null;
            string NewCmdSentToPrinter = DO_DPL_CommandTypes.STX_STR + "Kc";
            int CmdHeaderLength = NewCmdSentToPrinter.Length;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                CommandAttr = row.Tag as CommandAttribute;
                if ((CommandAttr != null) && m_Key_Value_Pair_Dictionary.ContainsKey(CommandAttr.ConfigureCmdStr) && (CommandAttr.Binclude))
                {
                    string valuestr = CommandAttr.NewValue;
                    
                    // KeyValueMap maps printer keys to display values, so the first key whose
                    // value equals NewValue is sent. For the map {"0":"Off","1":"On"} and NewValue
                    // "On", "1" is sent; a value missing from the map is sent as typed.
                    if ((CommandAttr.KeyValueMap != null) && (CommandAttr.KeyValueMap.ContainsValue(CommandAttr.NewValue)))
                    {
                        foreach (KeyValuePair<string, string> kvp in CommandAttr.KeyValueMap)
                        {
                            if (kvp.Value.CompareTo(CommandAttr.NewValue) == 0)
                            {
                                valuestr = kvp.Key.ToString();
                                break;
                            }
                        }
                    }

                    NewCmdSentToPrinter = NewCmdSentToPrinter + CommandAttr.ConfigureCmdStr + valuestr + ";";

                    if (CommandAttr.IsResetRequired)
                    {
                        BRIBERIO.MainForm.g_ManualResetPrinterRequest = true;
                        if (BRIBERIO.MainForm.g_AttributesCauseResetPrinter.Length > 0)
                        {
                            BRIBERIO.MainForm.g_AttributesCauseResetPrinter.Append(", ");
                        }
                        BRIBERIO.MainForm.g_AttributesCauseResetPrinter.Append(CommandAttr.Name);
                    }

                }
            }
            if (NewCmdSentToPrinter.Length > CmdHeaderLength)
            {
                NewCmdSentToPrinter += DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
            }
            return NewCmdSentToPrinter;
        }
        
        /// <summary>
        /// Builds "command,value:" entries with no header or terminator for each included row. It
        /// does not check the node's table and does not record reset requests. Every row Tag must
        /// be a CommandAttribute, because it is read without a null check.
        /// </summary>
        public virtual string BuildPartialNetworkConfigCmdFrDataGridView(DataGridView dataGridView)
        {
            CommandAttribute CommandAttr = null;
            string NewCmdSentToPrinter = "";

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                CommandAttr = row.Tag as CommandAttribute;
                if (CommandAttr.Binclude)
                {
                    string valuestr = CommandAttr.NewValue;
                    
                    if ((CommandAttr.KeyValueMap != null) && (CommandAttr.KeyValueMap.ContainsValue(CommandAttr.NewValue)))
                    {
                        foreach (KeyValuePair<string, string> kvp in CommandAttr.KeyValueMap)
                        {
                            if (kvp.Value.CompareTo(CommandAttr.NewValue) == 0)
                            {
                                valuestr = kvp.Key.ToString();
                                break;
                            }
                        }
                    }

                    // String-typed values pass through the printer object's escaping and quoting
                    // before being joined.
                    if(CommandAttr.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING)
                    {
                        valuestr = BRIBERIO.MainForm.g_DPL_PrinterObject.AddEscapeCharsAndSingleQuotesToString(valuestr);
                    }
                    NewCmdSentToPrinter = NewCmdSentToPrinter + CommandAttr.ConfigureCmdStr + "," + valuestr + ":";
                }
            }
            return NewCmdSentToPrinter;
        }
        #endregion

    }
}
