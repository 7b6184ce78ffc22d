using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Common base of the settings pages that a configuration tree node shows in its panel.
    /// </summary>
    public partial class BRIBERIO_BasedGenericUserControl : UserControl
    {
        public BRIBERIO_BasedGenericUserControl()
        {
            InitializeComponent();
        }
    }
}
