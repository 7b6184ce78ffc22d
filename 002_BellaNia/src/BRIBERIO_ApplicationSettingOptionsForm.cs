/*
 * Lets the user edit application settings as strings: each public property reads or writes one
 * control directly, so a value set before the dialog is shown comes back unchanged unless the user
 * edits it. The control-code mode combo box drives the four code boxes: a preset mode fills them
 * from the preset table and locks them, and Custom unlocks them. OK returns DialogResult.OK only
 * once the four numeric fields and the four hex codes all parse; otherwise it shows a message,
 * focuses the bad box and keeps the dialog open.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Settings > Options. The properties mirror BRIBERIOAppSettings; the caller copies them in
    /// before ShowDialog and back out on OK.
    /// </summary>
    public partial class BRIBERIO_ApplicationSettingOptionsForm : Form
    {
        // SOH, STX, CR, ESC of the standard, alternate and alternate-2 modes (ControlCodeMode 0-2).
        private static readonly string[][] PresetControlCodes = new string[][]
        {
            new string[] { "01", "02", "0D", "1B" },
            new string[] { "5E", "7E", "0D", "1B" },
            new string[] { "5E", "7E", "7C", "1B" }
        };

        public BRIBERIO_ApplicationSettingOptionsForm()
        {
            InitializeComponent();
            // Same texts as the status bar shows for each mode (BRIBERIO.GetControlCodeDescByType).
            ControlCodeModeComboBox.Items.AddRange(new object[] { DO_DPL_CommandTypes.ControlCodeStrs[0],
                DO_DPL_CommandTypes.ControlCodeStrs[1], DO_DPL_CommandTypes.ControlCodeStrs[2], "Custom" });
            // The dialog starts on the first preset, so ControlCodeMode reads "0" until the caller
            // sets it.
            ControlCodeModeComboBox.SelectedIndex = 0;
        }

        public string AutoCloseProgressForm
        {
            // Gives "True" or "False", which the setter below reads back.
            get { return AutoCloseProgressFormCheckBox.Checked.ToString(); }
            // TryParse ignores case, so "true" and "True" both check the box; null, empty or any
            // other text leaves it unchecked.
            set { bool b; AutoCloseProgressFormCheckBox.Checked = bool.TryParse(value, out b) && b; }
        }

        public string DataBlockSize
        {
            get { return DataBlockSizeTextBox.Text; }
            set { DataBlockSizeTextBox.Text = value; }
        }

        public string TransmissionDelay
        {
            get { return TransmissionDelayTextBox.Text; }
            set { TransmissionDelayTextBox.Text = value; }
        }

        public string PrinterResetDelay
        {
            get { return PrinterResetDelayTextBox.Text; }
            set { PrinterResetDelayTextBox.Text = value; }
        }

        public string SwitchingBaudrateDelay
        {
            get { return SwitchingBaudrateDelayTextBox.Text; }
            set { SwitchingBaudrateDelayTextBox.Text = value; }
        }

        public string PrinterConfigFilesFolder
        {
            get { return PrinterConfigFilesFolderTextBox.Text; }
            set { PrinterConfigFilesFolderTextBox.Text = value; }
        }

        /// <summary>
        /// "0" to "2" are the preset modes, "3" is custom; anything else reads as "0".
        /// </summary>
        public string ControlCodeMode
        {
            get { return ControlCodeModeComboBox.SelectedIndex.ToString(); }
            set
            {
                int mode;
                // Values outside 0 to 3 fall back to the standard mode, so "3" selects Custom
                // while "7", "-1" or "abc" all select index 0.
                ControlCodeModeComboBox.SelectedIndex = (int.TryParse(value, out mode) && mode >= 0 && mode <= 3) ? mode : 0;
            }
        }

        public string SOHValueStr
        {
            get { return SOHTextBox.Text; }
            set { SOHTextBox.Text = value; }
        }

        public string STXValueStr
        {
            get { return STXTextBox.Text; }
            set { STXTextBox.Text = value; }
        }

        public string CRValueStr
        {
            get { return CRTextBox.Text; }
            set { CRTextBox.Text = value; }
        }

        public string ESCValueStr
        {
            get { return ESCTextBox.Text; }
            set { ESCTextBox.Text = value; }
        }

        /// <summary>
        /// Kept apart from the setting properties; it only reports the state of the save-to-file
        /// check box.
        /// </summary>
        public bool isSaveAppSettingFile()
        {
            return SaveToFileCheckBox.Checked;
        }

        private void ControlCodeModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int mode = ControlCodeModeComboBox.SelectedIndex;
            // Index 3 is the "Custom" entry added last in the constructor.
            bool bCustom = (mode == 3);
            TextBox[] boxes = new TextBox[] { SOHTextBox, STXTextBox, CRTextBox, ESCTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                // The boxes can be edited only in Custom mode, and their current text is kept
                // there.
                boxes[i].ReadOnly = !bCustom;
                // The mode >= 0 guard keeps an empty selection (-1) from indexing the preset
                // table; the boxes then stay read-only and unchanged.
                if (!bCustom && mode >= 0)
                {
                    // Mode 1, for example, fills the boxes with 5E, 7E, 0D and 1B.
                    boxes[i].Text = PresetControlCodes[mode][i];
                }
            }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The dialog opens on the folder already typed, if there is one.
            dlg.SelectedPath = PrinterConfigFilesFolderTextBox.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                PrinterConfigFilesFolderTextBox.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// The callers parse the numbers with Convert.ToInt32 and the codes as hex bytes, so
        /// OK is refused until every value parses.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            int n;
            foreach (TextBox tb in new TextBox[] { DataBlockSizeTextBox, TransmissionDelayTextBox,
                                                   PrinterResetDelayTextBox, SwitchingBaudrateDelayTextBox })
            {
                // Both non-numbers such as "1.5" and negatives such as "-5" are rejected, and the
                // first bad box gets focus.
                if (!int.TryParse(tb.Text, out n) || n < 0)
                {
                    MessageBox.Show("Enter a whole number.", this.Text);
                    tb.Focus();
                    return;
                }
            }
            foreach (TextBox tb in new TextBox[] { SOHTextBox, STXTextBox, CRTextBox, ESCTextBox })
            {
                // Lowercasing first lets both "0x1B" and "0X1B" shrink to "1b".
                string hex = tb.Text.ToLower().Replace("0x", "");
                // One or two hex digits are accepted: "1" is 0x01, while "100" or an empty box is
                // refused.
                if (hex.Length < 1 || hex.Length > 2 || !int.TryParse(hex, NumberStyles.HexNumber, null, out n))
                {
                    MessageBox.Show("Enter a control code as one byte in hex (00 to FF).", this.Text);
                    tb.Focus();
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
