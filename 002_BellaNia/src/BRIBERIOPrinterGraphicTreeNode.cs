/*
 * Shows the images stored on a DPL printer and uploads new image files in a background worker,
 * following the same pattern as the font node. InitUIComponent builds an upload grid, where
 * Include, module and Image Name cells are editable, and an on-printer grid of G type files.
 * populateData and updateData refill the on-printer grid from the printer object's memory module
 * dictionary. SendImagesToPrinter sends checked rows to unprotected modules first, then unlocks
 * each protected module, sends its images and locks it again in a finally block. After a
 * successful run it waits a fixed ten seconds, queries the memory modules and reports the parsed
 * result at 100 percent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.ComponentModel;
using System.Reflection;
using System.Linq;

using ValleVo;

namespace BellaNia
{
    class BRIBERIOPrinterGraphicTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Runs SendImagesToPrinter for the send handler; each node has its own instance.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        /// <summary>
        /// Same control type as the font node; this node leaves InternalFontsButton untouched.
        /// </summary>
        public BRIBERIOFontImageUserControl m_UserControl = new BRIBERIOFontImageUserControl();
        /// <summary>
        /// Adds the control to the base panel and registers it as m_BasedUserControl before
        /// InitUIComponent builds the grid columns.
        /// </summary>
        public BRIBERIOPrinterGraphicTreeNode(string NodeName, Panel obj) : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();
        }

        /// <summary>
        /// Rebuilds the upload grid; Columns.Clear first keeps repeated calls from stacking
        /// columns. Filename and Type are locked, while Include, Add To Module and Image Name stay
        /// editable. FillWeight matters only under fill sizing, where 80 makes a column narrower
        /// than the default weight of 100.
        /// </summary>
        public void CreateColumnHeaderForNewFileDataGridView(DataGridView dataGridView)
        {
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;
            dataGridView.ColumnHeadersVisible = true;

            DataGridViewCheckBoxColumn doCheckBoxColumn = CreateDataGridViewCheckBoxColumn(        
            "Include-Column",
            "Include",
            false);
            dataGridView.Columns.Add(doCheckBoxColumn);

            dataGridView.Columns.Add("Filename-Column", "Filename");
            dataGridView.Columns["Filename-Column"].ReadOnly = true;
            dataGridView.Columns["Filename-Column"].FillWeight = 80;
            dataGridView.Columns.Add("Type-Column", "Type");
            dataGridView.Columns["Type-Column"].ReadOnly = true;
            dataGridView.Columns["Type-Column"].FillWeight = 80;
            DataGridViewComboBoxColumn dataGridViewAddToModuleComboBoxColumn = new DataGridViewComboBoxColumn();
            dataGridViewAddToModuleComboBoxColumn.HeaderText = "Add To Module";
            dataGridViewAddToModuleComboBoxColumn.Name = "AddToModule-Column";
            dataGridViewAddToModuleComboBoxColumn.ReadOnly = false;
            // Same shared module list that the font grid binds.
            dataGridViewAddToModuleComboBoxColumn.DataSource = DO_DPL_CommandTypes.DefaultModuleValues;
            dataGridView.Columns.Add(dataGridViewAddToModuleComboBoxColumn);

            DataGridViewTextBoxColumn dataGridViewImageNameTextBoxColumn = new DataGridViewTextBoxColumn();
            dataGridViewImageNameTextBoxColumn.HeaderText = "Image Name";
            dataGridViewImageNameTextBoxColumn.Name = "Image-Name-Column";
            dataGridViewImageNameTextBoxColumn.ReadOnly = false;
            dataGridView.Columns.Add(dataGridViewImageNameTextBoxColumn);           
        }

        /// <summary>
        /// Cells are filled by position, so this order (Include, Module, Image name, Size) must
        /// match the addItem arrays in populateData and updateData.
        /// </summary>
        public void CreateColumnHeaderForFileOnPrinterDataGridView(DataGridView dataGridView)
        {
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;
            dataGridView.ColumnHeadersVisible = true;

            DataGridViewCheckBoxColumn doCheckBoxColumn = CreateDataGridViewCheckBoxColumn(
            "Include-Column",
            "Include",
            false);
            dataGridView.Columns.Add(doCheckBoxColumn);

            dataGridView.Columns.Add("Module-Column", "Module");
            dataGridView.Columns["Module-Column"].ReadOnly = true;
            // Weight 40 against the default 100 keeps the module column narrow under fill sizing.
            dataGridView.Columns["Module-Column"].FillWeight = 40;
            dataGridView.Columns.Add("Image-Name-Column", "Image name");
            dataGridView.Columns["Image-Name-Column"].ReadOnly = true;
          
            dataGridView.Columns.Add("Size-Column", "Size");
            dataGridView.Columns["Size-Column"].ReadOnly = true;
            
        }


        /// <summary>
        /// Calls the base, clears both grids, then lists every G type entry from the memory module
        /// dictionary. Each value must be a CommandAttribute, and Hashtable key order is
        /// unspecified, so module order is not fixed. Unlike the font node, this also empties the
        /// upload grid.
        /// </summary>
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            Hashtable dictionary;
            CommandAttribute ca;

            DataGridView NewFileDataGridView = m_UserControl.NewFileDataGridView;
            DataGridView FileOnPrinterDataGridView = m_UserControl.FileOnPrinterDataGridView;

            NewFileDataGridView.Rows.Clear();

            FileOnPrinterDataGridView.Rows.Clear();
            dictionary = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;
            int nCnt;            
            foreach (string cmd in dictionary.Keys)
            {
                ca = dictionary[cmd] as CommandAttribute;
                if (ca.fileList != null)
                {
                    string[] strs = new string[3];
                    foreach (string Item in ca.fileList)
                    {
                        if (Item.Length > 0)
                        {
                            strs = Item.Split(new char[] { ',' });
                            // An entry needs at least three comma-separated parts, each trimmed;
                            // empty and shorter entries are skipped and extra parts are ignored.
                            if (strs.Count() >= 3)
                            {
                                BRIBERIOFileAttribute nfa = new BRIBERIOFileAttribute(ca.Name, strs[0].Trim(), strs[1].Trim(), strs[2].Trim());
                                // Only G type files are shown as images.
                                if (nfa.FileType == "G")
                                {
                                    // Four cells for the four columns; Include starts unchecked,
                                    // and the Tag keeps the parsed attribute.
                                    string[] addItem = { Boolean.FalseString, ca.Name, nfa.FileName, nfa.FileSize };

                                    nCnt = FileOnPrinterDataGridView.Rows.Add(addItem);
                                    FileOnPrinterDataGridView.Rows[nCnt].Tag = nfa;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same listing as populateData, but without the base call, and the upload grid keeps its
        /// rows.
        /// </summary>
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            Hashtable dictionary;
            CommandAttribute ca;
            DataGridView FileOnPrinterDataGridView = m_UserControl.FileOnPrinterDataGridView;
            FileOnPrinterDataGridView.Rows.Clear();
            dictionary = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;
            int nCnt;
            foreach (string cmd in dictionary.Keys)
            {
                ca = dictionary[cmd] as CommandAttribute;
                if (ca.fileList != null)
                {
                    string[] strs = new string[3];
                    foreach (string Item in ca.fileList)
                    {
                        if (Item.Length > 0)
                        {
                            strs = Item.Split(new char[] { ',' });
                            // Entries with fewer than three parts are skipped.
                            if (strs.Count() < 3) continue;
                            BRIBERIOFileAttribute nfa = new BRIBERIOFileAttribute(ca.Name, strs[0].Trim(), strs[1].Trim(), strs[2].Trim());
                            if (nfa.FileType == "G")
                            {
                                string[] addItem = { Boolean.FalseString, ca.Name, nfa.FileName, nfa.FileSize };

                                nCnt = FileOnPrinterDataGridView.Rows.Add(addItem);
                                FileOnPrinterDataGridView.Rows[nCnt].Tag = nfa;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns early only if the control has been cleared; otherwise base setup runs before
        /// both grids are rebuilt.
        /// </summary>
        public override void InitUIComponent()
        {
            if (m_UserControl == null) return;
            InitUserControl(m_UserControl);

            CreateColumnHeaderForNewFileDataGridView(m_UserControl.NewFileDataGridView);
            CreateColumnHeaderForFileOnPrinterDataGridView(m_UserControl.FileOnPrinterDataGridView);
        }

        /// <summary>
        /// Resource key for the task text shown when the image send starts.
        /// </summary>
        public override string GetStartMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_IMAGE_SEND_INPROGRESS";
        }

        /// <summary>
        /// Resource key for the task text shown when the image send finishes.
        /// </summary>
        public override string GetDoneMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_IMAGE_SEND_DONE";
        }

        private bool SendAnImage(BRIBERIOImageContext ic, ref int nPercentProgress, BackgroundWorker WorkerThread, DoWorkEventArgs e, DO_DPL DLPCmds)
        {
            // Pause in milliseconds after a command before the next write.
            int nInterval = 100;
            string sCmdSet = "";
            string sMsgSet = "";

            sCmdSet = ((char)0x01) + "D\r\n";
            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_DISABLE_PROCESS_IMMEDIATE_CMD");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdSet)));
            DLPCmds.SendCmdViaCurrentConnection(sCmdSet);
            System.Threading.Thread.Sleep(nInterval);

            // Type F gets an extra "A" after the module, so module B and label logo give STX
            // "IBAFlogo" CR LF; any other type follows the module directly. Both headers end in CR
            // LF and, unlike the font header, carry no size.
            if (ic.ImageTypeValue == "F")
            {
                sCmdSet = ((char)0x02) + "I" + ic.DestinatorModule + "A" + ic.ImageTypeValue + ic.ImageLabel + "\r\n";
            }
            else
            {
                sCmdSet = ((char)0x02) + "I" + ic.DestinatorModule + ic.ImageTypeValue + ic.ImageLabel + "\r\n";
            }
            // The readable message formats the module and label into the resource text.
            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGE_SEND_HEADER");
            sMsgSet = string.Format(sMsgSet, ic.DestinatorModule, ic.ImageLabel);
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdSet)));
            DLPCmds.SendCmdViaCurrentConnection(sCmdSet);

            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGE_SEND_DATA");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
            
            System.Threading.Thread.Sleep(nInterval);
            // The image body is streamed by SendComponentFileToPrinter, and its result is
            // returned.
            bool bResult = SendComponentFileToPrinter(ic.FileName, ref nPercentProgress, WorkerThread, e, DLPCmds);

            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGE_SEND_DATA_DONE");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));

            return bResult;
        }

        /// <summary>
        /// Rows are collected first and removed afterwards, because removing rows during
        /// enumeration would break it. Every row's Tag must be a BRIBERIOImageContext.
        /// </summary>
        private void RemoveSentImageRowFromDataGridView()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow Row in m_UserControl.NewFileDataGridView.Rows)
            {
                if ((Row.Tag as BRIBERIOImageContext).bSent)
                {
                    rows.Add(Row);
                }
            }

            foreach (DataGridViewRow RowTobeRemoved in rows)
            {
                m_UserControl.NewFileDataGridView.Rows.Remove(RowTobeRemoved);
            }
        }
        /// <summary>
        /// DoWork body with the same two-pass flow as SendFontsToPrinter: unprotected rows go in
        /// grid order, protected ones are grouped by module and sent while that module is unlocked.
        /// bSent becomes true after each good send and false after a failed one. With no checked
        /// row it stays false and the method throws BRIBERIO_IMAGES_NO_SELECTION.
        /// </summary>
        private void SendImagesToPrinter(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker WorkerThread = sender as BackgroundWorker;

            DataGridView NewFileDataGridView = m_UserControl.NewFileDataGridView;

            string sCmdSet = "";
            string sMsgSet = "";
            int nPercentProgress = 0;

            string strRecvOutput = "";
            bool bSent = false;

            // Maps a module name to its waiting image contexts; 53 is only the initial capacity.
            Hashtable ProtectedModuleList = new Hashtable(53);

            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_HINT_ADJUST_DOWNLOADING_SPEED");            
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));

            //
            // Try to download items in module that not protected. Then handles PROTECTED modules if there is any we protect them back.
            //        
            BRIBERIOImageContext ic;
            foreach (DataGridViewRow Row in NewFileDataGridView.Rows)
            {
                // A null checkbox value converts to false, so untouched rows are skipped. Each
                // checked row's Tag must be a BRIBERIOImageContext.
                if (Convert.ToBoolean(Row.Cells["Include-Column"].Value))
                {
                    ic = Row.Tag as BRIBERIOImageContext;
                    if (BRIBERIO_DPL_PrinterObject.IsProtectedMemoryModule(ic.DestinatorModule))
                    {
                        if (!ProtectedModuleList.ContainsKey(ic.DestinatorModule))
                        {
                            ProtectedModuleList.Add(ic.DestinatorModule.ToString(), new List<BRIBERIOImageContext>());
                        }
                        (ProtectedModuleList[ic.DestinatorModule] as List<BRIBERIOImageContext>).Add(ic);
                    }
                    else
                    {
                        // The result is kept on the context, where
                        // RemoveSentImageRowFromDataGridView reads it.
                        ic.bSent = SendAnImage(ic, ref nPercentProgress, WorkerThread, e, DLPCmds);
                        if (!ic.bSent)
                        {
                            bSent = false;
                            break;
                        }
                        // Checked only between images, so the current file always finishes;
                        // e.Cancel is set on the args before the throw.
                        if (WorkerThread.CancellationPending)
                        {
                            e.Cancel = true;
                            throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                        }
                        bSent = true;
                    }
                }
            }

            if (ProtectedModuleList.Count > 0)
            {
                List<BRIBERIOImageContext> ProtectedRowList;
                foreach (string ModuleName in ProtectedModuleList.Keys)
                {
                    // "0" unlocks the module before its images are sent; the finally below locks
                    // it again with "1", also when a send throws or the user cancels.
                    m_UserControl.MemoryModuleProtect(ModuleName, "0", ref nPercentProgress, WorkerThread, DLPCmds);
                    try
                    {
                        ProtectedRowList = ProtectedModuleList[ModuleName] as List<BRIBERIOImageContext>;
                        if (ProtectedRowList.Count > 0)
                        {
                            foreach (BRIBERIOImageContext ic2 in ProtectedRowList)
                            {
                                ic2.bSent = SendAnImage(ic2, ref nPercentProgress, WorkerThread, e, DLPCmds);
                                if (!ic2.bSent)
                                {
                                    bSent = false;
                                    break;
                                }
                                if (WorkerThread.CancellationPending)
                                {
                                    e.Cancel = true;
                                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                                }
                                bSent = true;
                            }
                        }
                    }
                    finally
                    {
                        m_UserControl.MemoryModuleProtect(ModuleName, "1", ref nPercentProgress, WorkerThread, DLPCmds);
                    }
                    // A failed send in this module also stops the remaining modules, once this one
                    // has been locked again.
                    if (!bSent)
                    {
                        break;
                    }
                }

            }

            if (bSent)
            {
                sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGES_REFRESH_AFTER_ADDING_IMAGE_FILES");
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
                // Fixed ten-second wait before the query; unlike the font node, there is no
                // WaitForPrinter call and no buffer clear.
                System.Threading.Thread.Sleep(10000);


                if (WorkerThread.CancellationPending)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }
                sCmdSet = DO_DPL_CommandTypes.STX_Wet_Star_Command_Str;
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdSet)));
                strRecvOutput = DLPCmds.QueryViaCurrentConnection(sCmdSet, 3);
                // The reply is logged as receiving status; an empty reply leaves everything as it
                // was and ends the run without an error.
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(strRecvOutput)));
                if (strRecvOutput.Length > 0)
                {
                    // Parsed into MainForm's shared printer object. The 100 percent report names
                    // only MemoryModules, where the font node also names Fonts.
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseMemoryModule(strRecvOutput);
                    List<string> Fonts = new List<string>();
                    Fonts.Add("MemoryModules");                   
                    WorkerThread.ReportProgress(100, new BRIBERIOUserState(Fonts, false));
                }
            }
            else
            {
                // Reached when nothing was checked, and also after a failed send, since both leave
                // bSent false.
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_IMAGES_NO_SELECTION"));
            }
        }


        /// <summary>
        /// DoWork handler; the helper receives SendImagesToPrinter and a null param.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            WorkerThreadHelper.DoWork(sender, e, SendImagesToPrinter, null);
        }


    }
}
