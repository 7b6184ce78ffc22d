namespace BellaNia
{
    partial class BRIBERIO_MonitorPrinterStatusForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView StatusListView;
        private System.Windows.Forms.ColumnHeader ConditionColumnHeader;
        private System.Windows.Forms.ColumnHeader StateColumnHeader;
        private System.Windows.Forms.Label LastReplyLabel;
        private System.Windows.Forms.Label IntervalLabel;
        private System.Windows.Forms.NumericUpDown IntervalNumericUpDown;
        private System.Windows.Forms.Button StartStopButton;
        private System.Windows.Forms.Button DoneButton;
        private System.Windows.Forms.Timer PollTimer;
        private System.ComponentModel.BackgroundWorker StatusBackgroundWorker;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StatusListView = new System.Windows.Forms.ListView();
            this.ConditionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.StateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.LastReplyLabel = new System.Windows.Forms.Label();
            this.IntervalLabel = new System.Windows.Forms.Label();
            this.IntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.StartStopButton = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            this.PollTimer = new System.Windows.Forms.Timer(this.components);
            this.StatusBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StatusListView
            // 
            this.StatusListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ConditionColumnHeader,
            this.StateColumnHeader});
            this.StatusListView.FullRowSelect = true;
            this.StatusListView.Location = new System.Drawing.Point(12, 12);
            this.StatusListView.Name = "StatusListView";
            this.StatusListView.Size = new System.Drawing.Size(360, 190);
            this.StatusListView.TabIndex = 0;
            this.StatusListView.UseCompatibleStateImageBehavior = false;
            this.StatusListView.View = System.Windows.Forms.View.Details;
            // 
            // ConditionColumnHeader
            // 
            this.ConditionColumnHeader.Text = "Condition";
            this.ConditionColumnHeader.Width = 250;
            // 
            // StateColumnHeader
            // 
            this.StateColumnHeader.Text = "State";
            this.StateColumnHeader.Width = 80;
            // 
            // LastReplyLabel
            // 
            this.LastReplyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LastReplyLabel.AutoEllipsis = true;
            this.LastReplyLabel.Location = new System.Drawing.Point(12, 210);
            this.LastReplyLabel.Name = "LastReplyLabel";
            this.LastReplyLabel.Size = new System.Drawing.Size(360, 18);
            this.LastReplyLabel.TabIndex = 1;
            // 
            // IntervalLabel
            // 
            this.IntervalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IntervalLabel.AutoSize = true;
            this.IntervalLabel.Location = new System.Drawing.Point(12, 240);
            this.IntervalLabel.Name = "IntervalLabel";
            this.IntervalLabel.TabIndex = 2;
            this.IntervalLabel.Text = "Poll every (seconds):";
            // 
            // IntervalNumericUpDown
            // 
            this.IntervalNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IntervalNumericUpDown.Location = new System.Drawing.Point(125, 237);
            this.IntervalNumericUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.IntervalNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.IntervalNumericUpDown.Name = "IntervalNumericUpDown";
            this.IntervalNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.IntervalNumericUpDown.TabIndex = 3;
            this.IntervalNumericUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.IntervalNumericUpDown.ValueChanged += new System.EventHandler(this.IntervalNumericUpDown_ValueChanged);
            // 
            // StartStopButton
            // 
            this.StartStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.StartStopButton.Location = new System.Drawing.Point(216, 235);
            this.StartStopButton.Name = "StartStopButton";
            this.StartStopButton.Size = new System.Drawing.Size(75, 23);
            this.StartStopButton.TabIndex = 4;
            this.StartStopButton.Text = "Start";
            this.StartStopButton.UseVisualStyleBackColor = true;
            this.StartStopButton.Click += new System.EventHandler(this.StartStopButton_Click);
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.Location = new System.Drawing.Point(297, 235);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 5;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // PollTimer
            // 
            this.PollTimer.Interval = 2000;
            this.PollTimer.Tick += new System.EventHandler(this.PollTimer_Tick);
            // 
            // StatusBackgroundWorker
            // 
            this.StatusBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.StatusBackgroundWorker_DoWork);
            this.StatusBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.StatusBackgroundWorker_RunWorkerCompleted);
            // 
            // BRIBERIO_MonitorPrinterStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DoneButton;
            this.ClientSize = new System.Drawing.Size(384, 270);
            this.Controls.Add(this.StatusListView);
            this.Controls.Add(this.LastReplyLabel);
            this.Controls.Add(this.IntervalLabel);
            this.Controls.Add(this.IntervalNumericUpDown);
            this.Controls.Add(this.StartStopButton);
            this.Controls.Add(this.DoneButton);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "BRIBERIO_MonitorPrinterStatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monitor Printer Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BRIBERIO_MonitorPrinterStatusForm_FormClosing);
            this.Load += new System.EventHandler(this.BRIBERIO_MonitorPrinterStatusForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.IntervalNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
