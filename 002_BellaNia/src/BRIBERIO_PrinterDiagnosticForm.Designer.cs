namespace BellaNia
{
    partial class BRIBERIO_PrinterDiagnosticForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_PrinterDiagnosticForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.SendButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            this.PrinterDiagnosisToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.AbortButton = new System.Windows.Forms.Button();
            this.EmptyCalibrationForAutoCalibrationModeButton = new System.Windows.Forms.Button();
            this.PrinterDiagnosticBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SetSerialButton = new System.Windows.Forms.Button();
            this.SetDateTimeButton = new System.Windows.Forms.Button();
            this.RetrieveFileButton = new System.Windows.Forms.Button();
            this.SetBDAddrButton = new System.Windows.Forms.Button();
            this.BRIBERIODiagnosticUserControl = new BRIBERIO_DiagnosticUserControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.BRIBERIODiagnosticUserControl);
            this.panel1.Location = new System.Drawing.Point(23, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(574, 409);
            this.panel1.TabIndex = 0;
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Image = global::BellaNia.Properties.Resources.printer_a_test_label;
            this.SendButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SendButton.Location = new System.Drawing.Point(604, 12);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(85, 23);
            this.SendButton.TabIndex = 1;
            this.SendButton.Text = "Send";
            this.PrinterDiagnosisToolTip.SetToolTip(this.SendButton, "Send current command to printer");
            this.SendButton.UseVisualStyleBackColor = true;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Image = global::BellaNia.Properties.Resources.Save;
            this.SaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveButton.Location = new System.Drawing.Point(604, 58);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(85, 23);
            this.SaveButton.TabIndex = 6;
            this.SaveButton.Text = "&Save";
            this.PrinterDiagnosisToolTip.SetToolTip(this.SaveButton, "Save the current settings of Printer Diagnostic form to a file.");
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // DoneButton
            // 
            this.DoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::BellaNia.Properties.Resources.accept;
            this.DoneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoneButton.Location = new System.Drawing.Point(604, 35);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(85, 23);
            this.DoneButton.TabIndex = 5;
            this.DoneButton.Text = "&Done";
            this.PrinterDiagnosisToolTip.SetToolTip(this.DoneButton, "Close down the Diagnostic form");
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // PrinterDiagnosisToolTip
            // 
            this.PrinterDiagnosisToolTip.BackColor = System.Drawing.Color.Ivory;
            // 
            // AbortButton
            // 
            this.AbortButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AbortButton.Enabled = false;
            this.AbortButton.Image = global::BellaNia.Properties.Resources.stop;
            this.AbortButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AbortButton.Location = new System.Drawing.Point(603, 12);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(85, 23);
            this.AbortButton.TabIndex = 7;
            this.AbortButton.Text = "&Stop";
            this.PrinterDiagnosisToolTip.SetToolTip(this.AbortButton, "Abort the current activity with Printer Diagnostic.");
            this.AbortButton.UseVisualStyleBackColor = true;
            this.AbortButton.Visible = false;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // EmptyCalibrationForAutoCalibrationModeButton
            // 
            this.EmptyCalibrationForAutoCalibrationModeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EmptyCalibrationForAutoCalibrationModeButton.Image = global::BellaNia.Properties.Resources.sensor_calibration_normal;
            this.EmptyCalibrationForAutoCalibrationModeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EmptyCalibrationForAutoCalibrationModeButton.Location = new System.Drawing.Point(603, 142);
            this.EmptyCalibrationForAutoCalibrationModeButton.Name = "EmptyCalibrationForAutoCalibrationModeButton";
            this.EmptyCalibrationForAutoCalibrationModeButton.Size = new System.Drawing.Size(85, 36);
            this.EmptyCalibrationForAutoCalibrationModeButton.TabIndex = 10;
            this.EmptyCalibrationForAutoCalibrationModeButton.Text = "Empty Calibration";
            this.EmptyCalibrationForAutoCalibrationModeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrinterDiagnosisToolTip.SetToolTip(this.EmptyCalibrationForAutoCalibrationModeButton, "Perform Empty Calibration when Printer is in Auto Calibration Mode.");
            this.EmptyCalibrationForAutoCalibrationModeButton.UseVisualStyleBackColor = true;
            this.EmptyCalibrationForAutoCalibrationModeButton.Visible = false;
            this.EmptyCalibrationForAutoCalibrationModeButton.Click += new System.EventHandler(this.EmptyCalibrationForAutoCalibrationModeButton_Click);
            // 
            // PrinterDiagnosticBackgroundWorker
            // 
            this.PrinterDiagnosticBackgroundWorker.WorkerReportsProgress = true;
            this.PrinterDiagnosticBackgroundWorker.WorkerSupportsCancellation = true;
            this.PrinterDiagnosticBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PrinterDiagnosticBackgroundWorker_DoWork);
            this.PrinterDiagnosticBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PrinterDiagnosticBackgroundWorker_ProgressChanged);
            this.PrinterDiagnosticBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PrinterDiagnosticBackgroundWorker_RunWorkerCompleted);
            // 
            // SetSerialButton
            // 
            this.SetSerialButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SetSerialButton.Image = global::BellaNia.Properties.Resources.edit;
            this.SetSerialButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SetSerialButton.Location = new System.Drawing.Point(604, 397);
            this.SetSerialButton.Name = "SetSerialButton";
            this.SetSerialButton.Size = new System.Drawing.Size(85, 23);
            this.SetSerialButton.TabIndex = 8;
            this.SetSerialButton.Text = "Set S&erial #";
            this.SetSerialButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SetSerialButton.UseVisualStyleBackColor = true;
            this.SetSerialButton.Visible = false;
            this.SetSerialButton.Click += new System.EventHandler(this.SetSerialButton_Click);
            // 
            // SetDateTimeButton
            // 
            this.SetDateTimeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetDateTimeButton.Image = global::BellaNia.Properties.Resources.calendar_edit;
            this.SetDateTimeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SetDateTimeButton.Location = new System.Drawing.Point(604, 81);
            this.SetDateTimeButton.Name = "SetDateTimeButton";
            this.SetDateTimeButton.Size = new System.Drawing.Size(85, 23);
            this.SetDateTimeButton.TabIndex = 9;
            this.SetDateTimeButton.Text = "Set D&ate...";
            this.SetDateTimeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SetDateTimeButton.UseVisualStyleBackColor = true;
            this.SetDateTimeButton.Click += new System.EventHandler(this.SetDateTimeButton_Click);
            // 
            // RetrieveFileButton
            // 
            this.RetrieveFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetrieveFileButton.Image = global::BellaNia.Properties.Resources.upload_file;
            this.RetrieveFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RetrieveFileButton.Location = new System.Drawing.Point(604, 105);
            this.RetrieveFileButton.Name = "RetrieveFileButton";
            this.RetrieveFileButton.Size = new System.Drawing.Size(85, 34);
            this.RetrieveFileButton.TabIndex = 13;
            this.RetrieveFileButton.Text = "Retrieve File...";
            this.RetrieveFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RetrieveFileButton.UseVisualStyleBackColor = true;
            this.RetrieveFileButton.Visible = false;
            this.RetrieveFileButton.Click += new System.EventHandler(this.RetrieveFileButton_Click);
            // 
            // SetBDAddrButton
            // 
            this.SetBDAddrButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SetBDAddrButton.Image = global::BellaNia.Properties.Resources.edit;
            this.SetBDAddrButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SetBDAddrButton.Location = new System.Drawing.Point(604, 368);
            this.SetBDAddrButton.Name = "SetBDAddrButton";
            this.SetBDAddrButton.Size = new System.Drawing.Size(85, 23);
            this.SetBDAddrButton.TabIndex = 14;
            this.SetBDAddrButton.Text = "Set B&D Addr";
            this.SetBDAddrButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SetBDAddrButton.UseVisualStyleBackColor = true;
            this.SetBDAddrButton.Visible = false;
            this.SetBDAddrButton.Click += new System.EventHandler(this.SetBDAddrButton_Click);
            // 
            // BRIBERIODiagnosticUserControl
            // 
            this.BRIBERIODiagnosticUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BRIBERIODiagnosticUserControl.Location = new System.Drawing.Point(0, 0);
            this.BRIBERIODiagnosticUserControl.Name = "BRIBERIODiagnosticUserControl";
            this.BRIBERIODiagnosticUserControl.Size = new System.Drawing.Size(572, 407);
            this.BRIBERIODiagnosticUserControl.TabIndex = 0;
            // 
            // BRIBERIO_PrinterDiagnosticForm
            // 
            this.AcceptButton = this.SendButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 437);
            this.Controls.Add(this.SetBDAddrButton);
            this.Controls.Add(this.RetrieveFileButton);
            this.Controls.Add(this.EmptyCalibrationForAutoCalibrationModeButton);
            this.Controls.Add(this.SetDateTimeButton);
            this.Controls.Add(this.SetSerialButton);
            this.Controls.Add(this.AbortButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.SendButton);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(717, 473);
            this.Name = "BRIBERIO_PrinterDiagnosticForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer Diagnostic";
            this.Load += new System.EventHandler(this.BRIBERIOPrinterDiagnostic_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BRIBERIOPrinterDiagnostic_MouseClick);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button SendButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button DoneButton;
        private System.Windows.Forms.ToolTip PrinterDiagnosisToolTip;
        public BRIBERIO_DiagnosticUserControl BRIBERIODiagnosticUserControl;
        private System.ComponentModel.BackgroundWorker PrinterDiagnosticBackgroundWorker;
        private System.Windows.Forms.Button AbortButton;
        private System.Windows.Forms.Button SetSerialButton;
        private System.Windows.Forms.Button SetDateTimeButton;
        private System.Windows.Forms.Button EmptyCalibrationForAutoCalibrationModeButton;
        private System.Windows.Forms.Button RetrieveFileButton;
        private System.Windows.Forms.Button SetBDAddrButton;
    }
}
