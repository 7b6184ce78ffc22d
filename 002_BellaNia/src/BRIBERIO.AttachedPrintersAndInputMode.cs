/*
 * Finds attached printers on a background worker and turns the results into entries of the
 * communication-method combo box. It also handles menu and toolbar actions for input mode,
 * settings export, binary updates, the log file and a USB read test. Detection fills four shared
 * global context lists, and the completion handler later reads those same lists to rebuild the
 * combo box, so whatever they hold at completion decides what gets added. Set-input-mode work runs
 * through m_BackgroundWorkerHelper, which receives SetInputMode as a callback shaped like
 * QueryPrinterDelegate and the mode string as the worker argument.
 * SelectCDCPrinterCommunicationMethod changes the combo box by sending delegates inside
 * BRIBERIOUserState progress reports rather than setting the selection itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Resources;
using System.Configuration;
using System.Text;

using ValleVo;
using ValleVo.DO_USB;
using static ValleVo.DO_Global;
using ValleVo.DPL_PrinterHelper;

namespace BellaNia
{
    public partial class BRIBERIO : Form
    {

        /// <summary>
        /// Looks up localized text under the base name BellaNia.BRIBERIOResource inside the running
        /// assembly; being static, one manager serves every instance of the form.
        /// </summary>
        public static ResourceManager g_ResMgr = new ResourceManager("BellaNia.BRIBERIOResource", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Starts null and is not assigned here; fileExplorerToolStripMenuItem_Click guards on
        /// g_bPrinterFileExplorerPresent rather than on this field.
        /// </summary>
        public static BRIBERIO_PrinterFileExplorerForm g_PrinterFileExplorerForm = null;

        /// <summary>
        /// Static retry limit of 120 for printer queries, shared by every instance of the form.
        /// </summary>
        public static int gs_Max_Num_Query_Retry = 120;              

        /// <summary>
        /// SetInputMode has exactly this shape, which is what lets it be handed to
        /// m_BackgroundWorkerHelper.DoWork; the ref DO_DPL parameter lets the callee replace the
        /// caller's command object.
        /// </summary>
        public delegate void QueryPrinterDelegate(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, Object param);
        public delegate void WindowsMessageDelegate(object sender, EventArgs e);

        /// <summary>
        /// NOT_SET is -1 and NONE is 0xFF (255), so neither marker collides with the connection
        /// kinds numbered 0 to 3.
        /// </summary>
        public enum BRIBERIO_PRINTER_TYPES
        {
            WIFI_801_11 = 0,
            BLUETOOTH = 1,
            WIRED_LAN = 2,
            WIFI_BLUETOOTH = 3,
            NOT_SET = -1,
            NONE = 0xFF
        }

        /// <summary>
        /// Runs four detection passes in a fixed order: USB printer class, parallel printers with a
        /// driver, bare parallel ports, then USB CDC class. Each result goes into its global list,
        /// and each pass reports a start line, a count line and a separator block. The percentage
        /// passed to ReportProgress stays 0 throughout; only the BRIBERIOUserState text carries
        /// information.
        /// </summary>
        private void DetectAttachedPrinters(object sender, DoWorkEventArgs e)
        {
            string strStatus;
            string SepartorStr = GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
            // sender must be a BackgroundWorker, because every status line goes out through
            // bw.ReportProgress and the as-cast gives null for anything else.
            BackgroundWorker bw = sender as BackgroundWorker;
            int progessNum = 0;

            try
            {
                // Cancellation is checked only here, before any list is touched; once detection
                // starts, all four passes run. Setting e.Cancel first lets completion see
                // Cancelled as true, while the throw jumps to the catch, which reports the abort
                // text as an error line.
                if (bw.CancellationPending == true)
                {
                    e.Cancel = true;


                    throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }

                // Three lists are emptied up front, but the CDC list is not cleared here, so it
                // keeps its previous contents until the CDC pass assigns a new one.
                g_ListOfDOPrinterContext.Clear();
                g_ListOfDOParalellPrinterContext.Clear();
                g_ListOfParallelPortContext.Clear();

                strStatus = GetTextFromResource("BRIBERIO_DETECT_USB_PRINT_CLASS_PRINTER");
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));

                g_ListOfDOPrinterContext = DetectALLReadyDOPrinterWithUSBPrinterClass(sender, e);

                strStatus = GetTextFromResource("BRIBERIO_DETECT_USB_PRINT_CLASS_PRINTER_DONE");
                // The resource text is a format string whose {0} receives the count, so a pass
                // that found 2 printers reports its done text with 2 filled in.
                strStatus = string.Format(strStatus, g_ListOfDOPrinterContext.Count);
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));


                // A separator line plus two newline entries mark the end of each pass in the
                // progress log.
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(SepartorStr)));
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg("\n")));
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg("\n")));

                strStatus = GetTextFromResource("BRIBERIO_DETECT_PARALLEL_PRINTER_WITH_PRINTER_DRIVER");
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));

                // The returned list replaces the cleared one, so the count reported next covers
                // this pass alone.
                g_ListOfDOParalellPrinterContext = DetectALLParallelDOPrinter(sender, e);

                strStatus = GetTextFromResource("BRIBERIO_DETECT_PARALLEL_PRINTER_WITH_PRINTER_DRIVER_DONE");
                strStatus = string.Format(strStatus, g_ListOfDOParalellPrinterContext.Count);
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));

                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(SepartorStr)));
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg("\n")));
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg("\n")));

                strStatus = GetTextFromResource("BRIBERIO_DETECT_PARALLEL_PORT");
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));

                g_ListOfParallelPortContext = DetectALLParallelPort(sender, e);

                strStatus = GetTextFromResource("BRIBERIO_DETECT_PARALLEL_PORT_DONE");
                strStatus = string.Format(strStatus, g_ListOfParallelPortContext.Count);
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));

                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(SepartorStr)));
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg("\n")));
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg("\n")));


                strStatus = GetTextFromResource("BRIBERIO_DETECT_USB_CDC_CLASS_PRINTER");
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));

                g_ListOfDOCDCPrinterContext = DetectAllDOPrinterWithUSBCDCClass(sender, e);

                strStatus = GetTextFromResource("BRIBERIO_DETECT_USB_CDC_CLASS_PRINTER_DONE");
                strStatus = string.Format(strStatus, g_ListOfDOCDCPrinterContext.Count);
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));

                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(SepartorStr)));
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg("\n")));
                bw.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg("\n")));

            }
            catch (DO_StatusException exp)
            {
                // Only DO_StatusException is caught and shown as an error line; any other
                // exception propagates out of this method.
                bw.ReportProgress(progessNum, new BRIBERIOUserState(MainForm.FormatSendingErrorStatusMsg(exp.StatusStr)));
            }
        }

        /// <summary>
        /// Builds the combo box text for a CDC printer: the RS232_USB_VCP method value, then
        /// PORT_NAME_SEPARATOR_STR, then the port name. Because every CDC entry is built this way,
        /// duplicate checks by text work across detections.
        /// </summary>
        public string BuildPortNameForCDCPrinter(string PortName)
        {
            return DO_COMMUNCATION_METHOD.RS232_USB_VCP + PORT_NAME_SEPARATOR_STR + PortName;
        }
        
        /// <summary>
        /// -1 is skipped because FindString and Items.Add signal failure with it, and assigning
        /// SelectedIndex -1 would clear the current selection.
        /// </summary>
        public void UpdateCommunicationIndex(int nIndex)
        {
            if (nIndex != -1)
            {
                toolStripComboBoxCommunicationMethod.SelectedIndex = nIndex;
            }
        }

        /// <summary>
        /// Makes DOPrinterStr the chosen communication method from worker code. An existing entry
        /// is selected by index, while a new one is added and then selected. Either change travels
        /// as a delegate inside a BRIBERIOUserState progress report, and
        /// AppsSettings.CommunicationMethodStr is set right away without waiting for that report to
        /// be handled.
        /// </summary>
        public void SelectCDCPrinterCommunicationMethod(BackgroundWorker bgw, string DOPrinterStr)
        {
            // Force to check the CDC printers
            int tabIndex = -1;

            if (toolStripComboBoxCommunicationMethod.Items.Contains(DOPrinterStr) == true)
            {
                // FindString matches the first item that begins with the text, ignoring case, so
                // even with Contains true it can land on an earlier item sharing that prefix.
                tabIndex = toolStripComboBoxCommunicationMethod.FindString(DOPrinterStr);
                if (tabIndex != -1)
                {
                    // The index is computed now, but the assignment happens later, wherever the
                    // progress state is handled; the -1 check repeats UpdateCommunicationIndex's
                    // rule.
                    BRIBERIOUserState.UpdateCommunicationMethodIndexFunct funct2Call = delegate(int nIndex)
                    {
                        if (nIndex != -1)
                        {
                            toolStripComboBoxCommunicationMethod.SelectedIndex = nIndex;
                        }
                    };

                    bgw.ReportProgress(0, new BRIBERIOUserState(funct2Call, tabIndex));
                    AppsSettings.CommunicationMethodStr = DOPrinterStr;
                }
            }
            else
            {
                // Contains is checked again inside the delegate because the item list can change
                // between sending this report and handling it; a second report for the same text
                // then adds nothing.
                BRIBERIOUserState.AddCommunicationMethodToListFunct funct2Call = delegate(string methodstr)
                {
                    if (toolStripComboBoxCommunicationMethod.Items.Contains(methodstr) == false)
                    {
                        // Items.Add returns the new item's index, which is selected at once.
                        int tabIndex2 = toolStripComboBoxCommunicationMethod.Items.Add(methodstr);
                        if (tabIndex2 != -1)
                        {
                            toolStripComboBoxCommunicationMethod.SelectedIndex = tabIndex2;
                        }
                    }
                };

                bgw.ReportProgress(0, new BRIBERIOUserState(funct2Call, DOPrinterStr));
                AppsSettings.CommunicationMethodStr = DOPrinterStr;
            }
        }           

        /// <summary>
        /// Completion step for detection: resets the status label and progress form buttons and
        /// optionally auto-closes the form. It then rebuilds the dynamic part of the combo box from
        /// the four global lists filled during detection.
        /// </summary>
        private void AddDetectAttachedPrintersToCommChoices(object sender, RunWorkerCompletedEventArgs e)
        {
            string strStatus;

            MainForm.toolStripStatusLabelBRIBERIO.Text = GetTextFromResource("BRIBERIO_STATUS_READY");

            strStatus = GetTextFromResource("BRIBERIO_DETECT_PRINTER_DONE");
            MainForm.g_BRIBERIOProgressForm.CurrentActivityTextBox.Text = strStatus;

            MainForm.g_BRIBERIOProgressForm.CloseButton.Show();
            MainForm.g_BRIBERIOProgressForm.CloseButton.Enabled = true;


            MainForm.g_BRIBERIOProgressForm.AbortButton.Hide();
            MainForm.g_BRIBERIOProgressForm.ShowProgressBar(false);

            // Auto-close happens only when the run was not cancelled and AutoCloseFormCB is
            // ticked; a cancelled run leaves the form open with its Close button showing.
            if (e.Cancelled == false && MainForm.g_BRIBERIOProgressForm.AutoCloseFormCB.Checked == true)
            {
                MainForm.g_BRIBERIOProgressForm.Close();
            }

            // If all four lists are empty, nothing below runs, so entries from an earlier
            // detection stay in the combo box.
            if (g_ListOfDOPrinterContext.Count > 0 ||
                g_ListOfDOParalellPrinterContext.Count > 0 ||
                g_ListOfDOCDCPrinterContext.Count > 0 ||
                g_ListOfParallelPortContext.Count > 0)
            {
                strStatus = GetTextFromResource("BRIBERIO_UPDATE_COMMUNCATION_CHANNEL");
                MainForm.g_BRIBERIOProgressForm.AddStatusMessage(MainForm.FormatSendingStatusMsg(strStatus));


                // Indices 0 to 3 hold fixed entries and are kept. Everything after them is removed
                // from the end backwards, so removals never shift an index still to be visited;
                // with 7 items, i runs 6, 5, 4 and leaves 4.
                if (toolStripComboBoxCommunicationMethod.Items.Count > 4)
                {
                    for (int i = (toolStripComboBoxCommunicationMethod.Items.Count - 1); i > 3; i--)
                    {
                        toolStripComboBoxCommunicationMethod.Items.RemoveAt(i);
                    }
                }

                string tabString;

                foreach (ValleVo.DO_USB.DO_USBPrinterClassContext UsbContext in g_ListOfDOPrinterContext)
                {
                    // USB entries take the form port text, separator, printer name, and that text
                    // is also the duplicate key.
                    tabString = UsbContext.USBPortStr + PORT_NAME_SEPARATOR_STR + UsbContext.PrinterNameStr;

                    if (toolStripComboBoxCommunicationMethod.Items.Contains(tabString) == false)
                    {
                        toolStripComboBoxCommunicationMethod.Items.Add(tabString);

                        // Only entries actually added are logged as Added lines; duplicates pass
                        // silently.
                        strStatus = "Added " + tabString;
                        MainForm.g_BRIBERIOProgressForm.AddStatusMessage(MainForm.FormatSendingStatusMsg(strStatus));
                    }
                }

                foreach (ValleVo.DO_USB.DO_USBPrinterClassContext ParallelPortContext in g_ListOfDOParalellPrinterContext)
                {
                    // Driver-backed parallel printers are also DO_USBPrinterClassContext objects,
                    // so their entries take the same port-separator-name shape as USB ones.
                    tabString = ParallelPortContext.USBPortStr + PORT_NAME_SEPARATOR_STR + ParallelPortContext.PrinterNameStr;

                    if (toolStripComboBoxCommunicationMethod.Items.Contains(tabString) == false)
                    {
                        toolStripComboBoxCommunicationMethod.Items.Add(tabString);

                        strStatus = "Added " + tabString;
                        MainForm.g_BRIBERIOProgressForm.AddStatusMessage(MainForm.FormatSendingStatusMsg(strStatus));
                    }
                }

                bool bDetected;

                // A bare parallel port is listed only when no driver-backed parallel printer
                // already covers it, judged by whether that printer's USBPortStr contains the port
                // name.
                foreach (DO_ParallelContext ParallelPortContext in g_ListOfParallelPortContext)
                {
                    bDetected = false;

                    foreach (ValleVo.DO_USB.DO_USBPrinterClassContext Parallelcontext in g_ListOfDOParalellPrinterContext)
                    {
                        if (Parallelcontext.USBPortStr.Contains(ParallelPortContext.PortNameStr))
                        {
                            bDetected = true;
                            break;
                        }
                    }

                    if (bDetected == false)
                    {
                        // Bare ports are added under the port name alone, with no separator or
                        // printer name.
                        if (toolStripComboBoxCommunicationMethod.Items.Contains(ParallelPortContext.PortNameStr) == false)
                        {
                            toolStripComboBoxCommunicationMethod.Items.Add(ParallelPortContext.PortNameStr);

                            strStatus = "Added " + ParallelPortContext.PortNameStr;
                            MainForm.g_BRIBERIOProgressForm.AddStatusMessage(MainForm.FormatSendingStatusMsg(strStatus));
                        }
                    }
                }




                // CDC entries go through BuildPortNameForCDCPrinter, so every CDC item carries the
                // same method prefix and separator.
                foreach (DO_USBCDCClassContext cdcContext in g_ListOfDOCDCPrinterContext)
                {
                    tabString = BuildPortNameForCDCPrinter(cdcContext.PortName);

                    if (toolStripComboBoxCommunicationMethod.Items.Contains(tabString) == false)
                    {
                        toolStripComboBoxCommunicationMethod.Items.Add(tabString);

                        strStatus = "Added " + tabString;
                        MainForm.g_BRIBERIOProgressForm.AddStatusMessage(MainForm.FormatSendingStatusMsg(strStatus));
                    }
                }

                strStatus = GetTextFromResource("BRIBERIO_UPDATE_COMMUNCATION_CHANNEL_DONE");
                MainForm.g_BRIBERIOProgressForm.AddStatusMessage(MainForm.FormatSendingStatusMsg(strStatus));
            }
        }

        /// <summary>
        /// Returns silently while the worker is cancelling or busy, since RunWorkerAsync on a busy
        /// BackgroundWorker throws InvalidOperationException. Otherwise it closes an idle progress
        /// form, ties a fresh one to this worker and starts detection with no argument.
        /// </summary>
        private void DetectAvailablePrintersToolStripButton_Click(object sender, EventArgs e)
        {
            if (DectectAttachedPrintersBackgroundWorker.CancellationPending == true)
            {
                return;
            }
            else if (DectectAttachedPrintersBackgroundWorker.IsBusy == true)
            {
                return;
            }

            MainForm.ForceToCloseIdleProgressForm();

            string strStatus = GetTextFromResource("BRIBERIO_DETECT_PRINTER");
            MainForm.toolStripStatusLabelBRIBERIO.Text = strStatus;
            MainForm.PrepareProgressForm(strStatus, DectectAttachedPrintersBackgroundWorker);

            DectectAttachedPrintersBackgroundWorker.RunWorkerAsync();
        }

        private void fileExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag keeps a single explorer window open; this handler only ever sets it to
            // true.
            if (g_bPrinterFileExplorerPresent == false)
            {
                BRIBERIO_PrinterFileExplorerForm newform = new BRIBERIO_PrinterFileExplorerForm();

                newform.Show(this);

                g_bPrinterFileExplorerPresent = true;
            }
        }

        private void WIFICertificatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();

            // Shown modally, so this handler does not return until the loader closes.
            BRIBERIO_WIFICertificatesLoader newform = new BRIBERIO_WIFICertificatesLoader();

            newform.ShowDialog();
        }

        private void unlockPrinterFeaturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog opened with no printer state passed in.
            BRIBERIO_UnlockPrinterFeaturesForm newform = new BRIBERIO_UnlockPrinterFeaturesForm();

            newform.ShowDialog();
        }

        private String EncryptingCredentialInformation(string CmdStr)
        {
            return CmdStr;
        }

        private String DecryptingCredentialInformation(string CmdStr)
        {
            return CmdStr;
        }

        /// <summary>
        /// Asks for confirmation, then runs SetInputBackGroundWorker with the mode string as its
        /// argument. The busy and cancelling guards come before the dialog, so no prompt appears
        /// while a run is active.
        /// </summary>
        private void DPLModeToolStripButton_Click(object sender, EventArgs e)
        {
            if (SetInputBackGroundWorker.CancellationPending == true)
            {
                return;
            }
            else if (SetInputBackGroundWorker.IsBusy == true)
            {
                return;
            }

            MainForm.ForceToCloseIdleProgressForm();

            String ModeStr = "DPL";
            String ConfirmationStr;

            ConfirmationStr = GetTextFromResource("BRIBERIO_SET_INPUT_MODE_CONFIRMATION");
            // Placeholder {0} receives the mode name and {1} a newline.
            ConfirmationStr = string.Format(ConfirmationStr, ModeStr, "\n");

            if (MessageBox.Show(ConfirmationStr,
                                "Set Input Mode",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            string strStatus = GetTextFromResource("BRIBERIO_SET_INPUT_MODE");
            MainForm.toolStripStatusLabelBRIBERIO.Text = strStatus;
            MainForm.PrepareProgressForm(strStatus, SetInputBackGroundWorker);
            // The string travels as e.Argument to SetInputBackGroundWorker_DoWork, which forwards
            // it to SetInputMode as param.
            SetInputBackGroundWorker.RunWorkerAsync(ModeStr);
        }

        private void SetInputBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The helper receives SetInputMode as the work callback and e.Argument as the
            // parameter passed through to it.
            m_BackgroundWorkerHelper.DoWork(sender, e, SetInputMode, e.Argument);
        }

        private void SetInputBackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress and completion pass the same resource key, BRIBERIO_SET_INPUT_MODE_DONE, to
            // the helper.
            m_BackgroundWorkerHelper.ProgressChanged(sender, e, "BRIBERIO_SET_INPUT_MODE_DONE");
        }

        private void SetInputBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_BackgroundWorkerHelper.RunWorkerCompleted(sender, e, "BRIBERIO_SET_INPUT_MODE_DONE");
        }

        /// <summary>
        /// Each call builds a new BRIBERIO_SetInputMode instance and forwards all four arguments,
        /// including the ref command object, so any replacement made there reaches the caller.
        /// </summary>
        public void SetInputMode(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, Object param)
        {
            BRIBERIO_SetInputMode newform = new BRIBERIO_SetInputMode();

            newform.SetInputMode(sender, e, ref DLPCmds, param);
        }

        private void setInputModeToDPLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item and toolbar button share one path, guards and confirmation included.
            DPLModeToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// Appends one line per entry of table to Report, as title | name | configure command |
        /// allowed values, followed by a blank line. Rows come in Hashtable key order, which is not
        /// necessarily the order in which entries were inserted.
        /// </summary>
        private void GetDPLReport(String title, Hashtable table, ref List<string> Report)
        {
            StringBuilder strBuilder = new StringBuilder();

            foreach (String key in table.Keys)
            {
                CommandAttribute attribStep = table[key] as CommandAttribute;

                // Clean it up
                strBuilder.Remove(0, strBuilder.Length);

                switch (attribStep.DataType)
                {
                    // Enums prefer the key/value map, written as key:value pairs joined by
                    // semicolons. Without a map, the first and last Choices give a range, and with
                    // neither the text is ***UNKNOWN***.
                    case CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM:
                        {
                            if (attribStep.KeyValueMap != null)
                            {
                                foreach (string strKey in attribStep.KeyValueMap.Keys)
                                {
                                    strBuilder.Append(string.Format("{0}:{1};", strKey, attribStep.KeyValueMap[strKey]));
                                }

                                // Drops the trailing semicolon: a map of A to 1 and B to 2 builds
                                // A:1;B:2; and ends as A:1;B:2.
                                if (strBuilder[strBuilder.Length - 1] == ';')
                                {
                                    strBuilder.Remove(strBuilder.Length - 1, 1);
                                }
                            }
                            else if (attribStep.Choices != null && attribStep.Choices.Length > 0)
                            {
                                // Only the ends of Choices are shown, so Choices 0, 1, 2, 3
                                // becomes 0-3 whether or not the values in between are contiguous.
                                strBuilder.Append(string.Format("{0}-{1}", attribStep.Choices[0], attribStep.Choices[attribStep.Choices.Length - 1]));
                            }
                            else
                            {
                                strBuilder.Append("***UNKNOWN***");
                            }
                        }
                        break;

                    case CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING:
                        {
                            strBuilder.Append("<any valid string>");
                        }
                        break;

                    case CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY:
                        {
                            strBuilder.Append("<array of bytes>");
                        }
                        break;

                    // All other data types use the same range-or-UNKNOWN rule as enums without a
                    // map.
                    default:
                        {
                            if (attribStep.Choices != null && attribStep.Choices.Length > 0)
                            {
                                strBuilder.Append(string.Format("{0}-{1}", attribStep.Choices[0], attribStep.Choices[attribStep.Choices.Length - 1]));
                            }
                            else
                            {
                                strBuilder.Append("***UNKNOWN***");
                            }
                        }
                        break;
                }

                // A string entry under Media Label, for example, yields its title, its name, its
                // command text and the value column <any valid string>, separated by " | ".
                Report.Add(string.Format("{0} | {1} | {2} | {3}", title, attribStep.Name, attribStep.ConfigureCmdStr, strBuilder.ToString()));
            }

            Report.Add("");
        }

        /// <summary>
        /// Dumps every settings table of g_DPL_PrinterObject into a text report in call order.
        /// Several tables share a title, so rows from different dictionaries appear under the same
        /// heading.
        /// </summary>
        private void exportDPLObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> Report = new List<string>();
           
            GetDPLReport("Media Label", g_DPL_PrinterObject.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary, ref Report);
            GetDPLReport("System Settings", g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, ref Report);
            GetDPLReport("System Settings", g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary, ref Report);
            GetDPLReport("Print Control", g_DPL_PrinterObject.m_DPL_KcQQQ_ForPrintControl_Dictionary, ref Report);
            GetDPLReport("Sensor Calibration", g_DPL_PrinterObject.m_DPL_KcQQQ_ForSensorCalibration_Dictionary, ref Report);
            GetDPLReport("Miscelaneous", g_DPL_PrinterObject.m_DPL_KcQQQ_ForMisc_Dictionary, ref Report);
            GetDPLReport("RS232 Settings", g_DPL_PrinterObject.m_DPL_KcQQQ_ForRS232_Dictionary, ref Report);
            GetDPLReport("Avalanche", g_DPL_PrinterObject.m_DPL_KcQQQ_ForAvaEnabler_Dictionary, ref Report);
            GetDPLReport("Bluetooth Setting", g_DPL_PrinterObject.m_DPL_KcQQQ_ForBluetooth_Dictionary, ref Report);
            GetDPLReport("Auto Update", g_DPL_PrinterObject.m_DPL_KcQQQ_ForCU_Dictionary, ref Report);
            GetDPLReport("AirWatch", g_DPL_PrinterObject.m_DPL_KcQQQ_For_AirWatch_Dictionary, ref Report);
            GetDPLReport("Smart Battery", g_DPL_PrinterObject.m_DPL_KcQQQ_ForSmartBattery_Dictionary, ref Report);
            GetDPLReport("General Network", g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary, ref Report);
            GetDPLReport("Wired Ethernet Network", g_DPL_PrinterObject.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary, ref Report);
            GetDPLReport("Wireless General Network", g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary, ref Report);
            GetDPLReport("Desktop WIFI Configuration", g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary, ref Report);
            GetDPLReport("Desktop WIFI Configuration", g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary, ref Report);
            GetDPLReport("Desktop WIFI Configuration", g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary, ref Report);            
            GetDPLReport("WIFI", g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary, ref Report);
            GetDPLReport("WIFI", g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary, ref Report);
            GetDPLReport("WIFI", g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, ref Report);
            GetDPLReport("Honeywell Cloud Connectivity", g_DPL_PrinterObject.m_DPL_KcQQQ_ForHCC_Dictionary, ref Report);


            // The output is always data.txt under the apps config sub-folder of g_CommonDataPath;
            // WriteAllLines creates the file or overwrites the previous export.
            string fileName = Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);
            fileName = Path.Combine(fileName, "data.txt");

            string[] ReportStrArray = new string[Report.Count];

            int tabindex = 0;
            foreach (string str in Report)
            {
                ReportStrArray[tabindex++] = str;
            }

            File.WriteAllLines(fileName, ReportStrArray);
        }

        /// <summary>
        /// Warns which firmware levels the copy-file method supports, then opens
        /// BRIBERIO_BinaryFilesLoader with that same list, supplying a firmware version if the
        /// printer object has none.
        /// </summary>
        private void UpdatePrinterViaCopyFileMethod_Click(object sender, EventArgs e)
        {
            ForceToCloseIdleProgressForm();

            // Any boot or firmware download in progress stops the handler before any dialog
            // appears, although the idle progress form has already been closed.
            if (g_Boot1Download_Active || 
                g_Boot2Download_Active || 
                g_FirmwareDownload_Active == true)
            {
                return;
            }

            StringBuilder strBuilder = new StringBuilder();
            List<string> Report = new List<string>();
                                    
            Report.Add("-Savanna 4: support for Boot M 21.01, Firmware 19.07_0031, or newer;");
            Report.Add("-RL Series: supports  for Boot1 1.26, Boot2 2.26, Firmware 8.04.xxxx, or newer;");
            Report.Add("-E Class M3: supports for Firmware 9.04, or newer;");
            Report.Add("-I Class M2: supports for Firmware 10.04, or newer;");
            Report.Add("-M Class M3: supports for Firmware 11.04, or newer;");
            Report.Add("-S Class M2: supports for Firmware 12.04, or newer;{0}");

            strBuilder.Append("NOTE:  This method supports only the following firmwares:\n");

            foreach (string report in Report)
            {
                strBuilder.Append(report);
                strBuilder.Append("\n");
            }

            strBuilder.Append("\n\nClick\tOK to continue; or\n\tCancel to abort");

            // Only Cancel aborts; OK continues to the loader.
            if (MessageBox.Show(strBuilder.ToString(),
                                Application.ProductName,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }

            // The loader receives the same Report list that was shown in the notice.
            BRIBERIO_BinaryFilesLoader updateForm = new BRIBERIO_BinaryFilesLoader(Report);

            // The version comes from the current printer object; null or empty triggers the extra
            // question below.
            updateForm.PrinterFirmwareVersion = g_DPL_PrinterObject.PrinterVersion;

            if (updateForm.PrinterFirmwareVersion == null || updateForm.PrinterFirmwareVersion.Length == 0)
            {
                // The resource text takes a newline for {0} and a tab for {1}.
                DialogResult ret = MessageBox.Show(string.Format(GetTextFromResource("BRIBERIO_UPDATE_BIN_VIA_STREAMING_HARDWARE_CONFIRMATION"), "\n", "\t"),
                                    Application.ProductName,
                                    MessageBoxButtons.YesNoCancel,
                                    MessageBoxIcon.Question);

                // Cancel aborts, Yes substitutes a fixed version text, and No continues with the
                // empty version left as it was.
                if (ret == DialogResult.Cancel)
                {
                    return;
                }
                else if (ret == DialogResult.Yes)
                {
                    // we simply set a "bogus version # to let the tool compare
                    // with Savanna 4 (newest model), if this does not match, then
                    // we know its old printer types
                    updateForm.PrinterFirmwareVersion = @"VER: SAV4, 19.07_0000 0006 Nov 14 2016; xAVR_VER: F.16.10. 5";
                }
            }

            updateForm.ShowDialog();
        }

        /// <summary>
        /// Opens today's log in Notepad. The name is the current culture's short date with every
        /// slash turned into an underscore, then an underscore and BRIBERIO_LOG_FILENAME; a culture
        /// that writes dates with dots or dashes has nothing replaced.
        /// </summary>
        private void viewLogFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Place in Note pad to open file
            string loaFileName = DateTime.Now.ToShortDateString().Replace('/', '_') + "_" + MainForm.BRIBERIO_LOG_FILENAME;

            string tabfilepath = Path.Combine(MainForm.g_CommonDataPath, loaFileName);

            // With UseShellExecute false, Notepad.exe starts directly with the path as its
            // argument; Close and Dispose release only this Process object and leave Notepad
            // running.
            System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
            myProcess.StartInfo.FileName = "Notepad.exe";
            myProcess.StartInfo.Arguments = tabfilepath;
            myProcess.StartInfo.UseShellExecute = false;
            myProcess.StartInfo.WorkingDirectory = MainForm.g_CommonDataPath;

            myProcess.Start();
            myProcess.Close();
            myProcess.Dispose();
        }

        private void uSBTestingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads whatever the printer returns on the USB virtual port of the global
            // g_BRIBERIO_USBPrinterClassContext and shows it unchanged in a message box, on the
            // calling thread.
            String retStr = RawPrinterHelper.ReadFromPrinterUSBVirtualPort(g_BRIBERIO_USBPrinterClassContext);

            MessageBox.Show(retStr, Application.ProductName);
        }
    }
}
