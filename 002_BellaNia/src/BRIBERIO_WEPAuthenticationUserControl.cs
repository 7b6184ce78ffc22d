/*
 * Checks the four WEP key text boxes as the user leaves each one. All four Validating handlers
 * forward to one shared check. That check first requires hexadecimal text and then a length of 0,
 * 10 or 26. It shows any problem through the error provider and cancels the event on failure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValleVo.DO_Utility;

namespace BellaNia
{
    public partial class BRIBERIO_WEPAuthenticationUserControl : UserControl
    {
        public BRIBERIO_WEPAuthenticationUserControl()
        {
            InitializeComponent();
        }

        #region private methods
        private void ValidatingWEPKey(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strErr = "";

            string strKey = ((TextBox)sender).Text;

            // The hexadecimal test runs first, so the length message appears only for text that is
            // already hexadecimal.
            if (!DO_String.IsHexaDecimal(strKey))
            {
                strErr = "Enter hexadecimal Digit only (0-9, A-F, or a-f)!";
                // Setting Cancel keeps focus in the box until the key is corrected.
                e.Cancel = true;
            }
            else if (strKey.Length != 0 && strKey.Length != 10 && strKey.Length != 26)
            {
                // For example, 12 hex digits fails this check, while 10 or 26 digits pass.
                strErr = "WEP key length must be 0, 10 or 26 hexadecimal digits!";
                e.Cancel = true;
            }

            // Passing an empty strErr clears any earlier error icon once the key becomes valid.
            WEPSettingErrorProvider.SetError((TextBox)sender, strErr);
        }

        private void WEPKey1TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidatingWEPKey(sender, e);
        }

        private void WEPKey2TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidatingWEPKey(sender, e);
        }

        private void WEPKey3TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidatingWEPKey(sender, e);
        }

        private void WEPKey4TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidatingWEPKey(sender, e);
        }
        #endregion
    }
}
