using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BellaNia.Tests
{
    // Jobs 1-9: File (Open, Save As, View Log File, Exit) and Settings (RS232, TCP/IP, Options, Save Settings), the connection combo.
    public class FileSettingsJobTests
    {
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Runs handler on the window while a timer drives the modal dialog of type T it opens.</summary>
        static void WithDialog<T>(MainWindow window, string handler, Action<T> drive) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog != null)
                {
                    timer.Stop();
                    drive(dialog);
                }
            };
            timer.Start();
            window.Click(handler);
            timer.Dispose();
        }

        [Fact]
        public void SaveAsThenOpenGivesTheSameValuesAndPassPhrase()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string saved;
                using (var window = new MainWindow())
                {
                    window.Query();
                    window.Form.g_DPL_PrinterObject.m_Passphrase = "my pass: phrase";
                    saved = window.Form.g_DPL_PrinterObject.BuildKcConfigurationCmd(false, false);
                    Call(window.Form, "SaveConfigurationToConfigFile", Path.Combine(folder, "a.cfg"), "Save As");
                    Assert.Equal("my pass: phrase", window.Form.g_DPL_PrinterObject.m_Passphrase);
                }
                Assert.DoesNotContain("my pass", File.ReadAllText(Path.Combine(folder, "a.cfg")));
                using (var window = new MainWindow())
                {
                    window.Form.AppsSettings.PrinterConfigFilesFolderStr = folder;
                    WithDialog<BRIBERIO_OpenForm>(window, "openToolStripMenuItem_Click", open =>
                    {
                        var list = (ListView)open.Controls.Find("ConfigFilesListView", true)[0];
                        list.Items[0].Selected = true;
                        open.IncludeSensorCalibrationDataCheckBox.Checked = true;
                        Call(open, "OpenConfigFileButton_Click", null, EventArgs.Empty);
                    });
                    BRIBERIO_DPL_PrinterObject printer = window.Form.g_DPL_PrinterObject;
                    Assert.Equal("my pass: phrase", printer.m_Passphrase);
                    Assert.Equal(saved, printer.BuildKcConfigurationCmd(false, false));
                    Assert.Equal("N/A", printer.PrinterKey);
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
                File.WriteAllText(Path.Combine(bin, "Notepad.exe"), "#!/bin/sh\necho \"$*\" > \"$0.arg\"\n");
                Process.Start("chmod", "+x " + Path.Combine(bin, "Notepad.exe")).WaitForExit();
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                using (var window = new MainWindow())
                {
                    window.Query();
                    window.Click("viewLogFileToolStripMenuItem_Click");
                    string arg = Path.Combine(bin, "Notepad.exe.arg");
                    MainWindow.WaitFor(() => File.Exists(arg) && File.ReadAllText(arg).Length > 0, 5000);
                    string log = File.ReadAllText(arg).Trim();
                    Assert.Equal(Path.Combine(window.Form.g_CommonDataPath, DateTime.Now.ToShortDateString().Replace('/', '_') + "_BRIBERIO.log"), log);
                    Assert.Contains("KcQQQ", File.ReadAllText(log));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
            }
        }
    }
}
