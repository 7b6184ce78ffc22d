using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ValleVo.DO_TCPIP;
using Xunit;

namespace ValleVo.Tests
{
    public class DplCommandTests
    {
        /// <summary>
        /// Runs the version query of the Query job (as BRIBERIO.QueryPrinter sends it) and one Kc
        /// set command (as a tree page builds it) over DO_TCPIPComm to a listener on 127.0.0.1, and
        /// returns every byte the listener received.
        /// </summary>
        private static byte[] BytesOnTheWire()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<byte[]> printer = Task.Run(() =>
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        MemoryStream received = new MemoryStream();
                        bool answered = false;
                        int b;
                        while ((b = stream.ReadByte()) >= 0)
                        {
                            received.WriteByte((byte)b);
                            if (b == 0x0D && !answered)
                            {
                                answered = true;
                                byte[] reply = Encoding.ASCII.GetBytes("VER: TEST, 01.00_0001\r\n");
                                stream.Write(reply, 0, reply.Length);
                            }
                        }
                        return received.ToArray();
                    }
                });

                DO_TCPIPContext context = new DO_TCPIPContext();
                context.IPAddressStr = "127.0.0.1";
                context.TCPIPPortNumber = (uint)((IPEndPoint)listener.LocalEndpoint).Port;
                context.ReceiveTimeout = 1000;
                DO_DPL dpl = new DO_DPL(new DO_TCPIPComm(context));
                Assert.True(dpl.OpenCommChannel());
                string version = dpl.QueryViaCurrentConnection(DO_DPL_CommandTypes.STX_GetPrinter_Version_Command_Str,
                    DO_Global.DO_COMMAND_RX_TERMINAL_CHAR_LF);
                Assert.StartsWith("VER: TEST", version);
                string setUnits = DO_DPL_CommandTypes.STX_STR + "Kc" + "UM" + DO_DPL_CommandTypes.UnitOfMeasureValues[1] + ";"
                    + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
                Assert.True(dpl.SendCmdViaCurrentConnection(setUnits));
                dpl.CloseCommChannel();
                Assert.True(printer.Wait(5000));
                return printer.Result;
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void QueryAndSetCommandsUseTheChosenControlCodes()
        {
            Assert.Equal(Encoding.ASCII.GetBytes("\x02v\r\x02KcUMM;\r"), BytesOnTheWire());
            try
            {
                // Alternate STX '~' chosen in the options, passed in the order BRIBERIO.5.cs uses.
                DO_DPL_CommandTypes.SetValueForEachControlCode("\x01", "~", "\x1B", "\r");
                Assert.Equal(Encoding.ASCII.GetBytes("~v\r~KcUMM;\r"), BytesOnTheWire());
            }
            finally
            {
                DO_DPL_CommandTypes.SetValueForEachControlCode("\x01", "\x02", "\x1B", "\r");
            }
            Assert.Equal("\x02KcQQQ\r", DO_DPL_CommandTypes.STX_KcQQQ_Command_Str);
        }
    }
}
