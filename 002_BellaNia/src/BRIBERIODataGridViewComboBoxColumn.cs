using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Grid column whose cells are BRIBERIODataGridViewComboBoxCell, edited with a combo box.
    /// </summary>
    public class BRIBERIODataGridViewComboBoxColumn : DataGridViewColumn
    {
        public BRIBERIODataGridViewComboBoxColumn()
            : base(new BRIBERIODataGridViewComboBoxCell())
        {
        }
    }
}
