// Test helper: the program's main window as Program.Main makes it, with its TCP/IP settings file
// pointing at a stand-in printer; menu handlers are called as the menu calls them.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ValleVo.DO_TCPIP;
using ValleVo.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BellaNia.Tests
{
    public sealed class MainWindow : IDisposable
    {
        public readonly StandInHelper Printer;
        public readonly BRIBERIO Form;

        /// <summary>The AppConfigs folder the main window reads its settings files from.</summary>
        public static string ConfigFolder
        {
            get { return Path.Combine(Application.CommonAppDataPath, "AppConfigs"); }
        }

        /// <summary>
        /// The user's own settings files (stubs/start and the program keep theirs in the same folder) are set
        /// aside before the first window and put back when the test run ends.
        /// </summary>
        static MainWindow()
        {
            string aside = ConfigFolder + ".user";
            if (Directory.Exists(ConfigFolder) && !Directory.Exists(aside))
            {
                Directory.Move(ConfigFolder, aside);
            }
            EventHandler restore = (sender, e) =>
            {
                if (Directory.Exists(aside))
                {
                    if (Directory.Exists(ConfigFolder))
                    {
                        Directory.Delete(ConfigFolder, true);
                    }
                    Directory.Move(aside, ConfigFolder);
                }
            };
            AppDomain.CurrentDomain.DomainUnload += restore;
            AppDomain.CurrentDomain.ProcessExit += restore;
        }

        public MainWindow(bool pty = false, string model = null)
        {
            Printer = new StandInHelper(pty, model);
            Directory.CreateDirectory(ConfigFolder);
            foreach (string file in Directory.GetFiles(ConfigFolder))
            {
                File.Delete(file);
            }
            new DO_TCPIPContext { IPAddressStr = "127.0.0.1", TCPIPPortNumber = (uint)Printer.Port }
                .SerializeTCPIPConfiguration(Path.Combine(ConfigFolder, "DOCPTCPIPPortSettings.xml"));
            // As Application.Run does: worker events come back on this thread (xunit's context would run them on the pool).
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new BRIBERIO(null, null);
            // Other runs share the settings folder and may have rewritten the file before the window read it.
            Form.g_BRIBERIO_TCPIPContextInformation.IPAddressStr = "127.0.0.1";
            Form.g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber = (uint)Printer.Port;
            Form.Show();
        }

        /// <summary>Calls a click handler of the main window, as its menu item or button does.</summary>
        public void Click(string handler)
        {
            typeof(BRIBERIO).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(Form, new object[] { null, EventArgs.Empty });
        }

        public T Field<T>(string name)
        {
            return (T)typeof(BRIBERIO).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>Runs the message loop until done() holds, as the program's loop would.</summary>
        public static void WaitFor(Func<bool> done, int milliseconds = 60000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Application.DoEvents();
                Thread.Sleep(20);
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    throw new TimeoutException();
                }
            }
        }

        /// <summary>Runs Query (Tools > Query Printer Configuration) and waits for it to end.</summary>
        public void Query()
        {
            Click("QueryToolStripMenuItem_Click");
            WaitFor(() => !Field<System.ComponentModel.BackgroundWorker>("QueryBackgroundWorker").IsBusy);
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
            Printer.Dispose();
        }
    }
}
