/*
 * Lets the user pick one of four ways to push configuration values to the printer and runs the
 * send on a background worker. SetButton_Click asks for confirmation, updates the main form's
 * status label and progress form, then starts the worker with the combo box text. DoWork hands
 * control to the shared helper, which calls SetCurrentSettingsToPrinter. That method turns the
 * option's leading digit into two flags, sends the built command, then waits for a configuration
 * query. Progress and completion also go through the helper, using the same resource key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValleVo;


namespace BellaNia
{
    public class BRIBERIO_SetCurrentSettingsForm : Form
    {
        private IContainer components = null;
        private Button DOCancelButton;
        private Button SetButton;
        private GroupBox groupBox1;
        private ComboBox SetCurrentSettingOptionComboBox;
        private BackgroundWorker SetCurrentSettingBackgroundWorker;

        /// <summary>
        /// One helper instance serves DoWork, ProgressChanged and RunWorkerCompleted, so all three
        /// stages of a run share its handling.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();


        public BRIBERIO_SetCurrentSettingsForm()
        {
            InitializeComponent();


            // Replaces the three factory-default entries that InitializeComponent adds. Selecting
            // index 0 keeps Text non-empty, so optStr[0] in the worker always has a character to
            // read.
            SetCurrentSettingOptionComboBox.Items.Clear();

            SetCurrentSettingOptionComboBox.Items.Add("1 - Send all values from 'Current Value' column to printer.");
            SetCurrentSettingOptionComboBox.Items.Add("2 - Send all Values from 'New Value' column to printer.");
            SetCurrentSettingOptionComboBox.Items.Add("3 - Send only selected/checked values from 'Current Value' column to printer.");
            SetCurrentSettingOptionComboBox.Items.Add("4 - Send only selected/checked values from 'New Value' column to printer.");
            SetCurrentSettingOptionComboBox.SelectedIndex = 0;
        }


        private void SetButton_Click(object sender, EventArgs e)
        {
            string strMsg1;

            strMsg1 = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_CURRENT_SETTING");

            // Fills the resource text's first placeholder with a line break before showing it.
            strMsg1 = String.Format(strMsg1, "\n");
            if (MessageBox.Show(strMsg1, "Configuration Printer", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // These checks run only after the user confirms; if a run is active or cancelling, the
            // click is silently ignored.
            if (SetCurrentSettingBackgroundWorker.IsBusy) return;
            if (SetCurrentSettingBackgroundWorker.CancellationPending) return;

            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = BRIBERIO.GetTextFromResource("BRIBERIO_SET_CURRENT_SETTINGS");

            BRIBERIO.MainForm.PrepareProgressForm(strMsg1, SetCurrentSettingBackgroundWorker);

            // Passes the display text rather than the index; the worker reads only its first
            // character.
            SetCurrentSettingBackgroundWorker.RunWorkerAsync(SetCurrentSettingOptionComboBox.Text);
        }


        /// <summary>
        /// Runs on the worker thread with param set to the combo box text. On cancellation or a
        /// failed send it sets e.Cancel and throws DO_StatusException. repPercent stays 0 for every
        /// report.
        /// </summary>
        public void SetCurrentSettingsToPrinter(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            int repPercent = 0;
            string strMsg1;
            string strCmd;
            BackgroundWorker worker = sender as BackgroundWorker;
            string optStr = (string)param;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }


            strMsg1 = BRIBERIO.GetTextFromResource("BRIBERIO_SENDING_CURRENT_SETTINGS");
            worker.ReportProgress(repPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMsg1)));

            // The first flag is true for the 'New Value' options (2 and 4); the second is true for
            // selected-only options (3 and 4). For example, "3 - Send only selected..." gives
            // (false, true). Any other digit falls back to option 1.
            switch (optStr[0])
            {
                case '1':
                    strCmd = BRIBERIO.MainForm.g_DPL_PrinterObject.BuildKcConfigurationCmd(false, false);
                    break;
                case '2':
                    strCmd = BRIBERIO.MainForm.g_DPL_PrinterObject.BuildKcConfigurationCmd(true, false);
                    break;
                case '3':
                    strCmd = BRIBERIO.MainForm.g_DPL_PrinterObject.BuildKcConfigurationCmd(false, true);
                    break;
                case '4':
                    strCmd = BRIBERIO.MainForm.g_DPL_PrinterObject.BuildKcConfigurationCmd(true, true);
                    break;
                default:
                    strCmd = BRIBERIO.MainForm.g_DPL_PrinterObject.BuildKcConfigurationCmd(false, false);
                    break;
            }

            bool retVal = DLPCmds.SendCmdViaCurrentConnection(strCmd);
            // The raw command is reported whether or not the send succeeded; only afterwards does
            // a false result abort the run.
            worker.ReportProgress(repPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strCmd)));
            if (retVal == false)
            {
                e.Cancel = true;
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_SENDING_CURRENT_SETTINGS_FAILED"));
            }

            strMsg1 = BRIBERIO.GetTextFromResource("BRIBERIO_SENDING_CURRENT_SETTINGS_DONE");
            worker.ReportProgress(repPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMsg1)));

            // Reached only after a successful send. The helper then runs the main form's
            // configuration query and waits for its result.
            WorkerThreadHelper.WaitForConfigurationQueryResult(BRIBERIO.MainForm.QueryPrinterConfigurationOnly, sender, worker, e, repPercent, DLPCmds, param);

        }
        
        
        private void SetCurrentSettingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The helper invokes SetCurrentSettingsToPrinter and passes e.Argument as its param.
            WorkerThreadHelper.DoWork(sender, e, SetCurrentSettingsToPrinter, e.Argument);
        }

        private void SetCurrentSettingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_SET_CURRENT_SETTINGS_DONE");
        }

        private void SetCurrentSettingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
           WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_SET_CURRENT_SETTINGS_DONE");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SetButton is the AcceptButton, so Enter triggers a send. DOCancelButton, labelled
        /// "Done", closes with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BRIBERIO_SetCurrentSettingsForm));
            this.DOCancelButton = new Button();
            this.SetButton = new Button();
            this.groupBox1 = new GroupBox();
            this.SetCurrentSettingOptionComboBox = new ComboBox();
            this.SetCurrentSettingBackgroundWorker = new BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DOCancelButton.DialogResult = DialogResult.Cancel;
            this.DOCancelButton.Image = Properties.Resources.accept;
            this.DOCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DOCancelButton.Location = new System.Drawing.Point(574, 46);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DOCancelButton.TabIndex = 7;
            this.DOCancelButton.Text = "Done";
            this.DOCancelButton.UseVisualStyleBackColor = true;
            // 
            // SetButton
            // 
            this.SetButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SetButton.Image = Properties.Resources.arrow_out;
            this.SetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SetButton.Location = new System.Drawing.Point(574, 20);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(75, 23);
            this.SetButton.TabIndex = 6;
            this.SetButton.Text = "Send";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new EventHandler(this.SetButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.SetCurrentSettingOptionComboBox);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(554, 57);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select an option for setting new values to printer:";
            // 
            // SetCurrentSettingOptionComboBox
            // 
            this.SetCurrentSettingOptionComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.SetCurrentSettingOptionComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "2 - Factory Default Setting or Restoring the Factory Setting File, if saved.",
            "3 - Factory Default Setting and Clears Calibratin and Custom Adjustments."});
            this.SetCurrentSettingOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SetCurrentSettingOptionComboBox.FormattingEnabled = true;
            this.SetCurrentSettingOptionComboBox.Items.AddRange(new object[] {
            "1 - Restore Firmware Default Setting.",
            "2 - Factory Default Setting or Restoring the Factory Setting File, if saved.",
            "3 - Factory Default Setting and Clears Calibratin and Custom Adjustments."});
            this.SetCurrentSettingOptionComboBox.Location = new System.Drawing.Point(6, 19);
            this.SetCurrentSettingOptionComboBox.Name = "SetCurrentSettingOptionComboBox";
            this.SetCurrentSettingOptionComboBox.Size = new System.Drawing.Size(538, 21);
            this.SetCurrentSettingOptionComboBox.TabIndex = 1;
            // 
            // SetCurrentSettingBackgroundWorker
            // 
            this.SetCurrentSettingBackgroundWorker.WorkerReportsProgress = true;
            this.SetCurrentSettingBackgroundWorker.WorkerSupportsCancellation = true;
            this.SetCurrentSettingBackgroundWorker.DoWork += new DoWorkEventHandler(this.SetCurrentSettingBackgroundWorker_DoWork);
            this.SetCurrentSettingBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.SetCurrentSettingBackgroundWorker_RunWorkerCompleted);
            this.SetCurrentSettingBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.SetCurrentSettingBackgroundWorker_ProgressChanged);
            // 
            // BRIBERIO_SetCurrentSettingsForm
            // 
            this.AcceptButton = this.SetButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(660, 88);
            this.Controls.Add(this.DOCancelButton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.groupBox1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new System.Drawing.Size(676, 124);
            this.Name = "BRIBERIOSetCurrentSettingsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set New Values to Printer...";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
