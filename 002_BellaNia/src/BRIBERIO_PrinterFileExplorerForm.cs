/*
 * Lists the printer's memory modules in a checkbox tree and deletes the checked files, doing all
 * printer traffic on ExplorerBackgroundWorker. Refresh, and the form's Shown event, start a job
 * with a null file list, while Delete starts one with the checked files. On the worker,
 * DeleteAndListFiles sends one delete per file, then always re-reads the module listing into the
 * shared g_DPL_PrinterObject. When the job succeeds, RunWorkerCompleted rebuilds the tree from
 * that object on the UI thread, so the tree only ever shows the last listing that parsed without
 * error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Tools > File Explorer: shows the printer's modules and the files in each, as the memory
    /// listing (STX_Wet_Star_Command_Str, parsed by ParseMemoryModule) reports them, and deletes
    /// the checked files. BRIBERIO.g_bPrinterFileExplorerPresent is cleared again on close.
    /// </summary>
    public partial class BRIBERIO_PrinterFileExplorerForm : Form
    {
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();

        public BRIBERIO_PrinterFileExplorerForm()
        {
            InitializeComponent();
            // Registers this instance globally; the FormClosed handler sets the reference back to
            // null.
            BRIBERIO.g_PrinterFileExplorerForm = this;
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            StartJob(null, BRIBERIO.GetTextFromResource("BRIBERIO_MEMORY_MODULES_REFRESHING"));
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            List<BRIBERIOFileAttribute> Files = new List<BRIBERIOFileAttribute>();
            // Only second-level nodes are files, so a checked module node adds nothing by itself.
            foreach (TreeNode ModuleNode in FilesTreeView.Nodes)
            {
                foreach (TreeNode FileNode in ModuleNode.Nodes)
                {
                    if (FileNode.Checked)
                    {
                        Files.Add(FileNode.Tag as BRIBERIOFileAttribute);
                    }
                }
            }
            if (Files.Count == 0)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_MEMORY_MODULES_NO_SELECTED_FILE_FOR_DELETE"), this.Text);
                return;
            }
            if (MessageBox.Show(string.Format("Delete {0} file(s) from the printer?", Files.Count), this.Text,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            StartJob(Files, BRIBERIO.GetTextFromResource("BRIBERIO_REMOVE_FILE"));
        }

        private void StartJob(List<BRIBERIOFileAttribute> Files, string MsgStr)
        {
            // A second click while a job runs or is cancelling is ignored rather than queued.
            if (ExplorerBackgroundWorker.IsBusy || ExplorerBackgroundWorker.CancellationPending)
            {
                return;
            }
            BRIBERIO.MainForm.ForceToCloseIdleProgressForm();
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = MsgStr;
            BRIBERIO.MainForm.PrepareProgressForm(MsgStr, ExplorerBackgroundWorker);
            // Files becomes e.Argument in DoWork; null means list only, with no deletes.
            ExplorerBackgroundWorker.RunWorkerAsync(Files);
        }

        /// <summary>
        /// Runs on the worker thread: deletes the files given (with protection lifted around the
        /// protected modules X, Y, Z), then reads and parses the module listing.
        /// </summary>
        private void DeleteAndListFiles(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker bgw = sender as BackgroundWorker;
            List<BRIBERIOFileAttribute> Files = param as List<BRIBERIOFileAttribute>;
            string text;

            // For a protected module, the "0" command is sent before the delete and the "1"
            // command after it, so protection is restored before the next file is handled.
            if (Files != null)
            {
                foreach (BRIBERIOFileAttribute fa in Files)
                {
                    bool bProtected = BRIBERIO_DPL_PrinterObject.IsProtectedMemoryModule(fa.ModuleName);
                    if (bProtected)
                    {
                        SendCommand(bgw, DLPCmds, DO_DPL_CommandTypes.STX_STR + "Kp" + fa.ModuleName + "0\r");
                    }
                    // Fonts are named by their ID: type S by name chars 1-2, type F by the first 3.
                    string NameStr = fa.FileName;
                    // For example, type F named "ABCX" in module G gives "xGFABC", and type S
                    // named "S50" gives "x" + "G" + "S" + "50".
                    if (fa.FileType == "S")
                    {
                        NameStr = NameStr.Substring(1, 2);
                    }
                    else if (fa.FileType == "F")
                    {
                        NameStr = NameStr.Substring(0, 3);
                    }
                    text = string.Format(BRIBERIO.GetTextFromResource("BRIBERIO_REMOVING_FILE"), fa.FileName, fa.ModuleName);
                    bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(text)));
                    SendCommand(bgw, DLPCmds, DO_DPL_CommandTypes.STX_STR + "x" + fa.ModuleName + fa.FileType + NameStr + "\r");
                    if (bProtected)
                    {
                        SendCommand(bgw, DLPCmds, DO_DPL_CommandTypes.STX_STR + "Kp" + fa.ModuleName + "1\r");
                    }
                    // The cancel check comes after the protection is restored, so an abort takes
                    // effect only between whole files.
                    if (bgw.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }
                }
                // The printer needs a moment before its listing shows the deletes.
                Thread.Sleep(4000);
            }

            text = DO_DPL_CommandTypes.STX_Wet_Star_Command_Str;
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(text)));
            // The listing is read even after deletes, so the tree always reflects the printer's
            // reply and not the list of requested deletes.
            string ReplyStr = DLPCmds.QueryViaCurrentConnection(text, 3);
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(ReplyStr)));
            // An empty reply throws, which leaves the last parsed listing and the tree unchanged.
            if (ReplyStr.Length == 0)
            {
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_MODULE_FAILED"));
            }
            BRIBERIO.MainForm.g_DPL_PrinterObject.ParseMemoryModule(ReplyStr);
        }

        private static void SendCommand(BackgroundWorker bgw, DO_DPL DLPCmds, string CmdStr)
        {
            bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CmdStr)));
            // A failed send throws at once, so later files in the list are not attempted.
            if (!DLPCmds.SendCmdViaCurrentConnection(CmdStr))
            {
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED"));
            }
        }

        /// <summary>
        /// One tree node per module ("name: available bytes, protection") with its files below.
        /// A file line is "NAME, SIZE, TYPE".
        /// </summary>
        private void PopulateFileTree()
        {
            // BeginUpdate holds off redraws until EndUpdate, so nodes are added without
            // repainting.
            FilesTreeView.BeginUpdate();
            FilesTreeView.Nodes.Clear();
            Hashtable Modules = BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_WtStar_ForMemoryModule_Dictionary;
            List<string> ModuleNames = new List<string>();
            // Hashtable order is unspecified; the keys are copied and sorted so modules appear in
            // name order.
            foreach (string key in Modules.Keys)
            {
                ModuleNames.Add(key);
            }
            ModuleNames.Sort();
            foreach (string ModuleName in ModuleNames)
            {
                CommandAttribute attr = Modules[ModuleName] as CommandAttribute;
                TreeNode ModuleNode = FilesTreeView.Nodes.Add(string.Format("Module {0}: {1} bytes available ({2})",
                                                                            ModuleName, attr.AvailSize, attr.Comment));
                if (attr.fileList != null)
                {
                    foreach (string entry in attr.fileList)
                    {
                        string[] fields = entry.Split(',');
                        // A line with fewer than three comma-separated fields is skipped, not
                        // shown as a file.
                        if (fields.Length < 3)
                        {
                            continue;
                        }
                        // For example, "LOGO1, 2048, G" splits into "LOGO1", " 2048" and " G",
                        // which are trimmed into the attribute.
                        BRIBERIOFileAttribute fa = new BRIBERIOFileAttribute(ModuleName, fields[0].Trim(), fields[1].Trim(), fields[2].Trim());
                        TreeNode FileNode = ModuleNode.Nodes.Add(string.Format("{0}   ({1} bytes, type {2})", fa.FileName, fa.FileSize, fa.FileType));
                        // The Tag marks a file node; module nodes keep a null Tag, which
                        // AfterCheck and DeleteButton_Click rely on.
                        FileNode.Tag = fa;
                    }
                }
            }
            FilesTreeView.ExpandAll();
            FilesTreeView.EndUpdate();
        }

        private void FilesTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only files are deleted; checking a module checks its files.
            if (e.Action != TreeViewAction.Unknown && e.Node.Tag == null)
            {
                foreach (TreeNode FileNode in e.Node.Nodes)
                {
                    FileNode.Checked = e.Node.Checked;
                }
            }
        }

        private void ExplorerBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DeleteAndListFiles is passed as a delegate along with the file list; the helper runs
            // it on the worker thread.
            WorkerThreadHelper.DoWork(sender, e, DeleteAndListFiles, e.Argument);
        }

        private void ExplorerBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_MEMORY_MODULES_REFRESHING_DONE");
        }

        private void ExplorerBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The tree is rebuilt only after a job that succeeded and was not cancelled, and not
            // once the form has been disposed while the job was still running.
            if (e.Error == null && !e.Cancelled && !IsDisposed)
            {
                PopulateFileTree();
            }
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_REFRESH_DONE");
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BRIBERIO_PrinterFileExplorerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears both flags so that a new explorer form can be opened.
            BRIBERIO.g_PrinterFileExplorerForm = null;
            BRIBERIO.MainForm.g_bPrinterFileExplorerPresent = false;
        }
    }
}
