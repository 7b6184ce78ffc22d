using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Dialog that appends chosen font files to the caller's "New Files" grid. Each added row
    /// carries a BRIBERIOFontContext in its Tag. It stays open after each Add; Done closes it.
    /// </summary>
    public partial class BRIBERIO_SelectFontFileForm : Form
    {
        DataGridView dataGridView;

        public BRIBERIO_SelectFontFileForm(DataGridView dataGridView)
        {
            InitializeComponent();
            // The grid belongs to the caller, so rows added here show up there at once.
            this.dataGridView = dataGridView;
            FontTypeComboBox.DataSource = DO_DPL_CommandTypes.FontTypeStrs;
            MemoryModulesCB.DataSource = DO_DPL_CommandTypes.DefaultModuleValues;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (SelectFontFileOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                FontFileNameTB.Text = SelectFontFileOpenFileDialog.FileName;
                string name = Path.GetFileNameWithoutExtension(FontFileNameTB.Text);
                FontNameOnPrinterTB.Text = (name.Length > FontNameOnPrinterTB.MaxLength) ? name.Substring(0, FontNameOnPrinterTB.MaxLength) : name;
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (this.ValidateChildren() == false)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_INPUT_DATA_ON_FORM"),
                            ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string size = new FileInfo(FontFileNameTB.Text).Length.ToString();
            // Same order as the caller's columns: Include, Font File, Type, Font ID, Add To
            // Module, Font name, Size.
            // The Tag is set before the row joins the grid, because the grid's CellValueChanged
            // handler reads it (Mono raises that event while a row is added).
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dataGridView, false.ToString(), FontFileNameTB.Text, FontTypeComboBox.Text, FontIDTB.Text,
                            MemoryModulesCB.Text, FontNameOnPrinterTB.Text, size);
            row.Tag = new BRIBERIOFontContext(FontFileNameTB.Text, FontTypeComboBox.Text,
                FontIDTB.Text, MemoryModulesCB.Text, FontNameOnPrinterTB.Text, size);
            // The Font ID cell can still be retyped in the grid.
            row.Cells[dataGridView.Columns["Font-ID-Column"].Index].Tag = new BRIBERIODataGridViewCBCellAttributes(null, ComboBoxStyle.DropDown, false);
            dataGridView.Rows.Add(row);
        }

        private void FontFileNameTB_Validating(object sender, CancelEventArgs e)
        {
            string ErrorStr = "";
            if (FontFileNameTB.Text.Length == 0 || !File.Exists(FontFileNameTB.Text))
            {
                ErrorStr = "Select an existing font file.";
                e.Cancel = true;
            }
            AddFontFileErrorProvider.SetError(FontFileNameTB, ErrorStr);
        }

        private void NotEmpty_Validating(object sender, CancelEventArgs e)
        {
            string ErrorStr = "";
            if ((sender as TextBox).Text.Length == 0)
            {
                ErrorStr = "A value is required.";
                e.Cancel = true;
            }
            AddFontFileErrorProvider.SetError(sender as TextBox, ErrorStr);
        }
    }
}
