using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BellaNia.Tests
{
    // Boot loader, firmware loader, Wi-Fi certificates, file streaming, drag and drop, recovery.
    public class LoaderJobTests
    {
        static readonly Encoding L1 = Encoding.GetEncoding(28591);

        static uint Crc32(byte[] d)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte b in d)
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
            }
            return ~c;
        }

        static string Hex(string text, int bytes)
        {
            return string.Concat(L1.GetBytes(text.PadRight(bytes, '\0')).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// A file as DO_BinFileContext reads it: signature, 8-hex header length, 14 8-hex fields, type, version, date,
        /// time, platform word (architecture 1.0, platform R), flags, spare area, header CRC-32, then the image in ASCII85.
        /// </summary>
        static byte[] BinFile(string signature, string type, string version, byte[] image)
        {
            var a85 = new StringBuilder();
            for (int i = 0; i < image.Length; i += 4)
            {
                uint v = (uint)(image[i] << 24 | image[i + 1] << 16 | image[i + 2] << 8 | image[i + 3]);
                var g = new char[5];
                for (int k = 4; k >= 0; k--, v /= 85) g[k] = (char)('!' + v % 85);
                a85.Append(g);
            }
            uint crc = Crc32(image);
            var h = new StringBuilder();
            foreach (uint v in new uint[] { (uint)a85.Length, (uint)image.Length, (uint)image.Length, Crc32(L1.GetBytes(a85.ToString())), crc, crc, 0, 0, 0, 0, 0, 0, 0, 0 })
                h.Append(v.ToString("X8"));
            h.Append(Hex(type, 8) + Hex(version, 24) + Hex("01/02/2025", 12) + Hex("12:00:00", 12) + "10020000" + new string('0', 120));
            string head = signature + ((h.Length + 8) / 2 + 12).ToString("X8") + h;
            return L1.GetBytes(head + Crc32(L1.GetBytes(head)).ToString("X8") + a85);
        }

        /// <summary>A boot image with its header at the given offset: entry, RAM start, type at +8, version at +16.</summary>
        static byte[] BootImage(string type, string version, int size, int at = 0)
        {
            var image = new byte[size];
            L1.GetBytes(type).CopyTo(image, at + 8);
            L1.GetBytes(version).CopyTo(image, at + 16);
            return image;
        }

        /// <summary>An M-Boot image: boot ROM header (entry in I-RAM, barker 0xB1, no DCD), its own header at 0x578 for architecture 1.0, platform R.</summary>
        static byte[] MBootImage(string version)
        {
            var image = BootImage("M-BOOT", version, 4096, 0x578);
            BitConverter.GetBytes(0x78003A10u).CopyTo(image, 0);
            image[4] = 0xB1;
            image[0x578 + 64] = 0x10;
            image[0x578 + 65] = 2;
            return image;
        }

        static string TempFile(string name, byte[] data)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name), data);
            return Path.Combine(folder, name);
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Drops one file on a control, the data held as an X11 drop holds it (string[] under FileDrop).</summary>
        static void Drop(object form, string handler, object control, string file)
        {
            Call(form, handler, control, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        static void Use(MainWindow window, string method)
        {
            window.Field<ToolStripComboBox>("toolStripComboBoxCommunicationMethod").SelectedItem = method;
        }

        /// <summary>The main window on the given connection (the settings folder is shared, so the stand-in's port is set again).</summary>
        static MainWindow Window(string method)
        {
            var window = new MainWindow(method == "RS232");
            window.Form.g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber = (uint)window.Printer.Port;
            if (window.Printer.PtyPath != null) window.Form.g_Selected_RS232_PortName = window.Printer.PtyPath;
            Use(window, method);
            window.Form.AppsSettings.SwitchingBaudRateDelayStr = "100";
            window.Form.AppsSettings.PrinterResetDelayStr = "3000";
            window.Form.AppsSettings.TransmissionDelayStr = "10";
            return window;
        }

        /// <summary>Answers OK to each message box (the confirmations and warnings) while it runs.</summary>
        static System.Windows.Forms.Timer AnsweringOk()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    f.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs a menu item of the main window that opens T modally, acts in it as a user does, then closes it.</summary>
        static void Dialog<T>(MainWindow window, string menu, Action<T> act) where T : Form
        {
            T dialog = null;
            Exception error = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try { act(dialog); }
                catch (Exception ex) { error = ex; }
                if (dialog.Visible) dialog.Close();
            };
            timer.Start();
            window.Click(menu);
            timer.Dispose();
            if (error != null) throw new TargetInvocationException(error);
            Assert.NotNull(dialog);
        }

        static string Log(MainWindow window)
        {
            return Get<TextBox>(window.Form.g_BRIBERIOProgressForm, "StatusMessageTextBox").Text;
        }

        /// <summary>Sends one command straight to the stand-in over TCP/IP and returns its answer.</summary>
        static string Ask(MainWindow window, string command)
        {
            Thread.Sleep(200);  // the stand-in reads each connection on its own thread
            using (var client = new TcpClient("127.0.0.1", window.Printer.Port) { ReceiveTimeout = 2000 })
            {
                NetworkStream stream = client.GetStream();
                stream.Write(L1.GetBytes(command), 0, command.Length);
                var buffer = new byte[65536];
                var reply = new StringBuilder();
                do
                {
                    reply.Append(L1.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                    Thread.Sleep(300);
                }
                while (stream.DataAvailable);
                return reply.ToString();
            }
        }

        /// <summary>Tools > Download File > Boot Files...: choose in the dialog, press Send, wait for the loader.</summary>
        static void SendBootFiles(MainWindow window, Action<BRIBERIOBoot1Boot2LoaderForm> choose)
        {
            window.Form.AppsSettings.BlockDataSizeStr = "256";
            Dialog<BRIBERIOBoot1Boot2LoaderForm>(window, "Boot2ToolStripMenuItem_Click", loader =>
            {
                choose(loader);
                Get<Button>(loader, "SendBoot2LoaderFileButton").PerformClick();
                MainWindow.WaitFor(() => !window.Form.g_Boot2Download_Active);
            });
        }

        /// <summary>Firmware loader: the file typed in its box, then Send; waits for the loader.</summary>
        static void SendFirmware(MainWindow window, BRIBERIO_FirmwareLoaderForm loader, string file)
        {
            Get<ComboBox>(loader, "FirmwareFileComboBox").Text = file;
            Call(loader, "SendFirmwareLoaderFileButton_Click", null, EventArgs.Empty);
            MainWindow.WaitFor(() => !window.Form.g_FirmwareDownload_Active, 120000);
        }

        [Fact]
        public void BootFilesGoToThePrinterOverTheSerialLink()
        {
            using (var window = Window("RS232"))
            {
                string boot2 = TempFile("boot2.bin", BinFile("\x1B%-@HWFI", "BOOT 2", "02.20", BootImage("BOOT 2", "02.20", 600)));
                SendBootFiles(window, loader =>
                {
                    Drop(loader, "Boot2FileComboBox_DragDrop", Get<ComboBox>(loader, "Boot2FileComboBox"), boot2);
                    Get<CheckBox>(loader, "DownloadBoot2FileCheckBox").Checked = true;
                });
                Assert.Contains("V2'02.20'", Ask(window, "\x02KcQQQ\r"));

                // an image that fills its last block (2 x 256 bytes) is whole too
                string boot2Full = TempFile("boot2.bin", BinFile("\x1B%-@HWFI", "BOOT 2", "02.30", BootImage("BOOT 2", "02.30", 512)));
                SendBootFiles(window, loader =>
                {
                    Drop(loader, "Boot2FileComboBox_DragDrop", Get<ComboBox>(loader, "Boot2FileComboBox"), boot2Full);
                    Get<CheckBox>(loader, "DownloadBoot2FileCheckBox").Checked = true;
                });
                Assert.Contains("Read and sent completed: 512 of 512 bytes.", Log(window));
                Assert.Contains("V2'02.30'", Ask(window, "\x02KcQQQ\r"));

                // Managed flash: the M-Boot box shows in the window, and the printer runs the image, then keeps it
                string mboot = TempFile("mboot.bin", MBootImage("21.01"));
                SendBootFiles(window, loader =>
                {
                    Get<RadioButton>(loader, "ManagedFlashRadioButton").Checked = true;
                    var box = Get<GroupBox>(loader, "MBootGroupBox");
                    Assert.True(box.Visible && box.Bottom <= loader.ClientSize.Height, "M-Boot box " + box.Top + "-" + box.Bottom + " in a window " + loader.ClientSize.Height + " high");
                    Drop(loader, "MBootCombo_DragDrop", Get<ComboBox>(loader, "MBootCombo"), mboot);
                    Get<CheckBox>(loader, "MBootCheckBox").Checked = true;
                });
                Assert.Contains("M-Boot file downloaded", Log(window));
                Assert.DoesNotContain("Waiting up to 3000 seconds", Log(window));
                Assert.Contains("V2'21.01'", Ask(window, "\x02KcQQQ\r"));
            }
        }

        [Fact]
        public void FirmwareFileGoesToThePrinterOverTheSerialLink()
        {
            using (var window = Window("RS232"))
            using (AnsweringOk())
            {
                byte[] bad = BinFile("\x1B%-@HWFI", "App", "11.50_0005", new byte[4000]);
                bad[bad.Length - 10] ^= 1;  // the printer refuses an image whose CRC is wrong
                Dialog<BRIBERIO_FirmwareLoaderForm>(window, "firmwareToolStripMenuItem_Click", loader =>
                {
                    Get<CheckBox>(loader, "DownloadFirmwareFileCheckBox").Checked = true;
                    SendFirmware(window, loader, TempFile("bad.bin", bad));
                    Assert.Contains("Failed to send firmware file", Log(window));
                    Assert.DoesNotContain("File sent", Log(window));
                    SendFirmware(window, loader, TempFile("fw.bin", BinFile("\x1B%-@HWFI", "App", "11.20_0002", new byte[4000])));
                    Assert.Contains("Waiting up to 3 seconds...", Log(window));
                    Assert.Contains("Firmware file downloaded", Log(window));
                });
                Use(window, "TCPIP");
                window.Query();
                Assert.StartsWith("VER: I4212e, 11.20_0002", window.Form.g_DPL_PrinterObject.PrinterVersion);
            }
        }

        [Fact]
        public void WifiCertificatesAreStoredInThePrinterPerId()
        {
            using (var window = Window("TCPIP"))
            {
                Dialog<BRIBERIO_WIFICertificatesLoader>(window, "WIFICertificatesToolStripMenuItem_Click", loader =>
                {
                    Get<TextBox>(loader, "CACertificateTextBox").Text = TempFile("ca.cer", new byte[] { 0x30, 0x82, 0x01, 0x0A, 0x02 });
                    Get<CheckBox>(loader, "CACertificateCheckBox").Checked = true;
                    Get<TextBox>(loader, "ClientPrivateKeyTextBox").Text = TempFile("client.pem", L1.GetBytes("-----BEGIN PRIVATE KEY-----\nMIIB\n-----END PRIVATE KEY-----\n"));
                    Get<CheckBox>(loader, "ClientPrivateKeyCheckBox").Checked = true;
                    Get<TextBox>(loader, "ClientPrivateKeyPasswordTextBox").Text = "key pass";
                    Get<CheckBox>(loader, "ClientPrivateKeyPasswordCheckBox").Checked = true;
                    Call(loader, "SendFileButton_Click", null, EventArgs.Empty);
                    MainWindow.WaitFor(() => !Get<BackgroundWorker>(loader, "WIFICertificateLoaderBackgroundWorker").IsBusy);

                    // Property of an elliptic-curve certificate: its fields are shown and the key's type is said to be unsupported
                    Get<TextBox>(loader, "CACertificateTextBox").Text = TempFile("ec.cer", Convert.FromBase64String(
                        "MIIBbzCCARWgAwIBAgIUUTZZvsuttAJAs791uvgQUhRNNcMwCgYIKoZIzj0EAwIwDTELMAkGA1UEAwwCZWMwHhcNMjYxMjE3MTc1MDE2WhcNMjcwMTE2MTc1MDE2WjANMQswCQYDVQQDDAJlYzBZMBMGByqGSM49AgEGCCqGSM49AwEHA0IABDyVJZjBm0nPUiPvxDVngDBiMPKmCxCcUQdiQcu2/+Rx4jTdV36f9ByzYNY7JBPanbNoSC/saqqAD8mcKQ/4fCOjUzBRMB0GA1UdDgQWBBRd4/DHrn4Vo0NY/YX5id/d4eHriTAfBgNVHSMEGDAWgBRd4/DHrn4Vo0NY/YX5id/d4eHriTAPBgNVHRMBAf8EBTADAQH/MAoGCCqGSM49BAMCA0gAMEUCIQDL6+ueJi7rJ6ckyiRlrzG5a1ERmzAEPKQr735n87OP9wIgPiN8YR7CNWMdD+MJ4EXrpPYJSx5D1tFMGgsaBE48FQM="));
                    object[] shown = null;
                    using (AnsweringOk())
                    using (var viewer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        viewer.Tick += (s, e) =>
                        {
                            Form v = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DO_CertificateViewerForm");
                            if (v == null) return;
                            shown = Get<DataGridView>(v, "CertificateDataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray();
                            v.Close();
                        };
                        viewer.Start();
                        Call(loader, "CACertPropertyButton_Click", null, EventArgs.Empty);
                    }
                    Assert.Contains("Public Key", shown);
                });
                Assert.Contains("CERTIFICATES 1,5,6", Ask(window, "\x02K8\r"));
            }
        }

        [Fact]
        public void FirmwareFileIsStreamedAsIsOverTcpIp()
        {
            using (var window = Window("TCPIP"))
            using (AnsweringOk())
            {
                window.Query();
                window.Form.AppsSettings.FirmwareFileStr = TempFile("fw.bin", BinFile("\x1B%-@HWFI", "App", "11.30_0003", new byte[4000]));
                Dialog<BRIBERIO_BinaryFilesLoader>(window, "UpdatePrinterViaCopyFileMethod_Click", loader =>
                {
                    Get<CheckBox>(loader, "FirmwareFileCheckBox").Checked = true;
                    Call(loader, "SendFirmwareLoaderFileButton_Click", Get<Button>(loader, "SendFirmwareLoaderFileButton"), EventArgs.Empty);
                    MainWindow.WaitFor(() => !window.Form.g_FirmwareDownload_Active);
                });
                window.Query();
                Assert.StartsWith("VER: I4212e, 11.30_0003", window.Form.g_DPL_PrinterObject.PrinterVersion);
            }
        }

        [Fact]
        public void DroppedFirmwareFileIsLoadedAndItsLoaderCloses()
        {
            using (var window = Window("TCPIP"))
            using (AnsweringOk())
            {
                Drop(window.Form, "splitContainerForConfigureTree_Panel2_DragDrop", null, TempFile("fw.bin", BinFile("\x1B%-@DOFI", "App", "11.40_0004", new byte[400])));
                MainWindow.WaitFor(() => !Application.OpenForms.OfType<BRIBERIO_FirmwareLoaderForm>().Any());
                Assert.Contains("Firmware file downloaded", Log(window));
                window.Query();
                Assert.StartsWith("VER: I4212e, 11.40_0004", window.Form.g_DPL_PrinterObject.PrinterVersion);
            }
        }

        [Fact]
        public void RecoverySendsABoot1FileThroughTheBootRom()
        {
            using (var window = Window("RS232"))
            using (AnsweringOk())
            {
                // The printer is stuck in its boot ROM: Boot1 was told to restart there.
                using (var serial = new FileStream(window.Printer.PtyPath, FileMode.Open, FileAccess.Write))
                {
                    foreach (string command in new[] { "\x02KgRB1\r", "{*}", "{IPL:\xAAU}" })
                    {
                        serial.Write(L1.GetBytes(command), 0, command.Length);
                        serial.Flush();
                        Thread.Sleep(1000);
                    }
                }
                Dialog<Forms.BRIBERIO_RecoverPrinterForm>(window, "recoverPrinterToolStripMenuItem_Click", recovery =>
                {
                    Get<TextBox>(recovery, "Boot1FileTextBox").Text = TempFile("boot1.bin", BinFile("\x1B%-@HWFI", "BOOT 1", "01.07", BootImage("BOOT 1", "01.07", 1280, 0x428)));
                    Call(recovery, "RecoverButton_Click", null, EventArgs.Empty);
                });
                MainWindow.WaitFor(() => !Application.OpenForms.OfType<BRIBERIOBoot1Boot2LoaderForm>().Any(), 120000);
                Use(window, "TCPIP");
                window.Query();
                Assert.Equal("'01.07'", window.Form.g_DPL_PrinterObject.GetPrinterBoot1VersionStr());
            }
        }

        [Fact]
        public void Boot2FileWithoutItsMarkIsRefusedBeforeThePrinterIsTouched()
        {
            using (var window = Window("RS232"))
            {
                string boot2 = TempFile("boot2.bin", BootImage("BOOT 3", "02.20", 600));
                SendBootFiles(window, loader =>
                {
                    Get<ComboBox>(loader, "Boot2FileComboBox").Text = boot2;
                    Get<CheckBox>(loader, "DownloadBoot2FileCheckBox").Checked = true;
                });
                Assert.Contains("Invalid Boot2 file.\nSelect a valid Boot2 file.", Log(window));
                Assert.Contains("V2'02.10'", Ask(window, "\x02KcQQQ\r"));
            }
        }
    }
}
