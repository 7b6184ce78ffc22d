/*
 * Drives the main window's Tools menu, toolbar and diagnostic dialogs through reflection, then
 * checks each effect by querying the printer over TCP directly. Private controls and click
 * handlers are reached by name through Get and Press, so renaming one breaks a test at run time
 * rather than at compile time. A click that opens a modal dialog blocks the test thread, so
 * OnDialogs is always armed before that click, and its timer answers each dialog from inside the
 * dialog's own message loop. Ask opens a connection of its own and collects the raw reply text
 * that the asserts compare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BellaNia.Forms;
using ValleVo.DO_TCPIP;
using Xunit;

namespace BellaNia.Tests
{
    // The Tools menu, toolbar and Printer Diagnostic jobs against the stand-in printer.
    public class ToolsJobTests
    {
        /// <summary>
        /// Includes non-public instance members, since the handlers and controls under test are
        /// private fields and methods of the forms.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static T Get<T>(object o, string field)
        {
            // A missing field name makes GetField return null and GetValue throw, and a field of
            // another type throws InvalidCastException; either shows up as a failing test.
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        static void Press(object o, string handler)
        {
            // Passes a null sender and EventArgs.Empty as the event arguments; the handler runs
            // synchronously on the test thread, so one that shows a modal dialog blocks here until
            // that dialog closes.
            o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        static void WaitFor(BackgroundWorker worker)
        {
            // Pumps the messages still queued once the worker stops, so work posted back to the UI
            // thread when the worker finished runs before the test asserts.
            MainWindow.WaitFor(() => !worker.IsBusy);
            Application.DoEvents();
        }

        /// <summary>Acts on each modal dialog in turn as it opens (a MessageBox or a dialog form).</summary>
        static void OnDialogs(params Action<Form>[] steps)
        {
            // Steps are used in order, one for each modal form found, so their order must match
            // the order in which the dialogs open.
            var queue = new Queue<Action<Form>>(steps);
            // A dialog stays in OpenForms until it has fully closed, so without this list the next
            // tick would find the same form again and spend a second step on it.
            var done = new List<Form>();
            // A WinForms Timer ticks on the UI thread even while a modal dialog runs its own loop,
            // which is how the steps reach dialogs opened by a blocking click.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // LastOrDefault picks the newest unhandled modal form, so a dialog opened from
                // inside another dialog is answered before its parent.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !done.Contains(x));
                if (f == null) return;
                done.Add(f);
                queue.Dequeue()(f);
                // Once the steps run out the timer stops, and any later dialog stays open; a step
                // that opens a further dialog arms its own OnDialogs call, as the Bluetooth
                // address and unlock tests do.
                if (queue.Count == 0) timer.Stop();
            };
            timer.Start();
        }

        /// <summary>
        /// Setting DialogResult on a form shown modally closes it and makes ShowDialog return that
        /// result.
        /// </summary>
        static readonly Action<Form> OK = f => f.DialogResult = DialogResult.OK;

        /// <summary>Sends bytes straight to the stand-in and returns what it answers within half a second.</summary>
        static string Ask(MainWindow window, string command)
        {
            using (var client = new TcpClient("127.0.0.1", window.Printer.Port))
            {
                // The read loop ends when no bytes arrive within 500 ms (Read then throws
                // IOException, caught below) or when the printer closes the connection, so a reply
                // is whatever arrived before the first pause.
                client.ReceiveTimeout = 500;
                NetworkStream stream = client.GetStream();
                // Escapes such as \x01 and \x02 each become one byte under ASCII.
                byte[] bytes = Encoding.ASCII.GetBytes(command);
                stream.Write(bytes, 0, bytes.Length);
                var reply = new StringBuilder();
                var buffer = new byte[8192];
                try
                {
                    int n;
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0) reply.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                catch (IOException)
                {
                }
                // Empty when the printer sent nothing before the timeout.
                return reply.ToString();
            }
        }

        // The three Tools menu items send Z, F and T (the printer counts each kind).
        [Fact]
        public void PrintConfigurationFormFeedAndTestLabelReachThePrinter()
        {
            // The expected counts of 1 in the assert below rely on the printer's counters starting
            // at zero for each new window.
            using (var window = new MainWindow())
            {
                window.Click("printConfigurationToolStripMenuItem_Click");
                window.Click("printFormFeedToolStripMenuItem_Click");
                window.Click("printATestLabelToolStripMenuItem_Click");
                // Each item comes on a connection of its own, which the stand-in may read after this one.
                MainWindow.WaitFor(() => Ask(window, "\x01" + "a").Contains("PRINTED configuration label 1, test label 1, form feed 1\r\n"), 10000);
            }
        }

        // Refresh lists the stand-in's files; Delete removes the checked one.
        [Fact]
        public void FileExplorerListsAndDeletesAFile()
        {
            using (var window = new MainWindow())
            {
                // Stores a label named LBL1 on the printer before the explorer opens, so that
                // Refresh has a file to list and Delete has one to remove.
                Ask(window, "\x02L\rD11\r1911A0000000000HELLO\rsDLBL1\r");
                window.Click("fileExplorerToolStripMenuItem_Click");
                // The explorer is read from the static field rather than from OpenForms.
                BRIBERIO_PrinterFileExplorerForm explorer = BRIBERIO.g_PrinterFileExplorerForm;
                var worker = Get<BackgroundWorker>(explorer, "ExplorerBackgroundWorker");
                Press(explorer, "RefreshButton_Click");
                WaitFor(worker);
                // Files are the children of the tree's top-level nodes; Single fails if no file
                // name, or more than one, starts with LBL1.
                TreeNode file = Get<TreeView>(explorer, "FilesTreeView").Nodes.Cast<TreeNode>()
                    .SelectMany(m => m.Nodes.Cast<TreeNode>()).Single(n => n.Text.StartsWith("LBL1"));
                file.Checked = true;
                // Delete asks for confirmation in a modal dialog, so the OK step is armed before
                // the press.
                OnDialogs(OK);
                Press(explorer, "DeleteButton_Click");
                WaitFor(worker);
                // The deletion is checked both on the printer, through a direct file query, and in
                // the tree, which must have no file left.
                Assert.DoesNotContain("LBL1", Ask(window, "\x02Wet*\r"));
                Assert.Empty(Get<TreeView>(explorer, "FilesTreeView").Nodes.Cast<TreeNode>().SelectMany(m => m.Nodes.Cast<TreeNode>()));
                explorer.Close();
                // Closing the explorer must clear the main form's presence flag.
                Assert.False(window.Form.g_bPrinterFileExplorerPresent);
            }
        }

        static BRIBERIO_PrinterDiagnosticForm OpenDiagnostic(MainWindow window)
        {
            window.Click("printerDiagnosticToolStripMenuItem_Click");
            // Last picks the newest diagnostic form; the click returns with the form open, so the
            // form is not shown modally.
            return Application.OpenForms.OfType<BRIBERIO_PrinterDiagnosticForm>().Last();
        }

        // A typed command repeated twice and a predefined one; replies in the list, and in the log file once asked.
        [Fact]
        public void DiagnosticConsoleSendsRepeatsAndLogs()
        {
            using (var window = new MainWindow())
            {
                BRIBERIO_PrinterDiagnosticForm form = OpenDiagnostic(window);
                var console = Get<BRIBERIO_DiagnosticUserControl>(form, "BRIBERIODiagnosticUserControl");
                var worker = Get<BackgroundWorker>(form, "PrinterDiagnosticBackgroundWorker");
                // Copy with no line to copy copies nothing
                Press(console, "CopyLogToClipBoardButton_Click");
                // The log path is read before any send: with logging off the file must not exist
                // after the first send, and with logging on it must hold the reply after Done.
                string log = Get<TextBox>(console, "DiagnoseLogFileTextBox").Text;
                Get<CheckBox>(console, "LogResultToFileCheckBox").Checked = false;
                Get<ComboBox>(console, "CommandComboBox").Text = "<STX>Z";
                Get<CheckBox>(console, "AppendSuffixCheckBox").Checked = true;
                Get<CheckBox>(console, "RepeatCheckBox").Checked = true;
                // With Repeat checked and a count of 2, the command goes out twice, so the counter
                // box shows 2 and the printer counts two labels.
                Get<ComboBox>(console, "CounterNumberComboBox").Text = "2";
                Press(form, "SendButton_Click");
                WaitFor(worker);
                Assert.Equal("2", Get<TextBox>(console, "RepeatedCounterTextBox").Text);
                Assert.Contains("LABELS 2", Ask(window, "\x01" + "a"));
                Assert.False(File.Exists(log));

                // The predefined entry includes its description after the colon, and the reply
                // must still start with the version text.
                Get<ComboBox>(console, "CommandComboBox").Text = "<STX>v: Get Firmware Version";
                Get<CheckBox>(console, "RepeatCheckBox").Checked = false;
                Get<CheckBox>(console, "LogResultToFileCheckBox").Checked = true;
                Press(form, "SendButton_Click");
                WaitFor(worker);
                Assert.Contains(Get<ListBox>(console, "ResultListBox").Items.Cast<string>(), l => l.StartsWith("VER: I4212e"));
                Press(form, "DoneButton_Click");
                // The log is read only after Done, so this passes only if the reply has reached
                // the file by then.
                Assert.Contains("VER: I4212e", File.ReadAllText(log));
            }
        }

        // The stand-in's clock shows the date and time set.
        [Fact]
        public void SetDateTimeSetsThePrinterClock()
        {
            using (var window = new MainWindow())
            {
                BRIBERIO_PrinterDiagnosticForm form = OpenDiagnostic(window);
                var when = new DateTime(2030, 5, 6, 7, 8, 0);
                // Two dialogs open in order: the picker, whose value is set before OK, then a
                // second one closed with OK.
                OnDialogs(f => { Get<DateTimePicker>(f, "DateTimePicker").Value = when; OK(f); }, OK);
                Press(form, "SetDateTimeButton_Click");
                Assert.StartsWith("1050620300708126", Ask(window, "\x02" + "B\r"));
            }
        }

        // The next query shows the new serial number.
        [Fact]
        public void SetSerialNumberChangesItOnThePrinter()
        {
            using (var window = new MainWindow())
            {
                BRIBERIO_PrinterDiagnosticForm form = OpenDiagnostic(window);
                // The serial is typed in lower case and the assert expects it back in upper case.
                OnDialogs(f => { ((BRIBERIO_GetSerialNumberForm)f).SerialNumberStr = "sn4242"; OK(f); }, OK);
                Press(form, "SetSerialButton_Click");
                // The value is checked from the printer object after Query, not from the dialog.
                window.Query();
                Assert.Equal("SN4242", window.Form.g_DPL_PrinterObject.GetPrinterSerialNumber());
            }
        }

        // The dialogs take no empty serial number and no Bluetooth address but 12 hex digits.
        [Fact]
        public void DialogsRefuseAnEmptySerialNumberAndAMalformedAddress()
        {
            using (var serial = new BRIBERIO_GetSerialNumberForm())
            using (var address = new BRIBERIO_SETBDAddressForm())
            {
                // The dialogs are built but never shown; the buttons' Enabled state must follow
                // each text change.
                Button ok = Get<Button>(serial, "OKButton"), send = Get<Button>(address, "SendButton");
                TextBox text = Get<TextBox>(address, "BDAddressTextBox");
                serial.SerialNumberStr = "SN1";
                text.Text = "0019B8123456";
                Assert.True(ok.Enabled && send.Enabled);
                // A serial of only spaces counts as empty, and G is not a hex digit, so both
                // buttons must be disabled.
                serial.SerialNumberStr = "  ";
                text.Text = "0019B812345G";
                Assert.False(ok.Enabled || send.Enabled);
            }
        }

        // The Bluetooth address the dialog sends is the printer's in the next query.
        [Fact]
        public void SetBDAddressChangesItOnThePrinter()
        {
            using (var window = new MainWindow())
            {
                BRIBERIO_PrinterDiagnosticForm form = OpenDiagnostic(window);
                // The address dialog has no OK step here; the nested OnDialogs is armed first
                // because Send opens a modal dialog of its own.
                OnDialogs(f =>
                {
                    Get<TextBox>(f, "BDAddressTextBox").Text = "0019b8123456";
                    OnDialogs(OK);
                    Press(f, "SendButton_Click");
                });
                Press(form, "SetBDAddrButton_Click");
                window.Query();
                BRIBERIO_DPL_PrinterObject printer = window.Form.g_DPL_PrinterObject;
                // Typed in lower case and expected in upper case under key "13" of the Bluetooth
                // dictionary.
                Assert.Equal("0019B8123456", printer.GetValueFromDictionarybyKey(printer.m_DPL_KcQQQ_ForBluetooth_Dictionary, "13"));
            }
        }

        // A Guardian printer with auto calibration enabled; the button shows and the stand-in's reply is reported as passed.
        [Fact]
        public void EmptyCalibrationReportsThePrinterResult()
        {
            using (var window = new MainWindow(model: "GUARDIAN"))
            {
                // The configuration is sent before Query, so the window's view of the printer
                // includes it when the diagnostic form decides whether to show the button.
                Ask(window, "\x02KcACE;\r");
                window.Query();
                BRIBERIO_PrinterDiagnosticForm form = OpenDiagnostic(window);
                Button button = Get<Button>(form, "EmptyCalibrationForAutoCalibrationModeButton");
                Assert.True(button.Visible);
                string shown = null;
                // The first dialog is a confirmation; the second is the result, whose text is
                // captured from msgbox_text before it is closed.
                OnDialogs(OK, f => { shown = Get<string>(f, "msgbox_text"); OK(f); });
                button.PerformClick();
                Assert.Equal(BRIBERIO.GetTextFromResource("BRIBERIO_CALIBRATION_EMPTY_CALIBRATION_FOR_AUTO_MODE_PASSED"), shown);
            }
        }

        // The monitor shows the stand-in's paused flag.
        [Fact]
        public void MonitorShowsThePrinterStatus()
        {
            using (var window = new MainWindow())
            {
                // Pauses the printer first, so the monitor has a Yes to show.
                Ask(window, "\x01" + "B");
                window.Click("monitorPrinterStatusToolStripMenuItem_Click");
                var monitor = Application.OpenForms.OfType<BRIBERIO_MonitorPrinterStatusForm>().Last();
                // Row 5 is the paused row; its value column stays empty until the monitor's first
                // poll, which is waited for for up to 10 seconds.
                ListViewItem paused = Get<ListView>(monitor, "StatusListView").Items[5];
                MainWindow.WaitFor(() => paused.SubItems[1].Text != "", 10000);
                Assert.Equal("Yes", paused.SubItems[1].Text);
                monitor.Close();
            }
        }

        [Fact]
        public void PingOfTheLoopbackAddressGetsReplies()
        {
            using (var window = new MainWindow())
            {
                window.Click("iCMPPingToolStripMenuItem_Click");
                DO_ICMP_Ping_Form ping = Application.OpenForms.OfType<DO_ICMP_Ping_Form>().Last();
                // The ping runs with the form's default settings and must report three replies out
                // of three.
                Press(ping, "StartPingButton_Click");
                WaitFor(Get<BackgroundWorker>(ping, "PingBackgroundWorker"));
                Assert.Contains(Get<ListBox>(ping, "PingResultListBox").Items.Cast<string>(), l => l.Contains("Sent = 3, Received = 3"));
                ping.Close();
            }
        }

        // The key is read from the printer; the code goes out and the printer refuses it (its extended status counts refusals).
        [Fact]
        public void UnlockSendsTheCodeThePrinterRefuses()
        {
            using (var window = new MainWindow())
            {
                string key = null;
                // The key label is read when the dialog opens; after Send the dialog is closed
                // with Cancel so that the menu click returns.
                OnDialogs(f =>
                {
                    key = Get<Label>(f, "PrinterKeyLabel").Text;
                    Get<TextBox>(f, "UnlockCodeTextBox").Text = "123456";
                    OnDialogs(OK);
                    Press(f, "SendButton_Click");
                    f.DialogResult = DialogResult.Cancel;
                });
                window.Click("unlockPrinterFeaturesToolStripMenuItem_Click");
                Assert.Equal("{Printer Key: 7F3A-19C2-5D08}", key);
                // The extended status counts the refused code.
                Assert.Contains("UNLOCK CODES REFUSED 1", Ask(window, "\x01" + "a"));
            }
        }

        // The reset clears the paused state.
        [Fact]
        public void ResetRestartsThePrinter()
        {
            using (var window = new MainWindow())
            {
                Ask(window, "\x01" + "B");
                OnDialogs(OK);
                window.Click("ResetToolStripButton_Click");
                // The reply expected once the reset has cleared the pause.
                Assert.Equal("NNNNNNNN\r", Ask(window, "\x01" + "A"));
            }
        }

        // The toolbar button turns the radio off; the printer and the toolbar label show it.
        [Fact]
        public void RadioButtonTurnsTheRadioOff()
        {
            using (var window = new MainWindow())
            {
                // Query first, so the window knows the radio's current state before the toggle.
                window.Query();
                OnDialogs(OK);
                window.Click("toolStripRadioPowerStateButton_Click");
                // The toggle runs on a worker, and the label is only checked after that worker is
                // done.
                WaitFor(window.Field<BackgroundWorker>("SetRadioPowerStateBackgroundWorker"));
                Assert.Contains("RADIO OFF", Ask(window, "\x02K8\r"));
                Assert.Equal("Radio is off", window.Field<ToolStripLabel>("toolStripRadioPowerStateLabel").Text);
            }
        }
    }
}
