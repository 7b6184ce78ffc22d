using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
    public class BRIBERIO_SetInputMode : Form
    {
        private IContainer components = null;
        private Button DOCancelButton;
        private Button SetButton;
        private GroupBox groupBox1;
        private ComboBox InputModeComboBox;
        private BackgroundWorker SetInputBackgroundWorker;

        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        
        public BRIBERIO_SetInputMode()
        {
            InitializeComponent();


            InputModeComboBox.Items.Clear();

            foreach (string msg in DO_Global.PreDefineInputModeDictionary.Keys)
                InputModeComboBox.Items.Add(msg);

            InputModeComboBox.SelectedIndex = 0;
        }


        private void SetButton_Click(object sender, EventArgs e)
        {
            if (SetInputBackgroundWorker.CancellationPending) return;
            if (SetInputBackgroundWorker.IsBusy) return;

            BRIBERIO.MainForm.ForceToCloseIdleProgressForm();

            string strMsg1;
            string SelectedItem = InputModeComboBox.Text;

            if(DO_Global.PreDefineInputModeDictionary.ContainsKey(SelectedItem) == false)
            {
                MessageBox.Show("Error", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            strMsg1 = BRIBERIO.GetTextFromResource("BRIBERIO_SET_INPUT_MODE_CONFIRMATION");
            strMsg1 = String.Format(strMsg1, SelectedItem, "\n");
            if (MessageBox.Show(strMsg1, "Set Input Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            strMsg1 = BRIBERIO.GetTextFromResource("BRIBERIO_SET_INPUT_MODE");
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = strMsg1;

            BRIBERIO.MainForm.PrepareProgressForm(strMsg1, SetInputBackgroundWorker);

            SetInputBackgroundWorker.RunWorkerAsync(SelectedItem);
        }

        private void SetInputBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_SET_INPUT_MODE_DONE");
        }
        
        private void SetInputBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            WorkerThreadHelper.DoWork(sender, e, SetInputMode, e.Argument);
        }
        
        private void SetInputBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_SET_INPUT_MODE_DONE");
        }

        public void SetInputMode(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            string strMsg1;

            int repPercent = 0;

            BackgroundWorker worker = sender as BackgroundWorker;
            string optStr = (string)e.Argument;

            try
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }


                strMsg1 = BRIBERIO.GetTextFromResource("BRIBERIO_SETTING_INPUT_MODE");
                strMsg1 = String.Format(strMsg1, optStr);

                worker.ReportProgress(repPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strMsg1)));

                string strCmd = DO_Global.PreDefineInputModeDictionary[optStr];

                if(BRIBERIO.MainForm.SendDOCCommandToPrinter(strCmd, DLPCmds, worker, e) == false)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_SET_FACTORY_DEFAULT_SETTING_SEND_FAILED"));
                }



            }
            catch (DO_StatusException se)
            {
                worker.ReportProgress(repPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(se.StatusStr)));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BRIBERIO_SetInputMode));
            this.DOCancelButton = new Button();
            this.SetButton = new Button();
            this.groupBox1 = new GroupBox();
            this.InputModeComboBox = new ComboBox();
            this.SetInputBackgroundWorker = new BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DOCancelButton.DialogResult = DialogResult.Cancel;
            this.DOCancelButton.Image = Properties.Resources.accept;
            this.DOCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DOCancelButton.Location = new System.Drawing.Point(534, 46);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DOCancelButton.TabIndex = 7;
            this.DOCancelButton.Text = "Done";
            this.DOCancelButton.UseVisualStyleBackColor = true;
            // 
            // SetButton
            // 
            this.SetButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SetButton.Image = Properties.Resources.printer_a_test_label;
            this.SetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SetButton.Location = new System.Drawing.Point(534, 20);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(75, 23);
            this.SetButton.TabIndex = 6;
            this.SetButton.Text = "Set";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new EventHandler(this.SetButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.InputModeComboBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 57);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select input mode:";
            // 
            // InputModeComboBox
            // 
            this.InputModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.InputModeComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "2 - Factory Default Setting or Restoring the Factory Setting File, if saved.",
            "3 - Factory Default Setting and Clears Calibratin and Custom Adjustments."});
            this.InputModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InputModeComboBox.FormattingEnabled = true;
            this.InputModeComboBox.Items.AddRange(new object[] {
            "1 - Restore Firmware Default Setting.",
            "2 - Factory Default Setting or Restoring the Factory Setting File, if saved.",
            "3 - Factory Default Setting and Clears Calibratin and Custom Adjustments."});
            this.InputModeComboBox.Location = new System.Drawing.Point(6, 19);
            this.InputModeComboBox.Name = "InputModeComboBox";
            this.InputModeComboBox.Size = new System.Drawing.Size(494, 21);
            this.InputModeComboBox.TabIndex = 1;
            // 
            // SetInputBackgroundWorker
            // 
            this.SetInputBackgroundWorker.WorkerReportsProgress = true;
            this.SetInputBackgroundWorker.WorkerSupportsCancellation = true;
            this.SetInputBackgroundWorker.DoWork += new DoWorkEventHandler(this.SetInputBackgroundWorker_DoWork);
            this.SetInputBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.SetInputBackgroundWorker_RunWorkerCompleted);
            this.SetInputBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.SetInputBackgroundWorker_ProgressChanged);
            // 
            // BRIBERIO_SetInputMode
            // 
            this.AcceptButton = this.SetButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(624, 84);
            this.Controls.Add(this.DOCancelButton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.groupBox1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new System.Drawing.Size(640, 120);
            this.Name = "BRIBERIOSetInputMode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Input Mode";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
