/*
 * Implements a dialog that queues label files into a grid owned by the caller. The user picks a
 * file with Browse or by drag and drop, then names it for the printer and chooses a module and a
 * type. Choosing the second type string enables the extra-details group and disables the
 * printer-name box. Add checks the two essential text boxes, builds a DO_StoredFormatContext,
 * appends a row to the caller's grid and keeps the context in that row's Tag. Done only closes the
 * dialog with OK.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using ValleVo;

namespace BellaNia
{
	public partial class BRIBERIOSelectStoredLabelFileForm_Obsolet : Form
	{
		DataGridView dataGridView;

		/// <summary>
		/// Rows are added to the grid passed in here, so the caller sees every added file after the
		/// dialog closes.
		/// </summary>
		public BRIBERIOSelectStoredLabelFileForm_Obsolet(DataGridView dataGridView)
		{
			InitializeComponent();
			this.dataGridView = dataGridView;

			//
			// MemoryModulesCB
			//
			MemoryModulesCB.DataSource = DO_DPL_CommandTypes.DefaultModuleValues;
			// An empty module list leaves the combo text blank rather than failing on index 0.
			if (DO_DPL_CommandTypes.DefaultModuleValues.Count > 0) {
				MemoryModulesCB.Text = DO_DPL_CommandTypes.DefaultModuleValues[0].ToString();
			}


			//
			// StoredLabelsTypeCB
			//
			StoredLabelTypeComboBox.DataSource = DO_Global.StoredLabelTypeStrs;
			// ElementAt throws if StoredLabelTypeStrs is empty, so at least one type string is
			// required.
			StoredLabelTypeComboBox.Text = DO_Global.StoredLabelTypeStrs.ElementAt(0);
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			if (SelectStoredLabelOpenFileDialog.ShowDialog() == DialogResult.OK) {
				StoredLabelFileNameTB.Text = SelectStoredLabelOpenFileDialog.FileName;

				if (StoredLabelFileNameTB.Text.Length > 0)
				{
					string fileNameStr = SelectStoredLabelOpenFileDialog.SafeFileName;
					// SafeFileName holds the name without its path, cut to the 16 characters the
					// printer-name box allows; for example "warehouse_shipping.lbl" becomes
					// "warehouse_shippi".
					if (SelectStoredLabelOpenFileDialog.SafeFileName.Length > 16) {
						StoredLabelNameOnPrinterTB.Text = fileNameStr.Substring(0, 16);
					}
					else {
						StoredLabelNameOnPrinterTB.Text = fileNameStr;
					}
				}
			}
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			// The designer turns validation off on these boxes so Browse and Done work with bad
			// input; it is switched on here and stays on afterwards.
			StoredLabelFileNameTB.CausesValidation = true;
			StoredLabelNameOnPrinterTB.CausesValidation = true;

			// We need to check the essential inputs for validity.
			if (!ValidateChildren(ValidationConstraints.ImmediateChildren))
			{
				MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_INPUT_DATA_ON_FORM"),
					(sender as Button).Text.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			DO_StoredFormatContext sfc = new DO_StoredFormatContext(
				StoredLabelFileNameTB.Text, MemoryModulesCB.Text,
				StoredLabelNameOnPrinterTB.Text, StoredLabelTypeComboBox.Text);

			string storedLabelNameStr = sfc.StoredFormatLabel;
			// For the second type, the grid shows the five-character name instead of
			// StoredFormatLabel.
			if (sfc.TypeStr.CompareTo(DO_Global.StoredLabelTypeStrs.ElementAt(1)) == 0)
			{
				sfc.DO_EZContext.versionStr = VerTB.Text;
				sfc.DO_EZContext.name5Str = N5TB.Text;
				sfc.DO_EZContext.name1Str = N1TB.Text;
				sfc.DO_EZContext.dateStr = CreatedDatePicker.Text;
				sfc.DO_EZContext.descriptionStr = DescriptionTB.Text;				
				storedLabelNameStr = sfc.DO_EZContext.name5Str;
			}

			// Add that file with some deltails to the list.
			string[] objStr = { false.ToString(), StoredLabelFileNameTB.Text, MemoryModulesCB.Text, storedLabelNameStr, StoredLabelTypeComboBox.Text };
			int rowIndex = dataGridView.Rows.Add(objStr);
			// The Tag keeps the full context, including the extra details that the visible cells
			// lack.
			dataGridView.Rows[rowIndex].Tag = sfc;
		}

		private void StoredLabelFileNameTB_Validating(object sender, CancelEventArgs e)
		{
			string text = (sender as TextBox).Text;
			string errorString = "";

			// An empty or nonexistent path fails, and setting Cancel stops ValidateChildren from
			// passing.
			if (text.Length == 0 || !File.Exists(text))
			{
				errorString = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_INVALID_FILE");
				// The resource text is formatted with a newline as its only argument.
				errorString = String.Format(errorString, "\n");
				e.Cancel = true;
			}

			// setting an error string to empty will remove the error from the ErrorProvider
			AddStoredLabelErrorProvider.SetError(sender as TextBox, errorString);
			
		}

		private void StoredLabelNameOnPrinterTB_Validating(object sender, CancelEventArgs e)
		{
			string text = (sender as TextBox).Text;
			string errorString = "";

			// A disabled box, as when the extra-details group is on, is never flagged even when
			// empty.
			if (text.Length == 0 && (sender as TextBox).Enabled)
			{
				errorString = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_NAME_INVALID");
				e.Cancel = true;
			}

			// setting an error string to empty will remove the error from the ErrorProvider
			AddStoredLabelErrorProvider.SetError(sender as TextBox, errorString);
		}

		private void StoredLabelTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = (sender as ComboBox).Text;			
			AdditionalInfoGroupBox.Enabled = ((text.CompareTo(DO_Global.StoredLabelTypeStrs.ElementAt(1).ToString())) == 0) ? true : false;
			StoredLabelNameOnPrinterTB.Enabled = !AdditionalInfoGroupBox.Enabled;
		}

		private void StoredLabelFileNameTB_DragDrop(object sender, DragEventArgs e)
		{
			DataObject dataObj = e.Data as DataObject;
			if (!dataObj.ContainsFileDropList()) return;
			
			StringCollection strs = dataObj.GetFileDropList();
			
			if (strs == null) return;

			// Exactly one dropped file is accepted; dropping several shows a message and changes
			// nothing.
			if (strs.Count != 1)
			{
				MessageBox.Show(DO_Global.GetTextFromResource("DO_DRAG_DROP_INVALID_MULTIPLE_FILES_SELECTION"), Application.ProductName);
				return;
			}

			string fileStr = strs[0];
			if (fileStr != null && fileStr.Length > 0)
			{
				(sender as TextBox).Text = fileStr;
			}
		}

		private void StoredLabelFileNameTB_DragEnter(object sender, DragEventArgs e)
		{
			// Valid data is ANY file
			if (e.Data.GetDataPresent(DataFormats.FileDrop,false))
			{
				// For anything other than a file drop the effect stays unset, so the box refuses
				// the drop.
				e.Effect = DragDropEffects.Copy;
			}
		}
	}
}
