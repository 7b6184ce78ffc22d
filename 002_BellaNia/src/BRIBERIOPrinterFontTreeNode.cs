/*
 * Shows the fonts stored on a DPL printer and uploads new font files in a background worker.
 * InitUIComponent builds two grids. One holds files chosen for upload, with editable Include, Font
 * ID, module and name cells. The other lists font files already in the printer's memory modules,
 * which populateData or updateData refill from the printer object's module dictionary.
 * SendFontsToPrinter first sends checked rows bound for unprotected modules, then unlocks, fills
 * and relocks each protected module, and after a successful run waits for the printer, queries its
 * modules again and reports the parsed result at 100 percent. Progress text goes through
 * ReportProgress, and cancellation ends the run with a DO_StatusException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Linq;

using ValleVo;

namespace BellaNia
{
    class BRIBERIOPrinterFontTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Runs the DoWork body for the send handler; each node has its own instance.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        /// <summary>
        /// Created by a field initializer, which runs before the base constructor, so it is already
        /// set even if that constructor calls InitUIComponent.
        /// </summary>
        public BRIBERIOFontImageUserControl m_UserControl = new BRIBERIOFontImageUserControl();
        /// <summary>
        /// Adds the control to the base panel and registers it as m_BasedUserControl before
        /// InitUIComponent builds the grid columns.
        /// </summary>
        public BRIBERIOPrinterFontTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();
        }

        /// <summary>
        /// Rebuilds the upload grid from scratch; Columns.Clear first keeps repeated calls from
        /// stacking columns. The grid itself stays editable while the file-derived columns are
        /// locked one by one, leaving Include, Font ID, Add To Module and Font name editable.
        /// Column names are the keys other code reads, e.g. Include-Column in SendFontsToPrinter.
        /// </summary>
        public void CreateColumnHeaderForNewFileDataGridView(DataGridView dataGridView)
        {
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;
            dataGridView.ColumnHeadersVisible = true;
            DataGridViewCheckBoxColumn doCheckBoxColumn = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            dataGridView.Columns.Add(doCheckBoxColumn);
            dataGridView.Columns.Add("FontFile-Column", "Font File");
            dataGridView.Columns["FontFile-Column"].ReadOnly = true;
            dataGridView.Columns.Add("Type-Column", "Type");
            dataGridView.Columns["Type-Column"].ReadOnly = true;
            // Font ID uses the project's own combo column type; no item list is bound to it here.
            BRIBERIODataGridViewComboBoxColumn dataGridViewFontIDComboBoxColumn = new BRIBERIODataGridViewComboBoxColumn();
            dataGridViewFontIDComboBoxColumn.HeaderText = "Font ID";
            dataGridViewFontIDComboBoxColumn.Name = "Font-ID-Column";
            dataGridViewFontIDComboBoxColumn.ReadOnly = false;
            dataGridView.Columns.Add(dataGridViewFontIDComboBoxColumn);
            DataGridViewComboBoxColumn dataGridViewAddToModuleComboBoxColumn = new DataGridViewComboBoxColumn();
            dataGridViewAddToModuleComboBoxColumn.HeaderText = "Add To Module";
            dataGridViewAddToModuleComboBoxColumn.Name = "AddToModule-Column";
            dataGridViewAddToModuleComboBoxColumn.ReadOnly = false;
            // Module choices come from the shared DefaultModuleValues list, the same one the
            // graphic node binds.
            dataGridViewAddToModuleComboBoxColumn.DataSource = DO_DPL_CommandTypes.DefaultModuleValues;
            dataGridView.Columns.Add(dataGridViewAddToModuleComboBoxColumn);


            dataGridView.Columns.Add("FontName-Column", "Font name");
            dataGridView.Columns["FontName-Column"].ReadOnly = false;

            dataGridView.Columns.Add("Size-Column", "Size");
            dataGridView.Columns["Size-Column"].ReadOnly = true;
        }

        /// <summary>
        /// Rows.Add fills cells by position, so this column order (Include, Module, Font name, Font
        /// ID, Type, Size) must match the addItem arrays in populateData and updateData.
        /// </summary>
        public void CreateColumnHeaderForFileOnPrinterDataGridView(DataGridView dataGridView)
        {
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;
            dataGridView.ColumnHeadersVisible = true;
            DataGridViewCheckBoxColumn doCheckBoxColumn = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            dataGridView.Columns.Add(doCheckBoxColumn);

            dataGridView.Columns.Add("Module-Column", "Module");
            dataGridView.Columns["Module-Column"].ReadOnly = true;

            dataGridView.Columns.Add("FontName-Column", "Font name");
            dataGridView.Columns["FontName-Column"].ReadOnly = true;


            dataGridView.Columns.Add("Font-ID-Column", "Font ID");
            dataGridView.Columns["Font-ID-Column"].ReadOnly = true;

            dataGridView.Columns.Add("Type-Column", "Type");
            dataGridView.Columns["Type-Column"].ReadOnly = true;           

            dataGridView.Columns.Add("Size-Column", "Size");
            dataGridView.Columns["Size-Column"].ReadOnly = true;
        }

        /// <summary>
        /// Base setup runs first, then the font-only button is shown and both grids get their
        /// columns.
        /// </summary>
        public override void InitUIComponent()
        {
            if (m_UserControl == null) return;

            InitUserControl(m_UserControl);

            // Only the font node shows this button; the graphic node uses the same control type
            // without touching it.
            m_UserControl.InternalFontsButton.Visible = true;
            CreateColumnHeaderForNewFileDataGridView(m_UserControl.NewFileDataGridView);
            CreateColumnHeaderForFileOnPrinterDataGridView(m_UserControl.FileOnPrinterDataGridView);
        }

        /// <summary>
        /// Calls the base first, then rebuilds the on-printer grid from
        /// m_DPL_WtStar_ForMemoryModule_Dictionary. Each value must be a CommandAttribute whose
        /// Name fills the Module cell and whose fileList holds comma-separated entries. Hashtable
        /// key order is unspecified, so rows follow no fixed module order. The upload grid keeps
        /// its rows.
        /// </summary>
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            DataGridView NewFileDataGridView = m_UserControl.NewFileDataGridView;

            Hashtable dictionary;
            CommandAttribute ca;

            DataGridView FileOnPrinterDataGridView = m_UserControl.FileOnPrinterDataGridView;
            // Cleared first so a repeated call does not duplicate rows.
            FileOnPrinterDataGridView.Rows.Clear();
            dictionary = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;
            int nCnt;

            // Placeholder; every row written below uses the first three characters of the file
            // name instead.
            string sID = "XXX";
            foreach (string cmd in dictionary.Keys)
            {
                ca = dictionary[cmd] as CommandAttribute;
                // A module with no file list adds no rows.
                if (ca.fileList != null)
                {
                    string[] strs = new string[3];
                    foreach (string Item in ca.fileList)
                    {
                        if (Item.Length > 0)
                        {
                            // An entry must split into at least three parts; empty and shorter
                            // entries are skipped and parts beyond the third are ignored. Each
                            // part is trimmed, so "a , b , c" gives a, b and c.
                            strs = Item.Split(new char[] { ',' });
                            if (strs.Count() >= 3)
                            {
                                BRIBERIOFileAttribute nfa = new BRIBERIOFileAttribute(ca.Name, strs[0].Trim(), strs[1].Trim(), strs[2].Trim());
                                // Only S and F type files are listed as fonts here.
                                if ((nfa.FileType == "S") ||
                                    (nfa.FileType == "F"))
                                {
                                    // The font ID is the first three characters of the file name,
                                    // e.g. "ABCsans" gives "ABC"; names shorter than four
                                    // characters are not listed.
                                    if (nfa.FileName.Length >= 4)
                                    {
                                        sID = nfa.FileName.Substring(0, 3);

                                        // One string per column in column order; Include starts
                                        // unchecked.
                                        string[] addItem = { Boolean.FalseString, ca.Name, nfa.FileName, sID, nfa.FileType , nfa.FileSize };
                                        nCnt = FileOnPrinterDataGridView.Rows.Add(addItem);
                                        // The Tag keeps the parsed attribute, so code working on a
                                        // row can reach the full record and not only its cell
                                        // text.
                                        FileOnPrinterDataGridView.Rows[nCnt].Tag = nfa;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only the on-printer grid and does not call the base. Unlike populateData it
        /// lists only S type files and accepts three-character names, whose font ID is then the
        /// whole name.
        /// </summary>
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            Hashtable dictionary;
            CommandAttribute ca;
            DataGridView FileOnPrinterDataGridView = m_UserControl.FileOnPrinterDataGridView;
            FileOnPrinterDataGridView.Rows.Clear();
            dictionary = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;
            int nCnt;
            string sID;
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
                            // Entries with fewer than three comma-separated parts are skipped.
                            if (strs.Count() < 3) continue;
                            BRIBERIOFileAttribute nfa = new BRIBERIOFileAttribute(ca.Name, strs[0].Trim(), strs[1].Trim(), strs[2].Trim());
                            if (nfa.FileType == "S" && nfa.FileName.Length >= 3)
                            {
                                sID = nfa.FileName.Substring(0, 3);
                             
                                string[] addItem = { Boolean.FalseString, ca.Name, nfa.FileName, sID, nfa.FileType , nfa.FileSize };

                                nCnt = FileOnPrinterDataGridView.Rows.Add(addItem);
                                FileOnPrinterDataGridView.Rows[nCnt].Tag = nfa;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resource key for the task text shown when the font send starts.
        /// </summary>
        public override string GetStartMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_FONT_SEND_INPROGRESS";
        }

        /// <summary>
        /// Resource key for the task text shown when the font send finishes.
        /// </summary>
        public override string GetDoneMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_FONT_SEND_DONE";
        }

        /// <summary>
        /// Order matters: first the command named by BRIBERIO_DISABLE_PROCESS_IMMEDIATE_CMD, a 100 ms
        /// pause, then the download header, another pause, then the raw file. The return value is
        /// the result of the file transfer only.
        /// </summary>
        private bool SendAFont(BRIBERIOFontContext fc, ref int nPercentProgress, BackgroundWorker WorkerThread, DoWorkEventArgs e, DO_DPL DLPCmds)
        {
            // Pause in milliseconds after a command before the next write.
            int nInterval = 100;
            string sCmdSet = "";
            string sMsgSet = "";

            // SendAnImage in the graphic node sends the same first command.
            sCmdSet = ((char)0x01) + "D\r\n";
            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_DISABLE_PROCESS_IMMEDIATE_CMD");
            // Two progress messages: the readable description, then the raw command text, both
            // formatted as sending status.
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdSet)));
            DLPCmds.SendCmdViaCurrentConnection(sCmdSet);
            System.Threading.Thread.Sleep(nInterval);

            // The header carries the file size as eight upper-case hex digits: 1234 bytes gives
            // 000004D2. FontSize must convert to an int.
            int nFileSize = Convert.ToInt32(fc.FontSize);
            string sHexFileSize = string.Format("{0:X8}", nFileSize);
            // Type T header: STX, "i", module, type, font ID, label, CR, then the hex size; module
            // G, ID ABC, label Sans and 1234 bytes give STX "iGTABCSans" CR "000004D2".
            if (fc.FontTypeValue == "T")
            {
                sCmdSet = ((char)0x02) + "i" + fc.DestinatorModule + fc.FontTypeValue + fc.FontID + fc.FontLabel + "\r" + sHexFileSize;
                sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_FONT_SEND_HEADER");
                sMsgSet = string.Format(sMsgSet, fc.DestinatorModule, fc.FontLabel);
            }
            else // bitmap font
            {
                // Any other type gets a header starting with ESC that carries only the font ID.
                sCmdSet = ((char)0x1b) + "*" + "c" + fc.FontID + "D";
                sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_FONT_SEND_HEADER_BITMAP_FONT");
                sMsgSet = string.Format(sMsgSet, fc.FontID);
            }
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdSet)));
            DLPCmds.SendCmdViaCurrentConnection(sCmdSet);

            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_FONT_SEND_DATA");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
            
            System.Threading.Thread.Sleep(nInterval);
           // The file body is streamed by the base class helper, and its result becomes this
           // method's result.
           bool bResult = SendComponentFileToPrinter(fc.FileName, ref nPercentProgress, WorkerThread, e, DLPCmds);

            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_FONT_SEND_DATA_DONE");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));

            return bResult;
        }

        /// <summary>
        /// Rows are collected first and removed afterwards, because removing rows while enumerating
        /// Rows would break the enumeration. Every row's Tag must be a BRIBERIOFontContext, or the cast
        /// yields null and the access throws.
        /// </summary>
        private void RemoveSentImageRowFromDataGridView()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow Row in m_UserControl.NewFileDataGridView.Rows)
            {
                if ((Row.Tag as BRIBERIOFontContext).bSent)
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
        /// DoWork body. Checked rows bound for unprotected modules are sent in grid order; rows for
        /// protected modules are held in ProtectedModuleList, keyed by module, and sent afterwards
        /// one module at a time. bSent is set true after each successful send and false when a send
        /// fails, which stops that loop. With no checked row it stays false, and the else branch at
        /// the end throws.
        /// </summary>
        private void SendFontsToPrinter(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker WorkerThread = sender as BackgroundWorker;

            DataGridView NewFileDataGridView = m_UserControl.NewFileDataGridView;

            string sCmdSet = "";
            string sMsgSet = "";
            int nPercentProgress = 0;

            string strRecvOutput = "";

            bool bSent = false;

            // Maps a module name to the font contexts waiting for that module to be unlocked; 53
            // is only the initial capacity.
            Hashtable ProtectedModuleList = new Hashtable(53);

            // A hint is shown before any command is written.
            sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_HINT_ADJUST_DOWNLOADING_SPEED");            
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));

            //
            // Try to download items in module that not protected. Then handles PROTECTED modules if there is any we protect them back.
            //        
            BRIBERIOFontContext fc;
            foreach (DataGridViewRow Row in NewFileDataGridView.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so an untouched checkbox
                // means the row is skipped.
                if (Convert.ToBoolean(Row.Cells["Include-Column"].Value))
                {
                    // Each checked row's Tag must hold a BRIBERIOFontContext.
                    fc = Row.Tag as BRIBERIOFontContext;
                    if (BRIBERIO_DPL_PrinterObject.IsProtectedMemoryModule(fc.DestinatorModule))
                    {
                        if (!ProtectedModuleList.ContainsKey(fc.DestinatorModule))
                        {
                            ProtectedModuleList.Add(fc.DestinatorModule.ToString(), new List<BRIBERIOFontContext>());
                        }
                        (ProtectedModuleList[fc.DestinatorModule] as List<BRIBERIOFontContext>).Add(fc);
                    }
                    else
                    {
                        // The result is also stored on the context, where
                        // RemoveSentImageRowFromDataGridView reads it.
                        fc.bSent = SendAFont(fc, ref nPercentProgress, WorkerThread, e, DLPCmds);
                        if (!fc.bSent)
                        {
                            bSent = false;
                            break;
                        }
                        // Cancellation is checked only between sends, so a file already being sent
                        // finishes first; e.Cancel is set on the args before the throw.
                        if (WorkerThread.CancellationPending)
                        {
                            e.Cancel = true;
                            throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                        }
                        bSent = true;
                    }
                }
            }

            // Second pass, over the protected modules; each module is unlocked once for all of its
            // fonts.
            if (ProtectedModuleList.Count > 0)
            {
                List<BRIBERIOFontContext> ProtectedRowList;
                foreach (string ModuleName in ProtectedModuleList.Keys)
                {
                    // "0" unlocks the module for the upload; the call with "1" after the loop
                    // locks it again, also when a send throws or the user cancels.
                    m_UserControl.MemoryModuleProtect(ModuleName, "0", ref nPercentProgress, WorkerThread, DLPCmds);
                    try
                    {
                        ProtectedRowList = ProtectedModuleList[ModuleName] as List<BRIBERIOFontContext>;
                        if (ProtectedRowList.Count > 0)
                        {
                            foreach (BRIBERIOFontContext fc2 in ProtectedRowList)
                            {
                                fc2.bSent = SendAFont(fc2, ref nPercentProgress, WorkerThread, e, DLPCmds);
                                if (!fc2.bSent)
                                {
                                    bSent = false;
                                    // A failed send stops this module's list; the check after the
                                    // finally then stops the remaining modules, once this one is
                                    // locked again.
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
                    if (!bSent)
                    {
                        break;
                    }
                }

            }
            //
            // NOW query for the current printer configuration
            //
            if (bSent)
            {
                // Refresh step: wait for the printer to become ready, then ask it for its memory
                // modules again.
                sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_FONTS_REFRESH_AFTER_ADDING_FONT_FILES");
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
                // Limit passed to WaitForPrinter as is.
                int nLimit = 30;
                bool IsPrinterReady = BRIBERIO.MainForm.WaitForPrinter(WorkerThread, ref DLPCmds, e, ref nPercentProgress, nLimit);
                // Buffers are cleared and a one-second pause is taken only when the printer
                // reported ready; otherwise the query is still sent.
                if (IsPrinterReady)
                {
                    DLPCmds.ClearCommmunicationBuffers();
                    System.Threading.Thread.Sleep(1000);
                }

                sMsgSet = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_PRINTER_CONFIGURATION_FOR_UPDATE");
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sMsgSet)));
                // Last cancellation check before the query.
                if (WorkerThread.CancellationPending)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }
			    sCmdSet = DO_DPL_CommandTypes.STX_Wet_Star_Command_Str;             
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sCmdSet)));
               	strRecvOutput = DLPCmds.QueryViaCurrentConnection(sCmdSet, 3);
                // The raw reply is logged as receiving status before it is parsed.
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(strRecvOutput)));

                // An empty reply leaves the printer object and views as they were and ends the run
                // without an error.
                if (strRecvOutput.Length > 0)
                {
                    // Parsed into MainForm's shared printer object. The 100 percent report then
                    // carries the names MemoryModules and Fonts with a false flag to the progress
                    // handler.
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseMemoryModule(strRecvOutput);
                    List<string> Fonts = new List<string>();
                    Fonts.Add("MemoryModules");
                    Fonts.Add("Fonts");
                    WorkerThread.ReportProgress(100, new BRIBERIOUserState(Fonts, false));
                }


            }
            else
            {
                // Reached when no row was checked, and also after a failed send, since both leave
                // bSent false.
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_FONT_NO_SELECTION"));
            }
        }


        /// <summary>
        /// DoWork handler for the send task. SendFontsToPrinter is handed to the helper with a null
        /// param, which it does not read.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            WorkerThreadHelper.DoWork(sender, e, SendFontsToPrinter, null);
        }
    }
}
