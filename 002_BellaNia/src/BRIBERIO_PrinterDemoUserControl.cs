/*
 * Edits the printer demo settings: a folder, the ticked files in it, and the repeat, shuffle,
 * status and timing options. Init copies a BRIBERIOPrinterDemoParam into the controls, and the
 * read-only properties read the edited values back from those controls. ShowFolder is the one path
 * that fills the file list, whether the folder comes from Init, the Browse dialog or the combo
 * box. m_RepeatPrinterCount is written from outside and shown by DisplayPrintCounter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Printer demo settings: a folder, the files of it to print, and the repeat, shuffle, status
    /// and timing options. Init shows a BRIBERIOPrinterDemoParam; the properties give the edited
    /// values back.
    /// </summary>
    public partial class BRIBERIO_PrinterDemoUserControl : UserControl
    {
        public string m_SelectedFolder = "";
        public List<string> SelectedFoldersList = new List<string>();
        /// <summary>
        /// Passes printed so far; written by the print worker, shown by DisplayPrintCounter.
        /// </summary>
        public int m_RepeatPrinterCount = 0;

        public BRIBERIO_PrinterDemoUserControl()
        {
            InitializeComponent();
        }

        public void Init(BRIBERIOPrinterDemoParam param)
        {
            // This keeps the caller's list itself, not a copy, so folders that ShowFolder adds
            // also appear in param.SelectedFoldersList.
            SelectedFoldersList = param.SelectedFoldersList;
            FolderComboBox.Items.Clear();
            FolderComboBox.Items.AddRange(SelectedFoldersList.ToArray());
            // The combo box is filled first so that ShowFolder's SelectedItem can match the
            // folder.
            ShowFolder(param.CurrentSelectedPath, param.CurrentSelectedFiles);

            RepeatPrintingCheckBox.Checked = param.RepeatPrinting;
            // A NumericUpDown throws if the value is outside its Minimum and Maximum. Duration
            // allows 0 to 86400, count 0 to 1000000, and block size 1 to 1048576.
            RepeatDurationNumericUpDown.Value = Convert.ToDecimal(param.RepeatPrintingDuration);
            RepeatCountNumericUpDown.Value = Convert.ToDecimal(param.RepeatPrintingCount);
            ShufflePrintingCheckBox.Checked = param.ShufflePrinting;
            ReadPrintingJobStatusCheckBox.Checked = param.ReadPrintingJobStatus;
            PrintingDateTimeStampCheckBox.Checked = param.PrintingDateTimeStamp;
            DelayBetweenFilesNumericUpDown.Value = param.DelayBetweenEachFilePrinting;
            DataBlockSizeNumericUpDown.Value = param.DatablockSize;
            DelayBetweenBlocksNumericUpDown.Value = param.DelayBetweenEachTransmitBlockOfData;
        }

        public List<string> SelectedFilesList
        {
            // Returns bare file names, not paths, in list order.
            get { return FilesCheckedListBox.CheckedItems.Cast<string>().ToList(); }
        }
        public bool RepeatPrinting { get { return RepeatPrintingCheckBox.Checked; } }
        /// <summary>
        /// The value is returned as text, for example "30".
        /// </summary>
        public string RepeatDuration { get { return RepeatDurationNumericUpDown.Value.ToString(); } }
        public string RepeatCount { get { return RepeatCountNumericUpDown.Value.ToString(); } }
        public bool ShufflePrinting { get { return ShufflePrintingCheckBox.Checked; } }
        public bool ReadPrintingJobStatus { get { return ReadPrintingJobStatusCheckBox.Checked; } }
        public bool PrintingDateTimeStamp { get { return PrintingDateTimeStampCheckBox.Checked; } }
        public int DelayBetweenEachFilePrinting { get { return (int)DelayBetweenFilesNumericUpDown.Value; } }
        public int DataBlockSize { get { return (int)DataBlockSizeNumericUpDown.Value; } }
        public int DelayBetweenEachDataBlockPrinting { get { return (int)DelayBetweenBlocksNumericUpDown.Value; } }

        /// <summary>
        /// Runs on the UI thread through the worker's progress report.
        /// </summary>
        public void DisplayPrintCounter(object obj)
        {
            // obj is unused, and the label shows whatever the field holds at that moment.
            PrintCounterLabel.Text = m_RepeatPrinterCount.ToString();
        }

        /// <summary>
        /// Lists the files of folder, ticking those named in checkedFiles, and remembers the
        /// folder in the folder list.
        /// </summary>
        private void ShowFolder(string folder, List<string> checkedFiles)
        {
            m_SelectedFolder = folder;
            FilesCheckedListBox.Items.Clear();
            // A missing folder leaves the list empty and the combo box unchanged, but
            // m_SelectedFolder still takes the value.
            if (!Directory.Exists(folder))
                return;

            // Each folder is added once to both the list and the combo box.
            if (!SelectedFoldersList.Contains(folder))
            {
                SelectedFoldersList.Add(folder);
                FolderComboBox.Items.Add(folder);
            }
            FolderComboBox.SelectedItem = folder;

            // Only files directly inside the folder are listed, not those in subfolders.
            foreach (string file in Directory.GetFiles(folder))
            {
                string name = Path.GetFileName(file);
                // Ticks are matched by exact file name through List.Contains.
                FilesCheckedListBox.Items.Add(name, checkedFiles.Contains(name));
            }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowser.SelectedPath = m_SelectedFolder;
            if (FolderBrowser.ShowDialog() == DialogResult.OK)
            {
                // A newly chosen folder starts with no files ticked.
                ShowFolder(FolderBrowser.SelectedPath, new List<string>());
            }
        }

        private void FolderComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // With DropDownList style, SelectedItem is always one of the folder strings already
            // added.
            ShowFolder((string)FolderComboBox.SelectedItem, new List<string>());
        }
    }
}
