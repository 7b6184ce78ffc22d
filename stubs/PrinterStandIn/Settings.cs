// Stand-in printer: the KcQQQ settings table (keys and groups as BRIBERIO_DPL_PrinterObject.CommandTables.cs declares them).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PrinterStandIn
{
    class Item
    {
        public string Key, Val;
        public bool Ro, Str;
    }

    class Table
    {
        public string Name;     // "" = flat table, else group ("XX", "NE.G", "NE.WIFI.DO1", ...)
        public bool Present;    // legacy Wi-Fi subgroups appear only once something is set in them
        public List<Item> Items = new List<Item>();
        public Item Find(string k) { return Items.FirstOrDefault(i => i.Key == k); }
    }

    class Settings
    {
        // name, then "key=default" items joined by '|': '!' = read-only, a quoted default = string type.
        // Flat tables are emitted in this order (PV before PVD, GM before GMD, SG before SGD, EV before EVD).
        static readonly string[] Decl =
        {
            "", "!A1='C1.0R0001'|!A2='C1.0R0001'|!A3='C1.0R0001'|!V1='01.05'|!P1='50-2282-01'|!V2='02.10'|!P2='50-2282-02'|!ZN='SN0000123'",
            "", "MT=T|ML=400|CL=400|ST=C|PO=50|LW=400|HC=0|RL=0|RP=N|TP=N|PB=D|PD=0|SL=A|BA=N|GA=D|LA=N|LB=N|GL=C",
            "", "PT=128|UM=E|DU=E|ES=N|AS=PM|DS=UC|NS=N|MM=U|SE=0|SA=0|DM=G|IL=S|LS=ENGLISH|GD=T|IM=0|!SC=0|LE=0|EC=0|ER=0|FHL=1|FHD=0|FHR=1|FHB=N|FE=0|AT=3|EM=0|ED=0|RW=10|LR=N|LM=S|FB=0|DC=N|DD=N|DH='02'|FA=X|SR=0|BZ=Y|HT=5|ZT=0|BM=2|BN=10|ZR=1|PZ=0|RZ=0|UD=N|UB=N",
            "", "BD=0|RO=0|CO=0|RF=0|CF=0|PJ=0|PC=0|DK=64|HE=10|BS=C|SS=G|pS=I|FS=G",
            "", "DR=0|PS=N|CE=N|CC=S|CB=0|EQ=L|EP=L|GS=L|FM=N|CH=Y|CS=Y|CT=Y|BP=N|BL=D|IC=N|SV=D|SM=N|PM=N|PE=N|ZC=U|WD=N|DN=1|HD=Y|ZA=0|IP=D|IR=0",
            "", "PV=100|PVD=100|PVT=100|GM=40|GMD=40|GMT=40|SG=8|SGD=8|SGT=8|GR=8|PG=8|RV=100|MV=40|EV=0|EVD=0|EVT=0|AC=D",
            "", "SPAP=N|SPAp=N|SPAD=8|SPAS=1|SPAB=96|SPBP=N|SPBp=N|SPBD=8|SPBS=1|SPBB=96",
            "XX", "!0='11.10_0001'|!1='01/02/2024'|!2='M0000123'|!3=''|!4=''|!5=0|!6='0001'|!8=203|!9=832|!A='None'|!B=''|!C=''|!D=0|!E='None'|!F='I4212e'|!G=0|!H=0|!I=0|!J=0|!K='None'|!L=0|!M='25C'|!N='30C'|!O='0.0V'|!P='0.0V'|!Q='I4212e-0000123'|!R=0|!S=0|!T='40'|!U='25C'|!V='28C'|!W=0",
            "XY", "1=''|2=''|3=''|4='MainMenu'|5=100|6=3|10=''|11=0|12=''|13=0|14=0|15=''|16=0|17=0|18=60|19=0|20=1|21=1|22=1|23=1",
            "CU", "1=0|2='config.xml'|3='0.0.0.0'|4=69|5=''|6=0|7=0|8=0|10=''|11=''|12=''|13=21|14=''|15=0|16=''|17=0|18=''|19=0|20=''|21='0.0.0.0'|22=''|23=9100|24=0|25='0.0.0.0'|26=22|27=''|28=''|29=0|30=0|31=0",
            "AV", "1=0|2='0.0.0.0'|3=1777|4=''|5=0|6='PRN1'|7='I4212e'|8=0|9=60|10=0|11=''|12=no|!13=''|14=0",
            "NE.G", "1=0|2=''|3=1|4=1|5=1|6=1|7=1|8=1|9=0|10=0|11=9100|12=1500|13='0.0.0.0'|14='0.0.0.0'|15='0.0.0.0'|16='0.0.0.0'|17='0.0.0.0'|18='0.0.0.0'|19='PRN1'|20=''|21=''|24=0|29=0|30=22|31=''|32=''|33=''|40=21|41=''|42=''|43=''|44='0.0.0.0'|45=''",
            "NE.EW", "1=0|2='127.0.0.1'|3='255.0.0.0'|4='0.0.0.0'|5=0|6=0|7=0|!8=1500|9=9100|11='0.0.0.0'|12='0.0.0.0'|13='0.0.0.0'|14='0.0.0.0'|15='0.0.0.0'|16='0.0.0.0'|17=1|18='PRN1'|20=515|21=0|!22=0019B80140A5|28=9013|30='127.0.0.1'|31='255.0.0.0'|32='0.0.0.0'|33='prn1'|34=''|35=N|36=N|37=N",
            "-NE.WIFI.G", "1=0|2='0.0.0.0'|3='0.0.0.0'|4='0.0.0.0'|5=1500|6=1|7='US'|8=1|9=''|10=''|11=''|12=''|13=''|14=''|15=''|16=''|17=''|18=''|19='ESSID'|20=0|22='0.0.0.0'|23='0.0.0.0'|24='0.0.0.0'|28=9013|!58='0019B80140A6'",
            "NE.WIFI.DO1", "1=Y|2=''|3=''|4=''|20=0|21=1|!22='0.0.0.0'|!23='0.0.0.0'|!24='0.0.0.0'|25='prn1'|26=N|27=N|28=9013|29=9100|30=N|31=0|32='0.0.0.0'|33='0.0.0.0'|34='0.0.0.0'|35=515|36=1|40=0|41='ESSID'|42=0|43=0|44=0|45=''|46=''|47=''|48=0|49=0|50=1|51=''|52=''|53=''|54=''|55=Y|56=0|57=0|!58=0019B80140A6|59=0|60=3|61=105|62=105|63='3, 1, 6, 11'|64=''|65=0|66=N|67=N|!68='-50'|69=443|!70='prn1'|71=''|72=1|!73='0019B80140A6'|74=2|75=0|76=0|!77=N",
            "-NE.WIFI.DV1", "1=0|2=0|3=0|4='0.0.0.0'|5='0.0.0.0'",
            "-NE.WIFI.DV2", "1=0|2=0|3=0",
            "-NE.WIFI.SV1", "1=0|2=0|3=0|4=0|5=0",
            "BT", "1='PRN1-BT'|!2='SPP'|3=1|4=1|5=1|6=0|7=1|8=''|9=30|10=0|!11=0019B8FFFFFF|12=1|13=0019B8FFFFFF|14=1|15=0|17=0",
            "CA", "1=0|2='0.0.0.0'|3=8080|!4='Idle'|5=0|6=60|7=''|8=''|9=''|10=0|11=24|12=0",
            "AW", "2='PRN1'|!3='Idle'",
            "SB", "!1='298.1'|!2='7.4'|!3='0.0'|!4='0.0'|!5='100'|!6='C0'|!7='12'|!8='BAT0001'|!9='2024/01/02'|!10=600|!11=300",
        };
        static readonly string[] GroupNames = { "XX", "XY", "AV", "CU", "BT", "CA", "AW", "SB" };

        public List<Table> Tables = new List<Table>();

        public Settings()
        {
            for (int t = 0; t < Decl.Length; t += 2)
            {
                var tb = new Table { Name = Decl[t].TrimStart('-'), Present = !Decl[t].StartsWith("-") };
                foreach (var d in Decl[t + 1].Split('|'))
                {
                    int eq = d.IndexOf('=');
                    string v = d.Substring(eq + 1);
                    bool str = v.StartsWith("'");
                    tb.Items.Add(new Item { Key = d.Substring(0, eq).TrimStart('!'), Ro = d[0] == '!', Str = str, Val = str ? v.Trim('\'') : v });
                }
                Tables.Add(tb);
            }
        }

        public Table T(string name) { return Tables.First(t => t.Name == name); }
        public Item Flat(string key) { return Tables.Where(t => t.Name == "").SelectMany(t => t.Items).FirstOrDefault(i => i.Key == key); }
        public string Get(string key) { var i = Flat(key); return i == null ? "" : i.Val; }
        public void Set(string table, string key, string val) { (table == "" ? Flat(key) : T(table).Find(key)).Val = val; }

        public Dictionary<string, string> Snapshot()
        {
            var d = new Dictionary<string, string>();
            foreach (var t in Tables)
                foreach (var i in t.Items) d[t.Name + "/" + i.Key] = i.Val;
            foreach (var t in Tables) d[t.Name + "/"] = t.Present ? "1" : "0";
            return d;
        }

        public void Restore(Dictionary<string, string> d, Func<Table, bool> which)
        {
            foreach (var t in Tables.Where(which))
            {
                t.Present = d[t.Name + "/"] == "1";
                foreach (var i in t.Items.Where(i => !i.Ro)) i.Val = d[t.Name + "/" + i.Key];
            }
        }

        static string V(Item i) { return i.Str ? "'" + i.Val + "'" : i.Val; }

        static string Items(Table t, string sep)
        {
            return string.Concat(t.Items.Select(i => i.Key + sep + V(i) + (sep == "" ? ";" : ":")));
        }

        /// <summary>The KcQQQ reply line (without its CR) as ParseConfigurationInformation (BRIBERIO_DPL_PrinterObject.Parsing.cs) reads it.</summary>
        public string Query()
        {
            var sb = new StringBuilder("Kc");
            foreach (var t in Tables.Where(t => t.Name == "")) sb.Append(Items(t, ""));
            foreach (var g in GroupNames) sb.Append(g + "[" + Items(T(g), ",") + "];");
            sb.Append("NE[G[" + Items(T("NE.G"), ",") + "]EW[" + Items(T("NE.EW"), ",") + "]WIFI[");
            foreach (var s in new[] { "DO1", "G", "DV1", "DV2", "SV1" })
            {
                var t = T("NE.WIFI." + s);
                if (t.Present) sb.Append(s + "[" + Items(t, ",") + "]");
            }
            return sb.Append("]];").ToString();
        }

        /// <summary>Applies the body of a <c>&lt;STX&gt;Kc…</c> set command (flat items and groups, as BRIBERIOGenericConfigurePrinterTreeNode.cs builds it).</summary>
        public void Apply(string s, Action<string> log)
        {
            int i = 0;
            while (i < s.Length)
            {
                if (s[i] == ';' || s[i] < ' ') { i++; continue; }
                int b = s.IndexOf('[', i);
                string head = b > i ? s.Substring(i, b - i) : "";
                if (head == "NE")
                    i = ApplyNE(s, b + 1, log);
                else if (GroupNames.Contains(head))
                    i = ApplyGroup(T(head), s, b + 1, log);
                else
                {
                    int e = Scan(s, i, ";");
                    string item = s.Substring(i, e - i);
                    var key = Tables.Where(t => t.Name == "").SelectMany(t => t.Items)
                        .Where(it => item.StartsWith(it.Key)).OrderByDescending(it => it.Key.Length).FirstOrDefault();
                    if (key == null) log("unknown setting " + item);
                    else Store(key, item.Substring(key.Key.Length), "", "", log);
                    i = e + 1;
                }
            }
        }

        int ApplyNE(string s, int i, Action<string> log)
        {
            while (i < s.Length && s[i] != ']')
            {
                int b = s.IndexOf('[', i);
                if (b < 0) return s.Length;
                string sub = s.Substring(i, b - i);
                if (sub == "WIFI")
                {
                    i = b + 1;
                    while (i < s.Length && s[i] != ']')
                    {
                        int c = s.IndexOf('[', i);
                        if (c < 0) return s.Length;
                        var t = Tables.FirstOrDefault(x => x.Name == "NE.WIFI." + s.Substring(i, c - i));
                        i = t == null ? Scan(s, c + 1, "]") + 1 : ApplyGroup(t, s, c + 1, log);
                        if (t != null) t.Present = true;
                    }
                    i++;
                }
                else
                    i = ApplyGroup(T(sub == "G" ? "NE.G" : "NE.EW"), s, b + 1, log);
            }
            return i + 1;
        }

        int ApplyGroup(Table t, string s, int i, Action<string> log)
        {
            while (i < s.Length && s[i] != ']')
            {
                int e = Scan(s, i, ":]");
                string item = s.Substring(i, e - i);
                int c = item.IndexOf(',');
                var it = c < 0 ? null : t.Find(item.Substring(0, c));
                if (it == null) { if (item.Length > 0) log("unknown item " + t.Name + " " + item); }
                else Store(it, item.Substring(c + 1), t.Name.StartsWith("NE") ? "" : ",", t.Name + " ", log);
                i = e < s.Length && s[e] == ':' ? e + 1 : e;
            }
            return i + 1;
        }

        /// <summary>Strips one pair of quotes, undoes '\' escapes and drops the characters the reply cannot carry.</summary>
        static void Store(Item it, string v, string alsoDrop, string where, Action<string> log)
        {
            v = v.Trim();
            if (v.Length >= 2 && v[0] == '\'' && v[v.Length - 1] == '\'') v = v.Substring(1, v.Length - 2);
            var sb = new StringBuilder();
            for (int k = 0; k < v.Length; k++)
            {
                if (v[k] == '\\' && k + 1 < v.Length) k++;
                if ((";:[]'" + alsoDrop).IndexOf(v[k]) < 0) sb.Append(v[k]);
            }
            if (it.Ro) log("read-only " + where + it.Key + " not changed");
            else if (sb.Length == 0 && !it.Str) log("empty value for " + where + it.Key + " ignored");
            else { it.Val = sb.ToString(); log("set " + where + it.Key + "=" + it.Val); }
        }

        /// <summary>Index of the first stop character outside quotes and escapes, or the end.</summary>
        static int Scan(string s, int i, string stops)
        {
            bool q = false;
            for (; i < s.Length; i++)
            {
                if (s[i] == '\\') i++;
                else if (s[i] == '\'') q = !q;
                else if (!q && stops.IndexOf(s[i]) >= 0) break;
            }
            return Math.Min(i, s.Length);
        }
    }
}
