/*
 * Keeps a sorted table that maps display labels to printer command strings, fills the command
 * drop-down from it, and fills the interval and count drop-downs with 0 to 120. Init copies a
 * BRIBERIOPrinterDiagnosticParam into the controls, and GetUpdatedValues copies the controls back.
 * GetPrinterCommand then builds the string to send from those saved values. AddStatusMessage
 * appends each result to the list box and, when file logging is checked, opens a log on first use;
 * Cleanup closes that log. The public counters m_RepeatPrinterCount and m_DelayCounter are only
 * read here, by UpdateCounters.
 */
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;

using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;


namespace BellaNia
{
    public partial class BRIBERIO_DiagnosticUserControl : UserControl
    {
        // Define our pre-defined command list
        SortedDictionary<string, string> PreDefinedCmds = new SortedDictionary<string, string>();

        /// <summary>
        /// Null until the first message is logged with file logging on; after that the same log is
        /// reused, so later edits to the file name box do not change the file.
        /// </summary>
        ValleVo.DO_StatusLog m_Log;
        public int m_RepeatPrinterCount;
        /// <summary>
        /// Shown as "0" by UpdateCounters whenever it is negative.
        /// </summary>
        public int m_DelayCounter;

        //  Constructor
        public BRIBERIO_DiagnosticUserControl()
        {
            // Must run first: the combo boxes filled below are created inside InitializeComponent.
            InitializeComponent();

            // Load our PreDefinedCmds dictionary
            PreDefinedCmds.Add("<SOH>#: Reset", "\x01#\r");
            // Labels must be unique, because Add throws ArgumentException on a key that is already
            // present.
            PreDefinedCmds.Add("<SOH>*: Reset (including the processor)", ValleVo.DO_DPL_CommandTypes.SOH_Reset_Command_Str);
            PreDefinedCmds.Add("<SOH>A: Get Status String", ValleVo.DO_DPL_CommandTypes.SOH_Status_Command_Str);
            PreDefinedCmds.Add("<SOH>a: Get Extended Status String", ValleVo.DO_DPL_CommandTypes.SOH_Extended_Status_Command_Str);
            PreDefinedCmds.Add("<SOH>B: Toggle Pause Mode", "\u0001B\r");
            PreDefinedCmds.Add("<SOH>C: Stop/Cancel/Clear the printer Queue Buffer", "\u0001C\r");
            PreDefinedCmds.Add("<SOH>y: Retrieve current Accelerometer Data", ValleVo.DO_DPL_CommandTypes.SOH_GET_Accelerometer_Command_Str);
            PreDefinedCmds.Add("<STX>B: Get Printer Time and Date", ValleVo.DO_DPL_CommandTypes.STX_GetPrinter_Time_Date_Command_Str);
            PreDefinedCmds.Add("<STX>F: Form Feed", ValleVo.DO_DPL_CommandTypes.STX_FormFeed_Command_Str);
            PreDefinedCmds.Add("<STX>P: Enter Hex Dump Mode", ValleVo.DO_DPL_CommandTypes.STX_EnterHexDumpMode_Command_Str);
            PreDefinedCmds.Add("<STX>v: Get Firmware Version", ValleVo.DO_DPL_CommandTypes.STX_GetPrinter_Version_Command_Str);
            PreDefinedCmds.Add("<STX>k: Test RS232 Port", ValleVo.DO_DPL_CommandTypes.STX_STR + "k\r");
            PreDefinedCmds.Add("<STX>Z: Print Configuration Label", ValleVo.DO_DPL_CommandTypes.STX_STR + "Z\r");
            // Two commands joined by "\r\n" into one entry, so choosing this label sends both in a
            // single string.
            PreDefinedCmds.Add("<STX>a + <STX>Y: Get Sensor Information", ValleVo.DO_DPL_CommandTypes.STX_STR + "a\r\n" + ValleVo.DO_DPL_CommandTypes.STX_Y_Sensor_Information_Command_Str);
            PreDefinedCmds.Add("<STX>KC: Query Printer Configuration (formatted)", ValleVo.DO_DPL_CommandTypes.STX_GetConfigurationInformation_Command_Str);
            PreDefinedCmds.Add("<STX>KcQQQ: Query Printer Configuration (unformatted)", ValleVo.DO_DPL_CommandTypes.STX_KcQQQ_Command_Str);
            PreDefinedCmds.Add("<STX>KgUG1: Send an Auto Update Request to Printer", ValleVo.DO_DPL_CommandTypes.STX_KgUG1_Command_Str);
            PreDefinedCmds.Add("<STX>KgDC0: Request to Disable Data Collection process", ValleVo.DO_DPL_CommandTypes.STX_KgDC0_Command_Str);
            PreDefinedCmds.Add("<STX>KgDC1: Request to Enable Data Collection process", ValleVo.DO_DPL_CommandTypes.STX_KgDC1_Command_Str);
            PreDefinedCmds.Add("<STX>KnRH: Query Network Report", ValleVo.DO_DPL_CommandTypes.STX_Network_Report_Command_Str);
            PreDefinedCmds.Add("<STX>KgRB1: Set Printer to Boot1 mode from Application mode", ValleVo.DO_DPL_CommandTypes.STX_KgRB1_Command_Str);
            PreDefinedCmds.Add("<STX>KgRB2: Set Printer to Boot2 mode or M-Boot mode from Application mode", ValleVo.DO_DPL_CommandTypes.STX_KgRB2_Command_Str);
            PreDefinedCmds.Add("<STX>K7: TCP/IP Information", ValleVo.DO_DPL_CommandTypes.STX_K7_TCPIP_Info_Command_Str);
            PreDefinedCmds.Add("<STX>K8: Radio Information", ValleVo.DO_DPL_CommandTypes.STX_K8_Radio_Info_Command_Str);
            PreDefinedCmds.Add("<STX>KHP: Perform Dot Check", ValleVo.DO_DPL_CommandTypes.STX_Perform_DotCheck_Str);
            PreDefinedCmds.Add("<STX>KHA: Dot Check Detail Result", ValleVo.DO_DPL_CommandTypes.STX_Get_DotCheck_Detail_Result_Str);
            PreDefinedCmds.Add("<STX>KHB: Dot Check Result", ValleVo.DO_DPL_CommandTypes.STX_Get_DotCheck_Result_Str);
            PreDefinedCmds.Add("<STX>KLr: Print Last Error", ValleVo.DO_DPL_CommandTypes.STX_Error_Log_Report_Command_Str);

            // Now populate the combo box
            foreach (String key in PreDefinedCmds.Keys)
            {
                // Keys come out in the dictionary's comparer order, not the order of the Add
                // calls, so the drop-down is sorted by label.
                CommandComboBox.Items.Add(key);
            }

            // Fills 121 entries, 0 through 120 inclusive; for the count, the label beside the box
            // says 0 means forever.
            for (int i = 0; i < 121; i++)
            {
                TimeIntervalComboBox.Items.Add(i.ToString());
                CounterNumberComboBox.Items.Add(i.ToString());
            }

            // By default, we want a horizontal scroll bar
            ResultListBox.HorizontalExtent = 8096;

        }   // End BRIBERIO_DiagnosticUserControl (constructor)


        // Initialize this user control with the given diagnostic parameters
        public void Init(BRIBERIOPrinterDiagnosticParam Param)
        {
            ClearResultLogInVerySendCheckBox.Checked = Param.ClearResultLogForEverySend;
            for (int i = 0; i < Param.ListOfCommands.Count; i++)
            {
                // Skips entries already in the list, including predefined labels, so a saved list
                // that holds them does not create duplicates.
                if (!CommandComboBox.Items.Contains(Param.ListOfCommands[i]))
                {
                    CommandComboBox.Items.Add(Param.ListOfCommands[i]);
                }
            }
            // CommandComboBox is editable, so its text can show a command that is not one of its
            // items.
            CommandComboBox.Text = Param.CurrentSelectedCommand;
            AppendSuffixCheckBox.Checked = Param.AppendSuffixToCommand;
            SuffixComboBox.Text = Param.SuffixStr;
            RepeatCheckBox.Checked = Param.RepeatSend;
            // These boxes are DropDownList, so setting Text picks the item with that text, which
            // exists only for values 0 to 120.
            TimeIntervalComboBox.Text = Param.TimeInterval.ToString();
            CounterNumberComboBox.Text = Param.CounterNumber.ToString();
            LogResultToFileCheckBox.Checked = Param.LogToFile;
            DiagnoseLogFileTextBox.Text = Param.DiagnoseLogFilename;
        }


        // Cleanup (re-entrant)
        public void Cleanup()
        {
            // close the log 
            if (m_Log != null)
            {
                // Closes the log that AddStatusMessage opened on first use; if nothing was ever
                // logged to file, there is nothing to close.
                m_Log.close();
            }
        }


        // Retrieve our values in case they have changed since init
        public void GetUpdatedValues(ref BRIBERIOPrinterDiagnosticParam DiagParam)
        {
            DiagParam.ClearResultLogForEverySend = ClearResultLogInVerySendCheckBox.Checked;
            // The list is rebuilt from every combo item, predefined labels included; Init skips
            // those labels again when the values are loaded back.
            DiagParam.ListOfCommands.Clear();
            for (int i = 0; i < CommandComboBox.Items.Count; i++)
            {
                DiagParam.ListOfCommands.Add(CommandComboBox.Items[i].ToString());
            }
            DiagParam.CurrentSelectedCommand = CommandComboBox.Text;
            DiagParam.AppendSuffixToCommand = AppendSuffixCheckBox.Checked;
            DiagParam.SuffixStr = SuffixComboBox.Text;
            DiagParam.RepeatSend = RepeatCheckBox.Checked;
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, for example
            // when no interval item is selected.
            DiagParam.TimeInterval = Convert.ToInt32(TimeIntervalComboBox.Text);
            DiagParam.CounterNumber = Convert.ToInt32(CounterNumberComboBox.Text);
            DiagParam.LogToFile = LogResultToFileCheckBox.Checked;
            DiagParam.DiagnoseLogFilename = DiagnoseLogFileTextBox.Text;
        }


        // Retrieve the printer command from the UI and return the command as a string.
        //
        // This function transforms the <SOH>, <STX> and <ESC> into control characters.
        // 
        public string GetPrinterCommand(BRIBERIOPrinterDiagnosticParam param)
        {
            // Reads the saved parameters, not the controls, so GetUpdatedValues must run first for
            // current UI edits to take effect.
            string cmd = param.CurrentSelectedCommand;
            string SendStr = "";
           
            string tmp = "";
            int SubLen = 0;
            if (cmd.Length > 0)
            {
                // A predefined label, such as "<STX>v: Get Firmware Version", returns its stored
                // string as is, with no suffix added.
                if (PreDefinedCmds.ContainsKey(cmd))
                {
                    // We have a pre-defined command. No need to append anything.
                    SendStr = PreDefinedCmds[cmd];
                }
                else
                {
                    // Replace those special chars & update SendStr appropriately
                    if ((cmd.Contains("<STX>")) && (cmd.StartsWith("<STX>")))
                    {
                        tmp = ValleVo.DO_DPL_CommandTypes.STX_STR;
                        SubLen = "<STX>".Length;
                    }
                    else if ((cmd.Contains("<SOH>")) && (cmd.StartsWith("<SOH>")))
                    {
                        tmp = "\x01";
                        SubLen = "<SOH>".Length;
                    }
                    else if ((cmd.Contains("<ESC>")) && (cmd.StartsWith("<ESC>")))
                    {
                        tmp = "\x1B";
                        SubLen = "<ESC>".Length;
                    }
                    else
                    {
                        tmp = "";
                        SubLen = 0;
                    }

                    // A tag is replaced only at the very start. For example, "<ESC>X" gives SubLen
                    // 5 and Substring(5, 1) = "X", so the result is "\x1B" followed by "X".
                    // "A<STX>B" is sent exactly as typed.
                    SendStr = tmp + cmd.Substring(SubLen, cmd.Length - SubLen);

                    if (param.AppendSuffixToCommand == true)
                    {
                        // Only the exact text "\\x0D" gives a carriage return; any other text,
                        // including empty, gives CR LF.
                        SendStr += ((param.SuffixStr == "\\x0D") ? ("\r") : ("\r\n"));
                    }
                }
            }
            else
            {
                // An empty command yields an empty string, and the suffix is not added.
                SendStr = "";
            }

            return SendStr;
        }


        public string GetCurrentCommandStringControl()
        {
            string cmd = "";

            // Returns the combo box text, or "" when the box is empty.
            if (CommandComboBox.Text.Length > 0)
            {
                cmd = CommandComboBox.Text;
            }

            return cmd;
        }

        // This function adds a string to our result list box
        public void AddStatusMessage(string MsgStr)
        {
            // Add this status message  to our result control listbox
            int ResultListboxIndex = ResultListBox.Items.Add(MsgStr);
            // Clearing first matters because the list allows multiple selection: afterwards only
            // the newest line is selected, which brings it into view.
            if (ResultListboxIndex != -1)
            {
                ResultListBox.ClearSelected();
                ResultListBox.SelectedIndex = ResultListboxIndex;
            }
            // Assumes about 8 pixels per character, so a 200-character line needs 1600. The extent
            // only grows, and starts at 8096, so it changes only for lines longer than 1012
            // characters.
            if (ResultListBox.HorizontalExtent < MsgStr.Length * 8)
            {
                ResultListBox.HorizontalExtent = MsgStr.Length * 8;
            }

            // Log to file if asked
            if (LogResultToFileCheckBox.Checked)
            {
                // The log is created with the file name text as it is at the first logged message.
                if (m_Log == null)
                {
                    // create a new log file
                    m_Log = new ValleVo.DO_StatusLog(DiagnoseLogFileTextBox.Text);
                    m_Log.Open();
                }
                // Each message reaches the file only while the checkbox is checked; lines added
                // while it was unchecked are not written later.
                m_Log.WriteAMessage(MsgStr);
            }

        }   // end AddStatusMessage

        private void ClearLogButton_Click(object sender, EventArgs e)
        {
            // Clears only the on-screen list; any open file log is left untouched.
            ResultListBox.Items.Clear();
        }

        public bool ClearResultLogInVerySend()
        {
            // Lets the code that sends commands decide whether to call ClearResultLog before each
            // send.
            return ClearResultLogInVerySendCheckBox.Checked;
        }

        public void ClearResultLog()
        {
            ResultListBox.Items.Clear();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // Add this command to the list if it is not already there.
            if (!CommandComboBox.Items.Contains(CommandComboBox.Text))
            {
                // The text is added as typed. Empty text is not in the list either, so it would be
                // added as an empty entry.
                CommandComboBox.Items.Add(CommandComboBox.Text);
            }
        }

        private void RemoveCmdButton_Click(object sender, EventArgs e)
        {
            // Cannot remove the pre-defined commands
            if (PreDefinedCmds.ContainsKey(CommandComboBox.Text))
            {
                // Predefined labels stay in the list, so GetPrinterCommand can always map them to
                // their command strings.
                MessageBox.Show("Cannot Remove the pre-defined command from list", Application.ProductName);
                return;
            }
            // Remove this command from the list
            CommandComboBox.Items.Remove(CommandComboBox.Text);
            // Item 0 exists because predefined labels cannot be removed. Removing text that is not
            // in the list changes nothing, but the first item is still selected.
            CommandComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// This method touches controls, so it must run on the UI thread. Update() repaints right
        /// away, so the numbers show even while that thread is busy.
        /// </summary>
        public void UpdateCounters(object obj)
        {
            RepeatedCounterTextBox.Text = m_RepeatPrinterCount.ToString();
            RepeatedCounterTextBox.Update();

            if (m_DelayCounter < 0)
            {
                DelayCountDownTextBox.Text = "0";
            }
            else
            {
                DelayCountDownTextBox.Text = m_DelayCounter.ToString();
            }
            DelayCountDownTextBox.Update();
        }

        internal void CopyLogToClipBoard()
        {
            StringBuilder sb = new StringBuilder();

            foreach (object item in ResultListBox.SelectedItems)
            {
                // Lines are copied in list order, and each one ends with a newline.
                sb.AppendLine(item.ToString());
            }

            // The clipboard needs an STA thread, and takes no empty text: with no line selected
            // nothing is copied.
            if (sb.Length > 0)
            {
                Clipboard.SetText(sb.ToString());
            }
        }

        private void CopyLogToClipBoardButton_Click(object sender, EventArgs e)
        {
            CopyLogToClipBoard();
        }

        /// <summary>
        /// With Ctrl held, KeyPress reports the letter as its control code: Ctrl+C is 3 and Ctrl+A
        /// is 1. The exact comparison with Keys.Control means that adding Shift or Alt skips both
        /// branches.
        /// </summary>
        private void ResultListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for copy the logBox
            if (((e.KeyChar == 3/*'c'*/) && (Control.ModifierKeys == Keys.Control)))
            {
                // Copy the selected lines of the log box to ClipBoard
                CopyLogToClipBoard();
                // Marking the key handled stops the list box's own handling of the key press.
                e.Handled = true;
            }
            else if (((e.KeyChar == 1/*'a'*/) && (Control.ModifierKeys == Keys.Control)))
            {
                // Select the entire log box
                ResultListBox.Visible = false;
                // The list is hidden during the loop so it does not repaint once per selected
                // line; it is shown again afterwards.
                for (int i = 0; i < ResultListBox.Items.Count; i++)
                {
                    ResultListBox.SetSelected(i, true);
                }
                ResultListBox.Visible = true;
                e.Handled = true;
            }
        }
    }
}
