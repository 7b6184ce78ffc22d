using System;
using System.IO;
using BellaNia;
using Xunit;

namespace BellaNia.Tests
{
    /// <summary>
    /// BRIBERIOAppSettings as the main window loads it at start-up, on a first start with no settings file
    /// (saving and loading back are in the Options, Save Settings and Exit job tests).
    /// </summary>
    public class AppSettingsTests
    {
        [Fact]
        public void FirstStartWithoutFileUsesWorkingDefaults()
        {
            BRIBERIOAppSettings settings = new BRIBERIOAppSettings();
            settings.LoadAppSettings(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "BRIBERIOAppSettings.xml"));

            Assert.Equal(new[] { "01", "02", "0D", "1B" },
                         new[] { settings.SOHValueStr, settings.STXValueStr, settings.CRValueStr, settings.ESCValueStr });
            Assert.True(Convert.ToInt32(settings.BlockDataSizeStr) > 0);
            Assert.True(Convert.ToInt32(settings.PrinterResetDelayStr) >= 1000);
            Assert.False(Convert.ToBoolean(settings.AutoCloseProgressFormStr));
            Assert.False(string.IsNullOrEmpty(settings.CommunicationMethodStr));
        }
    }
}
