using System;
using System.IO;
using BellaNia;
using Xunit;

namespace BellaNia.Tests
{
    /// <summary>
    /// BRIBERIOAppSettings as the main window uses it: LoadAppSettings at start-up,
    /// SaveAppSettings on Options > OK, Save Settings and Exit.
    /// </summary>
    public class AppSettingsTests
    {
        [Fact]
        public void SavedSettingsAreLoadedBackByTheNextStart()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_BRIBERIOAppSettings.xml");
            try
            {
                BRIBERIOAppSettings before = new BRIBERIOAppSettings();
                before.LoadAppSettings(file);
                before.ControlCodeMode = "3";
                before.SOHValueStr = "5E";
                before.STXValueStr = "7E";
                before.BlockDataSizeStr = "4096";
                before.PrinterResetDelayStr = "20000";
                before.AutoCloseProgressFormStr = "True";
                before.PrinterConfigFilesFolderStr = Path.GetTempPath();
                before.CommunicationMethodStr = "USB001-->Label Printer";
                before.SaveAppSettings();

                BRIBERIOAppSettings after = new BRIBERIOAppSettings();
                after.LoadAppSettings(file);

                Assert.Equal("3", after.ControlCodeMode);
                Assert.Equal("5E", after.SOHValueStr);
                Assert.Equal("7E", after.STXValueStr);
                Assert.Equal("0D", after.CRValueStr);
                Assert.Equal(4096, Convert.ToInt32(after.BlockDataSizeStr));
                Assert.Equal(20000, Convert.ToInt32(after.PrinterResetDelayStr));
                Assert.True(Convert.ToBoolean(after.AutoCloseProgressFormStr));
                Assert.Equal(Path.GetTempPath(), after.PrinterConfigFilesFolderStr);
                Assert.Equal("USB001-->Label Printer", after.CommunicationMethodStr);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FirstStartWithoutFileUsesWorkingDefaults()
        {
            BRIBERIOAppSettings settings = new BRIBERIOAppSettings();
            settings.LoadAppSettings(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "BRIBERIOAppSettings.xml"));

            Assert.Equal(new[] { "01", "02", "0D", "1B" },
                         new[] { settings.SOHValueStr, settings.STXValueStr, settings.CRValueStr, settings.ESCValueStr });
            Assert.True(Convert.ToInt32(settings.BlockDataSizeStr) > 0);
            Convert.ToInt32(settings.TransmissionDelayStr);
            Convert.ToInt32(settings.SwitchingBaudRateDelayStr);
            Assert.True(Convert.ToInt32(settings.PrinterResetDelayStr) >= 1000);
            Assert.False(Convert.ToBoolean(settings.AutoCloseProgressFormStr));
            Assert.False(string.IsNullOrEmpty(settings.CommunicationMethodStr));
        }
    }
}
