using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ValleVo;
using Xunit;

namespace BellaNia.Tests
{
    // Settings sent to the printer from the dialogs and the tree pages.
    public class SendSettingsJobTests
    {
        /// <summary>Answers each modal form (message boxes included) once, from the loop that shows it.</summary>
        sealed class Answerer : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 50 };
            readonly HashSet<Form> done = new HashSet<Form>();

            public Answerer(Action<Form> answer)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && done.Add(f)).ToList())
                    {
                        answer(f);
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        static void Call(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Types into a control as the keyboard does: a WM_CHAR message for each character.</summary>
        static void Type(Control control, string text)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char c in text)
            {
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
            }
        }

        /// <summary>Sends cmd straight to the stand-in; with a reply end, reads the reply up to it.</summary>
        static string Direct(MainWindow window, string cmd, char end = '\0')
        {
            using (var client = new TcpClient("127.0.0.1", window.Printer.Port))
            {
                NetworkStream stream = client.GetStream();
                byte[] bytes = Encoding.GetEncoding(28591).GetBytes(cmd);
                stream.Write(bytes, 0, bytes.Length);
                var reply = new StringBuilder();
                int ch;
                while (end != '\0' && (ch = stream.ReadByte()) >= 0 && ch != end)
                {
                    reply.Append((char)ch);
                }
                return reply.ToString();
            }
        }

        static string KcQQQ(MainWindow window)
        {
            return Direct(window, "\x02KcQQQ\r\n", '\r');
        }

        /// <summary>Selects a page as a click in the tree does and returns its user control.</summary>
        static T Page<T>(MainWindow window, string node) where T : UserControl
        {
            var page = (BRIBERIOGenericConfigurePrinterTreeNode)window.Form.treeViewBRIBERIO.Nodes[0].Nodes[node];
            window.Form.treeViewBRIBERIO.SelectedNode = page;
            Application.DoEvents();
            return (T)page.m_BasedUserControl;
        }

        static DataGridViewRow Row(DataGridView grid, string key)
        {
            return grid.Rows.Cast<DataGridViewRow>().First(r => ((CommandAttribute)r.Tag).ConfigureCmdStr == key);
        }

        static void SetNewValue(DataGridView grid, string key, string value)
        {
            Row(grid, key).Cells["New-Value-Column"].Value = value;
        }

        /// <summary>The page's Send button, as the user presses it.</summary>
        static void Send(MainWindow window)
        {
            window.Click("btnSend_Click");
            MainWindow.WaitFor(() => !window.Field<BackgroundWorker>("SendBackgroundWorker").IsBusy);
            Application.DoEvents();
        }

        /// <summary>
        /// Opens a Tools menu dialog through its menu handler; set() fills it in, its Set button is
        /// pressed (Yes to the question) and the dialog is closed when its worker has ended.
        /// </summary>
        static void ToolsDialog(MainWindow window, string handler, string worker, Action<Form> set)
        {
            using (new Answerer(f =>
            {
                FieldInfo field = f.GetType().GetField(worker, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field == null)
                {
                    f.DialogResult = DialogResult.Yes;
                    return;
                }
                set(f);
                ((BackgroundWorker)field.GetValue(f)).RunWorkerCompleted += (s, e) => f.DialogResult = DialogResult.Cancel;
                // Pressed after this tick: Mono's timer does not tick again while its handler runs.
                f.BeginInvoke((Action)Find<Button>(f, "SetButton").PerformClick);
            }))
            {
                window.Click(handler);
            }
        }

        [Fact]
        public void SetNewValuesSendsTheCheckedNewValues()
        {
            using (var window = new MainWindow())
            {
                window.Query();
                SetNewValue(Page<BRIBERIO_DataGridViewUserControl>(window, "MediaLabelSettings").dataGridView, "ML", "600");
                ToolsDialog(window, "sendCurrentSettingsToolStripMenuItem_Click", "SetCurrentSettingBackgroundWorker",
                    f => Find<ComboBox>(f, "SetCurrentSettingOptionComboBox").SelectedIndex = 3);
                Assert.Contains(";ML600;", KcQQQ(window));
            }
        }

        // Send on a page of the generic send path; the next query shows the sent value.
        [Fact]
        public void SendOfTheSensorCalibrationPageSetsThePrintersValue()
        {
            using (var window = new MainWindow())
            {
                window.Query();
                DataGridView grid = Page<BRIBERIO_SensorCalibrationUserControl>(window, "SensorCalibration").dataGridView;
                Assert.Equal("100", ((CommandAttribute)Row(grid, "PV").Tag).Value);
                SetNewValue(grid, "PV", "120");
                Send(window);
                Assert.Contains(";PV120;", KcQQQ(window));
                window.Query();
                grid = Page<BRIBERIO_SensorCalibrationUserControl>(window, "SensorCalibration").dataGridView;
                Assert.Equal("120", ((CommandAttribute)Row(grid, "PV").Tag).Value);
            }
        }

        // Send on the RS232 page over the RS232 link: the PC port follows the printer to parity Even
        // and 7 data bits, the serial settings file keeps them, and the next query runs on them.
        [Fact]
        public void SendOfTheRs232PageOverRs232MovesThePcPortAlong()
        {
            using (var window = new MainWindow(pty: true))
            using (new Answerer(f => f.DialogResult = DialogResult.OK))
            {
                window.Form.g_Selected_RS232_PortName = window.Printer.PtyPath;
                window.Field<ToolStripComboBox>("toolStripComboBoxCommunicationMethod").SelectedItem = "RS232";
                window.Query();
                DataGridView grid = Page<BRIBERIO_DataGridViewUserControl>(window, "RS232").dataGridView;
                SetNewValue(grid, "SPAp", "Even");
                SetNewValue(grid, "SPAD", "7");
                Send(window);
                Assert.Contains(";SPApE;SPAD7;", KcQQQ(window));
                var saved = new System.IO.Ports.SerialPort();
                ValleVo.DO_RS232.DO_SerializeSerialPort.LoadSerialConfiguration(saved, window.Form.BRIBERIO_SERIAL_PORT_CONFIG_FULL_FILENAME);
                Assert.Equal(System.IO.Ports.Parity.Even, saved.Parity);
                Assert.Equal(7, saved.DataBits);
                window.Query();
                grid = Page<BRIBERIO_DataGridViewUserControl>(window, "RS232").dataGridView;
                Assert.Equal("Even", ((CommandAttribute)Row(grid, "SPAp").Tag).Value);
            }
        }

        // Send on the WIFI page (its own send path): a WPA/WPA2-PSK pass phrase.
        [Fact]
        public void SendOfTheWifiPageSetsThePassPhrase()
        {
            using (var window = new MainWindow())
            {
                window.Query();
                var wifi = Page<BRIBERIO_WIFISettingUserControl>(window, "WIFISettings");
                wifi.WPA_WPA2_AuthenticationRadioButton.Checked = true;
                SetNewValue(wifi.SpecificWPA_WPA2AuthenticationSettingDataGridView, "42", "WPA/WPA2-PSK");
                BRIBERIO_WPA_WPA2_PSK_ParamUserControl psk = wifi.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param;
                Assert.True(psk.Visible);
                psk.PassPhraseCheckBox.Checked = true;
                psk.PassPhraseTextBox.Text = "secret phrase";
                Send(window);
                string reply = KcQQQ(window);
                Assert.Contains("42,2:", reply);
                Assert.Contains("47,'secret phrase':", reply);
                window.Query();
                wifi = Page<BRIBERIO_WIFISettingUserControl>(window, "WIFISettings");
                Assert.Equal("WPA/WPA2-PSK", ((CommandAttribute)Row(wifi.SpecificWPA_WPA2AuthenticationSettingDataGridView, "42").Tag).Value);

                // WEP with a checked key left empty is sent
                wifi.WEPAuthenticationRadioButton.Checked = true;
                wifi.m_WEPUserControl.WEPKey1CheckBox.Checked = true;
                Send(window);
                Assert.Contains("42,0:", KcQQQ(window));
            }
        }

        // The settings grids under Mono: the status icon reaches its image cell as an image; the New
        // Value editor is the combo box with the setting's choices, shows a value that is none of them,
        // opens with it selected so that typing replaces it, and refuses a text that is not a number
        // (a message, the printer's value back, nothing taken).
        [Fact]
        public void SettingsGridShowsStatusImagesAndTheChoiceEditor()
        {
            bool refused = false;
            using (var window = new MainWindow())
            using (new Answerer(f => { refused = true; f.DialogResult = DialogResult.OK; }))
            {
                Direct(window, "\x02KcML777;\r\n");
                window.Query();
                DataGridView grid = Page<BRIBERIO_DataGridViewUserControl>(window, "MediaLabelSettings").dataGridView;
                DataGridViewRow row = Row(grid, "ML");
                Assert.IsAssignableFrom<System.Drawing.Image>(row.Cells["Status-Column"].FormattedValue);
                grid.CurrentCell = row.Cells["New-Value-Column"];
                Assert.True(grid.BeginEdit(true));
                var editor = Assert.IsType<BRIBERIODataGridViewComboBoxEditingControl>(grid.EditingControl);
                Assert.Equal(((CommandAttribute)row.Tag).Choices, editor.Items.Cast<string>());
                Assert.Equal("777", editor.Text);
                Type(editor, "12x");
                Assert.Equal("12x", editor.Text);
                Assert.False(grid.EndEdit());
                Assert.True(refused);
                Assert.Equal("777", editor.Text);
                Assert.Equal("777", row.Cells["New-Value-Column"].Value);
                Assert.False(((CommandAttribute)row.Tag).Binclude);
            }
        }

        [Fact]
        public void SetDefaultSettingsRestoresTheFirmwareDefaults()
        {
            using (var window = new MainWindow())
            {
                window.Query();
                Direct(window, "\x02KcML600;\r\n");
                ToolsDialog(window, "setDefaultSettingsToolStripMenuItem_Click", "SetDefaultSettingBackgroundWorker", f => { });
                Assert.Contains(";ML400;", KcQQQ(window));
            }
        }

        [Fact]
        public void SetInputModeSwitchesThePrinterToZpl()
        {
            using (var window = new MainWindow())
            {
                ToolsDialog(window, "setInputModeToolStripMenuItem_Click", "SetInputBackgroundWorker",
                    f => Find<ComboBox>(f, "InputModeComboBox").SelectedItem = "ZPL");
                Assert.Contains(";EM1;", KcQQQ(window));
            }
        }

        // The file is listed on the Memory Modules page and is what the factory-default restore brings back.
        [Fact]
        public void SaveSettingsToFlashStoresTheFactoryDefaultFile()
        {
            using (var window = new MainWindow())
            using (new Answerer(f =>
            {
                if (f is BRIBERIO_SavePrinterConfigureToFileForm)
                {
                    Find<TextBox>(f, "ConfigFilenameTextBox").Text = "MYCFG";
                    Find<CheckBox>(f, "SetFileAsFactoryDefaultCheckBox").Checked = true;
                    Find<Button>(f, "OKButton").PerformClick();
                }
                else
                {
                    f.DialogResult = DialogResult.OK;
                }
            }))
            {
                Direct(window, "\x02KcML500;\r\n");
                window.Click("SaveSettingsToFlashToolStripMenuItem_Click");
                window.Query();
                DataGridView files = Page<BRIBERIO_MemoryModulesUserControl>(window, "MemoryModules").FileListDataGridView;
                Assert.Contains(files.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Filename-Column"].Value == "MYCFG" && (string)r.Cells["FileType-Column"].Value == "Configuration(C)");
                Direct(window, "\x02KcML600;\r\n\x02KF2\r\n");
                Assert.Contains(";ML500;", KcQQQ(window));
            }
        }

        [Fact]
        public void DhcpUserClassGoesToTheWirelessNetworkPage()
        {
            using (var window = new MainWindow())
            using (new Answerer(f =>
            {
                Find<RichTextBox>(f, "DataRichTextBox").Text = "abc";
                Call(f, "AddUserDataInstanceButton_Click");
                Find<Button>(f, "OKButton").PerformClick();
            }))
            {
                window.Query();
                var page = Page<BRIBERIO_NetworkSettingUserControl>(window, "WirelessGeneralNetworkSettings");
                Call(page, "DHCPOptionButton_Click");
                Send(window);
                Assert.Contains("31,M\u0004\u0003abc:", KcQQQ(window), StringComparison.Ordinal);
            }
        }

        [Fact]
        public void ToggleInputModesForAutoAreChosenAndSent()
        {
            using (var window = new MainWindow())
            using (new Answerer(f =>
            {
                var modes = Find<CheckedListBox>(f, "InputModesCheckedListBox");
                modes.SetItemChecked(0, true);
                modes.SetItemChecked(2, true);
                Find<Button>(f, "OKButton").PerformClick();
            }))
            {
                window.Query();
                DataGridView grid = Page<BRIBERIO_DataGridViewUserControl>(window, "SystemSettings").dataGridView;
                SetNewValue(grid, "AT", DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode[0]);
                Assert.Equal("DPL, or CPCL (5 : 0x0005)", ((CommandAttribute)Row(grid, "AT").Tag).NewValue);
                SetNewValue(grid, "4", "M2");  // an XY text of two characters goes out whole
                Send(window);
                string reply = KcQQQ(window);
                Assert.Contains(";AT5;", reply);
                Assert.Contains("4,'M2'", reply);
            }
        }
    }
}
