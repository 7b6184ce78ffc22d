using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Memory Modules page: the printer's modules above and the files stored in them below. The
    /// tree node builds the columns and fills both grids.
    /// </summary>
    public partial class BRIBERIO_MemoryModulesUserControl : UserControl
    {
        public BRIBERIO_MemoryModulesUserControl()
        {
            InitializeComponent();
        }
    }
}
