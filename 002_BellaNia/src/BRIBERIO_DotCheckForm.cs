using System;
using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Shows the detailed result of the printer's last print-head dot check.
    /// </summary>
    public partial class BRIBERIO_DotCheckForm : Form
    {
        public BRIBERIO_DotCheckForm()
        {
            InitializeComponent();
        }

        private void BRIBERIO_DotCheckForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // One second lets the printer prepare the result; it may end lines with CR only.
            string result = BRIBERIO.MainForm.GetDetailResultForLastDotCheck(1);
            ResultTextBox.Text = String.Join(Environment.NewLine, result.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None));
            Cursor.Current = Cursors.Default;
        }
    }
}
