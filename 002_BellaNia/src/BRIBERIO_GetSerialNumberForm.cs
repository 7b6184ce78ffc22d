using System;
using System.Windows.Forms;

namespace BellaNia.Forms
{
    public partial class BRIBERIO_GetSerialNumberForm : Form
    {
        public BRIBERIO_GetSerialNumberForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Trimmed. OK stays disabled while it is empty, so the dialog never returns OK without one.
        /// </summary>
        public string SerialNumberStr
        {
            get { return SerialNumberTextBox.Text.Trim(); }
            set { SerialNumberTextBox.Text = value; }
        }

        private void SerialNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            OKButton.Enabled = SerialNumberStr.Length > 0;
        }
    }
}
