// Stand-in for the label printer that the program configures: serves one printer's state over
// TCP/IP on 127.0.0.1 and, with --pty, over a pseudo-terminal that stands in for the serial port.
// Usage: mono PrinterStandIn.exe [port] [--pty] [--model=NAME]
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace PrinterStandIn
{
    static class Program
    {
        const int IdleMs = 80;

        static int Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            int port = 9100;
            bool pty = false;
            string model = null;
            foreach (var a in args)
                if (a == "--pty") pty = true;
                else if (a.StartsWith("--model=")) model = a.Substring(8);
                else port = int.Parse(a);
            var printer = new Printer(port, model);
            // Listens on the loopback address only, so only programs on this machine can connect,
            // whereas a networked printer accepts connections from its network.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            if (pty) Pty.Start(printer);
            Console.WriteLine("LISTENING 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(printer, client.Client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(Printer printer, Socket s)
        {
            Printer.Log("connection from " + s.RemoteEndPoint);
            var session = new Session(printer, false, b => { try { s.Send(b); } catch (SocketException) { } catch (ObjectDisposedException) { } });
            var buf = new byte[65536];
            try
            {
                while (true)
                {
                    if (!s.Poll(IdleMs * 1000, SelectMode.SelectRead)) { session.Feed(buf, 0, false); continue; }
                    int n = s.Receive(buf);
                    if (n == 0) break;
                    session.Feed(buf, n, false);
                }
            }
            catch (SocketException) { }
            session.Feed(buf, 0, true);
            s.Close();
            Printer.Log("connection closed");
        }
    }

    /// <summary>The serial link: the master side of a pseudo-terminal, through libc.</summary>
    static class Pty
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern int poll(int[] fds, UIntPtr n, int timeout);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, UIntPtr n);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, UIntPtr n);

        const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;

        public static void Start(Printer printer)
        {
            int fd = posix_openpt(O_RDWR | O_NOCTTY);
            if (fd < 0 || grantpt(fd) != 0 || unlockpt(fd) != 0) throw new InvalidOperationException("no pseudo-terminal");
            string path = Marshal.PtrToStringAnsi(ptsname(fd));
            // Keep the slave open in raw mode, so the master never reads EIO while the program has it closed.
            int slave = open(path, O_RDWR | O_NOCTTY);
            var t = new byte[256];
            tcgetattr(slave, t);
            cfmakeraw(t);
            // Raw mode on a pseudo-terminal has no real line speed: whatever baud rate, parity or
            // stop bits the program sets for the port, bytes pass unchanged and at once, unlike on
            // a physical serial port.
            tcsetattr(slave, 0, t);
            Console.WriteLine("PTY " + path);
            var session = new Session(printer, true, b => write(fd, b, (UIntPtr)b.Length));
            new Thread(() =>
            {
                var buf = new byte[65536];
                var pfd = new int[2];
                DateTime beacon = DateTime.Now;
                while (true)
                {
                    pfd[0] = fd;
                    pfd[1] = POLLIN;
                    if (poll(pfd, (UIntPtr)1, 80) > 0)
                    {
                        int n = (int)read(fd, buf, (UIntPtr)buf.Length);
                        if (n > 0) { session.Feed(buf, n, false); continue; }
                        Thread.Sleep(80);
                    }
                    session.Feed(buf, 0, false);
                    // the boot code announces itself until {D} or {C} (the beacon BRIBERIO_FirmwareLoaderForm.cs waits for)
                    if (printer.Beacon && printer.BootMode != 0 && (DateTime.Now - beacon).TotalSeconds >= 1)
                    {
                        beacon = DateTime.Now;
                        write(fd, new[] { (byte)'B' }, (UIntPtr)1);
                    }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
