/*
 * Adapts the printer configuration screen to the connected printer and runs the background query
 * that fills it. QueryPrinter runs as a BackgroundWorker DoWork handler. It detects the printer
 * over serial, Bluetooth serial or TCP/IP, then reads the version, key, date/time, the KcQQQ
 * configuration, the memory modules and, for some models, the print head table, and reports each
 * step through ReportProgress. The version string stored in g_DPL_PrinterObject.PrinterVersion
 * drives the customization: the model derived from it picks which helpers replace choice lists in
 * the shared key dictionaries, and characters of it supply the speed lists and the DPI-based
 * ranges. Module, language and auto input mode choices are rebuilt last from the parsed replies,
 * so they must run after the parsing steps.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel;
using System.IO;

using ValleVo;
using ValleVo.DO_TCPIP;

namespace BellaNia
{
    public partial class BRIBERIO : Form
    {
        //X Customization for Dt/Rt/Ip/Rl/Il Printer
        private void CustomizationForEClassMKIIIAdvance()
        {
            // Replaces the choices of key "1" in the network general dictionary with this model's
            // primary-interface lists. For LL320 it runs right after
            // CustomizationForLegacyDesktop, which set the same key, so these lists are the ones
            // that remain.
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary, "1",
                ValleVo.DO_DPL_CommandTypes.PrimaryInterfaceForEClassMkIIIAdvanceStrs,
                ValleVo.DO_DPL_CommandTypes.PrimaryInterfaceForEClassMkIIIAdvanceValues);
        }

        //5 Customization for CEE Printer
        private void CustomizationForEClassCEE()
        {
            // Sets the beeper-mode display strings and values for key "BZ" in the system settings
            // dictionary. It is called only for the legacy model branch, after
            // CustomizationForCEE.
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "BZ",
                ValleVo.DO_DPL_CommandTypes.BeeperModeStrs,
                ValleVo.DO_DPL_CommandTypes.BeeperModeValues);
        }

        //2 Customization for Dt/Rt/RL
        private void SetPrinterSpeedOption(string[] SpeedsStr, string[] SpeedsVal)
        {
            // Passes the same pair of arrays unchanged to all four speed keys "pS", "BS", "SS" and
            // "FS" in the print control dictionary, so those four keys always offer identical
            // speed choices.
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForPrintControl_Dictionary, "pS",
                        SpeedsStr, SpeedsVal);
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForPrintControl_Dictionary, "BS",
                        SpeedsStr, SpeedsVal);
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForPrintControl_Dictionary, "SS",
                        SpeedsStr, SpeedsVal);
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForPrintControl_Dictionary, "FS",
                        SpeedsStr, SpeedsVal);
        }

        //2 Customization for Dt/Rt/RL
        private void SetPrinterSpeedOptionByVersionInfor()
        {
            // PrinterVersion is read without a check, so the version query in QueryPrinter must
            // already have stored a string before this runs.
            string printerVersionStr = g_DPL_PrinterObject.PrinterVersion;
            if (printerVersionStr.Contains("VER: "))
            {
                char[] delimiterChars = { ' ' };
                // Splitting on single spaces turns "VER: ab208" into "VER:" and "ab208", so
                // words[1] is the version word. QueryPrinter strips anything before "VER", which
                // puts that word at index 1.
                string[] words = printerVersionStr.Split(delimiterChars);
                // Requiring at least five characters lets Substring(3, 2) read indexes 3 and 4
                // without throwing.
                if (words.Length >= 2 && words[1].Length >= 5)
                {
                    // Characters 3 and 4 of the version word give the top speed in IPS, e.g.
                    // "ab208" gives 8 and selects the up-to-8 IPS lists. Odd values, values
                    // outside 4 to 12 and letters ("GUARDIAN" gives "RD") leave the current speed
                    // choices unchanged.
                    UInt16 speed;
                    // TryParse leaves speed at 0 when the two characters are not a number, and 0
                    // falls to the default branch.
                    UInt16.TryParse(words[1].Substring(3, 2), out speed);
                    switch (speed)
                    {
                        case 4:
                            SetPrinterSpeedOption(ValleVo.DO_DPL_CommandTypes.SpeedUpto4IPSStrs, ValleVo.DO_DPL_CommandTypes.SpeedUpto4IPSValues);
                            break;
                        case 5:
                            //Do nothing.
                            break;
                        case 6:
                            SetPrinterSpeedOption(ValleVo.DO_DPL_CommandTypes.SpeedUpto6IPSStrs, ValleVo.DO_DPL_CommandTypes.SpeedUpto6IPSValues);
                            break;
                        case 7:
                            //Do nothing.
                            break;
                        case 8:
                            SetPrinterSpeedOption(ValleVo.DO_DPL_CommandTypes.SpeedUpto8IPSStrs, ValleVo.DO_DPL_CommandTypes.SpeedUpto8IPSValues);
                            break;
                        case 9:
                            //Do nothing.
                            break;
                        case 10:
                            SetPrinterSpeedOption(ValleVo.DO_DPL_CommandTypes.SpeedUpto10IPSStrs, ValleVo.DO_DPL_CommandTypes.SpeedUpto10IPSValues);
                            break;
                        case 11:
                            //Do nothing.
                            break;
                        case 12:
                            SetPrinterSpeedOption(ValleVo.DO_DPL_CommandTypes.SpeedUpto12IPSStrs, ValleVo.DO_DPL_CommandTypes.SpeedUpto12IPSValues);
                            break;
                        default:
                            //Do nothing.
                            break;
                    }
                }
            }
        }

        //4 Customization for Dt/Rt/RL for DPI
        private void SetEmulationAndAdjustFineTuneRange(string[] EmulationRangeFoCol, string[] EmulationRangeForRow, string[] AjustFineTuneForRow, string[] AjustFineTuneForCol)
        {
            // Only replaces choice lists. The emulation column and row ranges go to "EC" and "ER"
            // in system settings, and the fine-tune row and column ranges go to "RF" and "CF" in
            // print control. The fine-tune pair is taken row first, the reverse of the emulation
            // pair, and the caller passes its arrays in that order.
            SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "EC", EmulationRangeFoCol);
            SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "ER", EmulationRangeForRow);
            SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForPrintControl_Dictionary, "RF", AjustFineTuneForRow);
            SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForPrintControl_Dictionary, "CF", AjustFineTuneForCol);
        }

        //4 Customization for Dt/Rt/RL for DPI
        private void SetPrinterEmulationRangeAndAdjustFineTuneRangeByVersionInfor()
        {
            string printerVersionStr = g_DPL_PrinterObject.PrinterVersion;
            // When GetPrintHeadDPI returns 0, the code falls back to reading a head code from the
            // third character of the version word.
            UInt16 iPrintHeadDPI = (UInt16)MainForm.g_DPL_PrinterObject.GetPrintHeadDPI();

            //Little DPI works 
            if (iPrintHeadDPI == 0)
            {
                // Without "VER: " in the version, or with a version word shorter than five
                // characters, the method returns early and leaves all four ranges unchanged.
                if (!printerVersionStr.Contains("VER: "))
                {
                    return;
                }
                char[] delimiterChars = { ' ' };
                string[] words = printerVersionStr.Split(delimiterChars);
                if (words.Length < 2 || words[1].Length < 5)
                {
                    return;
                }
                // Takes index 2 of the version word, so "ab208" gives "2". A non-digit makes
                // Convert.ToUInt16 throw, the catch leaves iPrintHeadDPI at 0, and the switch
                // below then keeps the default of 203.
                string DPIStr = words[1].Substring(2, 1).ToString();
                try
                {
                    iPrintHeadDPI = System.Convert.ToUInt16(DPIStr);
                }
                catch (System.Exception ex)
                {
                }
            }

            // 203 is the starting value and is kept for every code the switch does not list,
            // including 0.
            int iDPI = 203;

            // Maps head codes to dots per inch: 2 gives 203, 3 gives 300, 4 gives 406, 5 gives 203
            // and 6 gives 600.
            switch (iPrintHeadDPI)
            {
                case 2:
                    iDPI = 203;
                    break;
                case 3:
                    iDPI = 300;
                        break;
                case 4:
                    iDPI = 406;
                        break;
                case 5:
                    iDPI = 203;
                        break;
                case 6:
                    iDPI = 600;
                        break;
                default:					
                    break;
            }

            // Holds 101 entries covering iDPI-50 to iDPI+50, so 203 gives "153" to "253". The
            // index i-(iDPI-50) starts at 0 and fills the array exactly.
            string[] EmulationRangeFoCol = new string[100 + 1] ;
            for (int i = iDPI - 50; i <= iDPI + 50; i++)
            {
                EmulationRangeFoCol[i - (iDPI - 50)] = i.ToString();
            }

            // Holds 201 entries covering iDPI-100 to iDPI+100, so 300 gives "200" to "400".
            string[] EmulationRangeForRow = new string[200 + 1];
            for (int i = iDPI - 100; i <= iDPI + 100; i++)
            {
                EmulationRangeForRow[i - (iDPI - 100)] = i.ToString();
            }

            // The entry count is ten times the DPI plus half of it in integer division. For 203
            // that is 2030+101 = 2131 entries with values -100 to 2030. For 600 it is 6000+300 =
            // 6300 entries with values -100 to 6199.
            int AjustFineTuneRowMaxValue = 10 * iDPI + (int)(iDPI/2);
            string[] AjustFineTuneForRow = new string[AjustFineTuneRowMaxValue];
            for (int i = 0; i < AjustFineTuneRowMaxValue; i++)
            {
                AjustFineTuneForRow[i] = (i - 100).ToString();
            }

            // Integer division rounds the DPI down to whole hundreds: 203 becomes 200 and 406
            // becomes 400, while 300 and 600 stay the same. Only the column fine-tune range below
            // uses this rounded value.
            iDPI = (int) (iDPI/100)*100;
            int AjustFineTubeColMaxValue = iDPI;
            // Holds the rounded value plus one entries, centred on zero. For 200 the values run
            // -100 to 100, and for 600 they run -300 to 300.
            string[] AjustFineTubeForCol = new string[AjustFineTubeColMaxValue + 1];
            for (int i = 0; i <= AjustFineTubeColMaxValue; i++)
            {
                AjustFineTubeForCol[i] = (i - iDPI/2).ToString();
            }    
            
            SetEmulationAndAdjustFineTuneRange(EmulationRangeFoCol, EmulationRangeForRow, AjustFineTuneForRow, AjustFineTubeForCol);
        }

        //4 Customization for legacy desktop printer
        private void CustomizationForLegacyDesktop()
        {
            //Set the available values for printer on local keys.
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary, "1",
                ValleVo.DO_DPL_CommandTypes.PrimaryInterfaceForLegacyDesktopStrs,
                ValleVo.DO_DPL_CommandTypes.PrimaryInterfaceForLegacyDesktopValues);
            // The wired Ethernet dictionary also uses key "1", here for the IP address mode
            // choices, while key "1" of the network general dictionary above takes the
            // primary-interface choices.
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary, "1",
                ValleVo.DO_DPL_CommandTypes.IPAddressModeForLegacyDesktopStrs,
                ValleVo.DO_DPL_CommandTypes.IPAddressModeForLegacyDesktopValues);

            // Speed lists come last, so a speed found in the version word replaces the choices set
            // in the print control dictionary for these models.
            SetPrinterSpeedOptionByVersionInfor();
        }

        //4 Customization for Default
        private void DefaultOption()
        {
            //Set the available values for printer on local keys.
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "ED",
                ValleVo.DO_DPL_CommandTypes.InputModeForUserEmulationStrs,
                ValleVo.DO_DPL_CommandTypes.InputModeForUserEmulationValues);
            // Input mode choices are set for two keys: "ED" takes the user-emulation list and "EM"
            // takes the general list.
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "EM",
                ValleVo.DO_DPL_CommandTypes.InputModeStrs,
                ValleVo.DO_DPL_CommandTypes.InputModeValues);

            SetPrinterSpeedOptionByVersionInfor();

            // The generic primary-interface and IP address mode lists go to key "1" of the two
            // network dictionaries, the same keys the legacy desktop helper fills with its own
            // lists.
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary, "1",
                ValleVo.DO_DPL_CommandTypes.PrimaryInterfaceStrs,
                ValleVo.DO_DPL_CommandTypes.PrimaryInterfaceValues);
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary, "1",
                ValleVo.DO_DPL_CommandTypes.IPAddressModeStrs,
                ValleVo.DO_DPL_CommandTypes.IPAddressModeValues);
            // In this file, only this default branch calls SetPrinterSensorRange, and it passes
            // the 0-to-31 inclusive range constant.
            SetPrinterSensorRange(ValleVo.DO_DPL_CommandTypes.DO_Range_0_to_31_Inclusive);
        }

        //Customizating current UI based on decoding Printer InforString of KcQQQ command response value  
        private void CustomizationBasedOnPrinterModel(string ResultStr)
        {
            // Holds the "WIFI[DO1[" section of the configuration reply, or stays empty, and is
            // passed to ResetWIFIRadioPhysicalMode.
            string WifiMoudleResultStr = "";
            int StartIndex = 0;
            if (ResultStr.Length > 0)
            {
                StartIndex = ResultStr.IndexOf("WIFI[DO1[");
                // IndexOf gives -1 when the marker is absent. Because the test is greater than
                // zero, both -1 and a marker at index 0 leave the section string empty.
                if (StartIndex > 0)
                {
                    int endIndex = 0;
                    WifiMoudleResultStr = ResultStr.Substring(StartIndex);
                    // The section runs from the marker up to, but not including, the first "]".
                    // For example, "WIFI[DO1[abc]]" gives "WIFI[DO1[abc". With no "]" the whole
                    // rest of the reply is kept.
                    endIndex = WifiMoudleResultStr.IndexOf("]");
                    if (endIndex < 0)
                        endIndex = WifiMoudleResultStr.Length;
                    WifiMoudleResultStr = WifiMoudleResultStr.Substring(0, endIndex);
                }
            }

            //5 Customization for Dt/Rt/Ip/Rl/Il Printer
            SetPrinterEmulationRangeAndAdjustFineTuneRangeByVersionInfor();

            //Base on a specific printer to clear group-related hidden state. 
            ResetNetworkGeneralGroupHiddenState();
            // These reset calls come before the model switch, so any changes the per-model helpers
            // below make are applied after them.
            ResetWIFIRadioPhysicalMode(WifiMoudleResultStr);

            // The model is derived from PrinterVersion, so the same version always selects the
            // same branch. Models not listed here get DefaultOption.
            ValleVo.DO_Global.DO_PRINTER_MODEL PrinterModel = ValleVo.DO_Global.GetPrinterModelByVersionInfor(g_DPL_PrinterObject.PrinterVersion);
            switch (PrinterModel)
            {
                // PC23D, PC43DA and RT421 get both the RL and the Savanna customization, while
                // LB404, LL404 and LT404 below get only the RL one.
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PC23D:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PC43DA:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.RT421:
                    CustomizationForRL();
                    CustomizationForSavanna();
                    break;
                case ValleVo.DO_Global.DO_PRINTER_MODEL.LB404:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.LL404:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.LT404:
                    CustomizationForRL();
                    break;
                case ValleVo.DO_Global.DO_PRINTER_MODEL.LL320:
                    CustomizationForLegacyDesktop();
                    CustomizationForEClassMKIIIAdvance();
                    break;
                case ValleVo.DO_Global.DO_PRINTER_MODEL.RT410:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.RT412:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.RT42K:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.RT431:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.RL320:
                    CustomizationForLegacyDesktop();
                    break;
                // The four legacy models get CustomizationForCEE with their model plus the beeper
                // lists. The PF models after them get CustomizationForCEE alone.
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PC23D_LEGACY:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PC43D_LEGACY:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.LL404_LEGACY:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.RT431_LEGACY:
                    CustomizationForCEE(PrinterModel);
                    CustomizationForEClassCEE();
                    break;
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PF42D:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PF4i:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PF8t:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PF8d:
                case ValleVo.DO_Global.DO_PRINTER_MODEL.PF8t_GEN4:
                    CustomizationForCEE(PrinterModel);
                    break;
                default:
                    DefaultOption();
                    break;
            }
        }

        //Query Module Options
        void SetModuleOptions() 
        {
            // DefaultModuleValues is a shared static list. Clearing it first stops entries from
            // building up when the printer is queried again.
            ValleVo.DO_DPL_CommandTypes.DefaultModuleValues.Clear();
            foreach (string command in g_DPL_PrinterObject.m_DPL_WtStar_ForMemoryModule_Dictionary.Keys)
            {
                // Empty keys are skipped so they never show up as module choices. The remaining
                // keys become the "DM" choices.
                if (command.Length > 0)
                    ValleVo.DO_DPL_CommandTypes.DefaultModuleValues.Add(command);
            }
            SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "DM",
                ValleVo.DO_DPL_CommandTypes.DefaultModuleValues.ToArray());
        }

        //Query language values
        void SetLanguageOptions()
        {
            // The list is cleared and reseeded each time, so "English" is always the first
            // language choice, followed by any language files found in the modules.
            ValleVo.DO_DPL_CommandTypes.Languages.Clear();
            ValleVo.DO_DPL_CommandTypes.Languages.Add("English");

            CommandAttribute CmdAttri;
            foreach (string command in g_DPL_PrinterObject.m_DPL_WtStar_ForMemoryModule_Dictionary.Keys)
            {
                // The as cast yields null for entries that are not a CommandAttribute. Those
                // entries, and modules without a fileList, are skipped.
                CmdAttri = g_DPL_PrinterObject.m_DPL_WtStar_ForMemoryModule_Dictionary[command] as CommandAttribute;
                if (CmdAttri != null && CmdAttri.fileList != null)
                {
                    string[] FileInfo = new string[3];
                    foreach (string fileInfoString in CmdAttri.fileList)
                    {
                        if (fileInfoString.Length > 0)
                        {
                            FileInfo = fileInfoString.Split(',');
                            // Each fileList entry must split on commas into exactly three fields,
                            // and its third field must trim to "X". For example, "ABC, 10, X" adds
                            // "ABC.DLN", while an entry with two or four fields is ignored.
                            if (FileInfo.Length == 3 && (FileInfo[2].Trim() == "X"))
                            {
                                //Some printers report language file names without the ".DLN" extension.
                                string fileNameStr = FileInfo[0].Trim();
                                // Contains is case-sensitive, so a name such as "ABC.dln" also
                                // gets ".DLN" appended.
                                if (!fileNameStr.Contains(".DLN"))
                                {
                                    fileNameStr = fileNameStr + ".DLN";
                                }
                                ValleVo.DO_DPL_CommandTypes.Languages.Add(fileNameStr);
                            }
                        }
                    }
                }
            }
            // The collected names become the "LS" choices in the system settings dictionary.
            g_DPL_PrinterObject.SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "LS",
                ValleVo.DO_DPL_CommandTypes.Languages.ToArray());
        }

        /// <summary>
        /// Turns a bit mask into the names of its set bits: bit i selects AllInputModeStrs[i]. For
        /// example, 5 (bits 0 and 2) gives the first and third names joined by ", or ", followed by
        /// " (5 : 0x0005)".
        /// </summary>
        public string GetFormatedToggleInputModesString(Int32 ToggleInputModeValue)
        {
            string ret_FormateString;
            StringBuilder Sb = new System.Text.StringBuilder();
            Int16 CurValue = 0;
            for (int i = 0; i < ValleVo.DO_DPL_CommandTypes.AllInputModeStrs.Length; i++)
            {
                // Only bits below the number of names are tested. Higher bits add no name, but
                // they still appear in the numeric part of the text.
                CurValue = (Int16)(1 << i);
                if ((ToggleInputModeValue & CurValue) != 0)
                {
                    Sb.Append(ValleVo.DO_DPL_CommandTypes.AllInputModeStrs[i] + ", or ");
                }
            }
            ret_FormateString = Sb.ToString();
            //Remove the trailing ", or " separator.
            ret_FormateString = ret_FormateString.TrimEnd(',', ' ','o','r',' ');
            // The same number is shown in decimal and as four hex digits. With no matching bits
            // the name part is empty, so 0 gives " (0 : 0x0000)".
            ret_FormateString = string.Format("{0} ({1} : 0x{1:X4})", ret_FormateString,  ToggleInputModeValue);
            return ret_FormateString;
        }

        public string GetFormatedToggleInputModesString(string ValueStr)
        {
            // The text is read as a decimal Int16 and then widened. Hex text such as "0x0005", or
            // values outside -32768 to 32767, throw, and SetToggleModesForAutoInputMode catches
            // that.
            Int32 ToggleInputModeValue = System.Convert.ToInt16(ValueStr);
            return GetFormatedToggleInputModesString(ToggleInputModeValue);
        }

        void SetToggleModesForAutoInputMode()
        {
            // When the configuration had no "AT" key, nothing happens and the shared toggle-mode
            // list keeps its previous contents.
            if (g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary.ContainsKey("AT"))
            {
                ValleVo.DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode.Clear();
                // The prompt text always comes first, followed by exactly one entry for the
                // current value.
                ValleVo.DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode.Add("<Select Input Modes to be used for 'Auto' Input Mode>");

                CommandAttribute CmdAttri = g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary["AT"] as CommandAttribute;
                string TheValueStr = "";
                try
                {
                    if (CmdAttri.Value != null && CmdAttri.Value.Length > 0)
                    {
                        string ValueInHexStr = CmdAttri.Value;
                        // A value containing "(" is text already formatted by an earlier pass,
                        // such as "A, or B (5 : 0x0005)". It is mapped back to its key through the
                        // choices before being formatted again.
                        if ( CmdAttri.Value.Contains("(") ) //If the value contains "(", we have to parse the value via matching the value of map key.
                        {
                            ValueInHexStr = CmdAttri.GetKeyByValueFrChoices(CmdAttri.Value);
                        }
                        TheValueStr = GetFormatedToggleInputModesString(ValueInHexStr);
                        // The raw number is added to the choices as a key for its formatted text.
                        // Value and NewValue both receive the formatted text, so the displayed
                        // value and the pending value match.
                        CmdAttri.AddKeyvalueMapToChoices(ValueInHexStr, TheValueStr);
                        CmdAttri.NewValue = TheValueStr;
                        CmdAttri.Value = TheValueStr;
                    }
                }
                catch (System.Exception ex)
                {
                    // If formatting fails, the unformatted value becomes the one selectable entry
                    // after the prompt.
                    TheValueStr = CmdAttri.Value;
                }
                ValleVo.DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode.Add(TheValueStr);
                g_DPL_PrinterObject.SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "AT",
                    ValleVo.DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode.ToArray());
            }
        }

        public void UpdateDynamicValuesForAttributes()
        {
            // Runs at the end of QueryPrinter, after the configuration and memory module replies
            // are parsed, because each helper reads dictionaries that those replies fill.
            SetModuleOptions();
            SetLanguageOptions();
            //Need to be invoked after querying for values of 'AT' key.
            SetToggleModesForAutoInputMode();
        }


        private bool IsPrintHeadInformationAvailable()
        {
            // Only these eight models get the print head query in QueryPrinter. Every other model
            // returns false.
            bool IsAvailable = false;
            DO_Global.DO_PRINTER_MODEL PrinterModel = DO_Global.GetPrinterModelByVersionInfor(g_DPL_PrinterObject.PrinterVersion);
            if (PrinterModel == DO_Global.DO_PRINTER_MODEL.RT410 ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.PF42D ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.RT412 ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.RT42K ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.RT431 ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.PF4i ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.PF8t_GEN4 ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.PF8d)
            {
                IsAvailable = true;
            }
            return IsAvailable;
        }
        //Agile expandaion
        internal bool IsCEEPrinter(string DataStr)
        {
            // Starts as true, so a reply without "ZC" anywhere counts as CEE. When "ZC" appears,
            // the result is true only if a ";ZC" field with a non-empty value exists: ";ZCX;"
            // gives true, while ";ZC;" or a bare "ZC" without a leading semicolon gives false.
            bool IsCEEPrinter = true;
            //All printers but LC/LB/LP/LL
            if (DataStr.Contains("ZC"))
            {
                string ValueStr = System.Text.RegularExpressions.Regex.Match(DataStr, @";ZC(?<key>[^;]+)").Groups["key"].ToString();
                if (ValueStr.Length == 0)
                {
                    IsCEEPrinter = false;
                }
            }
            return IsCEEPrinter;
        }
        
        public string QueryPrinterKcQQQInformationWithRemoveUnwantedChars(DO_DPL DLPCmds, string CmdStr)
        {
            string ret_Str = "";
            // Reads until a CR terminator, with 3 as the last argument. The reply then has escape
            // characters removed, followed by every 0x01 byte and every CR.
            ret_Str = DLPCmds.QueryViaCurrentConnection(CmdStr, DO_Global.DO_COMMAND_RX_TERMINAL_CHAR_CR, 3);
            //Remove the weird chars like STX/0x1 or '\r'
            ret_Str = g_DPL_PrinterObject.RemoveEscCharsFrString(ret_Str).Replace("\x1", String.Empty).Replace("\r", String.Empty);
            return ret_Str;
        }

        //The id of DoWork event handler similiar to a thread.
        public void QueryPrinter(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            string RespondString = "";
            string CmdString = "";
            string StatusString = "";

            int PrcocentCompleted = 0;
            // Every status report and the cancellation check go through this worker, taken from
            // the sender.
            BackgroundWorker inWorker = sender as BackgroundWorker;
            //Characters trimmed from the printer responses
            char[] trimChars = { '\x0', ' ', '\n', '\r' };
            // The version reply ends at LF, while the key and date/time replies end at CR.
            byte CmdTerminalsForLF = DO_Global.DO_COMMAND_RX_TERMINAL_CHAR_LF;
            byte CmdTerminalsForCR = DO_Global.DO_COMMAND_RX_TERMINAL_CHAR_CR;

            // Serial and Bluetooth serial links run auto-detection, TCP/IP sends a status query,
            // and any other method skips detection. A failure in either path throws
            // DO_StatusException, which ends this handler before anything is queried.
            if (AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.RS232.ToString() ||
                AppsSettings.CommunicationMethodStr.Contains(DO_Global.DO_COMMUNCATION_METHOD.BLUETOOTH_SERIALPORT.ToString()))
            {
                if (AutoDetectRS232(inWorker, ref DLPCmds, e, ref PrcocentCompleted) == false)
                {
                    throw new DO_StatusException(GetTextFromResource("BRIBERIO_RS232_AUTODETECT_FAILED"));
                }
            }
            else if (AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.TCPIP.ToString())
            {
                try
                {
                    StatusString = string.Format("Detecting printer at {0}:{1}", g_BRIBERIO_TCPIPContextInformation.IPAddressStr, g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber);
                    inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
                    //Check the network---Start
                    if (QueryPrinterStatus(ref DLPCmds).Length > 0)
                    {
                        DLPCmds.ClearCommmunicationBuffers();
                    }
                    else
                    {
                        e.Cancel = true;
                        StatusString = string.Format("Can not detect printer at {0}:{1:D}!",
                            g_BRIBERIO_TCPIPContextInformation.IPAddressStr, g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber);
                        throw new DO_StatusException(StatusString);
                    }

                }
                catch (System.IO.IOException Ex)
                {
                    // IO errors during detection are rethrown as DO_StatusException with the same
                    // message, so callers handle one exception type.
                    throw new DO_StatusException(Ex.Message);
                }
            }
            // Init runs after detection and before any reply is stored on g_DPL_PrinterObject.
            g_DPL_PrinterObject.Init();

            //Added in mid-Dec/2014 for Avalanche printer family working on USB port to the windows system.
            if (DO_Global.is_QS_USB_PrinterClassConnectionTypeForSAV(AppsSettings.CommunicationMethodStr) == false)
            {
                StatusString = GetTextFromResource("BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER"); 
                inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
                DLPCmds.ClearCommmunicationBuffers();
            }

            StatusString = GetTextFromResource("BRIBERIO_QUERY_PRINTER_VERSION");
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
            CmdString = DO_DPL_CommandTypes.STX_GetPrinter_Version_Command_Str;
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(CmdString)));
            // The version reply is stored first, because the model, speed and DPI logic all read
            // it.
            g_DPL_PrinterObject.PrinterVersion = DLPCmds.QueryViaCurrentConnection(CmdString, CmdTerminalsForLF);
            if (g_DPL_PrinterObject.PrinterVersion != null && g_DPL_PrinterObject.PrinterVersion.Length > 0)
            {
                g_DPL_PrinterObject.PrinterVersion = g_DPL_PrinterObject.PrinterVersion.TrimEnd(trimChars);

                // Anything before "VER" is cut, so a reply "xxVER: ab208" becomes "VER: ab208",
                // which is the form the version parsing helpers split. When "VER" is at index 0 or
                // absent, the string is left unchanged.
                int VerIndex = g_DPL_PrinterObject.PrinterVersion.IndexOf("VER", 0);
                if (VerIndex > 0)
                {
                    g_DPL_PrinterObject.PrinterVersion = g_DPL_PrinterObject.PrinterVersion.Remove(0, VerIndex);
                }
            }

            StatusString = g_DPL_PrinterObject.PrinterVersion;
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatReceivingStatusMsg(StatusString)));
            // An empty version aborts the whole query with a general failure message.
            if (g_DPL_PrinterObject.PrinterVersion.Length == 0)
            {
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED"));
            }

            StatusString = GetTextFromResource("BRIBERIO_QUERY_PRINTER_KEY");
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
            CmdString = DO_DPL_CommandTypes.STX_GetPrinter_Key_Command_Str;
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(CmdString)));
            // An empty key reply also aborts the query. The key is trimmed of NUL, space, LF and
            // CR at both ends, while the version and date/time are trimmed only at the end.
            g_DPL_PrinterObject.PrinterKey = DLPCmds.QueryViaCurrentConnection(CmdString, CmdTerminalsForCR);
            if (g_DPL_PrinterObject.PrinterKey != null && g_DPL_PrinterObject.PrinterKey.Length > 0)
            {
                g_DPL_PrinterObject.PrinterKey = g_DPL_PrinterObject.PrinterKey.Trim(trimChars);
            }

            StatusString = g_DPL_PrinterObject.PrinterKey;
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatReceivingStatusMsg(StatusString)));
            if (g_DPL_PrinterObject.PrinterKey.Length == 0)
            {
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED"));
            }

            
            StatusString = GetTextFromResource("BRIBERIO_QUERY_PRINTER_DATE_TIME");
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
            CmdString = DO_DPL_CommandTypes.STX_GetPrinter_Time_Date_Command_Str;
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(CmdString)));
            g_DPL_PrinterObject.PrinterDateTime = DLPCmds.QueryViaCurrentConnection(CmdString, CmdTerminalsForCR);
            if (g_DPL_PrinterObject.PrinterDateTime != null && g_DPL_PrinterObject.PrinterDateTime.Length > 0)
            {
                g_DPL_PrinterObject.PrinterDateTime = g_DPL_PrinterObject.PrinterDateTime.TrimEnd(trimChars);
            }

            StatusString = g_DPL_PrinterObject.PrinterDateTime;
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatReceivingStatusMsg(StatusString)));
            // A missing date/time is only reported as an error status; unlike the version and key,
            // it does not stop the query.
            if (g_DPL_PrinterObject.PrinterDateTime.Length == 0)
            {
                StatusString = GetTextFromResource("BRIBERIO_QUERY_PRINTER_DATE_TIME_NA");
                inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingErrorStatusMsg(StatusString)));
            }

            StatusString = GetTextFromResource("BRIBERIO_QUERY_PRINTER_KEY");
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
            CmdString = DO_DPL_CommandTypes.STX_GetPrinter_Key_Command_Str;
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(CmdString)));
            // The key is queried again here, with the same trimming and the same abort on an empty
            // reply as the first time.
            g_DPL_PrinterObject.PrinterKey = DLPCmds.QueryViaCurrentConnection(CmdString, CmdTerminalsForCR);
            if (g_DPL_PrinterObject.PrinterKey != null && g_DPL_PrinterObject.PrinterKey.Length > 0)
            {
                g_DPL_PrinterObject.PrinterKey = g_DPL_PrinterObject.PrinterKey.Trim(trimChars);
            }

            StatusString = g_DPL_PrinterObject.PrinterKey;
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatReceivingStatusMsg(StatusString)));
            if (g_DPL_PrinterObject.PrinterKey.Length == 0)
            {
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED"));
            }

            StatusString = GetTextFromResource("BRIBERIO_QUERY_PRINTER_CONFIGURATION");
            CmdString = DO_DPL_CommandTypes.STX_KcQQQ_Command_Str;
            // The resource text is a format string, and its {0} receives the command string.
            StatusString = string.Format(StatusString, CmdString);
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
            RespondString = QueryPrinterKcQQQInformationWithRemoveUnwantedChars(DLPCmds, CmdString);
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatReceivingStatusMsg(RespondString)));

            //Agile expandaion for ;ZC response
            DO_Global.bCEEPrinterBased = IsCEEPrinter(RespondString);
            // CustomizationBasedOnPrinterModel runs with the same reply both before and after
            // ParseConfigurationInformation. The second run sees the dictionaries as the parse
            // left them.
            CustomizationBasedOnPrinterModel(RespondString);

            g_DPL_PrinterObject.ParseConfigurationInformation(RespondString, true);
            if (RespondString.Length == 0)
            {
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED"));
            }

            CustomizationBasedOnPrinterModel(RespondString);

            // Three feature flags come from markers in the configuration reply: "AV[", "AW[" and
            // "CA[". Each flag is set to false when its marker is absent, so a value from an
            // earlier query does not carry over.
            if (RespondString.Contains("AV[") == true)
            {
                g_AvalancheEnable = true;
            }
            else
            {
                g_AvalancheEnable = false;
            }
            if (RespondString.Contains("AW[") == true)
            {
                g_AirWatchEnable = true;
            }
            else
            {
                g_AirWatchEnable = false;
            }
            if (RespondString.Contains("CA[") == true)
            {
                g_HCCEnable = true;
            }
            else
            {
                g_HCCEnable = false;
            }

            // In this method, cancellation is checked only at this point, between the
            // configuration query and the memory module query.
            if (inWorker.CancellationPending)
            {
                e.Cancel = true;
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }

            StatusString = GetTextFromResource("BRIBERIO_QUERY_PRINTER_MEMORY_MODULE");
            CmdString = DO_DPL_CommandTypes.STX_Wet_Star_Command_Str;
            StatusString = string.Format(StatusString, CmdString);
            inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
            
            // The memory module reply ends at ETX. An empty reply is reported but does not stop
            // the query, and module and language choices are then built from whatever the module
            // dictionary already holds.
            RespondString = DLPCmds.QueryViaCurrentConnection(CmdString, DO_Global.DO_COMMAND_RX_TERMINAL_CHAR_ETX);
            if (RespondString.Length == 0)
            {
                inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingErrorStatusMsg(GetTextFromResource("BRIBERIO_QUERY_MODULE_FAILED"))));
            }
            if (RespondString.Length > 0)
            {
                g_DPL_PrinterObject.ParseMemoryModule(RespondString);
                inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatReceivingStatusMsg(RespondString)));
            }

            // The print head table is queried only for the models IsPrintHeadInformationAvailable
            // lists. An empty reply is shown as a normal status, not as an error.
            if (IsPrintHeadInformationAvailable() == true)
            {
                StatusString = GetTextFromResource("BRIBERIO_QUERY_PRINTHEAD_INFORMATION");
                CmdString = DO_DPL_CommandTypes.STX_GetPrintHeadInfor_Command_Str;
                StatusString = string.Format(StatusString, CmdString);
                inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(StatusString)));
                RespondString = DLPCmds.QueryViaCurrentConnection(CmdString, DO_Global.DO_COMMAND_RX_TERMINAL_CHAR_ETX);
                if (RespondString.Length == 0)
                {
                    inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatSendingStatusMsg(GetTextFromResource("BRIBERIO_QUERY_PRINTHEAD_INFORMATION_NOT_AVAILABLE"))));
                }
                if (RespondString.Length > 0)
                {
                    g_DPL_PrinterObject.ParseCmdTable(RespondString, g_DPL_PrinterObject.m_DPL_PrinterHeadInfor_Dictionary);
                    inWorker.ReportProgress(PrcocentCompleted, new BRIBERIOUserState(FormatReceivingStatusMsg(RespondString)));
                }
            }

            //Query more attributes for configuration after updating the local key maps
            UpdateDynamicValuesForAttributes();
            List<string> nodeStrList = new List<string>();
            CreateListOfNodeNameForTreeView(ref nodeStrList);
            // The final report at 100 percent carries the tree node names and UpdatePrinterImage
            // as a callback, which the progress handler can run on the form's thread.
            inWorker.ReportProgress(100, new BRIBERIOUserState(nodeStrList, new BRIBERIOUserState.UpdateUIFunct(UpdatePrinterImage), true));
            return;
        }

        public BRIBERIO_PRINTER_TYPES GetPrinterType()
        {
            // For the six models listed first, the type comes from MAC addresses. A Bluetooth MAC
            // plus a radio MAC gives WIFI_BLUETOOTH, a Bluetooth MAC alone gives BLUETOOTH, and no
            // Bluetooth MAC gives WIFI_801_11 without the radio MAC being checked.
            DO_Global.DO_PRINTER_MODEL PrinterModel = DO_Global.GetPrinterModelByVersionInfor(g_DPL_PrinterObject.PrinterVersion);
            if (PrinterModel == DO_Global.DO_PRINTER_MODEL.LB404 ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.LL404 ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.LT404 ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.PC23D ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.PC43DA ||
                PrinterModel == DO_Global.DO_PRINTER_MODEL.RT421 )
            {
                string MACAddressStr = g_DPL_PrinterObject.GetPrinterBluetoothMACAddress();
                // An all-zero MAC string counts as absent, the same as an empty one.
                if (MACAddressStr.Length > 0 && MACAddressStr != "000000000000")
                {
                    string RadioMACStr = g_DPL_PrinterObject.GetPrinterFormatedRadioMACAddress();
                    if (RadioMACStr.Length > 0 && RadioMACStr != "00:00:00:00:00:00")
                    {
                        g_PrinterType = BRIBERIO_PRINTER_TYPES.WIFI_BLUETOOTH;
                    }
                    else
                    {
                        g_PrinterType = BRIBERIO_PRINTER_TYPES.BLUETOOTH;
                    }
                }
                else
                {
                    g_PrinterType = BRIBERIO_PRINTER_TYPES.WIFI_801_11;
                }
            }
            else // For legacy Desktop
            {
                // Other models map the name of the active primary interface to a type. Two
                // spellings each map to wired and wireless Ethernet, and any unmatched name gives
                // NONE.
                switch (g_DPL_PrinterObject.GetActivePrimaryInterface())
                {
                    case "Wired Ethernet (802.3)":
                    case "Wired Ethernet":
                        g_PrinterType = BRIBERIO_PRINTER_TYPES.WIRED_LAN;
                        break;
                    case "Wireless Ethernet (802.11)":
                    case "WIFI":
                        g_PrinterType = BRIBERIO_PRINTER_TYPES.WIFI_801_11;
                        break;
                    case BRIBERIO_TREEVIEW_BLUETOOTH_NAME:
                        g_PrinterType = BRIBERIO_PRINTER_TYPES.BLUETOOTH;
                        break;
                    default:
                        g_PrinterType = BRIBERIO_PRINTER_TYPES.NONE;
                        break;
                }
            }
            // The result is also kept in g_PrinterType, so it stays available after this call
            // returns.
            return g_PrinterType;
        }

    }
}
