/*
 * Event handlers for a boot-loader download form: they check the block size entry, let the user
 * browse or drag files into the Boot1, Boot2 and MBoot combo boxes and open property dialogs for
 * them, and copy the chosen paths into the main form's shared settings when Done is clicked.
 * Switching between the managed-flash and NAND radio buttons rearranges the group boxes and
 * resizes the form. The send button's enabled state is recomputed whenever a mode button or
 * download checkbox changes. In auto-run mode, loading the form starts the send handler directly
 * with no user input.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
    public partial class BRIBERIOBoot1Boot2LoaderForm : System.Windows.Forms.Form
    {
        private void BlockSizeComboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty string clears any earlier error mark. Setting e.Cancel keeps focus in the
            // combo box until DO_String.IsNumeric accepts its text.
            String str = "";
            if (!ValleVo.DO_Utility.DO_String.IsNumeric(((ComboBox) sender).Text))
            {
                str = "Enter digit only!";
                e.Cancel = true;
            }
            BOOT2ErrorProvider.SetError((Control) sender, str);
        }

        private void DoneButton_Click(object sender, System.EventArgs e)
        {
            // Only this handler writes the three paths into the shared AppsSettings; closing the
            // form another way copies nothing here.
            BRIBERIO.MainForm.AppsSettings.Boot2FileStr = this.Boot2FileComboBox.Text;
            BRIBERIO.MainForm.AppsSettings.Boot1FileStr = this.Boot1FileComboBox.Text;
            BRIBERIO.MainForm.AppsSettings.MBootFileStr = this.MBootCombo.Text;
        }

        private void BRIBERIOBoot2Loader_Load(object sender, System.EventArgs e)
        {
            if (m_bAutoRun)
            {
                // The form is disabled and minimized so nobody can interact with it while the send
                // runs. The checkboxes take the main form's static download flags first; a change
                // of Checked also fires their CheckedChanged handlers before the send handler is
                // called.
                this.Enabled = false;
                WindowState = FormWindowState.Minimized;
                DownloadBoot2FileCheckBox.Checked = BRIBERIO.MainForm.g_Boot2Download_Active;
                DownloadBoot1FileCheckBox.Checked = BRIBERIO.MainForm.g_Boot1Download_Active;
                this.SendBoot2LoaderFileButton_Click(SendBoot2LoaderFileButton, new EventArgs());
            }
        }

        private void EraseSysUserPartionCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            EraseSysUserGroupBox.Enabled = EraseSysUserPartionCheckBox.Checked;
        }

        private void BRIBERIOBoot2Loader_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // e.Location is in form client coordinates, so both it and the group box bounds are
            // turned into screen coordinates before comparing.
            Point onScreenCoords = this.PointToScreen(e.Location);
            if (DebugGroupBox.RectangleToScreen(DebugGroupBox.ClientRectangle).Contains(onScreenCoords))
            {
                // The hidden debug group box appears only on a right click inside its bounds with
                // Ctrl alone held; Ctrl+Shift does not match Keys.Control.
                if ((e.Button == MouseButtons.Right) && (Control.ModifierKeys == Keys.Control))
                {
                    DebugGroupBox.Visible = true;
                }
            }
        }

        private void BOOT1PropertyButton_Click(object sender, System.EventArgs e)
        {
            DO_BinFilePropertyForm f = new DO_BinFilePropertyForm(Boot1FileComboBox.Text);
            // The dialog's constructor can leave DialogResult at Cancel, and then the dialog is
            // not shown.
            if (f.DialogResult != DialogResult.Cancel)
                f.ShowDialog();
        }

        private void Boot2PropertyButton_Click(object sender, System.EventArgs e)
        {
            DO_BinFilePropertyForm f = new DO_BinFilePropertyForm(Boot2FileComboBox.Text);
            if (f.DialogResult != DialogResult.Cancel)
                f.ShowDialog();
        }

        private void Boot1FileComboBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void Boot1FileComboBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }

        private void Boot2FileComboBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void Boot2FileComboBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }

        private void BrowseForMBootFileButton_Click(object sender, System.EventArgs e)
        {
            if (Boot1LoaderOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                int i = -1;
                // FindString returns -1 when no item starts with the chosen path; only then is the
                // path added, and Add returns the new item's index so it can be selected.
                i = MBootCombo.FindString(Boot1LoaderOpenFileDialog.FileName);
                if (i == -1)
                    i = MBootCombo.Items.Add(Boot1LoaderOpenFileDialog.FileName);
                if (i != -1)
                    MBootCombo.SelectedIndex = i;
            }
        }

        private void MBootCombo_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void MBootCombo_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }

        private void PropertyForMBootButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both parsers read the same file up front, so an exception from either
                // constructor reaches the general catch. The MBoot context is checked first; the
                // generic context is tried only if its firmware type holds neither "BOOT-M" nor
                // "M-BOOT".
                DO_MBootBinFileContext binFile = new DO_MBootBinFileContext(MBootCombo.Text);

                DO_BinFileContext binBtmFile = new DO_BinFileContext(MBootCombo.Text);

                if (binFile.AppHdrFirmwareTypeValue != null)
                    if (binFile.AppHdrFirmwareTypeValue.Contains("BOOT-M") || binFile.AppHdrFirmwareTypeValue.Contains("M-BOOT"))
                    {
                        DO_MBootPropertyForm f = new DO_MBootPropertyForm(MBootCombo.Text);
                        if (f.DialogResult != DialogResult.Cancel)
                            f.ShowDialog();
                        return;
                    }

                if (binBtmFile.AppHdrFirmwareTypeValue != null)
                    if (binBtmFile.AppHdrFirmwareTypeValue.Contains("BOOT-M") || binBtmFile.AppHdrFirmwareTypeValue.Contains("M-BOOT"))
                    {
                        DO_BinFilePropertyForm f = new DO_BinFilePropertyForm(MBootCombo.Text);
                        if (f.DialogResult != DialogResult.Cancel)
                            f.ShowDialog();
                        return;
                    }

                // Neither header matched, so a status exception is thrown with the file name put
                // into the resource message; the catch below shows it.
                throw new DO_StatusException(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_UNKNOWN_FILE_FORMAT"), MBootCombo.Text));
            }
            catch (DO_StatusException ex)
            {
                MessageBox.Show(ex.StatusStr, Application.ProductName);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
            }
        }


        private void ManagedFlashRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // In managed-flash mode the MBoot group sits 10 px below the memory model group, and
            // the form height is the sum of the visible groups plus 10 px gaps. With heights 100,
            // 80 and 120 this gives 100+10+80+10+120+10 = 330.
            MBootGroupBox.Visible = ManagedFlashRadioButton.Checked;
            if (MBootGroupBox.Visible)
            {
                MBootGroupBox.Top = PrinterMemoryModelgroupBox.Bottom + 10;
                GeneralGroupBox.Top = MBootGroupBox.Bottom + 10;
                Height = PrinterMemoryModelgroupBox.Height + 10 + MBootGroupBox.Height + 10 + GeneralGroupBox.Height + 10;
            }
            else
            {
                GeneralGroupBox.Top = Boot2GroupBox.Bottom + 10;
                // The NAND layout stacks four groups and adds 80 instead of 10 after the last one.
                Height = PrinterMemoryModelgroupBox.Height + 10 + Boot1GroupBox.Height + 10 + Boot2GroupBox.Height + 10 + GeneralGroupBox.Height + 80;
            }
            Boot1GroupBox.Visible = Boot2GroupBox.Visible = !MBootGroupBox.Visible;
            // Enabled when managed flash is on with MBoot checked, or when NAND is on with either
            // download checkbox checked.
            SendBoot2LoaderFileButton.Enabled = (ManagedFlashRadioButton.Checked && MBootCheckBox.Checked) ||
                     ((NandFlashRadioButton.Checked && DownloadBoot1FileCheckBox.Checked)||(NandFlashRadioButton.Checked && DownloadBoot2FileCheckBox.Checked));
        }

        private void MBootCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // This recomputes only the managed-flash half of the rule, so it disables the button
            // under NAND even when a download box is checked.
            SendBoot2LoaderFileButton.Enabled = (MBootCheckBox.Checked && ManagedFlashRadioButton.Checked);
        }

        private void DownloadBoot1FileCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the NAND half of the rule is checked here, so under managed flash this disables
            // the button even with MBoot checked.
            SendBoot2LoaderFileButton.Enabled = (DownloadBoot2FileCheckBox.Checked && NandFlashRadioButton.Checked)
                || (DownloadBoot1FileCheckBox.Checked && NandFlashRadioButton.Checked);
        }

        private void DownloadBoot2FileCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            SendBoot2LoaderFileButton.Enabled = (DownloadBoot2FileCheckBox.Checked && NandFlashRadioButton.Checked)
                || (DownloadBoot1FileCheckBox.Checked && NandFlashRadioButton.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose, not
            // from the finalizer path.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

    }
}
