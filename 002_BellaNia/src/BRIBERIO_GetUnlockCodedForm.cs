using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Shows the printer key and takes the unlock code a person types for it; the printer checks
    /// the code.
    /// </summary>
    public partial class BRIBERIO_GetUnlockCodedForm : Form
    {
        public BRIBERIO_GetUnlockCodedForm()
        {
            InitializeComponent();
        }
    }
}
