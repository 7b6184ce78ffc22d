/*
 * Dialog that shows the printer key and sends a typed unlock code to the printer, reporting
 * success or failure in a message box. A hidden Get Code button, revealed by a mouse gesture,
 * opens a second dialog prefilled with the key and copies its code back.
 */
namespace BellaNia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ValleVo;

    public class BRIBERIO_UnlockPrinterFeaturesForm : Form
    {
        #region Private Section

        private IContainer components;
        private Button DOCancelButton;
        private Button SendButton;
        private GroupBox groupBox1;
        private TextBox UnlockCodeTextBox;
        private Label PrinterKeyLabel;
        private Button GetUnlockedCodeButton;

        #endregion

        #region Public Section

        public BRIBERIO_UnlockPrinterFeaturesForm()
        {
            InitializeComponent();
            string printerKeyStr = "";
            // The cached key on the shared printer object is used when it is present. Otherwise
            // the key is queried from the printer, reading the reply up to the terminator byte. An
            // empty result leaves the designer's placeholder text in the label.
            if (BRIBERIO.MainForm.g_DPL_PrinterObject != null && BRIBERIO.MainForm.g_DPL_PrinterObject.PrinterKey != null && BRIBERIO.MainForm.g_DPL_PrinterObject.PrinterKey.Length > 0)
            {
                printerKeyStr = BRIBERIO.MainForm.g_DPL_PrinterObject.PrinterKey;
            }
            else
            {
                printerKeyStr = BRIBERIO.MainForm.SendQueryByTerminatorCommandToPrinter(DO_DPL_CommandTypes.STX_GetPrinter_Key_Command_Str, DO_DPL_CommandTypes.DLP_TERMINATOR_BYTE);
            }

            if (printerKeyStr.Length > 0)
            {
                PrinterKeyLabel.Text = "{Printer Key: " + printerKeyStr.Trim() + "}";
            }
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            if (UnlockCodeTextBox.Text.Length == 0)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_UNLOCK_PRINTER_FEATURES_INVALID_CODE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The command is the unlock prefix, then the code as typed, then a closing semicolon.
            // MaxLength of 6 limits typing only, not text set in code.
            string command = DO_DPL_CommandTypes.STX_Send_Unlock_Code_Command_Str + UnlockCodeTextBox.Text + ";";

            if (BRIBERIO.MainForm.SendCommandToPrinter(command, true))
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_UNLOCK_PRINTER_FEATURES_CODE_SENT"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_UNLOCK_PRINTER_FEATURES_CODE_FAILED_TO_SEND"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        // Right-clicking over the hidden Get Code button while holding down CTRL and ALT makes the button visible.
        private void BRIBERIOUnlockPrinterFeaturesForm_MouseClick(object sender, MouseEventArgs e)
        {

            // The click location is in form coordinates, so it is turned into screen coordinates
            // to compare with the button's screen rectangle. The key test needs exactly Control
            // and Alt, so an added Shift fails it.
            Point MousePt = this.PointToScreen(e.Location);
            if (GetUnlockedCodeButton.RectangleToScreen(GetUnlockedCodeButton.ClientRectangle).Contains(MousePt) == true)
            {
                if (e.Button == MouseButtons.Right && (ModifierKeys == (Keys.Control|Keys.Alt)))
                {
                    GetUnlockedCodeButton.Visible = true;
                }
            }            
        }

        private void GetUnlockedCodeButton_Click(object sender, EventArgs e)
        {
            BRIBERIO_GetUnlockCodedForm getUnlockedCodeForm = new BRIBERIO_GetUnlockCodedForm();
            // Reads the key straight from the shared printer object, which must exist at this
            // point. A code is copied back only when the dialog closes with OK.
            getUnlockedCodeForm.PrinterKeyTextBox.Text = BRIBERIO.MainForm.g_DPL_PrinterObject.PrinterKey;
            if (System.Windows.Forms.DialogResult.OK == getUnlockedCodeForm.ShowDialog())
            {
                UnlockCodeTextBox.Text = getUnlockedCodeForm.UnlockedCodeTextBox.Text;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BRIBERIO_UnlockPrinterFeaturesForm));
            this.DOCancelButton = new Button();
            this.SendButton = new Button();
            this.groupBox1 = new GroupBox();
            this.PrinterKeyLabel = new Label();
            this.UnlockCodeTextBox = new TextBox();
            this.GetUnlockedCodeButton = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DOCancelButton
            // 
            this.DOCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DOCancelButton.Image = Properties.Resources.accept;
            this.DOCancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.DOCancelButton.Location = new Point(372, 44);
            this.DOCancelButton.Name = "DOCancelButton";
            this.DOCancelButton.Size = new Size(75, 23);
            this.DOCancelButton.TabIndex = 10;
            this.DOCancelButton.Text = "Done";
            this.DOCancelButton.UseVisualStyleBackColor = true;
            // 
            // SendButton
            // 
            this.SendButton.Image = Properties.Resources.printer_a_test_label;
            this.SendButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.SendButton.Location = new Point(372, 18);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new Size(75, 23);
            this.SendButton.TabIndex = 9;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = true;
            this.SendButton.Click += new EventHandler(this.SendButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PrinterKeyLabel);
            this.groupBox1.Controls.Add(this.UnlockCodeTextBox);
            this.groupBox1.Location = new Point(14, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(350, 88);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enter the unlock code you received or contact customer support to obtain the unlock code:";
            // 
            // PrinterKeyLabel
            // 
            this.PrinterKeyLabel.AutoSize = true;
            this.PrinterKeyLabel.Location = new Point(15, 61);
            this.PrinterKeyLabel.Name = "PrinterKeyLabel";
            this.PrinterKeyLabel.Size = new Size(197, 13);
            this.PrinterKeyLabel.TabIndex = 1;
            this.PrinterKeyLabel.Text = "{Printer Key XXXX-XXXX-XXXXXX-XXX}";
            // 
            // UnlockCodeTextBox
            // 
            this.UnlockCodeTextBox.Location = new Point(18, 35);
            this.UnlockCodeTextBox.MaxLength = 6;
            this.UnlockCodeTextBox.Name = "UnlockCodeTextBox";
            this.UnlockCodeTextBox.Size = new Size(106, 20);
            this.UnlockCodeTextBox.TabIndex = 0;
            // 
            // GetUnlockedCodeButton
            // 
            this.GetUnlockedCodeButton.Image = Properties.Resources.PrivateKey;
            this.GetUnlockedCodeButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.GetUnlockedCodeButton.Location = new Point(372, 73);
            this.GetUnlockedCodeButton.Name = "GetUnlockedCodeButton";
            this.GetUnlockedCodeButton.Size = new Size(75, 23);
            this.GetUnlockedCodeButton.TabIndex = 11;
            this.GetUnlockedCodeButton.Text = "Get Code";
            this.GetUnlockedCodeButton.TextAlign = ContentAlignment.MiddleRight;
            this.GetUnlockedCodeButton.UseVisualStyleBackColor = true;
            this.GetUnlockedCodeButton.Visible = false;
            this.GetUnlockedCodeButton.Click += new EventHandler(this.GetUnlockedCodeButton_Click);
            // 
            // BRIBERIO_UnlockPrinterFeaturesForm
            // 
            this.AcceptButton = this.SendButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.DOCancelButton;
            this.ClientSize = new Size(457, 112);
            this.Controls.Add(this.GetUnlockedCodeButton);
            this.Controls.Add(this.DOCancelButton);
            this.Controls.Add(this.SendButton);
            this.Controls.Add(this.groupBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new Size(473, 148);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(473, 148);
            this.Name = "BRIBERIOUnlockPrinterFeaturesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Unlock Enhanced Printer Features";
            this.MouseClick += new MouseEventHandler(this.BRIBERIOUnlockPrinterFeaturesForm_MouseClick);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
