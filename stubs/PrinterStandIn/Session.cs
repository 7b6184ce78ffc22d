// Stand-in printer: one link (a TCP connection or the pseudo-terminal). Buffers the byte stream,
// cuts it at the terminators and answers each command from the printer's state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    class Session
    {
        const byte SOH = 1, STX = 2, LF = 10, CR = 13, ESC = 27;
        enum M { Cmd, Exact, Idle, Firmware }

        readonly Printer P;
        readonly bool Serial;
        readonly Action<byte[]> Out;
        readonly List<byte> buf = new List<byte>();
        M mode = M.Cmd;
        int need;                       // Exact: bytes still wanted
        MemoryStream data;
        Func<byte[], int, bool, int> size; // Idle: the data's end from its format (-1 more needed, -2 none known)
        Firmware fw;                    // header of the firmware stream being received
        Action<byte[]> done;
        DateTime last = DateTime.Now;
        MemoryStream download;          // boot-code block payloads
        int block = -1, first = -1;     // last block number taken; length of block 0 when the download began with it

        public Session(Printer p, bool serial, Action<byte[]> output) { P = p; Serial = serial; Out = output; }

        /// <summary>New bytes (n &gt; 0), a quiet gap of about 80 ms (n == 0) or the end of the stream.</summary>
        public void Feed(byte[] b, int n, bool eof)
        {
            lock (P)
            {
                if (n > 0) { buf.AddRange(b.Take(n)); last = DateTime.Now; }
                try
                {
                    while (Step(n == 0, eof)) { }
                }
                catch (Exception ex)
                {
                    Printer.Log("input dropped after an error: " + ex.Message);
                    buf.Clear();
                    mode = M.Cmd;
                }
            }
        }

        void Send(string s) { Out(Printer.L1.GetBytes(s)); }

        byte[] Take(int n)
        {
            var r = buf.GetRange(0, n).ToArray();
            buf.RemoveRange(0, n);
            return r;
        }

        void Phase(M m, int n, Action<byte[]> then)
        {
            mode = m; need = n; done = then; data = new MemoryStream();
        }

        void Finish()
        {
            mode = M.Cmd;
            done(data.ToArray());
        }

        bool Step(bool idle, bool eof)
        {
            bool fin = idle || eof;
            switch (mode)
            {
                case M.Exact:
                    if (buf.Count == 0) { if (eof) { mode = M.Cmd; Printer.Log("download cut short"); } return false; }
                    int k = Math.Min(need, buf.Count);
                    data.Write(Take(k), 0, k);
                    if ((need -= k) == 0) Finish();
                    return true;
                case M.Idle:
                    if (buf.Count > 0) { var c = Take(buf.Count); data.Write(c, 0, c.Length); return true; }
                    var d = data.GetBuffer();
                    int len = (int)data.Length, at = size(d, len, eof);
                    if (at >= 0)
                    {
                        buf.InsertRange(0, d.Skip(at).Take(len - at));
                        data.SetLength(at);
                    }
                    else if (at == -1)
                    {
                        if (eof) { mode = M.Cmd; Printer.Log("download cut short"); }
                        return false;
                    }
                    else if (fin && len > 0)
                    {
                        if (len >= 4 && Printer.L1.GetString(d, len - 4, 4) == "\u0001D\r\n") data.SetLength(len - 4);
                    }
                    else return false;
                    Finish();
                    return true;
                case M.Firmware:
                    if (buf.Count > 0) { var c = Take(buf.Count); data.Write(c, 0, c.Length); }
                    if (fw == null && data.Length < 1 << 20) fw = Firmware.Parse(data.ToArray(), 0);
                    if (fw != null && data.Length >= fw.Total || eof || idle && (DateTime.Now - last).TotalSeconds > 10)
                    {
                        mode = M.Cmd;
                        var all = data.ToArray();
                        string err = P.TakeFirmware(all, 0);
                        if (err != null) Printer.Log("firmware refused: " + err);
                        else Restart();
                        if (fw != null && all.Length > fw.Total) buf.InsertRange(0, all.Skip((int)fw.Total));
                        return buf.Count > 0;
                    }
                    return false;
            }
            if (buf.Count == 0) return false;
            if (P.BootMode != 0)
            {
                if (Serial) return P.BootMode < 0 ? Rom(fin) : Brace(fin);
                Printer.Log("in boot code: TCP/IP input ignored");
                buf.Clear();
                return false;
            }
            byte b0 = buf[0];
            if (b0 == CR || b0 == LF || b0 == 0) { buf.RemoveAt(0); return true; }
            if (P.Label != null && (b0 == SOH || b0 == STX || b0 == ESC)) { P.Label = null; Printer.Log("label format left open"); }
            if (b0 == SOH)
            {
                if (buf.Count < 2) { if (fin) buf.Clear(); return false; }
                Soh((char)Take(2)[1]);
                return true;
            }
            if (P.HexDump)
            {
                int soh = buf.IndexOf(SOH);
                Printer.Log("hex dump: " + BitConverter.ToString(Take(soh < 0 ? buf.Count : soh)));
                return true;
            }
            if (b0 == ESC) return Esc(fin);
            // a Kc command runs to its CR or LF (a control code before it is part of its parameters)
            bool kc = buf.Count > 2 && b0 == STX && buf[1] == 'K' && buf[2] == 'c';
            int e = -1;
            for (int i = 0; i < buf.Count && e < 0; i++)
                if (buf[i] == CR || buf[i] == LF || i > 0 && !kc && (buf[i] == SOH || buf[i] == STX || buf[i] == ESC)) e = i;
            if (e < 0) { if (!fin) return false; e = buf.Count; }
            string line = Printer.L1.GetString(buf.GetRange(0, e).ToArray());
            bool binary = line.StartsWith("\x02i") || line.StartsWith("\x02~");
            if (line.StartsWith("\x02i") && buf.Count < e + 9) { if (!eof) return false; }
            int end = e;
            if (end < buf.Count && buf[end] == CR) end++;
            if (end < buf.Count && buf[end] == LF && (!binary || end == e)) end++;
            string raw = Printer.L1.GetString(Take(end));
            if (P.Label != null) LabelLine(line);
            else Line(line, raw);
            return true;
        }

        void Soh(char c)
        {
            switch (c)
            {
                // Only the pause flag ever changes; every other status flag is always N, so this
                // stub never reports any printer condition, whereas a printer sets each flag from
                // its own state.
                case 'A': Send(new string('N', 5) + (P.Paused ? "Y" : "N") + "NN\r"); break;
                case 'a': Send(P.Report("EXTENDED STATUS", new[] { "PAUSED " + (P.Paused ? "Y" : "N"), "LABELS " + P.Labels, "INPUT MODE " + P.InputMode,
                    "UPTIME " + (int)(DateTime.Now - P.Boot).TotalSeconds + " s", "UNLOCK CODES REFUSED " + P.UnlockRefused, "AUTO UPDATE REQUESTS " + P.AutoUpdates, "HEX DUMP " + (P.HexDump ? "Y" : "N"),
                    "PRINTED " + string.Join(", ", new[] { "configuration label", "test label", "form feed" }.Select(k => k + " " + (P.Printed.TryGetValue(k, out int runs) ? runs : 0))) })); break;
                // A fixed reading, the same on every query, whereas a printer reports what its
                // sensor measures.
                case 'y': Send(P.Report("ACCELEROMETER", new[] { "X 0", "Y 0", "Z 1000" })); break;
                case 'B': P.Paused = !P.Paused; Printer.Log("pause " + P.Paused); break;
                // Clearing only lifts the pause; no jobs are ever queued in this session, so there
                // is nothing else to drop.
                case 'C': P.Paused = false; Printer.Log("queue cleared"); break;
                // Only logged: the flag changes no state, so the parsing of later input is the
                // same as without it.
                case 'D': Printer.Log("immediate commands off until the download ends"); break;
                case '#': case '*': P.Reset("SOH " + c); break;
                default: Printer.Log("SOH " + c + " ignored"); break;
            }
        }

        bool Esc(bool fin)
        {
            string s = Printer.L1.GetString(buf.Take(64).ToArray());
            if (s.Length >= 2 && s[1] == '%')
            {
                if (buf.Count < 8 && !fin) return false;
                if (Firmware.IsSignature(buf.ToArray(), 0, buf.Count))
                {
                    Printer.Log("firmware stream " + s.Substring(1, 7));
                    Phase(M.Firmware, 0, null);
                    fw = null;
                    return true;
                }
            }
            else if (s.StartsWith("\x1B*c"))
            {
                int d = s.IndexOf('D');
                if (d < 0) { if (!fin) return false; }
                else
                {
                    string id = s.Substring(3, d - 3);
                    Take(d + 1);
                    Phase(M.Idle, 0, f => P.AddFile("", "S" + id, 'S', f));
                    size = PclFont;
                    return true;
                }
            }
            else if (s.StartsWith("\x1B" + "EZ"))
            {
                int d = Printer.L1.GetString(buf.ToArray()).IndexOf('}');
                if (d < 0) { if (!fin) return false; d = buf.Count - 1; }
                string ez = Printer.L1.GetString(Take(d + 1));
                // Counts one printed label for any format that contains PRINTFORMAT; nothing is
                // rendered, and the format's fields are not read.
                if (ez.Contains("PRINTFORMAT")) P.Print(1, false, "EZ " + ez.Trim());
                return true;
            }
            else if (s.Length < 3 && !fin) return false;
            Printer.Log("ESC sequence ignored");
            buf.RemoveAt(0);
            return true;
        }

        void Line(string l, string raw)
        {
            var cmd = Printer.Cmd;
            Printer.Log("< " + Show(l));
            if (l.StartsWith(cmd["PrinterKey"])) { Send(P.Key + "\r"); return; }
            // Every unlock code is refused whatever its value, and only the refusal counter
            // changes, whereas a printer accepts a valid code.
            if (l.StartsWith(cmd["Unlock"])) { P.UnlockRefused++; Printer.Log("unlock code " + l.Substring(cmd["Unlock"].Length).TrimEnd(';') + " refused"); return; }
            if (l.StartsWith(cmd["DownloadSequence"])) { Certificate(l.Substring(cmd["DownloadSequence"].Length)); return; }
            // No calibration takes place: the reply only echoes the stored paper and gap settings.
            if (l.StartsWith(cmd["EmptyCalibration"])) { Send("Calibration done: paper " + P.S.Get("PV") + ", gap " + P.S.Get("GM") + "\r\n"); return; }
            if (l.StartsWith(cmd["SetDefaults"])) { P.SetDefaults(l.Length > cmd["SetDefaults"].Length ? l[cmd["SetDefaults"].Length] : '2'); return; }
            if (l.StartsWith(cmd["MenuLanguage"]))
            {
                string name = l.Substring(cmd["MenuLanguage"].Length);
                Phase(M.Idle, 0, f => P.AddFile("", name.EndsWith(".DLN") ? name : name + ".DLN", 'X', f));
                size = (d, len, eof) => { int i = Array.FindIndex(d, 0, len, b => b == SOH || b == STX || b == ESC); return i >= 0 ? i : eof ? len : -1; };
                return;
            }
            if (l.StartsWith(cmd["DocEnable"])) { P.Doc = true; Send("OK\r\n"); return; }
            if (P.Doc)
            {
                if (l.StartsWith(cmd["DocExit"])) { P.Doc = false; Send("OK\r\n"); return; }
                if (l.StartsWith(cmd["DocQuerySN"])) { Send(raw + P.S.Get("ZN") + "\r\n"); return; }
                if (l.StartsWith(cmd["DocSetSN"]))
                {
                    string sn = l.Substring(cmd["DocSetSN"].Length).Trim().ToUpper();
                    P.S.Flat("ZN").Val = sn;
                    Send(raw + "OK " + sn + "\r\n");
                    return;
                }
                if (l.StartsWith(cmd["DocParseMode"]) || l.StartsWith(cmd["DocScript"]))
                {
                    if (l.StartsWith(cmd["DocParseMode"])) P.InputMode = l.Substring(cmd["DocParseMode"].Length);
                    Printer.Log("DOC " + l);
                    Send(raw + "OK\r\n");
                    return;
                }
            }
            if (l.Length < 2 || l[0] != STX)
            {
                if (l.StartsWith("s") && l.Length > 2) StoreLabel(l);
                else Printer.Log("data ignored: " + Show(l));
                return;
            }
            string c = l.Substring(1);
            switch (c[0])
            {
                case 'v': Send(P.Version() + "\r\n"); return;
                case 'B': Send(P.Clock() + "\r"); return;
                case 'A': P.SetClock(c.Substring(1)); return;
                case 'F': P.Print(1, true, "form feed"); return;
                case 'T': P.Print(1, false, "test label"); return;
                case 'Z': P.Print(1, false, "configuration label"); return;
                case 'P': P.HexDump = P.S.Get("HD") == "N"; Printer.Log(P.HexDump ? "hex dump mode" : "hex dump refused: HD is not N"); return;
                case 'G': if (P.LastLabel.Count > 0) P.Print(1, false, "label with updated fields"); return;
                case 'L': P.Label = new List<string>(); return;
                // Field updates are only logged, so a following G counts one more print of the
                // last format with its fields unchanged.
                case 'U': Printer.Log("field update " + Show(c)); return;
                case 'W': if (c.StartsWith("Wet*")) Send(P.Listing()); return;
                // The sensor report lists the configured values of the first table that holds PV,
                // not measured readings.
                case 'a': case 'Y': Send(P.Report("SENSOR", P.S.Tables.First(t => t.Find("PV") != null).Items.Select(i => i.Key + " = " + i.Val))); return;
                case 'k': Send(P.Report("RS232 PORT A OK", new[] { "BAUD " + P.S.Get("SPAB"), "PARITY " + P.S.Get("SPAp"), "DATA " + P.S.Get("SPAD"), "STOP " + P.S.Get("SPAS") })); return;
                case 'x': if (c.Length >= 3) P.Delete(c.Substring(1, 1), c[2], c.Substring(3)); return;
                case 'i': Font(c, raw); return;
                case 'I': Image(c); return;
                case '~': StoredFormat(c); return;
                case 'K': K(c); return;
            }
            Printer.Log("STX command ignored: " + Show(c));
        }

        void K(string c)
        {
            if (c.StartsWith("KcQQQ")) Send(P.Query() + "\r");
            else if (c.StartsWith("KcQQp")) Send(P.PrintHead() + "\x03");
            else if (c.StartsWith("KcSF")) P.SaveConfig(c.Substring(4));
            else if (c.StartsWith("Kc")) P.S.Apply(c.Substring(2), Printer.Log);
            else if (c.StartsWith("Kd"))
            {
                P.DefaultConfig = c.Substring(2);
                Printer.Log("default configuration " + P.DefaultConfig + (P.Saved.ContainsKey(P.DefaultConfig) ? "" : " (not saved)"));
            }
            else if (c.StartsWith("Kp") && c.Length >= 4)
            {
                P.Mod(c.Substring(2, 1)).Protected = c[3] == '1';
                Printer.Log("module " + c[2] + " protection " + c[3]);
            }
            else if (c.StartsWith("KC")) Send(P.Formatted());
            else if (c.StartsWith("K7")) Send(P.Report("TCP/IP", "NE.EW"));
            else if (c.StartsWith("K8")) Send(P.Report("RADIO " + (P.S.Get("ZR") == "1" ? "ON" : "OFF"), "NE.WIFI.DO1") + "  CERTIFICATES " + string.Join(",", P.Certificates.Keys) + "\r\n");
            else if (c.StartsWith("KnRH")) Send(P.Report("NETWORK", "NE.G"));
            else if (c.StartsWith("KLr")) Send("LAST ERROR: " + P.S.T("XX").Find("A").Val + "\r\n");
            else if (c.StartsWith("KHP") || c.StartsWith("KHA") || c.StartsWith("KHB"))
                Send(P.Report("DOT CHECK", new[] { "FAILED DOTS 0", "AVERAGE RESISTANCE 1200", "INCHES " + P.Inches }));
            else if (c.StartsWith("KgWR1") || c.StartsWith("KgWR2"))
            {
                P.S.Flat("ZR").Val = c[4] == '2' ? "1" : "0";
                Send("RADIO " + (c[4] == '2' ? "ON" : "OFF") + "\r\n");
            }
            else if (c.StartsWith("KgUG1")) { P.AutoUpdates++; Printer.Log("auto update requested (" + P.S.T("CU").Find("2").Val + ")"); }
            else if (c.StartsWith("KgDC0") || c.StartsWith("KgDC1")) P.S.Set("CU", "30", c.Substring(4, 1));
            else if (c.StartsWith("KgRB1") || c.StartsWith("KgRB2"))
            {
                if (!Serial) { Printer.Log("boot code is reachable on the serial link only"); return; }
                P.Reset(c);
                P.BootMode = c[4] - '0';
                P.Beacon = true;
            }
            else Printer.Log("K command ignored: " + Show(c));
        }

        // <STX>i<m>T<id><label> CR <8 hex size>, then exactly that many bytes
        void Font(string c, string raw)
        {
            string hex = Printer.L1.GetString(Take(Math.Min(8, buf.Count)));
            int size;
            if (c.Length < 4 || !int.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out size))
            {
                Printer.Log("bad font header " + Show(c + hex));
                return;
            }
            string mod = c.Substring(1, 1), name = c.Substring(3);
            Phase(M.Exact, size, f => P.AddFile(mod, name, 'F', f));
            if (size == 0) Finish();
        }

        // <STX>I<m>[A]<type><label> CRLF, then the image with no length: a BMP or PCX ends where its header says
        void Image(string c)
        {
            if (c.Length < 3) return;
            int t = c[2] == 'A' && c.Length > 3 && c[3] == 'F' ? 3 : 2;
            string mod = c.Substring(1, 1), name = c.Substring(t + 1);
            Phase(M.Idle, 0, f => P.AddFile(mod, name, 'G', f));
            size = c[t] == 'P' ? (Func<byte[], int, bool, int>)Pcx : Bmp;
        }

        // BMP: the file size at bytes 2-5; other images end at a pause
        static int Bmp(byte[] d, int len, bool eof)
        {
            if (len >= 2 && (d[0] != 'B' || d[1] != 'M')) return -2;
            if (len < 6) return eof ? -2 : -1;
            int n = BitConverter.ToInt32(d, 2);
            return n <= 0 ? -2 : n <= len ? n : -1;
        }

        // PCX: a 128-byte header, then run-length coded lines until planes x bytes per line x
        // (Ymax - Ymin + 1) bytes are decoded; version 5 at 8 bits and 1 plane may add 0x0C and a
        // 768-byte palette
        static int Pcx(byte[] d, int len, bool eof)
        {
            if (len > 0 && d[0] != 0x0A) return -2;
            if (len < 128) return -1;
            long total = (long)d[65] * (d[66] | d[67] << 8) * ((d[10] | d[11] << 8) - (d[6] | d[7] << 8) + 1);
            int at = 128;
            for (long n = 0; n < total; n++)
            {
                if (at >= len) return -1;
                byte b = d[at++];
                if (d[2] == 1 && (b & 0xC0) == 0xC0)
                {
                    if (at++ >= len) return -1;
                    n += (b & 0x3F) - 1;
                }
            }
            if (d[1] == 5 && d[3] == 8 && d[65] == 1)
            {
                if (at >= len) return eof ? at : -1;
                if (d[at] == 0x0C) return at + 769 <= len ? at + 769 : -1;
            }
            return at;
        }

        // PCL soft font after <ESC>*c<id>D: escape sequences (<ESC>)s<n>W header, <ESC>*c<code>E,
        // <ESC>(s<n>W character), each W followed by its n bytes; the font ends at the first byte
        // that starts no such sequence
        static int PclFont(byte[] d, int len, bool eof)
        {
            int at = 0;
            while (true)
            {
                if (at >= len) return at == len && eof ? at : -1;
                if (d[at] != ESC || at + 1 < len && (d[at + 1] < '!' || d[at + 1] > '/')) return at == 0 ? -2 : at;
                // <ESC>, parameter and group characters, then value and letter pairs; an upper-case letter ends it
                int i = at + 3, n = 0;
                for (; i < len && !(d[i] >= '@' && d[i] <= '^'); i++)
                    n = d[i] >= '0' && d[i] <= '9' ? n * 10 + d[i] - '0' : d[i] >= '`' ? 0 : n;
                if (i >= len) return -1;
                at = i + 1 + (d[i] == 'W' ? n : 0);
            }
        }

        // <STX>~SF:<m>:Z:<name>:<len>:<crc16 X4>; CR, then len bytes (42-byte header + file)
        void StoredFormat(string c)
        {
            var f = c.TrimEnd(';').Split(':');
            int len;
            if (f.Length < 6 || !int.TryParse(f[4], out len)) { Printer.Log("bad ~SF " + Show(c)); return; }
            Phase(M.Exact, len, d =>
            {
                ushort crc = Firmware.Crc16(d, 0, d.Length);
                if (crc.ToString("X4") == f[5]) P.AddFile(f[1], f[3], 'Z', d);
                else Printer.Log(string.Format("~SF CRC16 {0:X4} != {1}: {2} refused", crc, f[5], f[3]));
            });
            if (len == 0) Finish();
        }

        void LabelLine(string l)
        {
            if (l.StartsWith("r"))
            {
                var f = P.FindFile(l.Substring(1), 'L');
                if (f != null) P.Label = Printer.L1.GetString(f.Data).Split('\r').ToList();
                else Printer.Log("no stored label " + l.Substring(1));
            }
            else if (l.StartsWith("X")) { P.Label = null; Printer.Log("label format discarded"); }
            else if (l.StartsWith("E") || l.StartsWith("s"))
            {
                P.LastLabel = P.Label;
                P.Label = null;
                int n;
                if (l.StartsWith("s")) StoreLabel(l);
                else P.Print(int.TryParse(l.Substring(1), out n) && n > 0 ? n : 1, false, "label");
            }
            else P.Label.Add(l);
        }

        void StoreLabel(string l)
        {
            if (P.LastLabel.Count == 0) { Printer.Log("no label format to store"); return; }
            P.AddFile(l.Substring(1, 1), l.Substring(2), 'L', Printer.L1.GetBytes(string.Join("\r", P.LastLabel)));
        }

        // id D4, length D6, 8 zeros, payload as hex, CRC-32 X8, ';'
        void Certificate(string s)
        {
            s = s.TrimEnd(';');
            int id, len;
            if (s.Length < 26 || !int.TryParse(s.Substring(0, 4), out id) || !int.TryParse(s.Substring(4, 6), out len) || s.Length != 26 + 2 * len)
            {
                Printer.Log("bad certificate download");
                return;
            }
            var d = new byte[len];
            for (int i = 0; i < len; i++) d[i] = Convert.ToByte(s.Substring(18 + 2 * i, 2), 16);
            uint crc = Firmware.Crc32(d, 0, len), sent = Convert.ToUInt32(s.Substring(s.Length - 8), 16);
            if (sent != crc && sent != ~crc) { Printer.Log(string.Format("certificate {0} CRC {1:X8} != {2:X8}: refused", id, sent, crc)); return; }
            P.Certificates[id] = d;
            Printer.Log("certificate " + id + " stored (" + len + " bytes)");
        }

        /// <summary>Boot-code brace protocol (BRIBERIOCommonLoader.cs): commands {x}, block frames and the end frame.</summary>
        bool Brace(bool fin)
        {
            if (buf[0] != '{') { buf.RemoveAt(0); return true; }
            if (buf.Count < 3) return false;
            var b = buf.ToArray();
            int len = b.Length >= 4 ? b[2] | b[3] << 8 : -1;
            bool whole = len >= 0 && b.Length >= len + 7 && b[len + 6] == '}', cmd = b[2] == '}';
            if (b[1] == 'I' && b[2] == 'P')
            {
                // {IPL:..} from Boot1 restarts the printer into its boot ROM
                int ipl = Array.IndexOf(b, (byte)'}');
                if (ipl < 0) return false;
                Take(ipl + 1);
                if (!P.Armed) { Send("{N}"); return true; }
                P.Reset("{IPL}");
                P.BootMode = -1;
            }
            else if (b[1] == 'E' && !cmd && b.Length >= 5 && b[4] == '}')
            {
                End(Firmware.Crc16(b, 1, 1) == (b[2] | b[3] << 8));
                Take(5);
            }
            else if (whole && (!cmd || Firmware.Crc16(b, 2, len + 2) == (b[len + 4] | b[len + 5] << 8)))
                Block(Take(len + 7), len);
            else if (cmd)
            {
                Take(3);
                Boot((char)b[1]);
            }
            else if (whole || fin && (DateTime.Now - last).TotalSeconds > 1)
                buf.RemoveAt(0);
            else
                return false;
            return true;
        }

        /// <summary>The {V} reply: M-Boot (3) stands where Boot2 does, so its version is V2.</summary>
        string BootVersion()
        {
            return "{" + (P.BootMode == 3 ? "M-BOOT" : "BOOT " + P.BootMode) + ":" + P.S.Get("V" + Math.Min(P.BootMode, 2)) + " " + P.FwDate + "}";
        }

        void Boot(char c)
        {
            string status = null, w = "{W}", a = "{A}";
            bool prot = "@#$E+X=:.".IndexOf(c) >= 0;
            if (prot && !P.Armed) { Send("{N}"); Printer.Log("{" + c + "} needs {*} first"); return; }
            if (prot) P.Armed = false;
            switch (c)
            {
                case 'V': status = BootVersion(); break;
                // the architecture as the boot code names itself, e.g. {BOOT C1.0R0001} (BRIBERIOCommonLoader.cs DetectPrinterArchitecture)
                case 'N': status = "{" + (P.BootMode == 3 ? "M-BOOT " : "BOOT ") + P.S.Get("A" + Math.Min(P.BootMode, 2)) + "}"; break;
                // M-Boot also reports its partition, which the loader waits for (BRIBERIOBoot1Boot2LoaderForm.MBootStages.cs:323-342)
                case 'S': status = "{SV:0,1;UV:0,1" + (P.BootMode == 3 ? ";P1:0,1;" : "") + "}"; break;
                case '*': P.Armed = true; w = ""; break;
                // Erase commands only reply and drop a partly received block download; stored
                // files and the image held in RAM are left as they are.
                case '@': case '#': case '$': status = "{ERASED " + c + "}"; download = null; break;
                case 'E': P.EraseConfig(); break;
                // Reports the backup as done without copying anything.
                case '+': status = "{BACKUP DONE}"; break;
                case 'X':
                    // M-Boot copies its image to flash with no status text (BRIBERIOCommonLoader.cs:889-935)
                    if (P.BootMode == 3) a = P.Ram != null && P.TakeBoot(P.Ram, 0x578, "M-BOOT", "V2") ? "{A}" : "{N}";
                    else status = P.Ram != null && P.TakeBoot(P.Ram, 0x428, "BOOT 1") ? "{COPIED}" : "{NO IMAGE}";
                    break;
                case 'G':
                    // in M-Boot {G} asks whether the fuses are blown (BRIBERIOBoot1Boot2LoaderForm.MBootStages.cs:433-436)
                    if (P.BootMode == 3) a = P.Fuses ? "{A}" : "{N}";
                    else { P.BootMode = 2; P.Beacon = true; }
                    break;
                case '.': P.Fuses = true; break;
                // Answered with the usual replies but with no effect on state; ':' still uses up
                // the arming set by {*}.
                case 'P': case ':': break;
                case '=': P.BootMode = 1; w = a = ""; break;
                case 'R':
                    // M-Boot restarts from flash into itself and waits for {Q} (BRIBERIOBoot1Boot2LoaderForm.MBootStages.cs:311-353)
                    bool mboot = P.BootMode == 3;
                    P.Reset("{R}");
                    if (mboot) P.BootMode = 3;
                    w = a = "";
                    break;
                case 'Q':
                    // leaving M-Boot, the printer reports the version it runs (BRIBERIOBoot1Boot2LoaderForm.BootRom.cs:484-505 waits for it)
                    if (P.BootMode == 3) a += BootVersion();
                    P.Reset("{Q}");
                    w = "";
                    break;
                case 'D': P.Beacon = false; w = a = ""; break;
                case 'C': P.Beacon = false; w = ""; break;
                default: w = ""; a = "{N}"; break;
            }
            Printer.Log("boot {" + c + "}");
            if (w + status + a != "") Send(w + status + a);
        }

        /// <summary>
        /// Boot ROM serial download (dark stage): 16-byte commands, big-endian fields; 56 78 78 56 = accepted. Bytes
        /// that make no whole command before a pause (the text of the stage probes) are dropped, so the next command is
        /// read in step.
        /// </summary>
        bool Rom(bool fin)
        {
            if (buf.Count < 16)
            {
                if (fin && (DateTime.Now - last).TotalMilliseconds > 500) { Printer.Log("boot ROM: " + buf.Count + " bytes dropped"); buf.Clear(); }
                return false;
            }
            var c = Take(16);
            var ok = new byte[] { 0x56, 0x78, 0x78, 0x56 };
            switch (c[0] << 8 | c[1])
            {
                case 0x0505:
                    // after a written image, getStatus starts it: a Boot1 runs from RAM, an M-Boot (mark at 0x578) beacons
                    if (P.Ram != null)
                    {
                        P.BootMode = Printer.Marked(P.Ram, 0x578, "M-BOOT") ? 3 : 1;
                        P.Beacon = P.BootMode == 3;
                        Printer.Log("boot ROM: image started");
                        return true;
                    }
                    Out(ok);
                    break;
                // The same fixed bytes follow the acceptance code on every call, whatever the
                // command's other bytes hold.
                case 0x0202: Out(ok.Concat(new byte[] { 0x12, 0x8A, 0x8A, 0x12 }).ToArray()); break;
                case 0x0404:
                    Out(ok);
                    // a write of no data is the end-of-image mark (BRIBERIOBoot1Boot2LoaderForm.BootRom.cs:263-276): RAM keeps the image
                    int n = c[7] << 24 | c[8] << 16 | c[9] << 8 | c[10];
                    if (n > 0) Phase(M.Exact, n, d => { P.Ram = d; Printer.Log("boot ROM: " + d.Length + " bytes written"); });
                    break;
                default: Printer.Log("boot ROM: command " + c[0] + " ignored"); break;
            }
            return true;
        }

        // A repeated number is a resend. Numbers wrap at 64.
        void Block(byte[] f, int len)
        {
            int n = f[1];
            bool ok = Firmware.Crc16(f, 2, len + 2) == (f[len + 4] | f[len + 5] << 8);
            if (ok && n != block)
            {
                if (download == null) { download = new MemoryStream(); first = n == 0 ? len : -1; }
                download.Write(f, 4, len);
                block = n;
            }
            Send((ok ? "{A" : "{N") + n.ToString("X2") + "}");
        }

        void End(bool crcOk)
        {
            var d = download == null ? new byte[0] : download.ToArray();
            // Block 0 is the download header when it is one: 68 bytes that start with the length of the data after it
            // (BRIBERIO_Download_Header_Block.cs). A firmware file that holds its own header goes out from block 0 on
            // (BRIBERIO_FirmwareLoaderForm.cs:124, :994-1003).
            if (first == 68 && d.Length >= 68 && BitConverter.ToUInt32(d, 0) == d.Length - 68) d = d.Skip(68).ToArray();
            download = null;
            block = -1;
            string err = !crcOk ? "end frame CRC" : null;
            bool boot = false;
            if (err == null)
            {
                int at = 0;
                while (at < Math.Min(d.Length, 1024) && !Firmware.IsSignature(d, at, d.Length)) at++;
                if (Firmware.IsSignature(d, at, d.Length)) err = P.TakeFirmware(d, at);
                else if (!(boot = P.TakeBoot(d, 0, "BOOT 2") || P.TakeBoot(d, 0x428, "BOOT 1"))) err = "no firmware or boot image";
            }
            if (err != null) Printer.Log("download refused: " + err);
            Send(err == null ? "{DOK}" : "{ERR}");
            // the printer restarts by itself into a new boot code, or into the new firmware
            if (boot) P.Reset("new boot code");
            else if (err == null) Restart();
        }

        /// <summary>
        /// After new firmware the printer answers the loader's two waits (BRIBERIO_FirmwareLoaderForm.cs:204-234): it
        /// reports the image taken as it restarts, and about 1.5 s later, up again on the new firmware, its version as
        /// &lt;STX&gt;v does (the loader reads all it has between the waits).
        /// </summary>
        void Restart()
        {
            P.Reset("new firmware");
            Send("FIRMWARE " + P.Fw + " TAKEN, RESTARTING\r\n");
            // The restart itself is only a state reset: the version arrives after a fixed 1.5 s
            // delay, and meanwhile the session goes on answering any other commands it receives.
            new Thread(() => { Thread.Sleep(1500); lock (P) Send(P.Version() + "\r\n"); }) { IsBackground = true }.Start();
        }

        static string Show(string s)
        {
            return new string(s.Take(60).Select(ch => ch < ' ' ? '.' : ch).ToArray());
        }
    }
}
