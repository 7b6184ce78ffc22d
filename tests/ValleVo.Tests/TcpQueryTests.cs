using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ValleVo.DO_TCPIP;
using Xunit;

namespace ValleVo.Tests
{
    // The exchange every printer job rests on: DO_DPL over DO_TCPIPComm writes a query and reads the reply up to its terminator.
    public class TcpQueryTests
    {
        [Fact]
        public void QueryByTerminatorStopsAtTheTerminator()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            byte[] received = null;
            Task server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    byte[] buffer = new byte[64];
                    int n = stream.Read(buffer, 0, buffer.Length);
                    received = buffer.Take(n).ToArray();
                    byte[] reply = Encoding.ASCII.GetBytes("VER: E4205e, 11.10_0001\r\nNEXT");
                    stream.Write(reply, 0, reply.Length);
                    client.Client.Receive(new byte[1]);
                }
            });

            var context = new DO_TCPIPContext { IPAddressStr = "127.0.0.1", TCPIPPortNumber = (uint)port };
            var dpl = new DO_DPL(new DO_TCPIPComm(context));
            string answer = dpl.QueryByTerminator("\x02v", 10);

            Assert.True(server.Wait(5000));
            listener.Stop();
            Assert.Equal(new byte[] { 0x02, (byte)'v' }, received);
            Assert.Equal("VER: E4205e, 11.10_0001\r\n", answer);
        }
    }
}
