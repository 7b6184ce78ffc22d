/*
 * Lists menu language files for a printer and sends selected new ones to it. One grid holds new
 * files waiting to be sent, and the other lists files already on the printer. That second grid is
 * filled from each memory module's comma-separated file list, keeping only entries whose third
 * field is "X". The send runs on a background worker through the helper: it sends each checked row
 * in turn, then waits and re-queries the printer's memory modules. It finally reports the
 * "MemoryModules" key so the UI can refresh from the parsed reply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Threading;
using ValleVo;
using System.Linq;
using BellaNia;
using System.IO;

namespace BellaNia
{
    class BRIBERIOMenuLanguageFileTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Wraps the DoWork call in BackGroundWorkderForSendEventHandler, which passes
        /// SendMenuLanguageFilesToPrinter to it as the work routine.
        /// </summary>
        BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        /// <summary>
        /// Created at field initialisation, so it already exists when the constructor body adds it
        /// to the panel and InitUIComponent builds its grids.
        /// </summary>
        public BRIBERIOFontImageUserControl m_UserControl = new BRIBERIOFontImageUserControl();

        public BRIBERIOMenuLanguageFileTreeNode(string NodeName, Panel obj) : base(NodeName, obj)
        {
            this.DataUIPanel.Controls.Add(m_UserControl);

            // Hands the same control to the base class field, and does so before InitUIComponent
            // runs.
            m_BasedUserControl = m_UserControl;
            InitUIComponent();
        }

        /// <summary>
        /// Clears any existing columns first, so calling this again rebuilds the grid instead of
        /// adding duplicate columns. Grid-level ReadOnly is false so the Include check box can be
        /// edited; the filename column is locked on its own. Fill weights of 10 and 90 give the two
        /// columns about a 1 to 9 share of the width where the grid fills its width.
        /// </summary>
        public void CreateColumnHeaderForNewFileDataGridView(DataGridView dataGridView)
        {
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;
            dataGridView.ColumnHeadersVisible = true;

            //===================================================================
            // create a Check box column
            DataGridViewCheckBoxColumn CheckBoxColumn;
            CheckBoxColumn = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            dataGridView.Columns.Add(CheckBoxColumn);
            dataGridView.Columns["Include-Column"].FillWeight = 10;

            //==========================================;
            // create a File column
            dataGridView.Columns.Add("Filename-Column", "Filename");
            // Only the Include cell stays editable; the filename is display only.
            dataGridView.Columns["Filename-Column"].ReadOnly = true;
            dataGridView.Columns["Filename-Column"].FillWeight = 90;
            //===================================================================
        }

        /// <summary>
        /// Builds four columns in the order Include, Module, File Name, Size. populateData and
        /// updateData add rows as plain value arrays, so their value order must match this column
        /// order.
        /// </summary>
        public void CreateColumnHeaderForFileOnPrinterDataGridView(DataGridView dataGridView)
        {
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;
            dataGridView.ColumnHeadersVisible = true;

            //===================================================================
            // create a Check box column
            DataGridViewCheckBoxColumn CheckBoxColumn;
            CheckBoxColumn = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            dataGridView.Columns.Add(CheckBoxColumn);
            // Sizes the check box and module columns to their content.
            dataGridView.Columns["Include-Column"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            //==========================================;
            // create a Memory Module column
            dataGridView.Columns.Add("Module-Column", "Module");
            dataGridView.Columns["Module-Column"].ReadOnly = true;
            dataGridView.Columns["Module-Column"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            //==========================================;
            // create a File column
            dataGridView.Columns.Add("File-Name-Column", "File Name");
            // File Name keeps the grid's default sizing.
            dataGridView.Columns["File-Name-Column"].ReadOnly = true;

            //==========================================;
            // create a File size column
            dataGridView.Columns.Add("FileSize-Column", "Size (bytes)");
            dataGridView.Columns["FileSize-Column"].ReadOnly = true;

        }

        /// <summary>
        /// Runs the base population first and then empties both grids, so any new files the user
        /// had queued are dropped too. It rebuilds the printer-file grid by walking every memory
        /// module entry in the printer object's hashtable and splitting each file-list line.
        /// </summary>
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            //===============================================================================
            Hashtable pMemoryModules;
            CommandAttribute cmdAttr;

            DataGridView NewFileDataGridView = m_UserControl.NewFileDataGridView;
            DataGridView FileOnPrinterDataGridView = m_UserControl.FileOnPrinterDataGridView;

            // clear the rows first.
            NewFileDataGridView.Rows.Clear();
            FileOnPrinterDataGridView.Rows.Clear();

            // Keys are module names; each value is read as a CommandAttribute holding that
            // module's file list.
            pMemoryModules = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;

            foreach (string strModuleName in pMemoryModules.Keys)
            {
                cmdAttr = pMemoryModules[strModuleName] as CommandAttribute;

                if (cmdAttr.fileList != null)
                {
                    string[] strDataList = new string[3];

                    foreach (string strItem in cmdAttr.fileList)
                    {

                        // Empty lines in a module's file list are skipped.
                        if (strItem.Length > 0)
                        {
                            // A line such as "a, b, X" splits into three fields. Lines with fewer
                            // than three fields are skipped, and fields beyond the third are
                            // ignored. Each field is trimmed before use, so spaces around the
                            // commas do not matter.
                            strDataList = strItem.Split(',');

                            // Only entries whose trimmed third field is exactly "X" are listed;
                            // any other value, including lowercase "x", is left out.
                            if ((strDataList.Count() >= 3) && (strDataList[2].Trim() == "X"))
                            {
                                BRIBERIOFileAttribute fileAttr = new BRIBERIOFileAttribute(cmdAttr.Name, strDataList[0].Trim(), strDataList[1].Trim(), strDataList[2].Trim());

                                // The first value is the string "False", so each new row starts
                                // unchecked; the module, file name and size follow in column
                                // order.
                                string[] newDataRowValues = new string[] { 
                                        false.ToString(),
                                    cmdAttr.Name,
                                    fileAttr.FileName,
                                    fileAttr.FileSize
                                    };

                                int iIndex = FileOnPrinterDataGridView.Rows.Add(newDataRowValues);
                                // The row keeps its file attribute in Tag so later code can reach
                                // the file's details from the grid row.
                                FileOnPrinterDataGridView.Rows[iIndex].Tag = fileAttr;
                            }
                        }

                    } // end of foreach

                }
            }// end of foreach
        }

        /// <summary>
        /// Rebuilds only the printer-file grid and leaves the new-file grid untouched, so queued
        /// files survive a refresh. Unlike populateData, it does not call the base method, and it
        /// filters on the attribute's FileType after building it rather than on the raw third
        /// field.
        /// </summary>
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            //===============================================================================
            Hashtable pMemoryModules;
            CommandAttribute cmdAttr;

            DataGridView FileOnPrinterDataGridView = m_UserControl.FileOnPrinterDataGridView;
            FileOnPrinterDataGridView.Rows.Clear();

            pMemoryModules = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;

            foreach (string strModuleName in pMemoryModules.Keys)
            {
                cmdAttr = pMemoryModules[strModuleName] as CommandAttribute;

                if (cmdAttr.fileList != null)
                {
                    string[] strDataList = new string[3];

                    foreach (string strItem in cmdAttr.fileList)
                    {

                        if (strItem.Length > 0)
                        {
                            strDataList = strItem.Split(',');

                            if (strDataList.Count() >= 3)
                            {
                                BRIBERIOFileAttribute fileAttr = new BRIBERIOFileAttribute(cmdAttr.Name, strDataList[0].Trim(), strDataList[1].Trim(), strDataList[2].Trim());

                                if (fileAttr.FileType == "X")
                                {
                                    string[] newDataRowValues = new string[] { 
                                        false.ToString(),
                                    cmdAttr.Name,
                                    fileAttr.FileName,
                                    fileAttr.FileSize
                                    };

                                    int iIndex = FileOnPrinterDataGridView.Rows.Add(newDataRowValues);
                                    FileOnPrinterDataGridView.Rows[iIndex].Tag = fileAttr;
                                }
                            }

                        }

                    } // end of foreach

                }
            }// end of foreach
        }

        public override void InitUIComponent()
        {
            // Returns without doing anything if the control is missing, so no grids or buttons are
            // touched.
            if (m_UserControl == null)
            {
                return;
            }

            //================================
            // Initialize common UI first like Send and flash tab common UI componet
            InitUserControl(m_UserControl);

            //===============================
            // handle the controls (UI) which are only applied to the bitmap UI here, not in the Generic one
            m_UserControl.PrintButton.Enabled = false;

            // handle DataGridView columns
            CreateColumnHeaderForNewFileDataGridView(m_UserControl.NewFileDataGridView);
            // Both grids get their columns here, before any populate or update call adds rows.
            CreateColumnHeaderForFileOnPrinterDataGridView(m_UserControl.FileOnPrinterDataGridView);

            //===============================
        }

        /// <summary>
        /// Returns a resource key, not display text, for the start-of-task message.
        /// </summary>
        public override string GetStartMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_MENU_LANGUAGE_FILE_SEND_INPROGRESS";
        }

        /// <summary>
        /// Returns the resource key for the completion message.
        /// </summary>
        public override string GetDoneMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_MENU_LANGUAGE_FILE_SEND_DONE";
        }

        /// <summary>
        /// Reports a sending status, passes the file name to the base SendComponentFileToPrinter,
        /// then reports done. The progress counter is passed by reference through each file so
        /// progress accumulates across the whole batch. The method always returns true.
        /// </summary>
        private Boolean SendAMenuLanguageFile(DO_MenuLanguageFileContext context, ref int nPercentProgress, BackgroundWorker WorkerThread, DoWorkEventArgs e, DO_DPL DLPCmds)
        {
            int nWaitResponseTime = 100;

            string statusMessage = BRIBERIO.GetTextFromResource("BRIBERIO_MENU_LANGUAGE_FILE_SEND_DATA");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMessage)));

            SendComponentFileToPrinter(context.FileName, ref nPercentProgress, WorkerThread, e, DLPCmds);

            statusMessage = BRIBERIO.GetTextFromResource("BRIBERIO_MENU_LANGUAGE_FILE_SEND_DONE");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMessage)));

            // Waits 100 ms after each file before returning to the loop.
            Thread.Sleep(nWaitResponseTime);

            return true;
        }

        /// <summary>
        /// Collects sent rows first and removes them afterwards, because removing rows inside the
        /// first loop would change the collection being enumerated. Every row's Tag must hold a
        /// DO_MenuLanguageFileContext, otherwise the cast yields null and reading bSent fails.
        /// </summary>
        private void RemoveSentMenuLanguageFileRowFromDataGridView()
        {
            List<DataGridViewRow> MenuLanguageFileRowList = new List<DataGridViewRow>();

            foreach (DataGridViewRow aRow in m_UserControl.NewFileDataGridView.Rows)
            {
                if ((aRow.Tag as DO_MenuLanguageFileContext).bSent)
                {
                    MenuLanguageFileRowList.Add(aRow);
                }
            }

            foreach (DataGridViewRow aRow in MenuLanguageFileRowList)
            {
                m_UserControl.NewFileDataGridView.Rows.Remove(aRow);
            }
        }

        /// <summary>
        /// The signature matches the helper's work delegate; DLPCmds is the connection used both to
        /// send files and to query the printer afterwards.
        /// </summary>
        private void SendMenuLanguageFilesToPrinter(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, Object param)
        {
            BackgroundWorker WorkerThread = sender as BackgroundWorker;
            DataGridView NewFileDataGridView = m_UserControl.NewFileDataGridView;
            string StatusMessage = "", statusMessage = "";
            int nPercentProgress = 0;
            string sReceiveData = "";
            // Stays false unless at least one checked row was sent, so a batch with no checked
            // rows ends in the no-selection exception below.
            Boolean bResult = false;

            // start with enabling higher download speed
            statusMessage = BRIBERIO.GetTextFromResource("BRIBERIO_HINT_ADJUST_DOWNLOADING_SPEED");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMessage)));

            foreach (DataGridViewRow row in NewFileDataGridView.Rows)
            {
                // Convert.ToBoolean treats a null cell value as false, so unchecked and untouched
                // rows are skipped.
                if (Convert.ToBoolean(row.Cells["Include-Column"].Value))
                {
                    DO_MenuLanguageFileContext context = row.Tag as DO_MenuLanguageFileContext;

                    // Records the result on the row's context so sent rows can later be found and
                    // removed from the grid.
                    context.bSent = SendAMenuLanguageFile(context, ref nPercentProgress, WorkerThread, e, DLPCmds);
                    if (context.bSent == false)
                    {
                        bResult = false;
                        // A failed send stops the batch with bResult false, which leads to the
                        // exception at the end.
                        break;
                    }
                    // Cancellation is checked only between files, so a file already being sent
                    // finishes first. Setting e.Cancel before throwing marks the worker run as
                    // cancelled.
                    if (WorkerThread.CancellationPending == true)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }
                    bResult = true;
                }
            }

            if (bResult)
            {
                statusMessage = BRIBERIO.GetTextFromResource("BRIBERIO_MENU_LANGUAGE_FILE_REFRESH_AFTER_ADDING_FILES");
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMessage)));
                // Waits 4 seconds after the last file before querying the printer again, then
                // checks for cancellation once more.
                Thread.Sleep(4000);
                if (WorkerThread.CancellationPending == true)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }

                // The same command string is shown as the outgoing status and sent to the printer.
                StatusMessage = DO_DPL_CommandTypes.STX_Wet_Star_Command_Str;
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessage)));
                sReceiveData = DLPCmds.QueryViaCurrentConnection(StatusMessage, 3);
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(sReceiveData)));
                // An empty reply skips both parsing and the UI refresh, and no error is raised.
                if (sReceiveData.Length > 0)
                {
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseMemoryModule(sReceiveData);

                    List<string> keyList = new List<string>();
                    keyList.Add("MemoryModules");
                    WorkerThread.ReportProgress(100, new BRIBERIOUserState(keyList, false)); // pass 100 as percent of progress to WorkerThread_ProgressChanged event, so that both unit navigation tree and memory module combo box in "Select Unit" tab will be updated.
                }
            }
            else
            {
                // Reached when no row was checked or a send returned false.
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_MENU_LANGUAGE_FILE_NO_SELECTION"));
            }
        }

        /// <summary>
        /// Runs on the worker thread; the helper invokes SendMenuLanguageFilesToPrinter with a null
        /// parameter.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            WorkerThreadHelper.DoWork(sender, e, SendMenuLanguageFilesToPrinter, null);
        }
    }
}
