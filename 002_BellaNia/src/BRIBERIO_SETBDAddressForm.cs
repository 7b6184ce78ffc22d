using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia.Forms
{
    public partial class BRIBERIO_SETBDAddressForm : Form
    {
        public BRIBERIO_SETBDAddressForm()
        {
            InitializeComponent();
        }

        private void BDAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            // A Bluetooth device address is 6 bytes: 12 hex digits.
            SendButton.Enabled = Regex.IsMatch(BDAddressTextBox.Text, "^[0-9A-Fa-f]{12}$");
        }

        /// <summary>
        /// Sets the full device address (item 13) of the Bluetooth group, as the Bluetooth page
        /// sends its items. The dialog closes only when the command went out.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            string body = "KcBT[13," + BDAddressTextBox.Text.ToUpper() + ":];";

            if (BRIBERIO.MainForm.SendCommandToPrinter(DO_DPL_CommandTypes.STX_STR + body + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR, true))
            {
                MessageBox.Show(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_TO_PRINTER_DONE"), body), Application.ProductName);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_SEND_COMMAND_FAILED"), body), Application.ProductName);
            }
        }
    }
}
