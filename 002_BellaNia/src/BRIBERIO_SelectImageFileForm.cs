using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Dialog that appends chosen image files to the caller's "New Files" grid. Each added row
    /// carries a BRIBERIOImageContext in its Tag. It stays open after each Add; Done closes it.
    /// </summary>
    public partial class BRIBERIO_SelectImageFileForm : Form
    {
        DataGridView dataGridView;

        public BRIBERIO_SelectImageFileForm(DataGridView dataGridView)
        {
            InitializeComponent();
            // The grid belongs to the caller, so rows added here show up there at once.
            this.dataGridView = dataGridView;
            ImageTypeComboBox.DataSource = DO_DPL_CommandTypes.ImageTypeStrs;
            MemoryModulesCB.DataSource = DO_DPL_CommandTypes.DefaultModuleValues;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (SelectImageFileOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ImageFileNameTB.Text = SelectImageFileOpenFileDialog.FileName;
                string name = Path.GetFileNameWithoutExtension(ImageFileNameTB.Text);
                ImageNameOnPrinterTB.Text = (name.Length > ImageNameOnPrinterTB.MaxLength) ? name.Substring(0, ImageNameOnPrinterTB.MaxLength) : name;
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

            // Same order as the caller's columns: Include, Filename, Type, Add To Module, Image
            // Name.
            // The Tag is set before the row joins the grid, because the grid's CellValueChanged
            // handler reads it (Mono raises that event while a row is added).
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dataGridView, false.ToString(), ImageFileNameTB.Text, ImageTypeComboBox.Text,
                            MemoryModulesCB.Text, ImageNameOnPrinterTB.Text);
            row.Tag = new BRIBERIOImageContext(ImageFileNameTB.Text, ImageTypeComboBox.Text,
                MemoryModulesCB.Text, ImageNameOnPrinterTB.Text);
            dataGridView.Rows.Add(row);
        }

        private void ImageFileNameTB_Validating(object sender, CancelEventArgs e)
        {
            string ErrorStr = "";
            if (ImageFileNameTB.Text.Length == 0 || !File.Exists(ImageFileNameTB.Text))
            {
                ErrorStr = "Select an existing image file.";
                e.Cancel = true;
            }
            AddImageFileErrorProvider.SetError(ImageFileNameTB, ErrorStr);
        }

        private void ImageNameOnPrinterTB_Validating(object sender, CancelEventArgs e)
        {
            string ErrorStr = "";
            if (ImageNameOnPrinterTB.Text.Length == 0)
            {
                ErrorStr = "A value is required.";
                e.Cancel = true;
            }
            AddImageFileErrorProvider.SetError(ImageNameOnPrinterTB, ErrorStr);
        }
    }
}
