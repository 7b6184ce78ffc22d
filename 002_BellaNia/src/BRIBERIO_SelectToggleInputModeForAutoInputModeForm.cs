using System;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia.Forms
{
    /// <summary>
    /// Picks the input modes that "Auto" input mode toggles between. Mode i of AllInputModeStrs is
    /// bit i of the value; OK leaves the value as decimal text and its display string, or an empty
    /// string when nothing is ticked.
    /// </summary>
    public partial class BRIBERIO_SelectToggleInputModeForAutoInputModeForm : Form
    {
        public string selectedInputModeStr = "";
        public string selectedInputModeValue = "";

        public BRIBERIO_SelectToggleInputModeForAutoInputModeForm()
        {
            InitializeComponent();
            InputModesCheckedListBox.Items.AddRange(DO_DPL_CommandTypes.AllInputModeStrs);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            int value = 0;
            foreach (int i in InputModesCheckedListBox.CheckedIndices)
            {
                value |= 1 << i;
            }
            selectedInputModeValue = value.ToString();
            selectedInputModeStr = (value == 0) ? "" : BRIBERIO.MainForm.GetFormatedToggleInputModesString(value);
        }
    }
}
