/*
 * Hosts a grid in which each command row carries a CommandAttribute in its Tag. That attribute
 * records the old Value, the edited NewValue and whether the row is included. The Select All box,
 * the check-box column and combo edits all keep the attribute's include flag and the row's cells
 * in step. Combo edits also set a same-or-different status icon from MainForm and then call an
 * optional callback. The buttons fetch boot code versions into two plain rows, apply a DHCP option
 * from a dialog to its named row, open the dot-check dialog, or send an auto-update command on a
 * background worker through a shared helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
    public partial class BRIBERIO_DataGridViewUserControl : UserControl
    {
        /// <summary>
        /// Matches the grid's CellValueChanged signature so a host can hook combo edits.
        /// </summary>
        public delegate void CellValueChanged(object sender, DataGridViewCellEventArgs e);

        /// <summary>
        /// Wraps the worker's DoWork, progress and completion handling for the auto-update task.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();

        /// <summary>
        /// Optional host callback, called after a combo edit has updated the row.
        /// </summary>
        public CellValueChanged m_CellValueChangedMethod = null;

        public BRIBERIO_DataGridViewUserControl()
        {
            InitializeComponent();
        }

        public void ShowSelectAllCheckBox(bool bVisible)
        {
            this.SelectAllCheckBox.Visible = bVisible;
        }

        // Private Methods
        private void SelectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CommandAttribute attr;

            // Read-only rows and rows without a CommandAttribute in their Tag are never touched.
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                if (!row.ReadOnly)
                {
                    attr = row.Tag as CommandAttribute;
                    if (attr == null)
                    {
                        continue;
                    }
                    // The attribute and the Include-Column cell are set together so they agree.
                    attr.Binclude = this.SelectAllCheckBox.Checked;
                    row.Cells["Include-Column"].Value = attr.Binclude;
                }
            }

        }
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            // RowIndex -1 is the header row. The handler flips the attribute's flag instead of
            // reading the cell, because the check box's new value is not committed yet.
            if (view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn &&
                e.RowIndex != -1 && !view.Rows[e.RowIndex].ReadOnly)
            {
                CommandAttribute attr = view.Rows[e.RowIndex].Tag as CommandAttribute;
                if (attr != null)
                {
                    attr.Binclude = !attr.Binclude;
                }
            }
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            // Rows edited through the combo column need a CommandAttribute Tag and a non-null cell
            // value.
            if (view.Columns[e.ColumnIndex] is BRIBERIODataGridViewComboBoxColumn && e.RowIndex != -1 )
            {
                CommandAttribute attr = view.Rows[e.RowIndex].Tag as CommandAttribute;

                attr.NewValue = view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                DataGridViewImageCell cell = (DataGridViewImageCell)(view.Rows[e.RowIndex].Cells["Status-Column"]);
                cell.ValueIsIcon = true;
                // With Value "5", typing "5" shows the same icon and clears the include flag,
                // while "6" shows the different icon and sets it.
                cell.Value = (attr.NewValue == attr.Value) ? BRIBERIO.MainForm.g_SameIcon : BRIBERIO.MainForm.g_DiffIcon;

                // Writing Include-Column raises CellValueChanged again, but that column is not a
                // combo column, so the handler ignores it.
                view.Rows[e.RowIndex].Cells["Include-Column"].Value = (attr.NewValue != attr.Value);
                attr.Binclude = (attr.NewValue != attr.Value);

                if (this.m_CellValueChangedMethod != null)
                {
                    this.m_CellValueChangedMethod(sender, e);
                }
            }
        }

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }
       
        private void GetBootCodeVersionButton_Click(object sender, EventArgs e)
        {
            // The reset delay setting is in milliseconds and is shown in seconds, so "5000" shows
            // 5; the second argument supplies a line break.
            if (MessageBox.Show(
                   String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_RESET_PRINTER_FOR_GET_BOOT_CODE_VERSION_WARNING"),
                                 (Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr) / 1000),"\n"),
                   System.Windows.Forms.Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                   == DialogResult.Cancel)
            {
                return;
            }

            // MainForm stores the versions in its fields, which the grid rows and the message
            // below both read.
            BRIBERIO.MainForm.GetBootCodeVersions();

            AddBootCodeVersionsToDataGridView();

            MessageBox.Show(
                String.Format("Boot1 Version: {0}\nBoot2 Version: {1}",
                BRIBERIO.MainForm.g_Boot1_Version, BRIBERIO.MainForm.g_Boot2_Version),
                 System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Replaces any earlier version rows and does nothing when both versions are empty. The
        /// rows are collected first because removing rows inside a foreach over Rows would change
        /// the collection. The new rows have no Tag, so Select All passes over them.
        /// </summary>
        public void AddBootCodeVersionsToDataGridView()
        {
            List<DataGridViewRow> removeRows = new List<DataGridViewRow>();
            String bootVersionStr = "Boot 1 Version";
            String bootVersion2Str = "Boot 2 Version";
            if (BRIBERIO.MainForm.g_Boot1_Version.Length > 0 || BRIBERIO.MainForm.g_Boot2_Version.Length > 0)
            {
                foreach (DataGridViewRow row in this.dataGridView.Rows)
                {
                    if ((row.Cells[0].Value as String == bootVersionStr)
                        || (row.Cells[0].Value as String == bootVersion2Str))
                    {
                        removeRows.Add(row);
                    }
                }

                foreach (DataGridViewRow row in removeRows)
                {
                    this.dataGridView.Rows.Remove(row);
                }

                this.dataGridView.Rows.Add(bootVersionStr, BRIBERIO.MainForm.g_Boot1_Version);
                this.dataGridView.Rows.Add(bootVersion2Str, BRIBERIO.MainForm.g_Boot2_Version);
            }
        }

        private void DHCPOptionButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_UserClassOptionForDHCPForm dlg = new BRIBERIO_UserClassOptionForDHCPForm();

            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                // Every row needs a non-null Name-Column value. Only the row named by
                // DHCP_OPTION_COLUMN_NAME_STR gets the dialog's data and a status icon; its
                // include flag is left as it was.
                if (row.Cells["Name-Column"].Value.ToString().CompareTo(BRIBERIO_DPL_PrinterObject.DHCP_OPTION_COLUMN_NAME_STR) == 0)
                {
                    CommandAttribute attr = row.Tag as CommandAttribute;
                    attr.NewValue = dlg.GetDataForDHCPOption();
                    row.Cells["New-Value-Column"].Value = attr.NewValue;
                    ((DataGridViewImageCell)(row.Cells["Status-Column"])).Value = (attr.NewValue == attr.Value) ? BRIBERIO.MainForm.g_SameIcon : BRIBERIO.MainForm.g_DiffIcon;
                }
            }

        }

        private void DotCheckDetailsButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_DotCheckForm dotCheckForm = new BRIBERIO_DotCheckForm();
            dotCheckForm.ShowDialog();
        }

        private void SendAutoUpdateRequestButton_Click(object sender, EventArgs e)
        {
            // A click while the worker is running or cancelling does nothing.
            if (BackGroundWorkerThread.IsBusy)
            {
                return;
            }

            if (BackGroundWorkerThread.CancellationPending)
            {
                return;
            }

            // The idle progress form is closed first, then the status bar and a progress form tied
            // to this worker are set before the work starts.
            BRIBERIO.MainForm.ForceToCloseIdleProgressForm();

            String configMsg = BRIBERIO.GetTextFromResource("BRIBERIO_AUTO_UPDATE_SEND_REQUEST_TASK");
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = configMsg; // show info in status bar
            BRIBERIO.MainForm.PrepareProgressForm(configMsg, BackGroundWorkerThread);
            BackGroundWorkerThread.RunWorkerAsync();
        }
         
        private void BackGroundWorkThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // The helper is given the send routine with a null parameter and supplies the DO_DPL
            // it passes by reference.
            WorkerThreadHelper.DoWork(sender, e,
                new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(SendAutoUpdateRequestToPrinter), null);
        }   
        private void BackGroundWorkThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_AUTO_UPDATE_SEND_REQUEST_TASK");
        }
        private void BackGroundWorkThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_AUTO_UPDATE_SEND_REQUEST_TASK_DONE");
        }
        /// <summary>
        /// Runs on the worker thread and reports status text through ReportProgress, which needs
        /// WorkerReportsProgress set in the designer. It reports the start, sends the KgUG1 command
        /// over the current connection, waits one second, and then reports that the request is
        /// done.
        /// </summary>
        private void SendAutoUpdateRequestToPrinter(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, Object param)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            String indicator = BRIBERIO.GetTextFromResource("BRIBERIO_AUTO_UPDATE_SEND_REQUEST");
            worker.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(indicator)));     

            worker.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(DO_DPL_CommandTypes.STX_KgUG1_Command_Str)));
            DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.STX_KgUG1_Command_Str);

            System.Threading.Thread.Sleep(1000);

            indicator = BRIBERIO.GetTextFromResource("BRIBERIO_AUTO_UPDATE_SEND_REQUEST_DONE");
            worker.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(indicator)));     
        }
    }
}
