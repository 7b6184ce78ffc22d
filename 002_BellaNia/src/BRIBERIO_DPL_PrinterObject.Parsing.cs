using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ValleVo;
using System.Windows.Forms;
using System.Collections;

namespace BellaNia
{
   /// <summary>
   /// Provides methods to process DPL related command strings.
   /// </summary>
   public partial class BRIBERIO_DPL_PrinterObject  : BRIBERIOPrinterBaseObject
   {
      /// <summary>
      /// Each table maps an item name from the printer report to its CommandAttribute. The parse
      /// methods cast every value to CommandAttribute.
      /// </summary>
      public Hashtable m_DPL_KcQQQ_ReadOnlySettings_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_XX_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForSystemSettings_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForSystemXYSettings_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForMisc_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForPrintControl_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForSensorCalibration_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForRS232_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForAvaEnabler_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForNetwork_General_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForWired_Ethernet_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForBluetooth_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForCU_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_For_AirWatch_Dictionary = new Hashtable(11);
      public Hashtable m_DPL_KcQQQ_ForHCC_Dictionary = new Hashtable(53);
      public Hashtable m_DPL_KcQQQ_ForSmartBattery_Dictionary = new Hashtable(53);

      public Hashtable m_DPL_WtStar_ForMemoryModule_Dictionary = new Hashtable(19);

      public Hashtable m_DPL_PrinterHeadInfor_Dictionary = new Hashtable(53);
      /// <summary>
      /// Maps each backslash escape sequence to the literal character it stands for. It is filled
      /// by SetSpecialStringPatternsDict.
      /// </summary>
      private Dictionary<string,string> m_SpecialStringPatternsDict = new Dictionary<string,string>();
      /// <summary>
      /// This member variable will hold the retrieved Passphrase.
      /// </summary>
      public string m_Passphrase = "";

      /// <summary>
      /// This member variable will hold the retrieved Passkey.
      /// </summary>
      public string m_Passkey = "";
      /// <summary>
      /// This member variable will hold the retrieve FTP username.
      /// </summary>
      public string m_username = "";
      /// <summary>
      /// This member variable will hold the retrieve FTP pasword
      /// </summary>
      public string m_password = "";
      /// <summary>
      /// Row labels (CommandAttribute names) that the grids and user controls match by text.
      /// </summary>
      public const string DHCP_OPTION_COLUMN_NAME_STR = "User Class Option for DHCP (DHCP Option 77)";
      public const string NETWORK_AUTHENTICATION_TYPE_LABEL = "Network Authentication Type";
      public const string EAP_TYPE_LABEL = "EAP Type";
      public const string PHASE_2_METHOD_LABEL = "Phase 2 Method";
      public const string SELECTED_TOGGLE_INPUT_MODE_LABEL_STR = "Selected Toggle Input Modes for Auto Input Mode";

      /// <summary>
      /// CProcessCommandStrings constructor.
      /// </summary>
      public BRIBERIO_DPL_PrinterObject()
      {
         CreateCommandDictionary();
         SetSpecialStringPatternsDict();  // This method must be called after the methods of the class "BRIBERIOPrinterBaseObject 
      }

      private void SetSpecialStringPatternsDict()
      {
         // The two arrays are paired by index. Each escape sequence maps to the character at the
         // same position, so add or remove entries in both arrays together.
         string[] EscapeCharsStrings =   { "\\:",  "\\;",  "\\]",  "\\[",   "\\'",  "\\\\" };
         string[] SpecialStrings =       { ":",    ";",    "]",    "[",     "'",    "\\" };
         int itemCount = EscapeCharsStrings.Length < SpecialStrings.Length ?  SpecialStrings.Length : SpecialStrings.Length;
         
         m_SpecialStringPatternsDict.Clear();

         for (int i = 0; i < itemCount; i++)
         {
            if (EscapeCharsStrings[i] == null) break;

            m_SpecialStringPatternsDict[EscapeCharsStrings[i]  ]= SpecialStrings[i];
         }
      }

      /// <summary>
      /// Given a string value, returns a new string value with all special 
      /// characters (i.e. ['\','[',']',';',':','''] ) escaped with backslash (i.e. '\').
      /// </summary>
      public string AddEscapeCharsAndSingleQuotesToString(string value)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         string specialCharset = @"\'[];:";
         string newValue = value;

         // If there are no characters, then return an empty single quote set.
         if(value.Length == 0)
         {
            return "''";
         }

         // Check to see if there is a leading single quote string and remove it.
         if(value[0] == '\'')
         {
            newValue = value.Substring(1);
         }

         // Check to see if there is a trailing single quote and remove it.
         if(newValue.Length > 0 && newValue[newValue.Length - 1] == '\'')
         {
            newValue = newValue.Substring(0, newValue.Length - 1);
         }

         // Add a leading single quote to the beginning of the return string.
         sb.Append("'");

         // Look for any special character, and escape them with a backslash.
         foreach (char ch in newValue)
         {
            // A single quote inside the value is in the set, so it is escaped too, e.g. it's
            // becomes 'it\'s'.
            if (specialCharset.Contains(ch))
            {
               sb.Append('\\');
            }
            sb.Append(ch);
         }

         // Add a trailing single quote to the end of the return string.
         sb.Append("'");

         return sb.ToString();
      }

      /// <summary>
      /// Strips one leading and one trailing quote, unescapes, then always wraps the result in
      /// single quotes, e.g. 'a\;b' becomes 'a;b'. An empty input gives ''.
      /// </summary>
      public string RemoveEscapeCharsFrString(string value)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         string newValue = value;

         if (value.Length == 0)
         {
            return "''";
         }

         // Check to see if there is a leading single quote string and remove it.
         if (newValue[0] == '\'')
         {
            newValue = value.Substring(1);
         }

         // Check to see if there is a trailing single quote and remove it.
         if (newValue[newValue.Length - 1] == '\'')
         {
            newValue = newValue.Substring(0, newValue.Length - 1);
         }

         sb.Append(newValue);

         foreach (string key in m_SpecialStringPatternsDict.Keys)
         {
            // Each pattern is replaced across the whole text in turn, so the result depends on the
            // order in which the dictionary gives back its keys where sequences overlap.
            sb = sb.Replace(key, m_SpecialStringPatternsDict[key]);
         }

         // Add a leading single quote to the beginning of the return string.
         sb.Insert(0, "'");

         // Add a trailing single quote to the end of the return string.
         sb.Append("'");

         return sb.ToString();
      }

      /// <summary>
      /// Same unescaping as RemoveEscapeCharsFrString but without any quote handling. An empty
      /// input comes back unchanged rather than as ''.
      /// </summary>
      public string RemoveEscCharsFrString(string value)
      {
         string newValue = value;

         if (value.Length == 0)
         {
            return value;
         }

         foreach (string key in m_SpecialStringPatternsDict.Keys)
         {
            newValue = newValue.Replace(key, m_SpecialStringPatternsDict[key]);
         }

         return newValue;
      }



      /// <summary>
      /// Parses a delimited string of commands into a command hash table.
      /// </summary>
      /// <param name="DataStr">Delimited string of commands.  Example : KcKcq1,KcQp,KcQs</param>
      /// <param name="CmdTable">The hash table to populate with retrieved data.</param>
      public void ParseCmdTable(string DataStr, Hashtable CmdTable)
      {
         CommandAttribute cmdAttr = null;
         string itemValue = "";

         // Items are separated by ';'. Only the first item carries the "Kc" prefix of the
         // response. For example, "KcAB1;CD2" becomes "AB1" and "CD2".
         string[] cmdArray = DataStr.Split(';');
         int pos = cmdArray[0].IndexOf("Kc");
         if (pos != -1)
         {
            cmdArray[0] = cmdArray[0].Substring(pos+2,cmdArray[0].Length - (pos + 2));
         }
         
         foreach(string cmdName in CmdTable.Keys)
         {
            cmdAttr = CmdTable[cmdName] as CommandAttribute;
            // Every attribute is hidden first. Only a matched, non-empty value shows it again, so
            // items missing from the report stay hidden.
            cmdAttr.BDisplay = false;

            foreach (string cmdItem in cmdArray)
            {
               // Matching is by prefix. A key that is a prefix of another key takes the first
               // report entry that starts with it, in report order.
               if(cmdItem.StartsWith(cmdName) == true)
               {
                  // get rid of the leading DPL command name string.
                  itemValue = cmdItem.Substring(cmdName.Length, cmdItem.Length - cmdName.Length);

                  // If krqP data string is empty, then the value is empty.
                  if(itemValue.Length == 0)
                  {
                     // An empty value leaves Value and NewValue as they were and the item hidden.
                     break;
                  }

                  // Check to see if the kgqp data is a string value.  If it is a string, remove the leading and trailing single quote, 
                  // and strip out the escape char.
                  if(cmdAttr.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING)
                  {
                     cmdAttr.Value = RemoveEscapeCharsFrString(itemValue);
                  }
                  else
                  {
                     cmdAttr.Value = itemValue;
                  }

                  // Map a predefined set of values into another value for display and eventually setting.
                  // Default values that equal the Key Value will not be mapped and will remain the Key Value.
                  try
                  {
                     if (cmdAttr.KeyValueMap != null)
                     {
                        // See if the CommandAttribute has a TranslationMap_Value2Display Map.  If so, then try to map
                        // the retrieved data to an external data that will be used for display and the eventual return back to the printer.
                        if (cmdAttr.KeyValueMap.ContainsKey(cmdAttr.Value))
                           cmdAttr.Value = cmdAttr.KeyValueMap[cmdAttr.Value];
                        // else it is not necessary to print out an error as the menu control adds the value
                        // to list if the value is not included, avoid excess error message from file logging.
                     }
                     cmdAttr.NewValue = cmdAttr.Value;
                     cmdAttr.BDisplay = true;
                     break;
                  }
                  catch(KeyNotFoundException)
                  {
                     cmdAttr.BDisplay = false;
                     string OutMsg = String.Format("'{0}' value is not in the predefined list of values for '{1}:{2}' attribute.  Therefore, it will not be displayed/changed.", cmdAttr.Value, cmdAttr.ConfigureCmdStr, cmdAttr. Name);
                     AddMessageToLogOnly(OutMsg);
                     break;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Parses a delimited string of commands into a command hash table, but does not affect any
      /// of the other values or property in the table.  This method is useful in retrieving the "current value"
      /// of an attribute.
      /// </summary>
      /// <param name="DataStr">Delimited string of commands.  Example : KcKcq1,KcQp,KcQs</param>
      /// <param name="CmdTable">The hash table to populate with retrieved data.</param>
      public void ParseCmdTableForCurrentValueOnly(string DataStr, Hashtable CmdTable)
      {
         CommandAttribute cmdAttr = null;

         string[] cmdArray = DataStr.Split(';');
         // Every "Kc" in the first item is removed, not just a leading one.
         cmdArray[0] = cmdArray[0].Replace("Kc","");
      
         foreach(string cmdName in CmdTable.Keys)
         {
            cmdAttr = CmdTable[cmdName] as CommandAttribute;
           
            foreach (string cmdItem in cmdArray)
            {
               if(cmdItem.StartsWith(cmdName) == true)
               {
                  cmdAttr.Value = cmdItem.Substring(cmdName.Length, cmdItem.Length - cmdName.Length);
                  
                  // Map a predefined set of values into another value for display and eventually setting.
                  // Default values that equal the Key Value will not be mapped and will remain the Key Value.
                  try
                  {
                     if(cmdAttr.KeyValueMap != null)
                     {
                        cmdAttr.Value = cmdAttr.KeyValueMap[cmdAttr.Value];
                     }
                     break;
                  }
                  catch(KeyNotFoundException)
                  {
                     break;
                  }
               }
            }
         }
      }

      public void ParseCmdTableSystemSettingsForCurrentValueOnly(string DataStr)
      {
         // The subgroup [XY:] must be parsed seperately because its input data format is different.
         // e.g. [GS:0,'LABELED'.]  compared with [XY:Xa,1.0" (25mm)]
         ParseCmdTableForCurrentValueOnly(DataStr, m_DPL_KcQQQ_ForSystemSettings_Dictionary);
         // "XY[" items are "name,value" pairs separated by ':', so they need the group parser
         // rather than the ';' parser used above.
         ParseAGroupFromACmdTableForCurrentValueOnly(DataStr, "XY[", m_DPL_KcQQQ_ForSystemXYSettings_Dictionary);
      }

      /// <summary>
      /// Returns true whenever the subgroup is found and the table has at least one key, whether or
      /// not any item matched.
      /// </summary>
      private bool ParseNetworkSubGroupForCurrentValueOnly(string NEStr, string SubGroupTitle, Hashtable CmdTable)
      {
         bool bSuccess = false;

         int startPosition = NEStr.IndexOf(SubGroupTitle);
         if(startPosition == -1)
         {
            return bSuccess;
         }

         int endPosition = NEStr.IndexOf(":]", startPosition);
         if(endPosition == -1)
         {
            return bSuccess;
         }

         char[] delimitChar = ":".ToCharArray();

         // For example, "G[1,A:2,B:]" splits on ':' into "G[1,A", "2,B" and "]". The first item
         // then loses its title and becomes "1,A".
         string[] cmdArray = NEStr.Substring(startPosition, endPosition - startPosition + 2).Split(delimitChar);

         // get rid of the Subgroup name substring.
         cmdArray[0] = cmdArray[0].Substring(cmdArray[0].IndexOf("[") + 1);

         CommandAttribute cmdAttr = null;

         string itemName = "";

         foreach(string cmdEntry in CmdTable.Keys)
         {
            cmdAttr = CmdTable[cmdEntry] as CommandAttribute;
            itemName = cmdEntry as string;
            foreach (string item in cmdArray)
            {
               if (item.StartsWith(itemName + ","))
               {
                  // get rid of the leading DPL item name string.
                  cmdAttr.Value = item.Substring(itemName.Length + 1, item.Length - (itemName.Length + 1));

                  // Map a predefined set of values into another value for display and eventually setting.
                  // Default values that equal the Key Value will not be mapped and will remain the Key Value.
                  try
                  {
                     if (cmdAttr.KeyValueMap != null)
                     {
                           cmdAttr.Value = cmdAttr.KeyValueMap[cmdAttr.Value];
                     }
                     break;
                  }
                  catch (KeyNotFoundException)
                  {
                     cmdAttr.BDisplay = false;
                     string OutMsg = String.Format("'{0}' value is not in the predefined list of values for '{1}:{2}' attribute.  Therefore, it will not be displayed/changed.", cmdAttr.Value, cmdAttr.ConfigureCmdStr, cmdAttr.Name);
                     AddMessageToLogOnly(OutMsg);
                     break;
                  }
               }
            }
            bSuccess = true;
         }

         return bSuccess;
      }

      public void ParseCmdTableLegacyDesktopWIFISubGroupForCurrentValueOnly(string DataStr)
      {
         int pos1 = DataStr.IndexOf("NE[");
         if (pos1 == -1)
         {
            return;
         }

         int pos2 = DataStr.IndexOf("];", pos1);
         if (pos2 == -1)
         {
            return;
         }

         // Precondition: the NE group contains "WIFI[". The NE group runs from "NE[" through its
         // first "];".
         string neGroupStr = DataStr.Substring(pos1, pos2 - pos1 + 2).Substring(DataStr.Substring(pos1, pos2 - pos1 + 2).IndexOf("WIFI["));
         // "G[" is searched only from "WIFI[" onward, so this picks up the WIFI general subgroup
         // and not the NE general subgroup that comes before it.
         ParseNetworkSubGroupForCurrentValueOnly(neGroupStr, "G[", m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary);
         ParseNetworkSubGroupForCurrentValueOnly(neGroupStr, "DV1[", m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary);
         ParseNetworkSubGroupForCurrentValueOnly(neGroupStr, "DV2[", m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary);
         ParseNetworkSubGroupForCurrentValueOnly(neGroupStr, "SV1[", m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary);

      }

      public void ParseCmdTableDO1SubGroupForCurrentValueOnly(string DataStr)
      {
         int pos1 = DataStr.IndexOf("NE[");
         if (pos1 == -1)
         {
            return;
         }

         int pos2 = DataStr.IndexOf("];", pos1);
         if (pos2 == -1)
         {
            return;
         }

         string neGroupStr = DataStr.Substring(pos1, pos2 - pos1 + 2);// +2 is used to include the closeTag "];" in the str

         int posWIFI = neGroupStr.IndexOf("WIFI[");
         if (posWIFI == -1)
         {
            return;
         }

         string WIFIStr = neGroupStr.Substring(posWIFI);

         // The same DO1 subgroup is parsed into three tables. Each table picks up only the items
         // whose keys it holds, so together they split DO1 into DNS, TCP/IP and WIFI items.
         ParseNetworkSubGroupForCurrentValueOnly(WIFIStr, "DO1[", m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary);
         ParseNetworkSubGroupForCurrentValueOnly(WIFIStr, "DO1[", m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary);
         ParseNetworkSubGroupForCurrentValueOnly(WIFIStr, "DO1[", m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary);
      }

      /// <summary>
      /// Parses a subgroup of the 'NE' group.
      /// </summary>       
      /// <param name="NEStr">The command string of 'NE' group.</param>
      /// <param name="SubGroupTitle">The sub group prefix string.It can be:
      ///                              'G[' ,Network general-purpose subgroup,
      ///                              'WIFI[' ,'Network: WIFI general-purpose subgroup.',             
      ///                              'DO1[', 'SMT or MX-WLAN and DPAC01-AB/W module.',
      ///                              'DO2[', 'Currently unused',
      ///                              'DV1[', 'DPAC01-AB/W module searching list entry 1.',
      ///                              'DV2[', 'DPAC01-AB/W module searching list entry 2.',
      ///                              'EW[', 'Reserved',
      ///                              'SV1[', 'Silex module searching entry 1.']
      ///</param>                             
      /// <param name="CmdTable">The dictionary .</param>
      /// <returns>If success, return true,else false.</returns>
      private bool ParseNetworkSubGroup(string NEStr, string SubGroupTitle, Hashtable CmdTable)
      {
         bool bSuccess = false;

         int startPosition = NEStr.IndexOf(SubGroupTitle);
         if (startPosition == -1)
         {
            return bSuccess;
         }

         int endPosition = NEStr.IndexOf(":]", startPosition);
         if (endPosition == -1)
         {
            return bSuccess;
         }

         char[] delimitChar = ":".ToCharArray();

          string[] cmdArray = NEStr.Substring(startPosition, endPosition - startPosition + 2).Split(delimitChar);

          // get rid of the Subgroup name substring.
          cmdArray[0] = cmdArray[0].Substring(cmdArray[0].IndexOf("[") + 1);

          CommandAttribute cmdAttr = null;

          string itemName = "";
          string itemValue = "";

          foreach (string cmdEntry in CmdTable.Keys)
          {
              cmdAttr = CmdTable[cmdEntry] as CommandAttribute;
              cmdAttr.BDisplay = false;
              itemName = cmdEntry as string;
              foreach (string item in cmdArray)
              {
                  if (item.StartsWith(itemName + ","))
                  {
                      // get rid of the leading DPL item name string.
                      itemValue = item.Substring(itemName.Length + 1, item.Length - (itemName.Length + 1));

                      if (itemValue.Length == 0)
                      {
                          break;
                      }

                      if (cmdAttr.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING)
                      {
                          cmdAttr.Value = RemoveEscapeCharsFrString(itemValue);
                      }
                      else
                      {
                          cmdAttr.Value = itemValue;
                      }

                      try
                      {
                          if (cmdAttr.KeyValueMap != null)
                          {
                              if (cmdAttr.KeyValueMap.ContainsKey(cmdAttr.Value))
                                  cmdAttr.Value = cmdAttr.KeyValueMap[cmdAttr.Value];
                          }
                          cmdAttr.NewValue = cmdAttr.Value;
                          cmdAttr.BDisplay = true;
                          break;
                      }
                      catch (KeyNotFoundException)
                      {
                          cmdAttr.BDisplay = false;
                          string OutMsg = String.Format("'{0}' value is not in the predefined list of values for '{1}:{2}' attribute.  Therefore, it will not be displayed/changed.", cmdAttr.Value, cmdAttr.ConfigureCmdStr, cmdAttr.Name);
                          AddMessageToLogOnly(OutMsg);
                          break;
                      }
                  }
              }
              bSuccess = true;
          }
          return bSuccess;
      }

      private void SetNotShownFlagForFieldsInTable(Hashtable CmdTable)
      {
         CommandAttribute cmdAttr = null;

         foreach (string cmdEntry in CmdTable.Keys)
         {
            cmdAttr = CmdTable[cmdEntry] as CommandAttribute;

            cmdAttr.BDisplay = false;
         }
      }

      /// <summary>
      /// With no NE group only the DO1 tables are hidden. With an unterminated NE group every
      /// network table is hidden.
      /// </summary>
      private void ParseCmdTablesForNetworkGroup(string DataStr)
      {
         string NEStr = "";
         int pos = DataStr.IndexOf("NE[");
         if (pos == -1)
         {
             SetPrinterWIFIType("N/A");
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary);
             return;
         }

         int pos2 = DataStr.IndexOf("];", pos);
         if (pos2 == -1)
         {
             SetPrinterWIFIType("N/A");
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForNetwork_General_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary);
             SetNotShownFlagForFieldsInTable(m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary);
             return;
         }
        
         // The NE group runs from "NE[" through the first "];" after it.
         NEStr = DataStr.Substring(pos, pos2 - pos + 2);// +2 is used to include the closeTag "];" in the str

         string neGroupStr;
         pos = NEStr.IndexOf("G[");
         if (pos == -1)
         {
            return;
         }

         // The first "G[" in the NE group is taken as the general network subgroup.
         neGroupStr = NEStr.Substring(NEStr.IndexOf("G["));
         ParseNetworkSubGroup(neGroupStr, "G[", m_DPL_KcQQQ_ForNetwork_General_Dictionary);

         //I found out both 'EW[' and 'WE[' were used for Ethernet on different printer.
         string keyWordEW = "";
         pos = NEStr.IndexOf("EW[");
         if (pos != -1)
         {
            keyWordEW = "EW[";
         }
         else
         {
            pos = NEStr.IndexOf("WE[");
            if (pos != -1)
            {
               keyWordEW = "WE[";
            }
         }

         if (keyWordEW.Length > 0 && pos != -1)
         {
            string EWStr = NEStr.Substring(NEStr.IndexOf(keyWordEW));
            ParseNetworkSubGroup(EWStr, keyWordEW, m_DPL_KcQQQ_ForWired_Ethernet_Dictionary);
         }

         // Without a WIFI subgroup, the WIFI tables keep whatever they held before this call.
         pos = NEStr.IndexOf("WIFI[");
         if (pos == -1)
         {
            return;
         }

         string WIFIStr = NEStr.Substring(NEStr.IndexOf("WIFI["));
         // WIFIStr starts at "WIFI[", so this "G[" is the WIFI general subgroup and not the NE one
         // parsed above.
         ParseNetworkSubGroup(WIFIStr, "G[", m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary);
         // The same DO1 subgroup feeds three tables. Each one fills only the items whose keys it
         // holds.
         ParseNetworkSubGroup(WIFIStr, "DO1[", m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary);
         ParseNetworkSubGroup(WIFIStr, "DO1[", m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary);
         ParseNetworkSubGroup(WIFIStr, "DO1[", m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary);
         ParseNetworkSubGroup(WIFIStr, "DV1[", m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary);
         ParseNetworkSubGroup(WIFIStr, "DV2[", m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary);
         ParseNetworkSubGroup(WIFIStr, "SV1[", m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary);

      }

      /// <summary>
      /// Parse a single group command string into a command hash table.
      /// </summary>
      /// <param name="DataStr">The string to be parsed.</param>
      /// <param name="GroupNameStr">Group prefix name such 'BT[' or 'CU['.</param>
      /// <param name="CmdTable">The hash table to populate with retrieved data.</param>
      /// <returns>False indicates that the GroupNameStr can't be found in DataStr, otherwise ,the input is valid.</returns>
      private bool ParseCmdTableForGroup(string DataStr, string GroupNameStr, Hashtable CmdTable)
      {
         bool bSuccess = false;

         int startPosition = DataStr.IndexOf(GroupNameStr);
         if (startPosition == -1)
         {
            return bSuccess;
         }

         int endPosition = DataStr.IndexOf(":]", startPosition);
         if (endPosition == -1)
         {
            return bSuccess;
         }

         // Strings contain single quotes, need to do a regex split.
         
         string[] cmdArray = Regex.Split(DataStr.Substring(startPosition, endPosition - startPosition + 2),":(?=([^']*'[^']*')*[^']*$)");

         // get rid of the Subgroup name substring.
         cmdArray[0] = cmdArray[0].Substring(cmdArray[0].IndexOf("[") + 1);

         CommandAttribute cmdAttr = null;
         string[] itemArray;
         foreach (string cmdEntry in CmdTable.Keys)
         {
            cmdAttr = CmdTable[cmdEntry] as CommandAttribute;
            cmdAttr.BDisplay = false;
            foreach (string item in cmdArray)
            {
               if (item.StartsWith(cmdEntry + ","))
               {
                  itemArray = item.Split(new char[]{','}) ;

                  // Only items with exactly one comma are taken, so a value that contains a comma
                  // leaves its attribute hidden.
                  if (itemArray.Count() == 2)
                  {
                     if (cmdAttr.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING)
                     {
                        cmdAttr.Value = RemoveEscapeCharsFrString(itemArray[1]);
                     }
                     else
                     {
                        cmdAttr.Value = itemArray[1];
                     }

                     // Map a predefined set of values into another value for display and eventually setting.
                     // Default values that equal the Key Value will not be mapped and will remain the Key Value.
                     try
                     {
                        if (cmdAttr.KeyValueMap != null)
                        {
                           // There is no ContainsKey guard here. A value missing from the map
                           // throws KeyNotFoundException, and the item is hidden and logged,
                           // unlike in ParseCmdTable.
                           cmdAttr.Value = cmdAttr.KeyValueMap[cmdAttr.Value];
                        }
                        // Sleep Timeout is represented in total seconds.  Need to convert it to HH:MM:SS.
                        if (cmdEntry.Equals("W"))
                        {
                              TimeSpan ts = TimeSpan.FromSeconds(Convert.ToInt32(cmdAttr.Value));
                              cmdAttr.Value = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
                        }
                        cmdAttr.NewValue = cmdAttr.Value;
                        cmdAttr.BDisplay = true;
                        break;
                     }
                     catch (KeyNotFoundException)
                     {
                        cmdAttr.BDisplay = false;
                        string OutMsg = String.Format("'{0}' value is not in the predefined list of values for '{1}:{2}' attribute.  Therefore, it will not be displayed/changed.", cmdAttr.Value, cmdAttr.ConfigureCmdStr, cmdAttr.Name);
                        AddMessageToLogOnly(OutMsg);
                        break;
                     }
                  }
               }
            }
         }
         
         // Returns true whenever the group and its ":]" end are found, even if no item matched.
         bSuccess = true;
         return bSuccess;
      }

      /// <summary>
      /// This updates Value only. Write-only and null entries are skipped, and names must match
      /// exactly. Unlike ParseCmdTableForGroup it splits on every ':', quoted or not. A null table
      /// is logged and returns false.
      /// </summary>
      public bool ParseAGroupFromACmdTableForCurrentValueOnly(string CmdStr, string GroupName, Hashtable CmdTable)
      {
         bool bSuccess = false;

         if (CmdTable == null)
         {
            string OutMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PARSE_A_GROUP_FAILED_NULL_HASH_TABLE");
            AddMessageToLogOnly(OutMsg);
            return bSuccess;
         }

         int startPosition = CmdStr.IndexOf(GroupName);
         if (startPosition == -1)
         {
            return bSuccess;
         }

         int endPosition = CmdStr.IndexOf(":]", startPosition);
         if (endPosition == -1)
         {
            return bSuccess;
         }

         char[] delimitChar = ":".ToCharArray();

         string[] cmdArray = CmdStr.Substring(startPosition, endPosition - startPosition + 2).Split(delimitChar);

         // get rid of the SubGroup name substring.
         cmdArray[0] = cmdArray[0].Substring(cmdArray[0].IndexOf("[") + 1);

         CommandAttribute cmdAttr;
         
         String[] itemArray;

         foreach (string cmdEntry in CmdTable.Keys)
         {
            cmdAttr = CmdTable[cmdEntry] as CommandAttribute;
            // Write-only attributes cannot be read back from the printer, so they are left as they
            // are.
            if (cmdAttr != null && cmdAttr.bWriteOnly == false)
            {
               foreach (string item in cmdArray)
               {
                  itemArray = item.Split(new char[]{','});
                  if (itemArray.Count() == 2 && cmdEntry.SequenceEqual(itemArray[0]))
                  {
                     if (cmdAttr.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING)
                     {
                        cmdAttr.Value = RemoveEscapeCharsFrString(itemArray[1]);
                     }
                     else
                     {
                        cmdAttr.Value = itemArray[1];
                     }

                     // Map a predefined set of values into another value for display and eventually setting.
                     // Default values that equal the Key Value will not be mapped and will remain the Key Value.
                     try
                     {
                        if (cmdAttr.KeyValueMap != null)
                        {
                           // A value missing from the map hides the item and is logged, but the
                           // raw value stays in Value.
                           cmdAttr.Value = cmdAttr.KeyValueMap[cmdAttr.Value];
                        }
                        break;
                     }
                     catch (KeyNotFoundException)
                     {
                        cmdAttr.BDisplay = false;
                        string OutMsg = String.Format("'{0}' value is not in the predefined list of values for '{1}:{2}' attribute.  Therefore, it will not be displayed/changed.", cmdAttr.Value, cmdAttr.ConfigureCmdStr, cmdAttr.Name);
                        AddMessageToLogOnly(OutMsg);
                        break;
                     }
                  }
               }
            }
         }
         
         bSuccess = true;
         return bSuccess;
      }

      /// <summary>
      /// This method clears all data from each value within the command attribute objects contained within the hash table.
      /// </summary>
      /// <param name="CommandTable"></param>
      private void CleanDictionary(Hashtable CmdTable)
      {
         CommandAttribute cmdAttr;

         foreach (string cmdKey in CmdTable.Keys)
         {
            cmdAttr = CmdTable[cmdKey] as CommandAttribute;
            if (cmdAttr != null)
            {
               if (cmdAttr.Value != null)
               {
                  cmdAttr.Value = "";
               }
               if (cmdAttr.Value != null)
               {
                  cmdAttr.NewValue = "";
               }
               cmdAttr.BDisplay = false;
            }
         }
      }

      /// <summary>
      /// Call this method to clear the out of dated primter items.
      /// </summary>
      public void Init()
      {
         CleanDictionary(m_DPL_KcQQQ_ReadOnlySettings_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_XX_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForSystemSettings_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForSystemXYSettings_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForMisc_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForPrintControl_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForSensorCalibration_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForRS232_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForAvaEnabler_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForNetwork_General_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForWired_Ethernet_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForBluetooth_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForCU_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_For_AirWatch_Dictionary);
		 CleanDictionary(m_DPL_KcQQQ_ForHCC_Dictionary);
         CleanDictionary(m_DPL_KcQQQ_ForSmartBattery_Dictionary);

         CleanDictionary(m_DPL_WtStar_ForMemoryModule_Dictionary);

         m_Passphrase = "";
         m_Passkey = "";
         m_username = "";
         m_password = "";
         PrinterDateTime = "";
      }

      /// <summary>
      /// This method parses all configuration info from the retrieved printer information string.
      /// </summary>
      /// <param name="DataStr">Raw string data retrieved from the printer.  It contains all information via commands.</param>
      /// <param name="bIncludeSensorCalibrationData">Flag to indicate including sensor calibration data.</param>
      public void ParseConfigurationInformation(string DataStr, bool bIncludeSensorCalibrationData)
      {
         // An empty report leaves every table untouched.
         if (DataStr.Length == 0)
         {
            return;
         }

         try
         {
            ParseCmdTable(DataStr, m_DPL_KcQQQ_ReadOnlySettings_Dictionary);
            ParseCmdTableForGroup(DataStr, "XX[", m_DPL_KcQQQ_XX_Dictionary);
        
            ParseCmdTable(DataStr, m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary);
            ParseCmdTable(DataStr, m_DPL_KcQQQ_ForSystemSettings_Dictionary);
            ParseCmdTableForGroup(DataStr, "XY[", m_DPL_KcQQQ_ForSystemXYSettings_Dictionary);
            ShowEncryptedFileKeyItem();
            ParseCmdTable(DataStr, m_DPL_KcQQQ_ForPrintControl_Dictionary);
            ParseCmdTable(DataStr, m_DPL_KcQQQ_ForMisc_Dictionary);
            if (bIncludeSensorCalibrationData)
            {
               // Sensor calibration items are only refreshed on request. Otherwise they keep their
               // previous values.
               ParseCmdTable(DataStr, m_DPL_KcQQQ_ForSensorCalibration_Dictionary);
            }
            ParseCmdTable(DataStr, m_DPL_KcQQQ_ForRS232_Dictionary);

            // The AVA enabler group may not be present in the input string.  Therefore, it should not be an error.
            if (false == ParseCmdTableForGroup(DataStr, "AV[", m_DPL_KcQQQ_ForAvaEnabler_Dictionary))
            {
               // The AV[ group is absent. Item "1" gets the second entry of OneOrZeroStrs for both
               // Value and NewValue, so it displays a fixed value.
               CommandAttribute cmdAttrTemp = m_DPL_KcQQQ_ForAvaEnabler_Dictionary["1"] as CommandAttribute;
               cmdAttrTemp.Value = cmdAttrTemp.NewValue = ValleVo.DO_DPL_CommandTypes.OneOrZeroStrs[1];
            }
            ParseCmdTablesForNetworkGroup(DataStr);
            // This runs before BT[ is parsed, so any address found in the report replaces what the
            // reset left.
            ResetBluetoothMACAddressForHashTable();
            ParseCmdTableForGroup(DataStr, "BT[", m_DPL_KcQQQ_ForBluetooth_Dictionary);
            ShowBTPasskeyItem();

            ParseCmdTableForGroup(DataStr, "CU[", m_DPL_KcQQQ_ForCU_Dictionary);
            ShowFTPPasswordItem();

            ParseCmdTableForGroup(DataStr, "AW[", m_DPL_KcQQQ_For_AirWatch_Dictionary);

            ParseCmdTableForGroup(DataStr, "CA[", m_DPL_KcQQQ_ForHCC_Dictionary);

            ParseCmdTableForGroup(DataStr, "SB[", m_DPL_KcQQQ_ForSmartBattery_Dictionary);

         }
         catch (Exception e)
         {
            MessageBox.Show(e.Source + ":" + e.Message, Application.ProductName);
         }
      }

      /// <summary>
      /// Return the current printer sensor type if "ST" command is valid, otherwise, return the default value "C" which is the most common value.
      /// </summary>
      /// <returns></returns>
      public string GetCurrentPrinterSensorType()
      {
         string currentValue = "C";

         if (m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Contains("ST"))
         {
            // 'ST' command is valid.
            CommandAttribute cmdAttr = m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary["ST"] as CommandAttribute;

            if (cmdAttr.KeyValueMap != null)
            {
               if (cmdAttr.KeyValueMap.ContainsValue(cmdAttr.Value))
               {
                  string keyValue;
                  foreach (var key in cmdAttr.KeyValueMap.Keys)
                  {
                     if (cmdAttr.KeyValueMap.TryGetValue(key, out keyValue))
                        if (cmdAttr.Value.CompareTo(keyValue) == 0)
                        {
                           currentValue = key;
                           break;
                        }
                  }
               }
            }
         }

         return currentValue;
      }

      /// <summary>
      /// Return the distance from the paper cutter to printer head.
      /// </summary>
      /// <returns></returns>
      public string GetPrinterPresenterDistance()
      {
         string distance = "";
         if (m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Contains("PD"))
         {
            CommandAttribute cmdAttr = m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary["PD"] as CommandAttribute;
            // Value is the display form after any key-value mapping. The result is empty when PD
            // is not in the table.
            distance = cmdAttr.Value;
         }
     
         return distance;
      }

      public string GetLegacyDesktopPrinterFormatedRadioMACAddress()
      {
         // Format Example: "00:19:B8:01:40:A5"
         string radioMACAddress = GetLegacyDesktopPrinterMACAddress();

         if (radioMACAddress.Length > 0)
         {
             // Expects twelve characters with no separators, e.g. "0019B80140A5" becomes
             // "00:19:B8:01:40:A5". Any non-empty value shorter than that makes Substring throw.
             radioMACAddress = string.Format("{0}:{1}:{2}:{3}:{4}:{5}", radioMACAddress.Substring(0, 2), radioMACAddress.Substring(2, 2), radioMACAddress.Substring(4, 2),
                radioMACAddress.Substring(6, 2), radioMACAddress.Substring(8, 2), radioMACAddress.Substring(10, 2));
         }

         return radioMACAddress;
      }

      public string GetLegacyDesktopPrinterMACAddress()
      {
          return GetValueFromDictionarybyKey(m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary, "58");
      }

      public string GetLegacyDesktopWirelessActiveSubnetmask()
      {
         return GetValueFromDictionarybyKey(m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary, "23");
      }

      public string GetLegacyDesktopWirelessActiveGatewayAddr()
      {
         return GetValueFromDictionarybyKey(m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary, "24");
      }

      public string GetPrinterRadioMACAddress()
      {
         // This also stores the address in the PrinterMACAddress member as a side effect.
         PrinterMACAddress = DO1_WIFI_GetStringValueByItemNumber("58");

         return PrinterMACAddress;
      }

      /// <summary>
      /// Provides the users with the ability to retrieve printer's MAC address.
      /// </summary>
      /// <returns></returns>
      public string GetPrinterFormatedRadioMACAddress()
      {
         // Format Example: "00:19:B8:01:40:A5"

         string radioMACAddress = GetPrinterRadioMACAddress();

         if (radioMACAddress.Length > 0)
         {
            // Twelve characters with no separators are expected, e.g. "0019B80140A5" becomes
            // "00:19:B8:01:40:A5".
            radioMACAddress = string.Format("{0}:{1}:{2}:{3}:{4}:{5}", radioMACAddress.Substring(0, 2), radioMACAddress.Substring(2, 2), radioMACAddress.Substring(4, 2),
               radioMACAddress.Substring(6, 2), radioMACAddress.Substring(8, 2), radioMACAddress.Substring(10, 2));
         }

         return radioMACAddress;
      }

      /// <summary>
      /// Never returns null. A missing key, a null Value or any exception while reading gives "".
      /// </summary>
      public string GetValueFromDictionarybyKey(Hashtable table, string Key)
      {
          string val = "";
          try
          {
              if (table.Contains(Key))
              {
                  val = (table[Key] as CommandAttribute).Value;
                  if (val == null)
                  {
                      val = "";
                  }
              }
              else
              {
                  val = "";
              }
          }
          catch (Exception)
          {
              val = "";
          }
         return val;
      }

      /// <summary>
      /// Provide users with the ability to retrieve printer's tcpip port. 
      /// </summary>
      /// <returns></returns>
      public UInt16 GetPrinterTCPIPPort()
      {
         string numberValueStr = NetworkGeneral_GetStringValueByItemNumber("11");

         // An empty value gives port 0. Text that is not numeric throws from Convert.ToUInt32.
         return (UInt16)((numberValueStr.Length > 0) ? Convert.ToUInt32(numberValueStr) : 0);
      }
      /// <summary>
      /// Provide users with the ability to retrieve printer NetbiosName. 
      /// </summary>
      /// <returns></returns>
      public string GetPrinterNetBIOSName()
      {
         return NetworkGeneral_GetStringValueByItemNumber("19");
      }
      /// <summary>
      /// Provide users with the ability to retrieve printer's tcpip port. 
      /// </summary>
      /// <returns></returns>
      public UInt16 GetPrinterWiredTCPIPPort()
      {
         string numberValueStr = WiredEthernet_GetStringValueByItemNumber("9");

         // An empty value gives port 0. Text that is not numeric throws from Convert.ToUInt32.
         return (UInt16)((numberValueStr.Length > 0) ? Convert.ToUInt32(numberValueStr) : 0);
      }
      /// <summary>
      /// Provide users with the ability to retrieve printer NetbiosName. 
      /// </summary>
      /// <returns></returns>
      public string GetPrinterWiredNetBIOSName()
      {
          return WiredEthernet_GetStringValueByItemNumber("18");
      }

      public string GetPrinterWiredLANMACAddress()
      {
          // Also overwrites PrinterMACAddress with the wired LAN address. Whichever getter runs
          // last decides its value.
          PrinterMACAddress= WiredEthernet_GetStringValueByItemNumber("22");

         return PrinterMACAddress;
      }

      public string GetPrinterWiredActiveSubnetmask()
      {
         return WiredEthernet_GetStringValueByItemNumber("31");
      }

      public string GetPrinterWiredActiveGateway()
      {
         return WiredEthernet_GetStringValueByItemNumber("32");
      }
   }
}
