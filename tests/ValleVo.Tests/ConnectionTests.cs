using System;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using ValleVo.DO_RS232;
using ValleVo.DO_USB;
using Xunit;

namespace ValleVo.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// Under Mono WMI throws; the search logs it and finds no USB virtual COM port.
        /// </summary>
        [Fact]
        public void USBVirtualCOMPortFindsNoneUnderMono()
        {
            Assert.Empty(DO_USBVirtualCOMPort.FindUSBVirtualCOMPorts());
            Assert.Equal("", DO_USBVirtualCOMPort.FindUSBVirtualCOMPort());
        }

        /// <summary>
        /// Creates WinForms controls (not shown), so it runs under xvfb-run.
        /// </summary>
        [Fact]
        public void RS232ConfigFormOKAppliesBaudRateToPort()
        {
            SerialPort port = new SerialPort("COM1", 9600);
            using (DO_RS232ConfigForm form = new DO_RS232ConfigForm(ref port))
            {
                ((ComboBox)form.Controls.Find("BaudRateComboBox", true)[0]).SelectedItem = 19200;
                typeof(DO_RS232ConfigForm).GetMethod("OKButton_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(19200, port.BaudRate);
        }
    }
}
