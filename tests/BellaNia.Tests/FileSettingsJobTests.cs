using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BellaNia.Tests
{
    // File (Open, Save As, View Log File, Exit) and Settings (RS232, TCP/IP, Options, Save Settings), the connection combo.
    public class FileSettingsJobTests
    {
        /// <summary>
        /// GetMethod finds public and non-public instance methods by name only, so a missing name
        /// ends in a NullReferenceException and an overloaded one in an AmbiguousMatchException. An
        /// exception thrown inside the method arrives wrapped in a TargetInvocationException.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Runs open while a timer drives the modal dialog of type T it opens.</summary>
        static void WithDialog<T>(Action open, Action<T> drive) where T : Form
        {
            // This is the Windows Forms timer, so it ticks on the UI thread. It keeps ticking
            // inside the message loop a modal dialog runs while open() blocks. It has to be
            // started before open() for that reason.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    // Stopped before drive runs, so later ticks cannot call drive again while it
                    // is still working. If no modal T appears, the timer simply runs until open()
                    // returns.
                    timer.Stop();
                    drive(dialog);
                }
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        [Fact]
        public void SaveAsThenOpenGivesTheSameValuesAndPassPhrase()
        {
            // A fresh folder per run, so a.cfg is the only file the open dialog can list and
            // Items[0] is that file.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string saved, version;
                using (var window = new MainWindow())
                {
                    // Refused before a Query (no firmware information): no file is made.
                    WithDialog<Form>(() => Call(window.Form, "SaveConfigurationToConfigFile", Path.Combine(folder, "a.cfg"), "Save As"), box => box.Close());
                    Assert.False(File.Exists(Path.Combine(folder, "a.cfg")));
                    window.Query();
                    // The space and colon in the pass phrase test that the file keeps such
                    // characters intact.
                    window.Form.g_DPL_PrinterObject.m_Passphrase = "my pass: phrase";
                    saved = window.Form.g_DPL_PrinterObject.BuildKcConfigurationCmd(false, false);
                    version = window.Form.g_DPL_PrinterObject.PrinterVersion;
                    Call(window.Form, "SaveConfigurationToConfigFile", Path.Combine(folder, "a.cfg"), "Save As");
                    // Saving must leave the pass phrase in memory unchanged.
                    Assert.Equal("my pass: phrase", window.Form.g_DPL_PrinterObject.m_Passphrase);
                }
                // The pass phrase must not be in the file as plain text, yet it has to come back
                // on Open.
                Assert.DoesNotContain("my pass", File.ReadAllText(Path.Combine(folder, "a.cfg")));
                using (var window = new MainWindow())
                {
                    window.Query();
                    // Points the open dialog's file list at the temporary folder.
                    window.Form.AppsSettings.PrinterConfigFilesFolderStr = folder;
                    WithDialog<BRIBERIO_OpenForm>(() => window.Click("openToolStripMenuItem_Click"), open =>
                    {
                        var list = (ListView)open.Controls.Find("ConfigFilesListView", true)[0];
                        list.Items[0].Selected = true;
                        open.IncludeSensorCalibrationDataCheckBox.Checked = true;
                        Call(open, "OpenConfigFileButton_Click", null, EventArgs.Empty);
                    });
                    BRIBERIO_DPL_PrinterObject printer = window.Form.g_DPL_PrinterObject;
                    Assert.Equal("my pass: phrase", printer.m_Passphrase);
                    // After Open, the configuration command must match the one built before the
                    // save, character for character.
                    Assert.Equal(saved, printer.BuildKcConfigurationCmd(false, false));
                    Assert.Equal(version, printer.PrinterVersion);
                    // The key and date are expected not to be restored from the file.
                    Assert.Equal("N/A", printer.PrinterKey);
                    Assert.Equal("", printer.PrinterDateTime);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ViewLogFileOpensTodaysLogInNotepad()
        {
            string bin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // A shell script named Notepad.exe stands in for the editor. It writes its
                // arguments to Notepad.exe.arg beside itself. It needs chmod and the ':' PATH
                // separator, so this test runs only on a Unix-like system.
                File.WriteAllText(Path.Combine(bin, "Notepad.exe"), "#!/bin/sh\necho \"$*\" > \"$0.arg\"\n");
                Process.Start("chmod", "+x " + Path.Combine(bin, "Notepad.exe")).WaitForExit();
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                using (var window = new MainWindow())
                {
                    window.Query();
                    window.Click("viewLogFileToolStripMenuItem_Click");
                    string arg = Path.Combine(bin, "Notepad.exe.arg");
                    // The process starts asynchronously. The length check also covers the file
                    // existing before echo has written to it.
                    MainWindow.WaitFor(() => File.Exists(arg) && File.ReadAllText(arg).Length > 0, 5000);
                    string log = File.ReadAllText(arg).Trim();
                    // The name follows the current culture's short date with '/' replaced by '_'.
                    // For example, 1/2/2024 gives 1_2_2024_BRIBERIO.log.
                    Assert.Equal(Path.Combine(window.Form.g_CommonDataPath, DateTime.Now.ToShortDateString().Replace('/', '_') + "_BRIBERIO.log"), log);
                    // The Query above must have logged the KcQQQ command.
                    Assert.Contains("KcQQQ", File.ReadAllText(log));
                }
            }
            finally
            {
                // PATH belongs to the whole process, so it is restored even when an assertion
                // fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
            }
        }

        /// <summary>Starts the program again, as Program.Main does, on the settings files left by the last run.</summary>
        static BRIBERIO Restart()
        {
            // Settings are read by the constructor, so they stay readable after the immediate
            // Dispose.
            var form = new BRIBERIO(null, null);
            form.Dispose();
            return form;
        }

        static void Choose(MainWindow window, string method)
        {
            // Setting SelectedItem raises the combo's selection events, just as a user choice
            // would. Choosing the item that is already selected raises nothing.
            window.Field<ToolStripComboBox>("toolStripComboBoxCommunicationMethod").SelectedItem = method;
        }

        static string StatusBar(MainWindow window)
        {
            return window.Field<ToolStripStatusLabel>("toolStripStatusLabelCommunication").Text;
        }

        [Fact]
        public void ExitSavesTheChosenConnection()
        {
            using (var window = new MainWindow())
            {
                Choose(window, "RS232");
                window.Click("exitToolStripMenuItem_Click");
                // Exit must close the form, which is when the choice is written.
                Assert.True(window.Form.IsDisposed);
                Assert.Equal("RS232", Restart().AppsSettings.CommunicationMethodStr);
            }
        }

        [Fact]
        public void Rs232DialogBaudRateIsInTheSerialSettingsAfterARestart()
        {
            using (var window = new MainWindow())
            {
                WithDialog<ValleVo.DO_RS232.DO_RS232ConfigForm>(() => window.Click("rS232ToolStripMenuItem_Click"), rs232 =>
                {
                    ((ComboBox)rs232.Controls.Find("BaudRateComboBox", true)[0]).SelectedItem = 19200;
                    Call(rs232, "OKButton_Click", null, EventArgs.Empty);
                });
                Choose(window, "RS232");
                // The baud rate appears in the status bar only once RS232 is the chosen
                // connection.
                Assert.Contains(": 19200,", StatusBar(window));
                Assert.Equal(19200, Restart().BRIBERIOSerialPort.BaudRate);
            }
        }

        [Fact]
        public void TcpIpDialogPointsQueryAtTheGivenPort()
        {
            using (var window = new MainWindow())
            {
                // The port starts wrong, so the later successful Query proves that the port typed
                // into the dialog is the one used.
                window.Form.g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber = 1;
                WithDialog<ValleVo.DO_TCPIP.DO_TCPIPConfigForm>(() => window.Click("TCPIPToolStripMenuItem_Click"), tcp =>
                {
                    tcp.Controls.Find("TCPIPPortTextBox", true)[0].Text = window.Printer.Port.ToString();
                    Call(tcp, "OKButton_Click", null, EventArgs.Empty);
                });
                var saved = new ValleVo.DO_TCPIP.DO_TCPIPContext();
                saved.DeSerializeTCPIPConfiguration(Path.Combine(MainWindow.ConfigFolder, "DOCPTCPIPPortSettings.xml"));
                // The cast makes both arguments uint, so xUnit compares the values and not an int
                // against a uint.
                Assert.Equal((uint)window.Printer.Port, saved.TCPIPPortNumber);
                Assert.Contains("127.0.0.1:" + window.Printer.Port, StatusBar(window));
                window.Query();
                Assert.StartsWith("VER: I4212e", window.Form.g_DPL_PrinterObject.PrinterVersion);
            }
        }

        [Fact]
        public void OptionsChangeIsStillThereAfterExitAndARestart()
        {
            using (var window = new MainWindow())
            {
                WithDialog<BRIBERIO_ApplicationSettingOptionsForm>(() => window.Click("optionsToolStripMenuItem_Click"), options =>
                {
                    options.DataBlockSize = "2048";
                    options.ControlCodeMode = "2";
                    Call(options, "OKButton_Click", null, EventArgs.Empty);
                });
                Assert.Contains("Control Code: " + ValleVo.DO_DPL_CommandTypes.ControlCodeStrs[2], StatusBar(window));
                // The commands go out with the chosen STX and CR (^ ~ | of alternate-2).
                Assert.Equal("~v|", ValleVo.DO_DPL_CommandTypes.STX_GetPrinter_Version_Command_Str);
                // Exit is what writes the options, so Restart sees them only after it.
                window.Click("exitToolStripMenuItem_Click");
                BRIBERIO again = Restart();
                Assert.Equal("2048", again.AppsSettings.BlockDataSizeStr);
                // 5E and 7E are the hexadecimal ASCII codes of ^ and ~.
                Assert.Equal(new[] { "2", "5E", "7E" }, new[] { again.AppsSettings.ControlCodeMode, again.AppsSettings.SOHValueStr, again.AppsSettings.STXValueStr });
            }
        }

        [Fact]
        public void SaveSettingsWritesTheAppAndSerialSettings()
        {
            using (var window = new MainWindow())
            {
                Choose(window, "RS232");
                window.Form.g_Selected_RS232_PortName = "/dev/ttyS3";
                window.Click("SaveSettingsToolStripMenuItem_Click");
                BRIBERIO again = Restart();
                Assert.Equal("RS232", again.AppsSettings.CommunicationMethodStr);
                Assert.Equal("/dev/ttyS3", again.BRIBERIOSerialPort.PortName);
            }
        }

        [Fact]
        public void ChoosingAConnectionShowsItAndDetectionFindsNoneHere()
        {
            using (var window = new MainWindow(pty: true))
            {
                window.Form.g_Selected_RS232_PortName = window.Printer.PtyPath;
                Choose(window, "RS232");
                // 9600 is the baud rate shown when nothing has been set.
                Assert.StartsWith("(" + window.Printer.PtyPath + ": 9600,", StatusBar(window));
                Choose(window, "TCPIP");
                Assert.StartsWith("(TCPIP: 127.0.0.1:" + window.Printer.Port + ")", StatusBar(window));
                ToolStripComboBox combo = window.Field<ToolStripComboBox>("toolStripComboBoxCommunicationMethod");
                // The Update entry starts detection on a background worker. The assertion waits
                // until that worker is done.
                Choose(window, "Update_Available_Connections_For_Printer");
                MainWindow.WaitFor(() => !window.Field<System.ComponentModel.BackgroundWorker>("DectectAttachedPrintersBackgroundWorker").IsBusy);
                // No printer is detected here, so the list keeps only its three fixed entries.
                Assert.Equal(new[] { "Update_Available_Connections_For_Printer", "RS232", "TCPIP" }, combo.Items.Cast<string>());
            }
        }

        [Fact]
        public void QueryOverRs232FillsTheTreeAsOverTcpIp()
        {
            using (var window = new MainWindow(pty: true))
            {
                // The first Query goes over TCP/IP. Its command and top tree nodes become the
                // reference that the RS232 Query must reproduce exactly.
                window.Query();
                string overTcp = window.Form.g_DPL_PrinterObject.BuildKcConfigurationCmd(false, false);
                string[] treeOverTcp = window.Field<TreeView>("treeViewBRIBERIO").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
                window.Form.g_Selected_RS232_PortName = window.Printer.PtyPath;
                Choose(window, "RS232");
                window.Query();
                BRIBERIO_DPL_PrinterObject printer = window.Form.g_DPL_PrinterObject;
                Assert.StartsWith("VER: I4212e", printer.PrinterVersion);
                Assert.Equal("SN0000123", printer.GetPrinterSerialNumber());
                Assert.Equal(overTcp, printer.BuildKcConfigurationCmd(false, false));
                Assert.Equal(treeOverTcp, window.Field<TreeView>("treeViewBRIBERIO").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
            }
        }
    }
}
