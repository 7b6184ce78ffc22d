using System;
using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// WPA/WPA2 (EAP) credentials: user name and password. A box is sent only when its check box
    /// is ticked and it holds text.
    /// </summary>
    public partial class BRIBERIO_WPA_WPA2_ParamUserControl : UserControl
    {
        public BRIBERIO_WPA_WPA2_ParamUserControl()
        {
            InitializeComponent();
        }

        private void ShowUnMaskTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PasswordTextBox.PasswordChar = ShowUnMaskTextCheckBox.Checked ? '\0' : '*';
        }
    }
}
