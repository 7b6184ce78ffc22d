/*
 * Dialog where the user picks Black Mark or Interlabel/Gap media; InitializeComponent builds it.
 */
using System.Windows.Forms;

namespace BellaNia
{
    public partial class BRIBERIO_MediaSelectionForSensorCalibrationForm : Form
    {
        public BRIBERIO_MediaSelectionForSensorCalibrationForm()
        {
            InitializeComponent();
        }
    }
}
