using System;
using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// WPA/WPA2-PSK credentials: a passphrase, or a hexadecimal passkey when the hexadecimal box is
    /// ticked. It is sent only when its check box is ticked and it holds text.
    /// </summary>
    public partial class BRIBERIO_WPA_WPA2_PSK_ParamUserControl : UserControl
    {
        public BRIBERIO_WPA_WPA2_PSK_ParamUserControl()
        {
            InitializeComponent();
        }

        private void ShowUnMaskTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PassPhraseTextBox.PasswordChar = ShowUnMaskTextCheckBox.Checked ? '\0' : '*';
        }
    }
}
