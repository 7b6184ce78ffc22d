// Stand-in printer: the state of one printer and the replies computed from it, in the shapes the program reads
// (BRIBERIO.ModelOptions.cs queries, BRIBERIO_DPL_PrinterObject.Parsing.cs parses, BRIBERIO_FirmwareLoaderForm.cs and BRIBERIOCommonLoader.cs load).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PrinterStandIn
{
    class StoredFile
    {
        public string Name;
        public char Type;
        public byte[] Data;
    }

    class Module
    {
        public string Name;
        public long Free;
        public bool Protected;
        public List<StoredFile> Files = new List<StoredFile>();
    }

    class Printer
    {
        /// <summary>
        /// Commands matched as a line prefix: one entry each, the same bytes as DO_DPL_CommandTypes (and
        /// BRIBERIO_SetDefaultSettingForm for the defaults). The menu-language header is the stand-in's own:
        /// BRIBERIOMenuLanguageFileTreeNode.cs sends the .DLN file as it is, so the name comes from inside it.
        /// </summary>
        public static readonly Dictionary<string, string> Cmd = new Dictionary<string, string>
        {
            { "PrinterKey", "\x02KgPK" },
            { "Unlock", "\x02KcUL" },           // + code + ";"
            { "DownloadSequence", "\x02KcWC" }, // + id D4 + length D6 + 8 zeros + payload hex + CRC32 X8 + ";"
            { "EmptyCalibration", "\x02KgEC" },
            { "SetDefaults", "\x02KF" },      // + 1 firmware defaults, 2 saved default (Kd), 3 = 2 and sensor calibration cleared
            { "MenuLanguage", "\u0002dX" },       // + file name + CR, then the .DLN text body up to the next command's SOH, STX or ESC
            { "DocEnable", "DOC ENABLE" },
            { "DocExit", "DOC EXIT" },
            { "DocQuerySN", "DOC GET SERIAL" },
            { "DocSetSN", "DOC SET SERIAL " },          // + serial number
            { "DocParseMode", "DOC SET PARSEMODE " },    // + AUTO, DPL, ZPL, CPCL, ALVEZO, PLI, PLE, LABELPOINT, ExPCL
            { "DocScript", "DOC SCRIPT " },     // + BYPASS, RESUME, EXIT
        };

        public static readonly Encoding L1 = Encoding.GetEncoding(28591);
        public Settings S = new Settings();
        Dictionary<string, string> initial;
        public Dictionary<string, Dictionary<string, string>> Saved = new Dictionary<string, Dictionary<string, string>>();
        public string DefaultConfig = "";
        public string Model = "I4212e", Fw = "11.10_0001", FwDate = "01/02/2024", Key = "7F3A-19C2-5D08";
        // EM codes 0-7 (A = Auto), the order of the DOC parse-mode names
        static readonly string[] Modes = { "DPL", "ZPL", "CPCL", "ALVEZO", "PLI", "PLE", "LABELPOINT", "EXPCL" };
        public TimeSpan ClockOffset;
        public DateTime Boot = DateTime.Now;
        public bool Paused, Doc, HexDump;    // HexDump: after <STX>P with HD=N, input is printed as hex, not run (until power-off)
        public int Labels, Inches, LabelsRes, InchesRes, Moved, UnlockRefused, AutoUpdates;
        public Dictionary<string, int> Printed = new Dictionary<string, int>();    // prints of each kind (test label, form feed, ...)
        public List<Module> Modules = new List<Module>
        {
            new Module { Name = "D", Free = 1048576 },
            new Module { Name = "G", Free = 8388608 },
            new Module { Name = "Y", Free = 4194304, Protected = true },
        };
        public SortedDictionary<int, byte[]> Certificates = new SortedDictionary<int, byte[]>();
        public List<string> Label, LastLabel = new List<string>();  // Label: the format being received (null outside <STX>L)
        // boot code (serial only): 0 = application, 1 = Boot1, 2 = Boot2, 3 = M-Boot (managed flash), -1 = boot ROM ("dark")
        public int BootMode;
        public bool Armed, Beacon, Fuses;   // Fuses: blown by M-Boot's {.}
        public byte[] Ram;              // image written in the dark stage, run by Boot1 until {X} copies it to flash

        public Printer(int port, string model)
        {
            if (model != null) { Model = model; S.T("XX").Find("F").Val = model; }
            S.Set("NE.G", "11", port.ToString());
            S.Set("NE.EW", "9", port.ToString());
            initial = S.Snapshot();
        }

        public static void Log(string s) { Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s); }

        public string Version() { return "VER: " + Model + ", " + Fw + " " + FwDate; }

        DateTime Now() { return DateTime.Now + ClockOffset; }

        /// <summary>D MM DD YYYY hh mm ddd without separators (D: 1 = Monday, ddd: day of the year).</summary>
        public string Clock()
        {
            var t = Now();
            return ((int)t.DayOfWeek + 6) % 7 + 1 + t.ToString("MMddyyyyHHmm") + t.DayOfYear.ToString("D3");
        }

        public void SetClock(string s)
        {
            try
            {
                var t = new DateTime(int.Parse(s.Substring(5, 4)), int.Parse(s.Substring(1, 2)), int.Parse(s.Substring(3, 2)),
                    int.Parse(s.Substring(9, 2)), int.Parse(s.Substring(11, 2)), 0);
                ClockOffset = t - DateTime.Now;
                Log("clock set to " + t);
            }
            catch (Exception) { Log("bad date/time " + s); }
        }

        public string Query()
        {
            var t = Now();
            var xx = S.T("XX");
            xx.Find("0").Val = Fw;
            xx.Find("1").Val = FwDate;
            xx.Find("3").Val = t.ToString("MM/dd/yyyy");
            xx.Find("4").Val = t.ToString("HH.mm.ss");
            xx.Find("5").Val = ((long)(t - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            xx.Find("F").Val = Model;
            xx.Find("G").Val = Inches.ToString();
            xx.Find("I").Val = InchesRes.ToString();
            xx.Find("R").Val = Labels.ToString();
            xx.Find("S").Val = LabelsRes.ToString();
            xx.Find("W").Val = ((int)(DateTime.Now - Boot).TotalSeconds).ToString();
            return S.Query();
        }

        public string PrintHead()
        {
            return "KcRN'1';MN4;TI'TH0000123';PS'" + S.Get("ZN") + "';CZ0;MS12;MT3000;MV26;MC0;PR1200;MX0;SM0;ID'01/02/2024';CD'"
                + Now().ToString("MM/dd/yyyy") + "';IK'" + Key + "';CK'" + Key + "';IV800;CV800;CF'" + Fw + "';IR1200;LR1200;IC0;LC0;II0;LI"
                + Inches + ";CS0;CE0;CR0;CT0;UN0;NI1;PI" + Inches + ";PT" + Inches + ";PD0;NL" + Labels + ";AI" + Moved
                + ";LS0;LT0;LD0;AD0;HS10;AH10;HT30;AT25;";
        }

        public string Listing()
        {
            var sb = new StringBuilder();
            foreach (var m in Modules)
            {
                sb.Append("MODULE: " + m.Name + "\r");
                foreach (var f in m.Files) sb.Append(f.Name + ", " + f.Data.Length + ", " + f.Type + "\r");
                sb.Append("AVAILABLE BYTES: " + m.Free + "\r");
            }
            return sb.Append("\x03").ToString();
        }

        public string Report(string title, IEnumerable<string> lines)
        {
            return title + "\r\n" + string.Concat(lines.Select(l => "  " + l + "\r\n"));
        }

        public string Report(string title, string table)
        {
            return Report(title, S.T(table).Items.Select(i => i.Key + " = " + i.Val));
        }

        public string Formatted()
        {
            return Report(Version(), S.Tables.SelectMany(t => t.Items.Select(i => (t.Name == "" ? "" : t.Name + " ") + i.Key + " = " + i.Val)));
        }

        /// <summary>Labels printed (feedOnly: media moved without printing), counted in inches of label length ML.</summary>
        public void Print(int n, bool feedOnly, string what)
        {
            int ml;
            int inch = Math.Max(1, int.TryParse(S.Get("ML"), out ml) ? ml / 100 : 1) * n;
            Inches += inch; InchesRes += inch; Moved += inch;
            if (!feedOnly) { Labels += n; LabelsRes += n; }
            Printed[what] = (Printed.TryGetValue(what, out int runs) ? runs : 0) + 1;
            Log(what + ": " + n + " label(s), " + inch + " in");
        }

        public void Reset(string why)
        {
            Boot = DateTime.Now;
            Paused = Doc = Armed = Beacon = false;
            BootMode = 0;
            Ram = null;
            Log("reset (" + why + ")");
        }

        public Module Mod(string name)
        {
            return Modules.FirstOrDefault(m => m.Name == name) ?? Modules.First(m => m.Name == S.Get("DM"));
        }

        public void AddFile(string mod, string name, char type, byte[] data)
        {
            var m = Mod(mod);
            var old = m.Files.FirstOrDefault(f => f.Name == name && f.Type == type);
            long room = m.Free + (old == null ? 0 : old.Data.Length);
            if (m.Protected) { Log("module " + m.Name + " is protected: " + name + " refused"); return; }
            if (room < data.Length) { Log("module " + m.Name + " full: " + name + " refused"); return; }
            if (old != null) m.Files.Remove(old);
            m.Files.Add(new StoredFile { Name = name, Type = type, Data = data });
            m.Free = room - data.Length;
            Log("stored " + name + " (" + type + ", " + data.Length + " bytes) in " + m.Name);
        }

        /// <summary><c>x&lt;m&gt;&lt;t&gt;&lt;name&gt;</c>: type S matches name chars 1-2, type F the first 3, others the whole name.</summary>
        public void Delete(string mod, char type, string frag)
        {
            var m = Mod(mod);
            if (m.Protected) { Log("module " + m.Name + " is protected: delete refused"); return; }
            foreach (var f in m.Files.Where(f => f.Type == type && (type == 'S' ? f.Name.Length >= 3 && f.Name.Substring(1, 2) == frag
                : type == 'F' ? f.Name.StartsWith(frag) : f.Name == frag)).ToList())
            {
                m.Files.Remove(f);
                m.Free += f.Data.Length;
                Log("deleted " + f.Name + " from " + m.Name);
            }
        }

        public StoredFile FindFile(string name, char type)
        {
            return Modules.SelectMany(m => m.Files).FirstOrDefault(f => f.Name == name && f.Type == type);
        }

        public string InputMode
        {
            get { int i; return int.TryParse(S.Get("EM"), out i) && i < Modes.Length ? Modes[i] : "AUTO"; }
            set { int i = Array.IndexOf(Modes, value.ToUpper()); S.Flat("EM").Val = i < 0 ? "A" : i.ToString(); }
        }

        /// <summary>The configuration file in flash: restorable by name and listed in the default module as type C.</summary>
        public void SaveConfig(string name)
        {
            Saved[name] = S.Snapshot();
            AddFile(S.Get("DM"), name, 'C', L1.GetBytes(S.Query()));
        }

        public void SetDefaults(char how)
        {
            var cfg = how != '1' && Saved.ContainsKey(DefaultConfig) ? Saved[DefaultConfig] : initial;
            Func<Table, bool> sensor = t => t.Find("PV") != null;
            S.Restore(cfg, t => !sensor(t));
            if (how == '3') S.Restore(initial, sensor);
            Log("defaults restored (" + how + ")");
        }

        public void EraseConfig() { S.Restore(initial, t => true); Log("configuration erased"); }

        /// <summary>A boot image's own header (at 0, Boot1 at 0x428, M-Boot at 0x578): type at +8, version at +16 (24 bytes).</summary>
        public static bool Marked(byte[] d, int at, string type)
        {
            return d.Length >= at + 40 && L1.GetString(d, at + 8, type.Length) == type;
        }

        /// <summary>Keeps the image's version in key (default V1 or V2, from the type).</summary>
        public bool TakeBoot(byte[] d, int at, string type, string key = null)
        {
            if (!Marked(d, at, type)) return false;
            key = key ?? "V" + type[5];
            S.Flat(key).Val = L1.GetString(d, at + 16, 24).TrimEnd('\0');
            Log(type + " " + S.Get(key) + " taken (" + d.Length + " bytes)");
            return true;
        }

        /// <summary>Firmware image checks (the header of DO_BinFileContext.cs). Returns null when the image is good.</summary>
        public string TakeFirmware(byte[] d, int at)
        {
            var h = Firmware.Parse(d, at);
            if (h == null) return "no firmware header";
            if (h.Total > d.Length - at) return "image incomplete (" + (d.Length - at) + " of " + h.Total + " bytes)";
            if (h.Type.IndexOf("App", StringComparison.Ordinal) < 0) return "not an application image (" + h.Type + ")";
            if (h.HeaderCrc != h.HeaderCrcFound) return string.Format("header CRC {0:X8} != {1:X8}", h.HeaderCrcFound, h.HeaderCrc);
            uint crc = Firmware.Crc32(d, at + h.HeaderBytes, (int)h.ImageLen);
            if (crc != h.ImageCrc) return string.Format("image CRC {0:X8} != {1:X8}", crc, h.ImageCrc);
            Fw = h.Ver;
            FwDate = h.Date;
            Log("new firmware " + Fw + " " + FwDate + " taken");
            return null;
        }
    }

    /// <summary>The ASCII-hex firmware header (DO_BinFileContext layout): 8-byte signature, 8-hex length, 14 × 8-hex fields, strings, CRC.</summary>
    class Firmware
    {
        public static readonly string[] Signatures = { "\x1B%-@DOFI", "\x1B%2@DOFI", "\x1B%3@DOFI", "\x1B%-@HWFI" };
        public int HeaderBytes;
        public long Total;
        public uint ImageLen, ImageCrc, HeaderCrc, HeaderCrcFound;
        public string Type, Ver, Date;

        public static bool IsSignature(byte[] d, int at, int n)
        {
            return n - at >= 8 && Signatures.Contains(Printer.L1.GetString(d, at, 8));
        }

        /// <summary>Null until the whole header is in d[at..].</summary>
        public static Firmware Parse(byte[] d, int at)
        {
            try
            {
                if (d.Length - at < 16) return null;
                uint len = U32(Printer.L1.GetString(d, at + 8, 8));
                long hex = ((long)len - 8) * 2 - 8;
                if (hex < 360 || hex > 1 << 20 || d.Length - at < 16 + hex) return null;
                string s = Printer.L1.GetString(d, at + 16, (int)hex);
                Func<int, uint> f = k => U32(s.Substring(8 * k, 8));
                var h = new Firmware { HeaderBytes = 16 + (int)hex };
                bool a85 = f(0) != 0;
                h.ImageLen = a85 ? f(0) : f(1);
                h.ImageCrc = a85 ? f(3) : f(4);
                h.Type = Str(s, 112, 16);
                h.Ver = Str(s, 128, 48).Trim();
                h.Date = Str(s, 176, 24).Trim();
                h.HeaderCrcFound = U32(s.Substring(s.Length - 8));
                h.HeaderCrc = Crc32(d, at, h.HeaderBytes - 8);
                h.Total = h.HeaderBytes + h.ImageLen;
                return h;
            }
            catch (FormatException) { return null; }
        }

        static byte[] Hex(string s)
        {
            var b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
            return b;
        }

        // 8 hex digits, most significant first (as DO_String.ASCIIHexBytesToUInt32 reads them)
        static uint U32(string s) { return Convert.ToUInt32(s, 16); }

        static string Str(string s, int at, int n) { return Printer.L1.GetString(Hex(s.Substring(at, n))).TrimEnd('\0'); }

        /// <summary>CRC-32 (IEEE 802.3, reflected 0xEDB88320, init and final xor 0xFFFFFFFF).</summary>
        public static uint Crc32(byte[] d, int at, int n)
        {
            uint c = 0xFFFFFFFF;
            for (int i = at; i < at + n; i++)
            {
                c ^= d[i];
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
            }
            return ~c;
        }

        /// <summary>CRC-16/XMODEM (polynomial 0x1021, seed 0) as the boot block frames use it.</summary>
        public static ushort Crc16(byte[] d, int at, int n)
        {
            int c = 0;
            for (int i = at; i < at + n; i++)
            {
                c ^= d[i] << 8;
                for (int k = 0; k < 8; k++) c = (c & 0x8000) != 0 ? (c << 1) ^ 0x1021 : c << 1;
            }
            return (ushort)c;
        }
    }
}
