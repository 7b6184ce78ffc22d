using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// LEAP credentials: user name and password. A box is sent only when its check box is ticked
    /// and it holds text.
    /// </summary>
    public partial class BRIBERIO_LEAP_ParamUserControl : UserControl
    {
        public BRIBERIO_LEAP_ParamUserControl()
        {
            InitializeComponent();
        }
    }
}
