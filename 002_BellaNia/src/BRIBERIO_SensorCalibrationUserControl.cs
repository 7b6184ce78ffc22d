using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Sensor Calibration page: one standard settings grid. Edits are copied into the row's
    /// CommandAttribute, which the tree node turns into the command.
    /// </summary>
    public partial class BRIBERIO_SensorCalibrationUserControl : UserControl
    {
        public BRIBERIO_SensorCalibrationUserControl()
        {
            InitializeComponent();
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn &&
                e.RowIndex != -1 && !dataGridView.Rows[e.RowIndex].ReadOnly)
            {
                CommandAttribute attr = dataGridView.Rows[e.RowIndex].Tag as CommandAttribute;
                attr.Binclude = !attr.Binclude;
            }
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || !(dataGridView.Columns[e.ColumnIndex] is BRIBERIODataGridViewComboBoxColumn))
                return;

            DataGridViewRow row = dataGridView.Rows[e.RowIndex];
            CommandAttribute attr = row.Tag as CommandAttribute;
            // Mono raises this event from Rows.Add, before the caller has set the Tag.
            if (attr == null)
                return;
            attr.NewValue = row.Cells[e.ColumnIndex].Value.ToString();
            attr.Binclude = (attr.NewValue != attr.Value);
            row.Cells["Include-Column"].Value = attr.Binclude;
            row.Cells["Status-Column"].Value = attr.Binclude ? BRIBERIO.MainForm.g_DiffIcon : BRIBERIO.MainForm.g_SameIcon;
        }
    }
}
