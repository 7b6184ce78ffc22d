/*
 * Dialog that shows the header of one firmware binary. The constructor parses the file through
 * DO_MBootBinFileContext and copies each value into a text box inherited from
 * DO_BinFilePropertyForm. Addresses and flags are shown in hexadecimal, and the spare area is
 * shown as dashed hex bytes together with its length.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using System.Management;
using System.Globalization;
namespace ValleVo
{
    public class DO_MBootPropertyForm : DO_BinFilePropertyForm
    {
        #region Data Member
        private System.ComponentModel.IContainer components;
        #endregion Data Member

        #region METHOD
        public DO_MBootPropertyForm(string filename) : base()
        {
            //get file information
            DO_MBootBinFileContext theContext = new DO_MBootBinFileContext(filename);
            CultureInfo us = new CultureInfo("en-US", false);
            us.NumberFormat.NumberDecimalDigits = 0;
            StartPosition = FormStartPosition.CenterParent;
            FileNameTextBox.Text = filename;
            // {0:X} prints uppercase hex without padding, so 536870912 shows as 0x20000000; the
            // flags below use X8, so 31 shows as 0x0000001F.
            ApplicationEntryPointAddressTextBox.Text = string.Format("0x{0:X}", theContext.AppHdrEntryPointValue);
            ApplicationLocationAddressTextBox.Text = string.Format("0x{0:X}", theContext.AppHdrRAMStartAddrValue);
            AppFileTypeTextBox.Text = theContext.AppHdrFirmwareTypeValue;
            AppVersionInfoTextBox.Text = theContext.AppHdrFirmwareVerValue;
            AppBuiltDateTextBox.Text = theContext.AppHdrCompileDateValue;
            AppBuiltTimeTextBox.Text = theContext.AppHdrCompileTimeValue;
            AppBoardGenTextBox.Text = theContext.AppHdrBoardGenValue;
            AppFlagsTextBox.Text = string.Format("0x{0:X8}", theContext.AppHdrImageFlagsValue);
            ExtraDataTextBox.Text = BitConverter.ToString(theContext.AppHdrspareAreaValue);
            // The count is in bytes, so a spare area shown above as "0A-0B-0C" gives "( 3 bytes)".
            ExtraDataLabel.Text = string.Format("( {0} bytes)", theContext.AppHdrspareAreaValue.Length);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion METHOD
    }
}
