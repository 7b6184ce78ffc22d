using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Help > About: the product name and version of this build.
    /// </summary>
    public partial class BRIBERIOAboutBoxForm : Form
    {
        public BRIBERIOAboutBoxForm()
        {
            InitializeComponent();
            this.Text = "About " + Application.ProductName;
            ProductNameLabel.Text = Application.ProductName;
            VersionLabel.Text = "Version " + Application.ProductVersion;
        }
    }
}
