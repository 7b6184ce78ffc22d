/*
 * Edits one text file in a rich text box. The constructor reads the whole file in, the user edits
 * it and can insert control characters picked from a list, and the save handlers write the box
 * text to disk. m_FileName is the state they share: the constructor sets it, Save As replaces it,
 * and every later Save uses it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValleVo;

namespace ValleVo
{
    public partial class DO_EditForm : Form
    {
        private string m_FileName;
        /// <summary>
        /// Keys are the labels shown in the combo box, and values are the one-character strings to
        /// insert. For example, "0x1B &lt;ESC&gt;" inserts character 27.
        /// </summary>
        private Dictionary<string, string> SpecialChars = new Dictionary<string, string>();

        private DO_EditForm()
        {
            InitializeComponent();
        }

        public DO_EditForm(string FileName)
        {
            InitializeComponent();

            SpecialChars.Add("0x01 <SOH>", "\x01");
            SpecialChars.Add("0x02 <STX>", "\x02");
            SpecialChars.Add("0x0A <LineFeed>", "\n");
            SpecialChars.Add("0x0D <CharReturn>", "\r");
            SpecialChars.Add("0x1B <ESC>", "\x1B");

            List<string> CharsList = SpecialChars.Keys.ToList();
            // The combo box uses the DropDownList style, so its text is always one of these keys
            // and the lookup in InsertButton_Click finds an entry.
            SpecialCharsComboBox.DataSource = CharsList;

            m_FileName = FileName;

            FileNameLabel.Text = FileName;
            // The file is read in one call, and any read failure escapes the constructor as an
            // exception.
            string Content = File.ReadAllText(m_FileName);
            FileContentRichTextBox.Clear();
            FileContentRichTextBox.Text = Content;

        }

        private void CancelBt_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The text is written as it stands, so lone CR and LF characters stay as they are.
            File.WriteAllText(m_FileName, FileContentRichTextBox.Text);

            string pMsg = string.Format(DO_Global.GetTextFromResource("DO_FILE_SAVED"), Path.GetFileName(m_FileName));
            MessageBox.Show(pMsg, Application.ProductName);
        }

        private void InsertButton_Click(object sender, EventArgs e)
        {
            // Replaces the current selection, or inserts at the caret when nothing is selected.
            FileContentRichTextBox.SelectedText = SpecialChars[SpecialCharsComboBox.Text];
        }

        private void UndoButton_Click(object sender, EventArgs e)
        {
            FileContentRichTextBox.Undo();
        }

        private void SaveAsButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog.InitialDirectory = Path.GetDirectoryName(m_FileName);
            DialogResult DlgRslt = SaveFileDialog.ShowDialog();
            if (DlgRslt == DialogResult.OK)
            {
                // Because m_FileName changes here, later Save clicks write to the newly chosen
                // file rather than the one first opened.
                m_FileName = SaveFileDialog.FileName;

                File.WriteAllText(m_FileName, FileContentRichTextBox.Text);
                string pMsg = string.Format(DO_Global.GetTextFromResource("DO_FILE_SAVED"), Path.GetFileName(m_FileName));
                MessageBox.Show(pMsg, Application.ProductName);

                FileNameLabel.Text = m_FileName;
            }
        }
    }
}
