/*
 * Reads printer settings out of the DPL reply tables held by this partial class, which are
 * hashtables of CommandAttribute keyed by item number or short code, and turns entries into
 * display strings, ports, flags and memory module records. It also builds the Kc configuration
 * string that sends settings back. Most getters look up one key and fall back to a default such as
 * "", "N/A", "None" or "1.0" when the key is missing or its value is null, and some strip single
 * quotes. ParseMemoryModule rebuilds the memory module table from a raw reply.
 * BuildKcConfigurationCmd joins the group builders in a fixed order, and the network, Bluetooth
 * and HCC builders set the global reset notification flag whenever they emit anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

//
//  This file defines a class called BRIBERIO_DPL_PrinterObject which parses printer data
// that a DPL printer sends back in response to different queries and also builds the
// configuration commands. 
//


namespace BellaNia
{
    public partial class BRIBERIO_DPL_PrinterObject : BRIBERIOPrinterBaseObject
    {

        #region Network Setting Functions
        /// <summary>
        /// Formats the raw wired LAN MAC string as six colon-separated pairs, e.g. "0011223344AA"
        /// becomes "00:11:22:33:44:AA". Only the first twelve characters are used. A non-empty
        /// value must hold at least twelve characters or Substring throws, and an empty value is
        /// returned unchanged.
        /// </summary>
        public string GetPrinterFormatedWiredLANMACAddress() 
        {
            string MacAddress = GetPrinterWiredLANMACAddress();

            if (MacAddress.Length> 0)
            {
                    MacAddress = string.Format("{0}:{1}:{2}:{3}:{4}:{5}", MacAddress.Substring(0, 2), MacAddress.Substring(2, 2), MacAddress.Substring(4, 2), MacAddress.Substring(6, 2), MacAddress.Substring(8,2), MacAddress.Substring(10, 2));
            }

            return MacAddress;
        }
       

        /// <summary>
        /// Returns item 1 of the network general table, or "None" when that item is missing, null
        /// or empty after quote trimming.
        /// </summary>
        public string GetActivePrimaryInterface()
        {
            // This default is replaced by the next line in every case, so the "None" result really
            // comes from the length check below.
            string str = "None";

            str = NetworkGeneral_GetStringValueByItemNumber("1");

            if (str.Length == 0) {
                str = "None";
            }

            return str;
        }
        /// <summary>
        /// Looks up an item number in the network general table and returns its current Value with
        /// leading and trailing single quotes removed, e.g. "'ABC'" gives "ABC". A missing key or a
        /// null Value yields "", so callers can test Length without a null check.
        /// </summary>
        string NetworkGeneral_GetStringValueByItemNumber(string ItemNumStr) 
        {
            string Keystr = "";
            char[] charsToTrim = { '\'' };

            if (m_DPL_KcQQQ_ForNetwork_General_Dictionary.Contains(ItemNumStr))
            {
                // Entries are expected to be CommandAttribute objects. Anything else makes the
                // as-cast null and this line throw.
                Keystr = (m_DPL_KcQQQ_ForNetwork_General_Dictionary[ItemNumStr] as CommandAttribute).Value;
                if (Keystr == null)
                {
                    Keystr = "";

                }
            }
            else
            {
                Keystr = "";
            }

            // Trim removes only the single-quote character and only at the ends, so quotes inside
            // the value and surrounding spaces stay.
            return Keystr.Trim(charsToTrim);  
        }

        /// <summary>
        /// Same lookup as NetworkGeneral_GetStringValueByItemNumber, but against the wired Ethernet
        /// table, with the same quote trimming and "" fallback.
        /// </summary>
        string WiredEthernet_GetStringValueByItemNumber(string ItemNumStr)
        {
            string Keystr = "";
            char[] charsToTrim = { '\'' };

            if (m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Contains(ItemNumStr))
            {
                Keystr = (m_DPL_KcQQQ_ForWired_Ethernet_Dictionary[ItemNumStr] as CommandAttribute).Value;
                if (Keystr == null)
                {
                    Keystr = "";

                }
            }
            else
            {
                Keystr = "";
            }

            return Keystr.Trim(charsToTrim);
        }

        /// <summary>
        /// Looks up the DO1 WIFI table. Unlike the network general and wired lookups, it returns
        /// the Value untrimmed, so any surrounding single quotes reach the caller.
        /// </summary>
        string DO1_WIFI_GetStringValueByItemNumber(string ItemNumStr)
        {
            string Keystr = "";

            if (m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains(ItemNumStr))
            {
                Keystr = (m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[ItemNumStr] as CommandAttribute).Value;
                if (Keystr == null)
                {
                    Keystr = "";

                }
            }
            else
            {
                Keystr = "";
            }

            return Keystr;
        }

        /// <summary>
        /// DO1 TCP/IP table lookup. A missing key or null Value gives "", and the Value is not
        /// quote-trimmed.
        /// </summary>
        string DO1_TCP_GetStringValueByItemNumber(string ItemNumStr)
        {
            string Keystr = "";

            if (m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Contains(ItemNumStr))
            {
                Keystr = (m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary[ItemNumStr] as CommandAttribute).Value;
                if (Keystr == null)
                {
                    Keystr = "";

                }
            }
            else
            {
                Keystr = "";
            }

            return Keystr;
        }

        /// <summary>
        /// DO1 DNS table lookup with the same "" fallback and no quote trimming.
        /// </summary>
        string DO1_DNS_GetStringValueByItemNumber(string ItemNumStr)
        {
            string Keystr = "";

            if (m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary.Contains(ItemNumStr))
            {
                Keystr = (m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary[ItemNumStr] as CommandAttribute).Value;
                if (Keystr == null)
                {
                    Keystr = "";

                }
            }
            else
            {
                Keystr = "";
            }

            return Keystr;
        }


        /// <summary>
        /// Item 23 of the DO1 TCP/IP table, returned as stored, or "" when absent.
        /// </summary>
        public string GetActiveSubnetMask() 
        {
            return DO1_TCP_GetStringValueByItemNumber("23");
        }

        /// <summary>
        /// Item 24 of the DO1 TCP/IP table, returned as stored, or "" when absent.
        /// </summary>
        public string GetActiveGateway()
        {
            return DO1_TCP_GetStringValueByItemNumber("24");
        }

        /// <summary>
        /// Item 25 comes from the DO1 DNS table, not the TCP/IP one used by the two getters above.
        /// </summary>
        public string GetPrinterDNSName()
        {
            return DO1_DNS_GetStringValueByItemNumber("25");
        }

        /// <summary>
        /// Parses item 28 of the DO1 TCP/IP table as a port, and an empty or missing item gives 0.
        /// Text that is not a plain number, or a number above 65535, makes Convert.ToUInt16 throw
        /// FormatException or OverflowException, which this method does not catch.
        /// </summary>
        public ushort GetUDPPortNumber() 
        {
            string UDPPortStr = DO1_TCP_GetStringValueByItemNumber("28");
            int UPDPortNum;
            if (UDPPortStr.Length > 0)
            {
                UPDPortNum = Convert.ToUInt16(UDPPortStr);
            }
            else
            {
                UPDPortNum = 0;
            }

            // The cast cannot lose data, because the int holds either a ToUInt16 result or 0.
            return (ushort)UPDPortNum;
        }

        /// <summary>
        /// Same rules as GetUDPPortNumber, applied to item 29. Empty gives 0, and non-numeric or
        /// out-of-range text throws to the caller.
        /// </summary>
        public ushort GetTCPIPPortNumber() 
        {
            string TCPIPPortStr = DO1_TCP_GetStringValueByItemNumber("29");

            int TCPIPPortNum;
            if (TCPIPPortStr.Length > 0)
            {
                TCPIPPortNum = Convert.ToUInt16(TCPIPPortStr);
            }
            else
            {
                TCPIPPortNum = 0;
            }

            return (ushort)TCPIPPortNum;
        }
        #endregion Network Setting Functions

        #region Bluetooth Setting Functions

        /// <summary>
        /// Sets both Value and NewValue of Bluetooth item 11 to "". That is the entry
        /// GetPrinterBluetoothMACAddress reads, so both MAC getters return "" until a later reply
        /// refills it. Nothing happens if the item is missing.
        /// </summary>
        private void ResetBluetoothMACAddressForHashTable()
        {
            if (m_DPL_KcQQQ_ForBluetooth_Dictionary.Contains("11"))
            {
                CommandAttribute tmpAttb = m_DPL_KcQQQ_ForBluetooth_Dictionary["11"] as CommandAttribute;
                tmpAttb.Value = tmpAttb.NewValue = ""; // reset this field during reconnecting
            }

        }

        /// <summary>
        /// Returns Bluetooth item 11 as stored, with no quote trimming, or "" when it is missing or
        /// null.
        /// </summary>
        public string GetPrinterBluetoothMACAddress()
        {
            string BluetoohMACStr = "";

            if (m_DPL_KcQQQ_ForBluetooth_Dictionary.Contains("11"))
            {
                BluetoohMACStr = (m_DPL_KcQQQ_ForBluetooth_Dictionary["11"] as CommandAttribute).Value;
                if (BluetoohMACStr == null)
                {
                    BluetoohMACStr = "";

                }

            }

            return BluetoohMACStr;
        }

        /// <summary>
        /// Colon-formats the Bluetooth MAC the same way as GetPrinterFormatedWiredLANMACAddress:
        /// twelve characters in, six pairs out, and an empty value passes through.
        /// </summary>
        public string GetPrinterFormatedBluetoohMACAddress()
        {
            string BluetoothMacAddr = GetPrinterBluetoothMACAddress();

            if (BluetoothMacAddr.Length > 0)
            {
                BluetoothMacAddr = string.Format("{0}:{1}:{2}:{3}:{4}:{5}", BluetoothMacAddr.Substring(0, 2), BluetoothMacAddr.Substring(2, 2), BluetoothMacAddr.Substring(4, 2), BluetoothMacAddr.Substring(6, 2), BluetoothMacAddr.Substring(8,2), BluetoothMacAddr.Substring(10, 2));
            }

            return BluetoothMacAddr;
        }

        /// <summary>
        /// Returns Bluetooth item 2 with single quotes trimmed from both ends, or "" when it is
        /// missing or null.
        /// </summary>
        public string GetPrinterBluetoothService()
        {
            string BluetoohServiceStr = "";
            char[] charsToTrim = { '\'' };

            if (m_DPL_KcQQQ_ForBluetooth_Dictionary.Contains("2"))
            {
                if ((m_DPL_KcQQQ_ForBluetooth_Dictionary["2"] as CommandAttribute).Value != null)
                {
                    BluetoohServiceStr = (m_DPL_KcQQQ_ForBluetooth_Dictionary["2"] as CommandAttribute).Value;
                    BluetoohServiceStr = BluetoohServiceStr.Trim(charsToTrim);
                }
            }


            return BluetoohServiceStr;
        }


        #endregion Bluetooth Setting Functions

        /// <summary>
        /// Reads item 8 of the XX table as an integer, and a missing or null item gives 0. Any
        /// conversion failure, such as "abc" raising FormatException, is caught and also gives 0,
        /// so 0 stands for every unknown case.
        /// </summary>
        public int GetPrintHeadDPI()
        {
            int tmp = 0;

            try
            {
                if (m_DPL_KcQQQ_XX_Dictionary.ContainsKey("8") && (m_DPL_KcQQQ_XX_Dictionary["8"] as CommandAttribute).Value != null)
                {
                    tmp = Convert.ToInt32((m_DPL_KcQQQ_XX_Dictionary["8"] as CommandAttribute).Value);
                }


            }
            catch (Exception)
            {
                tmp = 0; // un-known, just put 0 in the column
            }

            return tmp;

        }

        /// <summary>
        /// Reads ZN from the read-only settings table and strips single quotes. The result is
        /// stored in the PrinterSerialNumber member as well as returned, so a missing or null ZN
        /// also overwrites any earlier serial number with "".
        /// </summary>
        public string GetPrinterSerialNumber()
        {
            if (m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Contains("ZN"))
            {
                PrinterSerialNumber = (m_DPL_KcQQQ_ReadOnlySettings_Dictionary["ZN"] as CommandAttribute).Value;
                if (PrinterSerialNumber == null)
                {
                    PrinterSerialNumber = "";
                }
                else
                {
                    char[] charsToTrim = { '\'' };
                    PrinterSerialNumber = PrinterSerialNumber.Trim(charsToTrim);
                }

            }
            else
            {
                PrinterSerialNumber = "";
            }

            return PrinterSerialNumber;
        }

        /// <summary>
        /// Item 68 of the DO1 WIFI table, returned untrimmed, or "N/A" when the item is missing or
        /// null.
        /// </summary>
        public string GetRadioSignalStrength() 
        {
            string str="N/A";

            if (m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains("68"))
            {
                str = (m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary["68"] as CommandAttribute).Value;
                if (str == null)
                {
                    str = "N/A";
                }
            }

            return str;
        }

        /// <summary>
        /// Returns true only when ZR's current Value maps back through GetKeyByValueFrChoices to
        /// the choice key "1". A missing ZR, an unmapped value or any other key gives false.
        /// </summary>
        public bool GetRadioStatus() 
        {
            string str = "0";

            if (m_DPL_KcQQQ_ForSystemSettings_Dictionary.Contains("ZR"))
            {
                CommandAttribute attb = m_DPL_KcQQQ_ForSystemSettings_Dictionary["ZR"] as CommandAttribute;

                // Converts the stored Value back to its choice key. A null result is treated like
                // the "0" default.
                str = attb.GetKeyByValueFrChoices( attb.Value);

                if (str == null)
                {

                    str = "0";

                }
            }

            if (str.CompareTo("1") != 0)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Reads item 20 of the network WIFI general table into the PrinterWIFIType member and
        /// returns it. A missing item or a null Value gives "N/A".
        /// </summary>
        public string GetLegacyDesktopPrinterWIFIType() 
        {
            //
            // device type
            //
            if (m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Contains("20"))
            {
                PrinterWIFIType = (m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary["20"] as CommandAttribute).Value;
                if (PrinterWIFIType == null)
                {
                    PrinterWIFIType = "N/A";
                }
            }
            else
            {
                PrinterWIFIType = "N/A";
            }


            return PrinterWIFIType;

        }

        // for ge and above
        public string GetPrinterWIFIType() 
        {
            //
            // device type
            //
            if (m_DPL_KcQQQ_ForNetwork_General_Dictionary.Contains("24"))
            {
                // Unlike the legacy getter, a null Value here is stored and returned as null. Only
                // a missing item 24 gives "N/A".
                PrinterWIFIType = (m_DPL_KcQQQ_ForNetwork_General_Dictionary["24"] as CommandAttribute).Value;
            }
            else
            {
                PrinterWIFIType = "N/A";
            }


            return PrinterWIFIType;

        }

        /// <summary>
        /// Writes the given type into item 24's Value, not NewValue, when that item exists. It
        /// always updates the PrinterWIFIType member and returns the argument unchanged, even when
        /// the item is absent.
        /// </summary>
        public string SetPrinterWIFIType(string PrinterWIFITypeStr)
        {
            //
            // device type
            //
            if (m_DPL_KcQQQ_ForNetwork_General_Dictionary.Contains("24"))
            {
                (m_DPL_KcQQQ_ForNetwork_General_Dictionary["24"] as CommandAttribute).Value = PrinterWIFITypeStr;
            }
            PrinterWIFIType = PrinterWIFITypeStr;

            return PrinterWIFIType;

        }


        /// <summary>
        /// Returns item 1 of the CU table as stored, including null. "255" is returned only when
        /// the item is missing.
        /// </summary>
        public string GetWirelessUpgradeTypeStr()
        {
            string WirelessUpgradeNumberStr = "255";
            if (m_DPL_KcQQQ_ForCU_Dictionary.Contains("1"))
            {
                WirelessUpgradeNumberStr = (m_DPL_KcQQQ_ForCU_Dictionary["1"] as CommandAttribute).Value;

            }

            return WirelessUpgradeNumberStr;

        }

        /// <summary>
        /// Sets BDisplay on item 15 of the XY settings table. A missing item is ignored, and
        /// nothing in this class clears the flag again.
        /// </summary>
        void ShowEncryptedFileKeyItem() 
        {
            //
            // Display ComsysXY Encryoted file key CB. the 15 is the DPL data index
            //
            if (m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Contains("15"))
            {
                (m_DPL_KcQQQ_ForSystemXYSettings_Dictionary["15"] as CommandAttribute).BDisplay = true;
            }
        }

        /// <summary>
        /// Sets BDisplay on Bluetooth item 8. This has no effect if the item is absent.
        /// </summary>
        void ShowBTPasskeyItem() 
        {
            if (m_DPL_KcQQQ_ForBluetooth_Dictionary.Contains("8"))
            {
                (m_DPL_KcQQQ_ForBluetooth_Dictionary["8"] as CommandAttribute).BDisplay = true;
            }
        }

        /// <summary>
        /// Sets BDisplay on item 11 of the CU table. This has no effect if the item is absent.
        /// </summary>
        void ShowFTPPasswordItem()
        {
            if (m_DPL_KcQQQ_ForCU_Dictionary.Contains("11"))
            {
                (m_DPL_KcQQQ_ForCU_Dictionary["11"] as CommandAttribute).BDisplay = true;
            }
        }

        /// <summary>
        /// Item 5 of the CU table as stored. "" comes back only when the item is missing, while a
        /// null Value is returned as null.
        /// </summary>
        public string GetUpdatePackageVersionStr()
        {
            string UpgradePackageVersionStr="";
            if (m_DPL_KcQQQ_ForCU_Dictionary.Contains("5"))
            {
                UpgradePackageVersionStr = (m_DPL_KcQQQ_ForCU_Dictionary["5"] as CommandAttribute).Value;

            }

            return UpgradePackageVersionStr;

        }

        /// <summary>
        /// Gets V1 through GetValueFromDictionarybyKey and substitutes "Not Available" when that
        /// returns an empty string.
        /// </summary>
        public string GetPrinterBoot1VersionStr()
        {
            string version = "";
            version = GetValueFromDictionarybyKey(m_DPL_KcQQQ_ReadOnlySettings_Dictionary, "V1");
            if (version.Length == 0)
            {
                version = "Not Available"; // virtual printer
            }

            return version;

        }

        /// <summary>
        /// Same pattern for P1: an empty result becomes "Not Available".
        /// </summary>
        public string GetPrinterBoot1PartNumberStr()
        {
            string PartNumberStr = "";
            PartNumberStr = GetValueFromDictionarybyKey(m_DPL_KcQQQ_ReadOnlySettings_Dictionary, "P1");
            if (PartNumberStr.Length == 0)
            {
                PartNumberStr = "Not Available"; // virtual printer
            }

            return PartNumberStr;

        }

        /// <summary>
        /// Returns A1 from the read-only table, falling back to "1.0" when the key is absent or its
        /// value comes back empty. The Contains check means the helper is only called for keys that
        /// are present.
        /// </summary>
        public string GetPrinterBoot1ArchitectureStr()
        {
            string version = "1.0";
            if (m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Contains("A1"))
            {
                version = GetValueFromDictionarybyKey(m_DPL_KcQQQ_ReadOnlySettings_Dictionary, "A1");
                if (version.Length == 0)
                {
                    version = "1.0";  // printer does not have this value.Use default
                }

            }

            return version;

        }

        /// <summary>
        /// Same pattern as the Boot1 version for V2.
        /// </summary>
        public string GetPrinterBoot2VersionStr()
        {
            string version = "";
            version = GetValueFromDictionarybyKey(m_DPL_KcQQQ_ReadOnlySettings_Dictionary, "V2");
            if (version.Length == 0)
            {
                version = "Not Available"; // virtual printer
            }

            return version;

        }

        /// <summary>
        /// Same pattern as the Boot1 part number for P2.
        /// </summary>
        public string GetPrinterBoot2PartNumberStr()
        {
            string PartNumberStr = "";
            PartNumberStr = GetValueFromDictionarybyKey(m_DPL_KcQQQ_ReadOnlySettings_Dictionary, "P2");
            if (PartNumberStr.Length == 0)
            {
                PartNumberStr = "Not Available"; // virtual printer
            }

            return PartNumberStr;

        }

        /// <summary>
        /// Same "1.0" fallback as the Boot1 architecture, applied to A2.
        /// </summary>
        public string GetPrinterBoot2ArchitectureStr()
        {
            string version = "1.0";
            if (m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Contains("A2"))
            {
                version = GetValueFromDictionarybyKey(m_DPL_KcQQQ_ReadOnlySettings_Dictionary, "A2");
                if (version.Length == 0)
                {
                    version = "1.0";  // printer does not have this value.Use default
                }

            }

            return version;

        }

        /// <summary>
        /// Same "1.0" fallback, applied to A3.
        /// </summary>
        public string GetPrinterFirmwareArchitectureStr()
        {
            string version = "1.0";
            if (m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Contains("A3"))
            {
                version = GetValueFromDictionarybyKey(m_DPL_KcQQQ_ReadOnlySettings_Dictionary, "A3");
                if (version.Length == 0)
                {
                    version = "1.0";  // printer does not have this value.Use default
                }

            }

            return version;

        }


        /// <summary>
        /// Static test against the exact names "X", "Y" and "Z". Any other name, including
        /// lowercase or space-padded forms, counts as unprotected. ParseMemoryModule uses this to
        /// label each module.
        /// </summary>
        public static bool IsProtectedMemoryModule(string ModuleName) 
        {
            bool bRet = false;

            if (ModuleName.CompareTo("X") == 0 || ModuleName.CompareTo("Y") == 0 || ModuleName.CompareTo("Z") == 0)
            {

                bRet = true;
            }

            return bRet;

        }


        /// <summary>
        /// Returns true when the module name equals the current Value of DM in the system settings
        /// table, and false when that Value is null. DM must be present, because the Hashtable
        /// indexer returns null for a missing key and tmp.Value would then throw.
        /// </summary>
        public bool IsDefaultMemoryModule(string ModuleName) 
        {
            bool bRet = false;
            CommandAttribute tmp = m_DPL_KcQQQ_ForSystemSettings_Dictionary["DM"] as CommandAttribute;

            if (tmp.Value != null && tmp.Value.CompareTo(ModuleName)== 0)
            {

                bRet = true;
            }

            return bRet;


        }



        /// <summary>
        /// Replaces the Choices array of one CommandAttribute. A missing key, or an entry of
        /// another type, is skipped without error.
        /// </summary>
        public void SetKeyChoices(Hashtable table, string key, string[] Strs) 
        {
            if (table.ContainsKey(key))
            {
                CommandAttribute attb = table[key] as CommandAttribute;
                if (attb != null)
                {
                    attb.Choices = Strs;

                }
            }

        }

        /// <summary>
        /// Like SetKeyChoices, but also maps each printer value to its display text.
        /// </summary>
        public void SetKeyvalueMap(Hashtable table, string key, string[] strs, string[] values)
        {
            // A missing key or a non-CommandAttribute entry is skipped silently, as in
            // SetKeyChoices.
            if (table.ContainsKey(key))
            {
                CommandAttribute attb = table[key] as CommandAttribute;
                if (attb != null)
                {
                    attb.SetKeyValueMap(strs, values);
                }
            }
        }
        #region Memory module handling functions

        /// <summary>
        /// Rebuilds the memory module table from a raw reply. A line containing "MODULE:" or
        /// "Module:" starts a module and sets its name. Lines matching neither pattern are
        /// collected. A line containing "AVAILABLE BYTES:" or "Available Bytes" closes the module
        /// and stores one CommandAttribute keyed by the name. Example: "Module: D\rAvailable Bytes:
        /// 1024" adds key "D" with remaining size "1024".
        /// </summary>
        public void ParseMemoryModule(string DataStr)
        {
            
            string FieldStr = "MODULE:";
            string FieldStr1 = "Module:";          
            string ModuleSizeStr = "AVAILABLE BYTES:";
            string ModuleSizeStr1 = "Available Bytes";

            // Splitting only on '\r' leaves any '\n' at the start of the following line. The Trim
            // calls on the name and size remove it, but lines gathered into MemListStrs keep it.
            string[] LineStrs = DataStr.Split('\r');
            int Index;

            string ModuleStr = "";
            string MemChoicesStr = "";
            string RemainSizeStr = "";
            List<string> MemListStrs = new List<string>();
            bool bDefaultModule = false;
            

            // Cleared first so the table reflects only the latest reply, and modules from an
            // earlier reply do not remain.
            m_DPL_WtStar_ForMemoryModule_Dictionary.Clear();

            foreach (string LineStr in LineStrs)
            {
                // Module lines match only in upper or title case. A line such as "module:" falls
                // through to the else branch as a detail line.
                if (LineStr.Contains(FieldStr) || LineStr.Contains(FieldStr1))
                {
                    // The name is everything after the first colon, trimmed, e.g. "Module: D "
                    // gives "D".
                    Index = LineStr.IndexOf(':') + 1;
                    ModuleStr = LineStr.Substring(Index, LineStr.Length - Index);
                    ModuleStr = ModuleStr.Trim();
                }
                else if (LineStr.Contains(ModuleSizeStr) || LineStr.Contains(ModuleSizeStr1))
                {
                    // The match above is case-sensitive, but this search ignores case, so the same
                    // 15-character offset works for both spellings. For "AVAILABLE BYTES: 1024"
                    // the index lands on the colon, Trim gives ": 1024", and TrimStart leaves "
                    // 1024".
                    Index = LineStr.IndexOf(ModuleSizeStr1, StringComparison.OrdinalIgnoreCase) + ModuleSizeStr1.Length;
                    RemainSizeStr = LineStr.Substring(Index).Trim().TrimStart(':');

                    // If no module line came first, ModuleStr is "" here. That name is neither
                    // protected nor default unless DM's Value is also "".
                    bool IsProtectedModule = IsProtectedMemoryModule(ModuleStr);
                    bDefaultModule = IsDefaultMemoryModule(ModuleStr);

                    // Builds the description as "Protected" or "None-Protected", with ", Default
                    // Module" appended for the DM module, e.g. "None-Protected, Default Module".
                    MemChoicesStr = IsProtectedModule ? "Protected" : "None-Protected";
                    if (bDefaultModule)
                    {
                        MemChoicesStr += ", Default Module";
                    }

                    // The lines collected since the previous size line are passed only when there
                    // are any, otherwise null. The final Trim removes the space that TrimStart
                    // left, turning " 1024" into "1024".
                    CommandAttribute tmpAttb = new CommandAttribute("Wet*", ModuleStr, RemainSizeStr.Trim(), MemListStrs.Count > 0 ? MemListStrs : null, MemChoicesStr);

                    // When a module name repeats, the first entry is kept and later ones are
                    // dropped.
                    if (!(m_DPL_WtStar_ForMemoryModule_Dictionary.Contains(ModuleStr.Trim())))
                    {
                        m_DPL_WtStar_ForMemoryModule_Dictionary.Add(ModuleStr.Trim(), tmpAttb);
                    }


                    // Resetting here means a size line with no fresh module line before it is
                    // recorded under the name "".
                    RemainSizeStr = "";
                    ModuleStr = "";
                    MemListStrs.Clear();
                }
                else
                {
                    // Every other line, including blank ones, goes into the detail list. Lines
                    // before the first module line also land here and are attached to the first
                    // module recorded, because the list is cleared only after a size line.
                    MemListStrs.Add(LineStr);
                }


            }

        }
        #endregion Memory module handling functions

        #region CONFIGURATION BUILDING FUNCTIONS

        /// <summary>
        /// Serialises one network-style table as "ConfigureCmdStr,value:" per entry in sorted key
        /// order, e.g. an entry with ConfigureCmdStr "AB" and value "5" adds "AB,5:". Read-only
        /// entries are skipped, as are entries whose include checkbox is off when
        /// bCheckForIncludeCB is set, and null values. An empty value is still written, as "AB,:".
        /// Callers wrap the result in a group prefix and brackets.
        /// </summary>
        string BuildConfigurationCmdForNetworkSubGroupFromTable(Hashtable CmdTable, bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "";
            CommandAttribute attr;
            string KeyValueStr, ValueStr;


            //
            // create a sort table first
            //
            SortedDictionary<string, object> sortedDict = new SortedDictionary<string, object>();
            // SortedDictionary<string, object> uses the default culture-aware string comparer, not
            // the ordinal one in BuildConfigurationCmdFromNormalTable. Every key must be a string
            // or this foreach cast throws.
            foreach (string item in CmdTable.Keys)
            {
                sortedDict.Add(item, CmdTable[item]);
            }


            foreach (string item in sortedDict.Keys)
            {
                // The attribute is read back from CmdTable; sortedDict only supplies the key
                // order.
                attr = CmdTable[item] as CommandAttribute;

                if (attr.BReadOnly == true)
                {
                    continue;  // ignore all read only
                }

                if (bCheckForIncludeCB && !attr.Binclude)
                {
                    continue; // ignore all un-checked content
                }


                if (bUseNewValue)
                {
                    ValueStr = attr.NewValue;
                }
                else
                {
                    ValueStr = attr.Value;
                }

                if (ValueStr == null)
                {
                    continue;
                }

                // With a KeyValueMap, the stored value is mapped text that must be turned back
                // into the printer's key. The first key whose mapped text equals the value is
                // used, and a value with no match drops the entry.
                if (attr.KeyValueMap != null)
                {
                    KeyValueStr = "";
                    if (attr.KeyValueMap.ContainsValue(ValueStr) == true)
                    {
                        foreach (string Key in attr.KeyValueMap.Keys)
                        {
                            if (attr.KeyValueMap[Key].CompareTo(ValueStr) == 0)
                            {
                                KeyValueStr = Key;
                                break;
                            }
                        }
                    }

                    if (KeyValueStr.Length == 0)
                    {
                        continue;

                    }
                }
                else
                {
                    KeyValueStr = ValueStr;
                }

                // Each entry ends with ':', so entries simply run together, e.g. "AB,5:CD,1:".
                CmdStr += attr.ConfigureCmdStr + "," + KeyValueStr + ":";

            }

            return CmdStr;
        }

        /// <summary>
        /// Wraps the network general table as "G[...]". It returns "" when the table contributes
        /// nothing, so no empty group reaches the command string.
        /// </summary>
        string BuildConfigurationCmdForNetworkGeneral(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "G[";


            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForNetwork_General_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "]";

            if ((CmdStr.CompareTo("G[]") == 0) || (CmdStr.CompareTo("") == 0))
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Uses the same wired Ethernet table as the legacy builder below, wrapped as "EW[...]".
        /// BuildConfigurationCmdForNetworkSetting picks this prefix for the models in its first
        /// case list.
        /// </summary>
        string BuildConfigurationCmdForWiredEthernetNetGeneral(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "EW[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForWired_Ethernet_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "]";

            if ((CmdStr.CompareTo("EW[]") == 0) || (CmdStr.CompareTo("") == 0))
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Wraps the wired Ethernet table as "WE[...]". It is used for every model not in the first
        /// case list of BuildConfigurationCmdForNetworkSetting.
        /// </summary>
        string BuildConfigurationCmdForLegacyWiredEthernetNetGeneral(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "WE[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForWired_Ethernet_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "]";

            if ((CmdStr.CompareTo("WE[]") == 0) || (CmdStr.CompareTo("") == 0))
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Wraps the WIFI general table, also as "G[...]", so the same prefix as the network
        /// general group appears inside WIFI[...].
        /// </summary>
        string BuildConfigurationCmdForWIFIGeneral(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "G[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "]";

            if ((CmdStr.CompareTo("G[]") == 0) || (CmdStr.CompareTo("") == 0))
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Wraps the DPAC1 table as "DV1[...]", or returns "" when it has no content.
        /// </summary>
        string BuildConfigurationCmdForWIFIDV1(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "DV1[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "]";

            if ((CmdStr.CompareTo("DV1[]") == 0) || (CmdStr.CompareTo("") == 0))
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Wraps the DPAC2 table as "DV2[...]", or returns "" when it has no content.
        /// </summary>
        string BuildConfigurationCmdForWIFIDV2(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "DV2[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "]";

            if ((CmdStr.CompareTo("DV2[]") == 0) || (CmdStr.CompareTo("") == 0))
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Wraps the SILEX table as "SV1[...]", or returns "" when it has no content.
        /// </summary>
        string BuildConfigurationCmdForWIFISV1(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "SV1[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "]";

            if ((CmdStr.CompareTo("SV1[]") == 0) || (CmdStr.CompareTo("") == 0))
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Joins three tables under one "DO1[...]" in DNS, TCP/IP, WIFI order, with keys sorted
        /// only within each table. The whole group is dropped only when all three tables are empty.
        /// </summary>
        string BuildConfigurationCmdForWIFIDO1(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "DO1[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "]";

            if ((CmdStr.CompareTo("DO1[]") == 0) || (CmdStr.CompareTo("") == 0))
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Builds "NE[" + general group + wired group + "WIFI[" + wireless groups + "]];". The
        /// printer model derived from PrinterVersion picks the wired prefix (EW or WE) and the
        /// wireless set (G/DV1/DV2/SV1 or DO1). If nothing is emitted the result is exactly
        /// "NE[WIFI[]];", which becomes ""; otherwise the global reset notification flag is set.
        /// </summary>
        string BuildConfigurationCmdForNetworkSetting(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "NE[";

            ValleVo.DO_Global.DO_PRINTER_MODEL PrinterModel = ValleVo.DO_Global.GetPrinterModelByVersionInfor(this.PrinterVersion);

            CmdStr += BuildConfigurationCmdForNetworkGeneral(bUseNewValue, bCheckForIncludeCB);

            // DPL_UNKNOWN is grouped with the listed models, so an unrecognised version gets the
            // EW prefix rather than WE.
            switch (PrinterModel)
            {
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_RX3:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_RX4:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_RX2A:       
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_RX3A:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_BSX:        
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_BSX_C_NON_RFID:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_BSX5:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_BSX6:   
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_PX4I:  
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_PX4I_C_NON_RFID:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_G_SERIES:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_G_SERIES_C_NON_RFID:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_PSX_PRO:            
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_PSX_PRO_C:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_UNKNOWN:
                    CmdStr += BuildConfigurationCmdForWiredEthernetNetGeneral(bUseNewValue, bCheckForIncludeCB);
                    break;
                default:
                    CmdStr += BuildConfigurationCmdForLegacyWiredEthernetNetGeneral(bUseNewValue, bCheckForIncludeCB);
                    break;
            }

           

            CmdStr += "WIFI[";

            // Only the seven listed C models get the G/DV1/DV2/SV1 groups. Every other model,
            // including DPL_UNKNOWN, gets DO1.
            switch (PrinterModel)
            {
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_RX3C:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_RX4C:                  
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_RX2A_C:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_RX3A_C:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_BSX_C:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_PX4I_C: 
                case ValleVo.DO_Global.DO_PRINTER_MODEL.DPL_G_SERIES_C:
                    {
                        CmdStr += BuildConfigurationCmdForWIFIGeneral(bUseNewValue, bCheckForIncludeCB);
                        CmdStr += BuildConfigurationCmdForWIFIDV1(bUseNewValue, bCheckForIncludeCB);
                        CmdStr += BuildConfigurationCmdForWIFIDV2(bUseNewValue, bCheckForIncludeCB);
                        CmdStr += BuildConfigurationCmdForWIFISV1(bUseNewValue, bCheckForIncludeCB);
                    }
                    break;
                default:
                    {
                        CmdStr += BuildConfigurationCmdForWIFIDO1(bUseNewValue, bCheckForIncludeCB);
                    }
                    break;
            }

            CmdStr += "]";
            CmdStr += "];";

       
            // Any single emitted entry keeps the whole block, e.g. one DO1 entry yields
            // "NE[WIFI[DO1[...]]];" and sets the flag.
            if (CmdStr.Contains("NE[WIFI[]];") == true)
            {
                CmdStr = "";
            }
            else {
                    //
                    // reset printer notification is true if there is cmd in this field
                    //
                    BRIBERIO.MainForm.g_bResetPrinterNotification = true;
            }

            return CmdStr;
        }

        /// <summary>
        /// Serialises a plain table as ConfigureCmdStr immediately followed by the value and ";",
        /// e.g. "AB" with "5" gives "AB5;". Unlike the network builder there is no comma, and empty
        /// values are skipped as well as null ones. Read-only and unchecked entries are skipped as
        /// there.
        /// </summary>
        string BuildConfigurationCmdFromNormalTable(Hashtable CmdTable, bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "";
            CommandAttribute attr;
            string KeyValueStr, ValueStr;

            // Ordinal order puts a key before the keys it prefixes (SG before SGD), as ParseCmdTable
            // needs when a saved file is opened. Each entry ends in its own ";".
            foreach (string item in CmdTable.Keys.Cast<string>().OrderBy(k => k, StringComparer.Ordinal))
            {
                attr = CmdTable[item] as CommandAttribute;

                if (attr.BReadOnly == true)
                {
                    continue;  // ignore all read only
                }

                if (bCheckForIncludeCB && !attr.Binclude)
                {
                    continue; // ignore all un-checked content
                }


                if (bUseNewValue)
                {
                    ValueStr = attr.NewValue;
                }
                else
                {
                    ValueStr = attr.Value;
                }

                if (ValueStr == null || ValueStr.Length == 0)
                {
                    continue;
                }

                // Uses the same reverse lookup through KeyValueMap as the network builder: the
                // first key whose mapped text equals the value is sent, and no match drops the
                // entry.
                if (attr.KeyValueMap != null)
                {
                    KeyValueStr = "";
                    if (attr.KeyValueMap.ContainsValue(ValueStr) == true)
                    {
                        foreach (string Key in attr.KeyValueMap.Keys)
                        {
                            if (attr.KeyValueMap[Key].CompareTo(ValueStr) == 0)
                            {
                                KeyValueStr = Key;
                                break;
                            }
                        }
                    }

                    if (KeyValueStr.Length == 0)
                    {
                        continue;

                    }
                }
                else
                {
                    KeyValueStr = ValueStr;
                }

                CmdStr += attr.ConfigureCmdStr  + KeyValueStr + ";";


            }

            return CmdStr;
        }

        /// <summary>
        /// Wraps the Bluetooth table as "BT[...];". Emptiness is detected by comparing lengths
        /// before the closing bracket is added. A non-empty group also sets the global reset
        /// notification flag.
        /// </summary>
        string BuildConfigurationCmdForBluetooth(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "BT[";

            int Len = CmdStr.Length;

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForBluetooth_Dictionary, bUseNewValue, bCheckForIncludeCB);

            if (CmdStr.Length == Len)
            {
                CmdStr = "";
            }
            else
            {
                CmdStr += "];";
                //
                // reset printer notification is true if there is cmd in this field
                //
                BRIBERIO.MainForm.g_bResetPrinterNotification = true;
            }


            return CmdStr;
        }

        /// <summary>
        /// Wraps the HCC table as "CA[...];" using the same length test as the Bluetooth builder.
        /// It also sets the reset notification flag when anything is emitted.
        /// </summary>
        string BuildConfigurationCmdForHCC(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "CA[";

            int Len = CmdStr.Length;

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForHCC_Dictionary, bUseNewValue, bCheckForIncludeCB);

            if (CmdStr.Length == Len)
            {
                CmdStr = "";
            }
            else
            {
                CmdStr += "];";

                //
                // reset printer notification is true if there is cmd in this field
                //
                BRIBERIO.MainForm.g_bResetPrinterNotification = true;
            }


            return CmdStr;
        }

        /// <summary>
        /// Wraps the CU table as "CU[...];" and returns "" when the body is empty. Unlike Bluetooth
        /// and HCC, it leaves the reset notification flag alone.
        /// </summary>
        string BuildConfigurationCmdForConfigurationWirelessUpgrade(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "CU[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForCU_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "];";
            if (CmdStr.CompareTo("CU[];") == 0)
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        /// <summary>
        /// Wraps the XY settings table as "XY[...];", or returns "" when the body is empty. It does
        /// not touch the reset flag.
        /// </summary>
        string BuildConfigurationCmdForXYConfiguration(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "XY[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForSystemXYSettings_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "];";
            if (CmdStr.CompareTo("XY[];") == 0)
            {
                CmdStr = "";
            }

            return CmdStr;
        }


        /// <summary>
        /// Wraps the Avalanche enabler table as "AV[...];", or returns "" when the body is empty.
        /// It does not touch the reset flag.
        /// </summary>
        string BuildConfigurationCmdForAvalancheEnablerComponent(bool bUseNewValue, bool bCheckForIncludeCB)
        {
            string CmdStr = "AV[";

            CmdStr += BuildConfigurationCmdForNetworkSubGroupFromTable(m_DPL_KcQQQ_ForAvaEnabler_Dictionary, bUseNewValue, bCheckForIncludeCB);

            CmdStr += "];";
            if (CmdStr.CompareTo("AV[];") == 0)
            {
                CmdStr = "";
            }

            return CmdStr;
        }

        //
        // build configuration command for current printer. Note that tha parameter only controls the normal commaind. Network stuff were
        // always built if this cmd has  items checked
        //
        public string BuildKcConfigurationCmd(bool bUseNewValue /* send new value*/, bool bCheckForIncludeCB)
        {
            // The groups are joined in the order listed here. When every group is empty the result
            // is still STX, "Kc" and the newline. The network, Bluetooth and HCC builders may set
            // the reset notification flag as a side effect, and nothing here clears it.
            string str =
               ValleVo.DO_DPL_CommandTypes.STX_STR + "Kc" +
                BuildConfigurationCmdFromNormalTable(m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary, bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdFromNormalTable(m_DPL_KcQQQ_ForPrintControl_Dictionary, bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdFromNormalTable(m_DPL_KcQQQ_ForSensorCalibration_Dictionary, bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdFromNormalTable(m_DPL_KcQQQ_ForSystemSettings_Dictionary, bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdForXYConfiguration(bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdFromNormalTable(m_DPL_KcQQQ_ForMisc_Dictionary, bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdFromNormalTable(m_DPL_KcQQQ_ForRS232_Dictionary, bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdForConfigurationWirelessUpgrade(bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdForAvalancheEnablerComponent(bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdForNetworkSetting(bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdForBluetooth(bUseNewValue, bCheckForIncludeCB) +
                BuildConfigurationCmdForHCC(bUseNewValue, bCheckForIncludeCB) +
                "\n";


            return str;
        }

        #endregion CONFIGURATION BUILDING FUNCTIONS

        #region DateTime handling functions

        /// <summary>
        /// Formats a packed date/time string. Character 0 is the weekday, '1' for Monday through
        /// '7' for Sunday. The substrings at positions 1-2, 3-4, 5-8, 9-10, 11-12 and 13-15 are
        /// copied as text into "Weekday MM/DD/YYYY hh:mm, sss", so the input must hold at least
        /// sixteen characters. A null or empty input gives "".
        /// </summary>
        public string GetFormatedPrinterDateAndTime(string datetimedatastr)
        {
            string str = "";

            string[] Days = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };

            if (datetimedatastr == null || datetimedatastr.Length == 0)
            {
                return str;
            }


            try
            {
                // Subtracting 0x31 turns '1' through '7' into 0 through 6, e.g. '3' (0x33) gives
                // 2, Wednesday. '8' or above gives 7 or more, so no weekday is written and the
                // result starts with a space. '0' gives -1, and Days[-1] throws
                // IndexOutOfRangeException.
                int DayInNumber = Convert.ToInt32( datetimedatastr[0]) - 0x31; // minue 0x31, conver to number then subtract 1

                if (DayInNumber < Days.Count<string>())
                {
                    str += Days[DayInNumber];
                }

                // month
                string DateMonthStr = datetimedatastr.Substring(1, 2);
                str = str + " " + DateMonthStr;

                string DateDayStr = datetimedatastr.Substring(3, 2);
                str = str + "/" + DateDayStr;

                string DateYearStr = datetimedatastr.Substring(5, 4);
                str = str + "/" + DateYearStr;

                //q* - query time ints 132011010907316
                string DateHrStr = datetimedatastr.Substring(9, 2);
                str = str + " " + DateHrStr;

                string DateMinStr = datetimedatastr.Substring(11, 2);
                str = str + ":" + DateMinStr;

                string DateSecStr = datetimedatastr.Substring(13, 3);
                str = str + ", " + DateSecStr;
            }
            catch (IndexOutOfRangeException e)
            {
                // This catch is reached, for example, by a weekday character below '1'. The
                // message itself becomes the return value and is also posted as a status message.
                string msg = string.Format("*** {0}: Invalid Date and Time data.  Error: {1}!", datetimedatastr, e.Message);
                str = msg;
                AddStatusMessage(msg);
            }
            catch (FormatException)
            {
            }
            catch (Exception e)
            {
                // An input too short for one of the Substring calls lands here, because Substring
                // throws ArgumentOutOfRangeException rather than IndexOutOfRangeException. The
                // caller gets "<Unknown>".
                string msg = string.Format("*** Invalid Date and Time data.  Error: {0}!", e.Message);
                AddStatusMessage(msg);
                str = "<Unknown>";
            }

            return str;
        }

        #endregion DateTime handling functions




        //
        // exacpt Sub net mask and gateway address. others might be encrypted
        //
        public void EncryptCredentialInformation()
        {
            //
            // Encrypt sensitive credentiels by using a symmetric encryption method
            //
            ValleVo.DO_Crypto_Symmetric.DO_Crypto myCrypto = new ValleVo.DO_Crypto_Symmetric.DO_Crypto();

            // Each field is replaced by its encrypted form in place, so calling this twice
            // encrypts twice. DecryptCredentialInformation must run once per encryption to get the
            // plain values back.
            m_Passphrase = myCrypto.EncryptData(m_Passphrase);
            m_Passkey = myCrypto.EncryptData(m_Passkey);
            m_username = myCrypto.EncryptData(m_username);
            m_password = myCrypto.EncryptData(m_password);

        }

        /// <summary>
        /// Reverses EncryptCredentialInformation on the same four fields.
        /// </summary>
        public void DecryptCredentialInformation()
        {
            ValleVo.DO_Crypto_Symmetric.DO_Crypto myCrypto = new ValleVo.DO_Crypto_Symmetric.DO_Crypto();

            // Decrypts the same four fields that EncryptCredentialInformation encrypts,
            // overwriting each with the result.
            m_Passphrase = myCrypto.DecryptData(m_Passphrase);
            m_Passkey = myCrypto.DecryptData(m_Passkey);
            m_username = myCrypto.DecryptData(m_username);
            m_password = myCrypto.DecryptData(m_password);
        }




    }
}
