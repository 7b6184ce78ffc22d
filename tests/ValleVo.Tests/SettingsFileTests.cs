using System.IO;
using System.IO.Ports;
using ValleVo.DO_RS232;
using ValleVo.DO_TCPIP;
using Xunit;

namespace ValleVo.Tests
{
    // The serial and TCP/IP settings files that the main window loads at start and the settings dialogs save.
    public class SettingsFileTests
    {
        [Fact]
        public void SerialAndTcpSettingsSurviveSaveAndLoad()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string serialFile = Path.Combine(dir, "BRIBERIOSerialPortSettings.xml");
            string tcpFile = Path.Combine(dir, "DOCPTCPIPPortSettings.xml");

            var saved = new SerialPort("/dev/ttyS7", 38400, Parity.Even, 7, StopBits.Two) { Handshake = Handshake.XOnXOff };
            DO_SerializeSerialPort.SaveSerialConfiguration(saved, serialFile);
            var loaded = new SerialPort();
            DO_SerializeSerialPort.LoadSerialConfiguration(loaded, serialFile);
            Assert.Equal("/dev/ttyS7", loaded.PortName);
            Assert.Equal(38400, loaded.BaudRate);
            Assert.Equal(Parity.Even, loaded.Parity);
            Assert.Equal(7, loaded.DataBits);
            Assert.Equal(StopBits.Two, loaded.StopBits);
            Assert.Equal(Handshake.XOnXOff, loaded.Handshake);

            var tcp = new DO_TCPIPContext { IPAddressStr = "127.0.0.1", TCPIPPortNumber = 9123 };
            tcp.SerializeTCPIPConfiguration(tcpFile);
            var back = new DO_TCPIPContext();
            back.DeSerializeTCPIPConfiguration(tcpFile);
            Assert.Equal("127.0.0.1", back.IPAddressStr);
            Assert.Equal(9123u, back.TCPIPPortNumber);
            Assert.Equal(new byte[] { 127, 0, 0, 1 }, back.GetIPAddressBytes());

            // A first start has no files: loading leaves the defaults in place.
            var fresh = new DO_TCPIPContext();
            fresh.DeSerializeTCPIPConfiguration(Path.Combine(dir, "missing.xml"));
            Assert.Equal(9100u, fresh.TCPIPPortNumber);
            Directory.Delete(dir, true);
        }
    }
}
