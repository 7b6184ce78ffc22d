/*
 * Lets the user manage font, image, stored-label and menu-language files in a printer's memory
 * modules. New files are picked into the upper grid, and the files in the lower printer grid can
 * be refreshed, test-printed or deleted. The kind of file handled is chosen at each click from the
 * type of node selected in the main form's tree, and the same three background workers serve every
 * kind. Each button handler refuses to start while its worker is busy, sets the status text,
 * prepares the progress form and starts the worker, whose DoWork hands a routine of this class to
 * the shared WorkerThreadHelper together with the command connection. Those routines read the
 * checked rows of the printer grid, send command strings, report each message as progress, and
 * after a refresh or delete parse the printer's reply and report a task name at 100%.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValleVo;
using System.Collections;
using System.Threading;
using System.Linq;

namespace BellaNia
{
    public partial class BRIBERIOFontImageUserControl : UserControl
    {
        /// <summary>
        /// Passed as the worker argument by the Print and Refresh buttons to pick which routine or
        /// task name to use; the menu-language value is only produced by the Refresh button, and
        /// Print sends any non-image, non-stored-label selection as font.
        /// </summary>
        private enum BRIBERIO_COMPONENT_TYPE
        {
            BRIBERIO_COMPONENT_TYPE_IMAGE,
            BRIBERIO_COMPONENT_TYPE_FONT,
            BRIBERIO_COMPONENT_TYPE_STORED_LABEL,
            BRIBERIO_COMPONENT_TYPE_MENU_LANGUAGE_FILE
        }
        #region Constructor
        public BRIBERIOFontImageUserControl()
        {
            InitializeComponent();
        }
        #endregion
        #region events

        /// <summary>
        /// Checks or clears every row of the printer grid at once; the print and delete routines
        /// act only on rows whose Include-Column converts to true.
        /// </summary>
        private void SelectAllFilesOnPrinterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in FileOnPrinterDataGridView.Rows)
            {
                row.Cells["Include-Column"].Value = SelectAllFilesOnPrinterCheckBox.Checked;
            }
        }

        /// <summary>
        /// Same for the new-file grid; RemoveButton_Click reads the same column to decide which
        /// rows to drop.
        /// </summary>
        private void SelectAllNewFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in NewFileDataGridView.Rows)
            {
                row.Cells["Include-Column"].Value = SelectAllNewFileCheckBox.Checked;
            }
        }

        /// <summary>
        /// Copies an edited cell back into the context object stored in the row's Tag, so that
        /// object, not only the cell, holds the user's choice. Which context type the Tag is cast
        /// to follows the currently selected tree node, so a Tag of another type or a null cell
        /// value makes the dereference throw.
        /// </summary>
        private void NewFileDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            // RowIndex -1 is the header row, so header edits are ignored by every branch here and
            // below.
            if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && e.RowIndex != -1)
            {
                // A combo box was clicked.  We now have to figure out which combo
                // box and perform the function associated with that combo box.
                if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOPrinterFontTreeNode)
                {
                    BRIBERIOFontContext context = dgv.Rows[e.RowIndex].Tag as BRIBERIOFontContext;
                    context.DestinatorModule = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
                else if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOPrinterGraphicTreeNode)
                {
                    BRIBERIOImageContext context = dgv.Rows[e.RowIndex].Tag as BRIBERIOImageContext;
                    context.DestinatorModule = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
                else if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOStoredLabelTreeNode)
                {
                    // For stored labels the module and type are read from their named columns
                    // whichever combo changed, so changing either one refreshes both fields.
                    DO_StoredFormatContext context = dgv.Rows[e.RowIndex].Tag as DO_StoredFormatContext;
                    context.DestinatorModule = dgv.Rows[e.RowIndex].Cells["AddToModule-Column"].Value.ToString();
                    context.TypeStr = dgv.Rows[e.RowIndex].Cells["StoredLabel_Type"].Value.ToString();
                }

            }
            // This column type always assumes a BRIBERIOFontContext tag and stores the chosen font ID.
            if ((dgv.Columns[e.ColumnIndex] is BRIBERIODataGridViewComboBoxColumn && e.RowIndex != -1))
            {
                BRIBERIOFontContext context = dgv.Rows[e.RowIndex].Tag as BRIBERIOFontContext;
                context.FontID = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }

            // Matched by column name rather than column type, so renaming this column in the grid
            // setup stops the ImageLabel update without any error.
            if (e.RowIndex != -1 && dgv.Columns[e.ColumnIndex].Name.CompareTo("Image-Name-Column") == 0)
            {
                BRIBERIOImageContext context = dgv.Rows[e.RowIndex].Tag as BRIBERIOImageContext;
                context.ImageLabel = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }
        }

        /// <summary>
        /// Starts the delete routine on its worker; a click while it runs or is being cancelled is
        /// ignored rather than queued.
        /// </summary>
        private void RemoveImagesFromPrinterButton_Click(object sender, EventArgs e)
        {
            if (RemoveImageFilesBackgroundWorker.IsBusy)
            {
                return;
            }
            if (RemoveImageFilesBackgroundWorker.CancellationPending)
            {
                return;
            }

            // The status label and progress form are set on the UI thread before RunWorkerAsync,
            // so they exist when the first progress report arrives.
            string text = BRIBERIO.GetTextFromResource("BRIBERIO_REMOVE_FILE");
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = text;
            BRIBERIO.MainForm.PrepareProgressForm(text, RemoveImageFilesBackgroundWorker);
            RemoveImageFilesBackgroundWorker.RunWorkerAsync();
        }

        #endregion
        #region Delete/Remove Image File(s) from Printer via background worker
        /// <summary>
        /// Builds and sends one delete command: STX, "x", module name, file type and a file
        /// identifier, ended by a carriage return. The identifier depends on the type: "S" uses the
        /// two characters at positions 1 and 2 of FileName (e.g. "A12xyz" gives "12"), "F" uses the
        /// first three, any other type the whole name; a name too short for its Substring throws.
        /// nPercentProgress is passed by ref but only read, so every report carries the caller's
        /// value. Three reports bracket the send: the starting text, the raw command, and the done
        /// text.
        /// </summary>
        private void DeleteAFile(BRIBERIOFileAttribute fa, ref int nPercentProgress, BackgroundWorker WorkerThread,
            DO_DPL DLPCmds)
        {

            string CmdStr = DO_DPL_CommandTypes.STX_STR + "x" + fa.ModuleName + fa.FileType + fa.FileName + "\r";
            if (fa.FileType == "S")
            {
                CmdStr = DO_DPL_CommandTypes.STX_STR + "x" + fa.ModuleName + fa.FileType + 
                    fa.FileName.Substring(1, 2) + "\r";
            }
            else if (fa.FileType == "F")
            {
                CmdStr = DO_DPL_CommandTypes.STX_STR + "x" + fa.ModuleName + fa.FileType + 
                    fa.FileName.Substring(0, 3) + "\r";
            }

            string text = BRIBERIO.GetTextFromResource("BRIBERIO_REMOVING_FILE");
            text = string.Format(text, fa.FileName, fa.ModuleName);
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(text)));
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));

            DLPCmds.SendCmdViaCurrentConnection(CmdStr);

            text = BRIBERIO.GetTextFromResource("BRIBERIO_REMOVING_FILE_DONE");
            text = string.Format(text, fa.FileName, fa.ModuleName);
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(text)));
        }

        /// <summary>
        /// Sends STX, "Kp", the module name and FlagStr as one command. Only the exact string "0"
        /// selects the protection-off message; any other flag, such as the "1" DeleteImageFiles
        /// sends afterwards, gets the protection-on message, and the flag itself is sent unchanged.
        /// </summary>
        public void MemoryModuleProtect(string MemoryModule, string FlagStr, ref int nPercentProgress, 
            BackgroundWorker WorkerThread, DO_DPL DLPCmds)
        {
            string CmdStr = DO_DPL_CommandTypes.STX_STR + "Kp" + MemoryModule + FlagStr + "\r";

            string text;
            if (FlagStr.CompareTo("0") == 0)
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_MEMORY_MODULES_PROTECTION_OFF");
            }
            else
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_MEMORY_MODULES_PROTECTION_ON");
            }
            
            text = string.Format(text, MemoryModule);
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(text)));

            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
            DLPCmds.SendCmdViaCurrentConnection(CmdStr);
        }

        /// <summary>
        /// Runs on the delete worker's thread, reading the printer grid directly. Checked rows in
        /// protected modules are not deleted at once but grouped by module name; all other checked
        /// rows are deleted in grid order with a cancellation check after each. The grouped files
        /// are deleted only after the user confirms, and any deletion triggers a fresh
        /// memory-module query whose parsed result is reported as the "MemoryModules" task.
        /// </summary>
        private void DeleteImageFiles(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            string str = "";
            BRIBERIOFileAttribute fa;
            string p1 = "";
            int nPercentProgress = 0;
            string StatusStr;
            bool DeleteOccured = false;

            // Maps module name to a List of BRIBERIOFileAttribute; 53 is only the initial
            // capacity.
            Hashtable ModuleProtectHash = new Hashtable(53); 

            foreach (DataGridViewRow row in FileOnPrinterDataGridView.Rows)
            {
                if (Convert.ToBoolean(row.Cells["Include-Column"].Value))
                {
                    fa = row.Tag as BRIBERIOFileAttribute;
                    // Decided by module name alone, so all checked files of one module land in the
                    // same group.
                    if (BRIBERIO_DPL_PrinterObject.IsProtectedMemoryModule(fa.ModuleName))
                    {
                        if (!ModuleProtectHash.ContainsKey(fa.ModuleName))
                        {
                            ModuleProtectHash.Add(fa.ModuleName.ToString(), new List<BRIBERIOFileAttribute>());
                        }

                        List<BRIBERIOFileAttribute> faList = ModuleProtectHash[fa.ModuleName] as List<BRIBERIOFileAttribute>;
                        // A new BRIBERIOFileAttribute built from fa is stored, not the row's Tag
                        // object itself.
                        faList.Add(new BRIBERIOFileAttribute(fa));
                    }
                    else
                    {
                        DeleteAFile(fa, ref nPercentProgress, this.RemoveImageFilesBackgroundWorker, DLPCmds);
                        // The check comes after the send, so the file just sent is deleted even if
                        // cancel was requested meanwhile; throwing ends the routine and skips both
                        // the protected group and the refresh.
                        if (RemoveImageFilesBackgroundWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                        }
                        DeleteOccured = true;
                    }
                }
            }

            // All protected modules are listed in one OK/Cancel prompt; Cancel skips every
            // protected file, and if no unprotected file was deleted either, the routine ends with
            // the no-selected-file exception below.
            if (ModuleProtectHash.Count > 0)
            {

                p1 = "You have selected image(s) to be remove from protected module: ";
                foreach (string ModuleName in ModuleProtectHash.Keys)
                {
                    p1 = p1 + ModuleName + "  ";
                }

                p1 = p1 + "\n\nClick OK to continue, or\nCancel to abort.";


                if (MessageBox.Show(p1, "Remove Images", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) == DialogResult.OK)
                {
                    // Each module is unprotected with "0", emptied of its listed files and
                    // re-protected with "1", in that order per module; no cancellation check runs
                    // inside this loop, so every confirmed module is processed.
                    foreach (string ModuleName in ModuleProtectHash.Keys)
                    {
                        MemoryModuleProtect(ModuleName, "0", ref nPercentProgress, this.RemoveImageFilesBackgroundWorker, DLPCmds);
                        List<BRIBERIOFileAttribute> faList = ModuleProtectHash[ModuleName] as List<BRIBERIOFileAttribute>;
                        if (faList.Count > 0)
                        {
                            foreach (BRIBERIOFileAttribute fafa in faList)
                            {
                                DeleteAFile(fafa, ref nPercentProgress, this.RemoveImageFilesBackgroundWorker, DLPCmds);
                                DeleteOccured = true;
                            }
                        }

                        MemoryModuleProtect(ModuleName, "1", ref nPercentProgress, this.RemoveImageFilesBackgroundWorker, DLPCmds);
                    }
                }

            }


            // Update the File on Printer list.
            if (DeleteOccured)
            {
                p1 = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGES_REFRESH_AFTER_REMOVING_IMAGES_FILE   ");

                RemoveImageFilesBackgroundWorker.ReportProgress(nPercentProgress,
                    new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(p1)));
                // Waits 4 seconds after the last delete, then offers one more chance to cancel
                // before asking the printer for its module list.
                Thread.Sleep(4000);

                // Allow the user to cancel it if he is inpatient.
                if (RemoveImageFilesBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }

                // Wet* once and then process the results to build the other datagridviews.
                str = DO_DPL_CommandTypes.STX_Wet_Star_Command_Str;
                RemoveImageFilesBackgroundWorker.ReportProgress(nPercentProgress,
                    new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(str)));

                // Wait up to 3 seconds for the response.
                StatusStr = DLPCmds.QueryViaCurrentConnection(str, 3);
                RemoveImageFilesBackgroundWorker.ReportProgress(nPercentProgress,
                    new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(StatusStr)));

                // An empty reply, such as no answer within the 3-second wait, skips parsing; no
                // task is reported and the routine still returns normally.
                if (StatusStr.Length > 0)
                {
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseMemoryModule(StatusStr);
                    List<String> TaskArgList = new List<string>();
                    TaskArgList.Add("MemoryModules");
                    // Progress 100 with a task list and false, instead of a message, is the same
                    // form RefreshMemoryModules uses to hand back a task name.
                    RemoveImageFilesBackgroundWorker.ReportProgress(100, new BRIBERIOUserState(TaskArgList, false));
                }
            }
            else
            {
                // Reached when no row was checked, or when only protected files were checked and
                // the prompt was cancelled.
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_MEMORY_MODULES_NO_SELECTED_FILE_FOR_DELETE"));
            }
        }

        private void RemoveImageFilesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The helper runs DeleteImageFiles with the connection it supplies; the null becomes
            // the routine's param, which DeleteImageFiles never reads.
            this.WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(DeleteImageFiles), null);
        }

        private void RemoveImageFilesBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // All three ProgressChanged handlers forward to the same helper and differ only in the
            // resource key they pass.
            this.WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_UPDATE_PRINTER_INFORMATION");
        }

        private void RemoveImageFilesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_REMOVE_FILE_DONE");
        }
        #endregion
        #region Select New File to Add
        /// <summary>
        /// Supplies the five cells of a stored-label row to the selection form: include flag
        /// (false), file name, destination module, format text and type string, in that order,
        /// which must match the grid's column order. When TypeStr equals the second entry of
        /// DO_Global.StoredLabelTypeStrs the format text comes from the EZ context's name5Str
        /// instead of StoredFormatLabel; a null TypeStr makes CompareTo throw.
        /// </summary>
        private string[] BuildADataRow(DO_StoredFormatContext context)
        {
            string SLFormat = context.StoredFormatLabel;
            if (context.TypeStr.CompareTo(DO_Global.StoredLabelTypeStrs.ElementAt(1)) == 0)
            {
                SLFormat = context.DO_EZContext.name5Str;
            }

            string[] rowData = new string[] { false.ToString(),     context.FileName,
                       context.DestinatorModule, SLFormat, context.TypeStr };
            return rowData;
        }

        /// <summary>
        /// Opens the file picker matching the selected tree node and hands it the new-file grid to
        /// fill; any node not tested here, including the font node, gets the font picker.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOPrinterGraphicTreeNode)
            {
                BRIBERIO_SelectImageFileForm frm = new BRIBERIO_SelectImageFileForm(this.NewFileDataGridView);
                frm.ShowDialog();
            }
            else if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOStoredLabelTreeNode)
            {
                DO_SelectStoredLabelFileForm frm = new DO_SelectStoredLabelFileForm(this.NewFileDataGridView);
                // Only the stored-label picker receives BuildADataRow as its row builder.
                frm.BuildARow = BuildADataRow;
                frm.ShowDialog();
            }
            else if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOMenuLanguageFileTreeNode)
            {
                BRIBERIO_SelectMenuLanguageFileForm frm = new BRIBERIO_SelectMenuLanguageFileForm(this.NewFileDataGridView);
                frm.ShowDialog();
            }
            else
            {
                BRIBERIO_SelectFontFileForm frm = new BRIBERIO_SelectFontFileForm(this.NewFileDataGridView);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Rows are collected first and removed in a second loop because removing from Rows while
        /// enumerating it would change the collection being enumerated. With no checked rows
        /// nothing is removed.
        /// </summary>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rowList = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in this.NewFileDataGridView.Rows)
            {
                if (Convert.ToBoolean(row.Cells["Include-Column"].Value))
                {
                    rowList.Add(row);
                }
            }

            foreach (DataGridViewRow row in rowList)
            {
                this.NewFileDataGridView.Rows.Remove(row);
            }
        }
        #endregion
        #region Image Print
        /// <summary>
        /// Rebuilds CmdStr from empty as one complete label: STX "L" and "D11" open it, a text
        /// record at fixed positions names the file and its module, a second record with "Y" as its
        /// second character carries the file name as its data, and "E" closes the label. The
        /// builder is passed by ref but only mutated, so the caller's instance is reused for every
        /// row.
        /// </summary>
        private void BuildALabelToPrintAnImage(ref StringBuilder CmdStr, BRIBERIOFileAttribute fa)
        {
            CmdStr.Remove(0, CmdStr.Length);
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "L\r");
            CmdStr.Append("D11\r");

            CmdStr.Append("1");
            CmdStr.Append("9");
            CmdStr.Append("11");
            CmdStr.Append("004");
            CmdStr.Append("0010");
            CmdStr.Append("0025");
            CmdStr.Append(fa.FileName + " from " + fa.ModuleName + ".\r");

            CmdStr.Append("1");
            CmdStr.Append("Y");
            CmdStr.Append("11");
            CmdStr.Append("000");
            CmdStr.Append("0035");
            CmdStr.Append("0025");
            CmdStr.Append(fa.FileName + "\r");
            CmdStr.Append("E");
        }

        /// <summary>
        /// Sends one label per checked row in grid order; every report carries progress 0.
        /// Cancellation is checked only after a label is sent, so the current label always goes out
        /// in full and later rows are skipped.
        /// </summary>
        private void PrintImageFiles(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker WorkerThread = sender as BackgroundWorker;
            StringBuilder CmdStr=new StringBuilder();
            BRIBERIOFileAttribute fa;
            string p1 = "";
            int nPercentProgress = 0;

            Hashtable ModuleProtectHash = new Hashtable(53);

            foreach (DataGridViewRow row in FileOnPrinterDataGridView.Rows)
            {
                if (Convert.ToBoolean(row.Cells["Include-Column"].Value))
                {
                    fa = row.Tag as BRIBERIOFileAttribute;

                    BuildALabelToPrintAnImage(ref CmdStr, fa);
                    p1 = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGE_PRINT_FILE");
                    p1 = string.Format(p1, fa.FileName, fa.ModuleName);
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(p1)));
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr.ToString())));

                    DLPCmds.SendCmdViaCurrentConnection(CmdStr.ToString());
                    p1 = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGE_PRINT_FILE_DONE");
                    p1 = string.Format(p1, fa.FileName, fa.ModuleName);
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(p1)));

                    if (WorkerThread.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }
                }
            }
        }

        /// <summary>
        /// Builds two label passes for the stored label named by FileName: the first "r" plus the
        /// name followed by "E", the second "r" plus the name followed by "X", then fields U01 to
        /// U09 set to the text Field1 to Field9, and a final STX "G". Lines here end with CR LF,
        /// unlike the image and font builders, which use CR alone.
        /// </summary>
        private void BuildALabelToPrintAStoredLabel(ref StringBuilder CmdStr, BRIBERIOFileAttribute fa)
        {
            CmdStr.Remove(0, CmdStr.Length);
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "L\r");

            CmdStr.Append("r" + fa.FileName + "\r\n");
            CmdStr.Append("E\r\n");

            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "L\r\n");
            CmdStr.Append("r" + fa.FileName + "\r\n");
            CmdStr.Append("X\r\n");

            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U01Field1\r\n");
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U02Field2\r\n");
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U03Field3\r\n");
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U04Field4\r\n");
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U05Field5\r\n");
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U06Field6\r\n");
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U07Field7\r\n");
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U08Field8\r\n");
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "U09Field9\r\n");

            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "G\r\n");
        }

        /// <summary>
        /// Used only for type "Z" files: one ESC "EZ{PRINTFORMAT," line carrying the name and a
        /// colon, closed by a "}" line, each ended with CR LF.
        /// </summary>
        private void BuildALabelToPrintAEZStoredFormat(ref StringBuilder CmdStr, BRIBERIOFileAttribute fa)
        {
            CmdStr.Remove(0, CmdStr.Length);
            CmdStr.Append(DO_DPL_CommandTypes.ESC_STR + "EZ{PRINTFORMAT,");
            CmdStr.Append(fa.FileName + ":\r\n");

            CmdStr.Append("}\r\n");
        }

        /// <summary>
        /// Same send, report and cancel loop as PrintImageFiles, but the builder is chosen per row:
        /// FileType "Z" gets the EZ format command and every other type the stored-label command,
        /// so one run can mix both.
        /// </summary>
        private void PrintStoredLabelFiles(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker WorkerThread = sender as BackgroundWorker;
            StringBuilder CmdStr = new StringBuilder();
            BRIBERIOFileAttribute fa;
            string p1 = "";
            int nPercentProgress = 0;

            Hashtable ModuleProtectHash = new Hashtable(53);

            foreach (DataGridViewRow row in FileOnPrinterDataGridView.Rows)
            {
                if (Convert.ToBoolean(row.Cells["Include-Column"].Value))
                {
                    fa = row.Tag as BRIBERIOFileAttribute;

                    if (fa.FileType == "Z")
                    {
                        BuildALabelToPrintAEZStoredFormat(ref CmdStr, fa);
                    }
                    else
                    {
                        BuildALabelToPrintAStoredLabel(ref CmdStr, fa);
                    }
                    p1 = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_PRINT_FILE");
                    p1 = string.Format(p1, fa.FileName, fa.ModuleName);
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(p1)));
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr.ToString())));

                    DLPCmds.SendCmdViaCurrentConnection(CmdStr.ToString());
                    p1 = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_PRINT_FILE_DONE");
                    p1 = string.Format(p1, fa.FileName, fa.ModuleName);
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(p1)));

                    if (WorkerThread.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }
                }
            }
        }

        /// <summary>
        /// e.Argument is the BRIBERIO_COMPONENT_TYPE passed by PrintButton_Click. Any value other than
        /// image or stored label runs the font test print.
        /// </summary>
        private void PrintFilesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BRIBERIO_COMPONENT_TYPE type = (BRIBERIO_COMPONENT_TYPE)e.Argument;
            if (type == BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_IMAGE)
            {
                this.WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(PrintImageFiles), null);
            }
            else if (type == BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_STORED_LABEL)
            {
                this.WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(PrintStoredLabelFiles), null);
            }
            else
            {
                this.WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(PrintTestMessageForFonts), null);
            }
        }

        private void PrintFilesBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_UPDATE_PRINTER_INFORMATION");
        }

        private void PrintFilesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_PRINT_FILE_DONE");
        }

        /// <summary>
        /// Image and stored-label nodes map to their own types; every other node, menu-language
        /// included, is sent as FONT and so runs the font test print.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (PrintFilesBackgroundWorker.IsBusy)
            {
                return;
            }
            if (PrintFilesBackgroundWorker.CancellationPending)
            {
                return;
            }
            // If the Idle Form is open, we must close it because this worker thread requires
            // to create a new idle form and the old one will stay open if we don't force to close it.
            BRIBERIO.MainForm.ForceToCloseIdleProgressForm();
            String text;
            BRIBERIO_COMPONENT_TYPE type;
            if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOPrinterGraphicTreeNode)
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGE_PRINT");
                type = BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_IMAGE;
            }
            else if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOStoredLabelTreeNode)
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_TEST_PRINT");
                type = BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_STORED_LABEL;
            }
            else
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_FONT_TEST_PRINT");
                type = BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_FONT;
            }
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = text;
            BRIBERIO.MainForm.PrepareProgressForm(text, PrintFilesBackgroundWorker);

            PrintFilesBackgroundWorker.RunWorkerAsync(type);

        }
        #endregion
        #region Font Test Print
        /// <summary>
        /// Builds a test label for one font, with TypeFaceStr taken from the first three characters
        /// of FileName. Non-"S" fonts get 2 lines (nIndex 1 and 2) with size digits "11" and "22"
        /// at Y "0025" and "0050"; "S" fonts get 10 lines at Y "0025" to "0250", each with size
        /// "11" and a P-code rising from "P004" to "P013", written twice. A closing line in
        /// typeface "004" at Y = 25 × nStopIndex ("0075" or "0275") names the font and module, and
        /// "E" ends the label.
        /// </summary>
        private void BuildALabelToPrintATestMessageForAFont(ref StringBuilder CmdStr,
         BRIBERIOFileAttribute fa)
        {
            string TypeFaceStr = fa.FileName.Substring(0, 3);
            string YStr;
            int nStartX = 25;
            string CharIDStr;
            int Character1WH = 4;

            CmdStr.Remove(0, CmdStr.Length);
            CmdStr.Append(DO_DPL_CommandTypes.STX_STR + "L\r");
            CmdStr.Append("D11\r");

            int nStopIndex = 3;
            if (fa.FileType == "S")
            {
                nStopIndex = 11;
            }

            for (int nIndex = 1; nIndex < nStopIndex; nIndex++)
            {
                // Y grows by nStartX per line: nIndex 2 gives 25 × 2 = 50, formatted "0050".
                YStr = String.Format("{0:D4}", nStartX * nIndex);
                CharIDStr = String.Format("P{0:D3}", Character1WH);
                CmdStr.Append("1"); // Type
                CmdStr.Append("9"); // rotate
                if (fa.FileType == "S")
                {
                    CmdStr.Append("11");
                }
                else
                {
                    // The index written twice is the size pair, e.g. nIndex 2 gives "22"; each
                    // stays one digit because nStopIndex is 3 on this path.
                    CmdStr.Append((nIndex.ToString() + nIndex.ToString()));
                }
                CmdStr.Append(TypeFaceStr); // TypeFaceStr
                CmdStr.Append(YStr); // YStr
                CmdStr.Append("0040"); // XStr
                if (fa.FileType == "S")
                {
                    CmdStr.Append(CharIDStr);
                    CmdStr.Append(CharIDStr);
                    CmdStr.Append("Char W/H " + Character1WH);
                    Character1WH++;
                }
                else
                {
                    CmdStr.Append("W/H Mult " + (nIndex.ToString() + nIndex.ToString()));
                }
                CmdStr.Append(": This is a test message.\r");
            }

            YStr = String.Format("{0:D4}", nStartX * nStopIndex);
            CmdStr.Append("1"); // Type
            CmdStr.Append("9"); // rotate
            CmdStr.Append("11"); // Size
            CmdStr.Append("004"); // Type face
            CmdStr.Append(YStr); // Y
            CmdStr.Append("0025"); // X
            CmdStr.Append("Font: '" + fa.FileName + "' from " + fa.ModuleName + ".\r");
            CmdStr.Append("E");
        }

        /// <summary>
        /// Same send, report and cancel loop as the image print, using the font test label and
        /// messages formatted with the file name only.
        /// </summary>
        private void PrintTestMessageForFonts(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker WorkerThread = sender as BackgroundWorker;
            StringBuilder CmdStr = new StringBuilder();
            BRIBERIOFileAttribute fa;
            string p1 = "";
            int nPercentProgress = 0;

            Hashtable ModuleProtectHash = new Hashtable(53);

            foreach (DataGridViewRow row in FileOnPrinterDataGridView.Rows)
            {
                if (Convert.ToBoolean(row.Cells["Include-Column"].Value))
                {
                    fa = row.Tag as BRIBERIOFileAttribute;

                    BuildALabelToPrintATestMessageForAFont(ref CmdStr, fa);
                    p1 = BRIBERIO.GetTextFromResource("BRIBERIO_FONT_TEST_PRINTING");
                    p1 = string.Format(p1, fa.FileName);
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(p1)));
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr.ToString())));

                    DLPCmds.SendCmdViaCurrentConnection(CmdStr.ToString());
                    p1 = BRIBERIO.GetTextFromResource("BRIBERIO_FONT_TEST_PRINTING_DONE");
                    p1 = string.Format(p1, fa.FileName);
                    WorkerThread.ReportProgress(nPercentProgress,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(p1)));

                    if (WorkerThread.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }
                }
            }
        }
        #endregion
        #region Refresh Files on Printer

        /// <summary>
        /// Four node types map to four component types here, unlike PrintButton_Click, so
        /// menu-language files can be refreshed; the type travels as the worker argument that
        /// RefreshMemoryModules casts back.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            if (RefreshBackgroundWorker.IsBusy)
            {
                return;
            }
            if (RefreshBackgroundWorker.CancellationPending)
            {
                return;
            }
            // If the Idle Form is open, we must close it because this worker thread requires
            // to create a new idle form and the old one will stay open if we don't force to close it.
            BRIBERIO.MainForm.ForceToCloseIdleProgressForm();
            String text;
            BRIBERIO_COMPONENT_TYPE type;
            if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOPrinterGraphicTreeNode)
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_IMAGE_REFRESH");
                type = BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_IMAGE;
            }
            else if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOStoredLabelTreeNode)
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL");
                type = BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_STORED_LABEL;
            }
            else if (BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode is BRIBERIOMenuLanguageFileTreeNode)
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_MENU_LANGUAGE_FILE");
                type = BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_MENU_LANGUAGE_FILE;
            }
            else
            {
                text = BRIBERIO.GetTextFromResource("BRIBERIO_FONT_REFRESH");
                type = BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_FONT;
            }
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = text;
            BRIBERIO.MainForm.PrepareProgressForm(text, RefreshBackgroundWorker);

            RefreshBackgroundWorker.RunWorkerAsync(type);
        }

        #region Background worker - Refresh memory module
        /// <summary>
        /// e.Argument is the BRIBERIO_COMPONENT_TYPE passed by RefreshButton_Click; a missing argument
        /// makes the cast throw.
        /// </summary>
        private void RefreshMemoryModules(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            string str = "";
            string StatusStr = "";
            string m_PrompString;
            int nPercentProgress = 0;
            BRIBERIO_COMPONENT_TYPE componentType = (BRIBERIO_COMPONENT_TYPE)e.Argument;
            // Start the process of 'Wet*' for the selected component files

            // Report 0% complete
            m_PrompString = BRIBERIO.GetTextFromResource("BRIBERIO_MEMORY_MODULES_REFRESHING");
            RefreshBackgroundWorker.ReportProgress(nPercentProgress,
                                    new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(m_PrompString)));

            // Allow the user to cancel it if he is inpatient.
            if (RefreshBackgroundWorker.CancellationPending)
            {
                e.Cancel = true;
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }

            // The same query is sent for every component type; componentType only selects the task
            // name reported after parsing.
            str = DO_DPL_CommandTypes.STX_Wet_Star_Command_Str;
            RefreshBackgroundWorker.ReportProgress(nPercentProgress,
                                new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(str)));

            // Wait up to 3 seconds for the response.
            StatusStr = DLPCmds.QueryViaCurrentConnection(str, 3);
            RefreshBackgroundWorker.ReportProgress(nPercentProgress,
                                new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(StatusStr)));

            // With an empty reply nothing is parsed or reported at 100%, and the worker still
            // completes without an exception.
            if (StatusStr.Length > 0)
            {
                // Updates the main form's shared g_DPL_PrinterObject from this worker thread
                // before the task report is raised.
                BRIBERIO.MainForm.g_DPL_PrinterObject.ParseMemoryModule(StatusStr);
                List<String> TaskArgList = new List<string>();
                if (componentType == BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_IMAGE)
                {
                    TaskArgList.Add("Images");
                }
                else if (componentType == BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_STORED_LABEL)
                {
                    TaskArgList.Add("StoredLabel");
                }
                else if (componentType == BRIBERIO_COMPONENT_TYPE.BRIBERIO_COMPONENT_TYPE_MENU_LANGUAGE_FILE)
                {
                    TaskArgList.Add("MenuLanguageFiles");
                }
                else
                {
                    TaskArgList.Add("Fonts");
                }
                RefreshBackgroundWorker.ReportProgress(100, new BRIBERIOUserState(TaskArgList, false));
            }
        }

        private void RefreshBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same delegation pattern as the other two workers; the helper supplies the DO_DPL
            // connection passed by ref to RefreshMemoryModules.
            this.WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(RefreshMemoryModules), null);
        }

        private void RefreshBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_MEMORY_MODULES_REFRESHING_DONE");
        }

        private void RefreshBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_REFRESH_DONE");
        }
        #endregion
        #endregion

        /// <summary>
        /// Shown modally; the designer hides this button, so the handler only runs once Visible is
        /// set to true.
        /// </summary>
        private void InternalFontsButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_InternalFontForm frm = new BRIBERIO_InternalFontForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// One helper instance is shared by all three workers, while each click handler checks only
        /// its own worker's IsBusy.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();

    }

}
