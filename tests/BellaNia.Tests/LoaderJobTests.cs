using System;
using System.Collections.Generic;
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
    // Jobs 29-34: boot loader, firmware loader, Wi-Fi certificates, file streaming, drag and drop, recovery.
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

        /// <summary>Answers OK to each modal box (the confirmations) while it runs.</summary>
        static System.Windows.Forms.Timer AnsweringOk()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) f.DialogResult = DialogResult.OK; };
            timer.Start();
            return timer;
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

        static void SendBoot2(MainWindow window, string file)
        {
            window.Form.AppsSettings.Boot2FileStr = file;
            window.Form.AppsSettings.BlockDataSizeStr = "256";
            using (var loader = new BRIBERIOBoot1Boot2LoaderForm(false))
            {
                loader.Show();
                Get<CheckBox>(loader, "DownloadBoot2FileCheckBox").Checked = true;
                Call(loader, "SendBoot2LoaderFileButton_Click", null, EventArgs.Empty);
                MainWindow.WaitFor(() => !window.Form.g_Boot2Download_Active);
            }
        }

        [Fact]
        public void Boot2FileGoesToThePrinterOverTheSerialLink()
        {
            using (var window = Window("RS232"))
            {
                SendBoot2(window, TempFile("boot2.bin", BinFile("\x1B%-@HWFI", "BOOT 2", "02.20", BootImage("BOOT 2", "02.20", 600))));
                Use(window, "TCPIP");
                window.Query();
                Assert.Equal("'02.20'", window.Form.g_DPL_PrinterObject.GetPrinterBoot2VersionStr());
            }
        }

        [Fact]
        public void FirmwareFileGoesToThePrinterOverTcpIp()
        {
            using (var window = Window("TCPIP"))
            {
                window.Form.AppsSettings.FirmwareFileStr = TempFile("fw.bin", BinFile("\x1B%-@DOFI", "App", "11.20_0002", new byte[4000]));
                using (var loader = new BRIBERIO_FirmwareLoaderForm(false))
                {
                    loader.Show();
                    Get<CheckBox>(loader, "DownloadFirmwareFileCheckBox").Checked = true;
                    Call(loader, "SendFirmwareLoaderFileButton_Click", null, EventArgs.Empty);
                    MainWindow.WaitFor(() => !window.Form.g_FirmwareDownload_Active);
                }
                window.Query();
                Assert.StartsWith("VER: I4212e, 11.20_0002", window.Form.g_DPL_PrinterObject.PrinterVersion);
            }
        }

        [Fact]
        public void WifiCertificatesAreStoredInThePrinterPerId()
        {
            using (var window = Window("TCPIP"))
            using (var loader = new BRIBERIO_WIFICertificatesLoader())
            {
                loader.Show();
                Get<TextBox>(loader, "CACertificateTextBox").Text = TempFile("ca.cer", new byte[] { 0x30, 0x82, 0x01, 0x0A, 0x02 });
                Get<CheckBox>(loader, "CACertificateCheckBox").Checked = true;
                Get<TextBox>(loader, "ClientPrivateKeyTextBox").Text = TempFile("client.pem", L1.GetBytes("-----BEGIN PRIVATE KEY-----\nMIIB\n-----END PRIVATE KEY-----\n"));
                Get<CheckBox>(loader, "ClientPrivateKeyCheckBox").Checked = true;
                Get<TextBox>(loader, "ClientPrivateKeyPasswordTextBox").Text = "key pass";
                Get<CheckBox>(loader, "ClientPrivateKeyPasswordCheckBox").Checked = true;
                Call(loader, "SendFileButton_Click", null, EventArgs.Empty);
                MainWindow.WaitFor(() => !Get<BackgroundWorker>(loader, "WIFICertificateLoaderBackgroundWorker").IsBusy);
                Assert.Contains("CERTIFICATES 1,5,6", Ask(window, "\x02K8\r"));
            }
        }

        [Fact]
        public void FirmwareFileIsStreamedAsIsOverTcpIp()
        {
            using (var window = Window("TCPIP"))
            {
                window.Form.AppsSettings.FirmwareFileStr = TempFile("fw.bin", BinFile("\x1B%-@HWFI", "App", "11.30_0003", new byte[4000]));
                using (var loader = new BRIBERIO_BinaryFilesLoader(new List<string>()) { PrinterFirmwareVersion = "VER: I4212e, 11.10_0001" })
                {
                    loader.Show();
                    Get<CheckBox>(loader, "FirmwareFileCheckBox").Checked = true;
                    Call(loader, "SendFirmwareLoaderFileButton_Click", Get<Button>(loader, "SendFirmwareLoaderFileButton"), EventArgs.Empty);
                    MainWindow.WaitFor(() => !window.Form.g_FirmwareDownload_Active);
                }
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
                var drop = new DataObject();
                drop.SetFileDropList(new System.Collections.Specialized.StringCollection { TempFile("fw.bin", BinFile("\x1B%-@DOFI", "App", "11.40_0004", new byte[400])) });
                Call(window.Form, "splitContainerForConfigureTree_Panel2_DragDrop", null, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                MainWindow.WaitFor(() => !Application.OpenForms.OfType<BRIBERIO_FirmwareLoaderForm>().Any());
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
                window.Form.AppsSettings.Boot1FileStr = TempFile("boot1.bin", BinFile("\x1B%-@HWFI", "BOOT 1", "01.07", BootImage("BOOT 1", "01.07", 1280, 0x428)));
                var recovery = new Forms.BRIBERIO_RecoverPrinterForm();
                recovery.Show();
                Call(recovery, "RecoverButton_Click", null, EventArgs.Empty);
                MainWindow.WaitFor(() => !Application.OpenForms.OfType<BRIBERIOBoot1Boot2LoaderForm>().Any());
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
                SendBoot2(window, TempFile("boot2.bin", BootImage("BOOT 3", "02.20", 600)));
                Assert.Contains("Invalid Boot2 file.\nSelect a valid Boot2 file.", Log(window));
                Assert.Contains("V2'02.10'", Ask(window, "\x02KcQQQ\r"));
            }
        }
    }
}
