namespace BellaNia
{
    partial class BRIBERIO_MediaSelectionForSensorCalibrationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIBERIO_MediaSelectionForSensorCalibrationForm));
            this.ReflectiveRadioButton = new System.Windows.Forms.RadioButton();
            this.GapRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.DOCancelButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReflectiveRadioButton
            // 
            this.ReflectiveRadioButton.AutoSize = true;
            this.ReflectiveRadioButton.Location = new System.Drawing.Point(37, 19);
            this.ReflectiveRadioButton.Name = "ReflectiveRadioButton";
            this.ReflectiveRadioButton.Size = new System.Drawing.Size(79, 17);
            this.ReflectiveRadioButton.TabIndex = 0;
            this.ReflectiveRadioButton.TabStop = true;
            this.ReflectiveRadioButton.Text = "Black Mark";
            this.ReflectiveRadioButton.UseVisualStyleBackColor = true;
            // 
            // GapRadioButton
            // 
            this.GapRadioButton.AutoSize = true;
            this.GapRadioButton.Location = new System.Drawing.Point(204, 19);
            this.GapRadioButton.Name = "GapRadioButton";
            this.GapRadioButton.Size = new System.Drawing.Size(93, 17);
            this.GapRadioButton.TabIndex = 1;
            this.GapRadioButton.TabStop = true;
            this.GapRadioButton.Text = "Interlabel/Gap";
            this.GapRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ReflectiveRadioButton);
            this.groupBox1.Controls.Add(this.GapRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(6, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 52);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Media Type";
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Image = global::BellaNia.Properties.Resources.accept;
            this.OKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OKButton.Location = new System.Drawing.Point(366, 12);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 3;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DOCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DOCancelButton.Image = global::BellaNia.Properties.Resources.cancel;
            this.DOCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DOCancelButton.Location = new System.Drawing.Point(366, 41);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new System.Drawing.Size(75, 23);
            this.DOCancelButton.TabIndex = 4;
            this.DOCancelButton.Text = "Cancel";
            this.DOCancelButton.UseVisualStyleBackColor = true;
            // 
            // BRIBERIO_MediaSelectionForSensorCalibrationForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new System.Drawing.Size(451, 74);
            this.Controls.Add(this.DOCancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(467, 110);
            this.MinimumSize = new System.Drawing.Size(467, 110);
            this.Name = "BRIBERIO_MediaSelectionForCalibrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a media type:";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton GapRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button DOCancelButton;
        public System.Windows.Forms.RadioButton ReflectiveRadioButton;
    }
}
