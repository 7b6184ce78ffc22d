/*
 * Collects shared constants, enums and static helpers: control-code and reply-terminator values, a
 * lookup for localized text, regex tests that classify firmware version strings and connection
 * description strings, and a mapping from a version reply to a printer model. The model lookup
 * reads the static bCEEPrinterBased flag, so setting that flag changes the result of later lookups
 * for certain replies. The menu tables pair display labels with command strings, or hold
 * index-aligned value and type strings. Every member is static or const, so callers never need an
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.Management;
using System.Text.RegularExpressions;
using ValleVo;

namespace ValleVo 
{
    public class DO_Global
    {
        #region public static variables

        #region Control Code related constants
        /// <summary>
        /// Mode selectors are one-character strings: "S" for standard, and the digits "1" to "3"
        /// for the two alternate sets and the custom set.
        /// </summary>
        public const String DO_CONTROL_CODE_MODE_STANDARD = "S";
        public const String DO_CONTROL_CODE_MODE_ALTERNATE_1 = "1";
        public const String DO_CONTROL_CODE_MODE_ALTERNATE_2 = "2";
        public const String DO_CONTROL_CODE_MODE_CUSTOM = "3";
        /// <summary>
        /// Default control codes are stored as text in hexadecimal notation, not as the characters
        /// themselves. A caller has to parse "0x1B" to get the value 27.
        /// </summary>
        public const String DO_CONTROL_CODE_DEFAULT_SOH_STR = "0x01";
        public const String DO_CONTROL_CODE_DEFAULT_STX_STR = "0x02";
        public const String DO_CONTROL_CODE_DEFAULT_CR_STR = "0x0D";
        public const String DO_CONTROL_CODE_DEFAULT_ESC_STR = "0x1B";
        #endregion

        /// <summary>
        /// Byte values of carriage return (13), line feed (10) and end-of-text (3), named as
        /// terminators for received replies.
        /// </summary>
        public const byte DO_COMMAND_RX_TERMINAL_CHAR_CR = 0x0D;
        public const byte DO_COMMAND_RX_TERMINAL_CHAR_LF = 0x0A;
        public const byte DO_COMMAND_RX_TERMINAL_CHAR_ETX = 0x03;

        /// <summary>
        /// Resolves the base name "ValleVo.DO_Resource" in the executing assembly. It is created
        /// once, when the class is first used, and every call to GetTextFromResource shares it.
        /// </summary>
        public static ResourceManager g_ResMgr = new ResourceManager("ValleVo.DO_Resource", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Enumeration for Communication Type
        /// </summary>
        public enum DO_COMMUNCATION_METHOD
        {
            /// <summary>
            /// Members take the values 0 to 5 in declaration order, so LAST_COMMUNICATION_MARK
            /// equals the number of members declared before it.
            /// </summary>
            Update_Available_Connections_For_Printer,
            RS232,
            TCPIP,
            RS232_USB_VCP,
            BLUETOOTH_SERIALPORT,
            LAST_COMMUNICATION_MARK
        }

        public static String GetTextFromResource(String KeyStr)
        {
            // Uses the thread's CurrentCulture, not CurrentUICulture, to choose the localized set.
            // ResourceManager returns null for a key it cannot find.
            return g_ResMgr.GetString(KeyStr, Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// The value is valid only when one printer is connected on PC side. see GetPrinterModelByVersionInfor.
        /// </summary>
        public static bool bCEEPrinterBased = true;

        /// <summary>
        /// Check the version format type. example: 04.47_0001
        /// </summary>
        private static bool IsFirmwareVersionStringInCEEFormat(string VersionInfor)
        {
            // Matches an optional digit, a digit, a dot, two digits, an underscore and four
            // digits. IsMatch is unanchored, so "04.47_0001", "4.47_0001" and a longer text that
            // merely contains such a run all match.
            Regex myRegex = new Regex(@"(\d)?\d\.\d{2}_\d{4}");
            return myRegex.IsMatch(VersionInfor);
        }
   

        /// <summary>
        /// Check the version format type.
        /// </summary>
        public static bool IsVerStringInCommonFormat(string VersionInfor)
        {
            VersionInfor.TrimStart('{', '}').TrimEnd('{', '}');

            // Group ver is one or two digits, a dot and one digit; group platform is one capital
            // letter from A to X; four digits follow. For example, "10.2B0001" matches with ver
            // "10.2" and platform "B", while a platform letter of Y or Z does not match. Only
            // IsMatch is used, so the groups are never read.
            Regex myRegex = new Regex(@"(?<ver>\d{1,2}\.\d)(?<platform>[A-X])\d{4}");
            return myRegex.IsMatch(VersionInfor);
        }

        /// <summary>
        /// Check the version format type with an unknown platform marker.
        /// </summary>
        public static bool IsVerStringInCommonFormatWithUnknownPlatform(string VersionInfor)
        {
            VersionInfor.TrimStart('{', '}').TrimEnd('{', '}');

            // Has the same shape as the common format, except the platform position must be a
            // literal question mark, as in "10.2?0001".
            Regex myRegex = new Regex(@"(?<ver>\d{1,2}\.\d)(?<platform>[?])\d{4}");
            return myRegex.IsMatch(VersionInfor);
        }

        public static bool is_QS_USB_PrinterClassConnectionTypeForSAV(string CommunicationTypeStr)
        {
            // Requires "USB", three to six digits, "-->", the fixed name prefix and one digit. The
            // trailing {0,100} part can match nothing, and the match is unanchored, so that part
            // puts no limit on the input's length.
            Regex myRegex = new Regex(@"USB\d{3,6}-->Honeywell SAV\d[^\n]{0,100}");
            return myRegex.IsMatch(CommunicationTypeStr);
        }

        public static bool is_USB_PrinterClassConnectionType(string CommunicationTypeStr)
        {
            // The broader test: any string containing "USB", three to six digits and "-->"
            // matches, even "USB001-->" alone. Every string accepted by the test above is
            // therefore also accepted here.
            Regex myRegex = new Regex(@"USB\d{3,6}-->[^\n]{0,100}");
            return myRegex.IsMatch(CommunicationTypeStr);            
        }

        public enum DO_PRINTER_MODEL
        {
            DO_RL4,
            DO_RL3,
            

            DO_EIII_PRO,
            DO_EIII_PRO_PLUS,
            
            DO_EIII_CEE_ADVANCE,

            /// <summary>
            /// same printer body. but option is different. (Standard, Advance)
            /// </summary>
            DO_EIII_CEE_BASIC,


            DO_EIII_NUCLEUS_ADVANCE,

            /// <summary>
            /// same printer body. but option is different. (Standard, Advance)
            /// </summary>
            DO_EIII_NUCLEUS_BASIC,

            DO_E_CLASS,
            DO_H_CLASS,
            DO_I_CLASS_MARK_II,
            DO_I_CLASS_LEGACY,
            DO_A_CLASS_MARK_II,
            DO_M_CLASS_MARK_II,
            DO_M_CLASS_MARK_III,
            DO_S_CLASS,
            DO_S_CLASS_MARK_II,
            DO_LP3e,
            RP2,
            RP3,
            RP4,

            DO_MP_NOVA_II,
            DO_MP_COMPACT_III,

            /// <summary>
            /// The explicit 0xFFFF makes the members after it continue from 65536 upward, so their
            /// values never overlap the members before it.
            /// </summary>
            DO_UNKNOWN = 0xFFFF,
            A_ClassMII, AMPROLINE, AON_2X2FAMILY, COBRA_U, DO_PRINTER_MODEL_MAKITA, DO_PRINTER_MODEL_NETIRA, DO_PRINTER_MODEL_NETIRA_RL4, DO_PRINTER_MODEL_TAMPA,
            DO_PRINTER_MODEL_XILOG, DO_PRINTER_MODEL_XILOG_RL4, DPL_BSX, DPL_BSX5, DPL_BSX6, DPL_BSX_C, DPL_BSX_C_NON_RFID, DPL_G_SERIES,
            DPL_G_SERIES_C, DPL_G_SERIES_C_NON_RFID, DPL_PSX_PRO, DPL_PSX_PRO_C, DPL_PX4I, DPL_PX4I_C, DPL_PX4I_C_NON_RFID, DPL_RX2A,
            DPL_RX2A_C, DPL_RX3, DPL_RX3A, DPL_RX3A_C, DPL_RX3C, DPL_RX4, DPL_RX4C, DPL_UNKNOWN,
            E4310C, E_4310B, E_ClassMII, E_ClassMIII_BSC, E_ClassMIII_BSC_32MB_SDRAM, E_ClassMIII_BSC_ADV, E_ClassMIII_BSC_ADV_Alternate, E_ClassMIII_Pro,
            E_ClassMIII_ProPlus, GUARDIAN, GUARDIAN_2, H_Class, I_Class, I_ClassMII, IFAMILY, LB404,
            LEGACY_T, LL320, LL404, LL404_LEGACY, LP2, LT404, M_ClassMII, M_ClassMIII,
            MARK_II, MARK_III, MODEL_E_PLUS, MODEL_EFAMILY, MODEL_EIII_ADVANCE_WLRW, MODEL_EIII_PRO, MODEL_EIII_PRO_FLRW, MODEL_EIII_PRO_FLRW_RELEASE_4,
            MODEL_EIII_PRO_PLUS, MODEL_EIII_PRO_WLRW, MODEL_EPLUS5, MODEL_HFAMILY, MODEL_NETIRA_T2, MP_Compact4_Mark_III, MP_COMPACT_4, MP_COMPACT_4_U,
            MP_COMPACT_M3, MP_NOVA, MP_Nova4_Mark_II, MP_NOVA_M2, NIRA_1, NIRA_2, NOVA_4, NOVA_4N,
            PC23D, PC23D_LEGACY, PC43D_LEGACY, PC43DA, PF42D, PF4i, PF8d,
            PF8t, PF8t_GEN4, PLT, RL320, RL4_1, RL_2,
            RL_4U, RL_BATTERY, RL_MARK_II, RT410, RT412, RT421, RT42K,
            RT431, RT431_LEGACY, S_Class, S_ClassMII, SAVANNA_U, SAVANNA_U2, SPECTRUM_ARRAY2, SPECTRUM_ARRAY3,
            SPECTRUM_ARRAY4, Unknown, VELOCITY
        }

        /// <summary>
        /// Get a Printer Model based on the given version information string.
        /// </summary>
        public static DO_PRINTER_MODEL GetPrinterModelByVersionInfor(string VersionInfor)
        {
            // A null reply returns DO_UNKNOWN before any string test runs.
            if (VersionInfor == null)
            {
                return DO_PRINTER_MODEL.DO_UNKNOWN;
            }



            // The tests run top to bottom and the first hit wins. Contains compares ordinally and
            // is case-sensitive, so "VER: E4205e" and "VER: E4205A" go to different branches.
            if (VersionInfor.Contains("VER: E4205e"))
            {
                return DO_PRINTER_MODEL.DO_E_CLASS;
            }
            else if (VersionInfor.Contains("VER: MACH5"))
            {
                // MACH5 replies and the E4206P and E4305P replies below all resolve to
                // DO_EIII_PRO.
                return DO_PRINTER_MODEL.DO_EIII_PRO;
            }
            else if (VersionInfor.Contains("VER: E4206P") || VersionInfor.Contains("VER: E4305P"))
            {
                return DO_PRINTER_MODEL.DO_EIII_PRO;
            }
            else if (VersionInfor.Contains("VER: E4206L") || VersionInfor.Contains("VER: E4305L"))
            {
                return DO_PRINTER_MODEL.DO_EIII_PRO_PLUS;
            }
            else if (VersionInfor.Contains("VER: E4205A") || VersionInfor.Contains("VER: E4305A"))
            {
                // The same reply maps to two models depending on bCEEPrinterBased: true, its
                // initial value, gives the CEE variant and false gives the Nucleus variant. The
                // E4204B branch below follows the same rule.
                return (DO_Global.bCEEPrinterBased == true) ? DO_PRINTER_MODEL.DO_EIII_CEE_ADVANCE : DO_PRINTER_MODEL.DO_EIII_NUCLEUS_ADVANCE;
            }
            else if (VersionInfor.Contains("VER: E4204B"))
            {
                return (DO_Global.bCEEPrinterBased == true) ? DO_PRINTER_MODEL.DO_EIII_CEE_BASIC : DO_PRINTER_MODEL.DO_EIII_NUCLEUS_BASIC;
            }           



            else if (VersionInfor.Contains("VER: C4205") || VersionInfor.Contains("VER: C4305"))
            {
                return DO_PRINTER_MODEL.DO_MP_COMPACT_III;
            }
            else if (VersionInfor.Contains("VER: N4210") || VersionInfor.Contains("VER: N4306") || VersionInfor.Contains("VER: N6208"))
            {
                return DO_PRINTER_MODEL.DO_MP_NOVA_II;
            }
            else if (VersionInfor.Contains("VER: ICLASS MKIII"))
            {
                return DO_PRINTER_MODEL.DO_I_CLASS_MARK_II;
            }
            else if (VersionInfor.Contains("VER: I4212e") || VersionInfor.Contains("VER: I4310e") || VersionInfor.Contains("VER: I4606e"))
            {
                // This branch must stay ahead of the legacy one, because "VER: I4212e" also
                // contains "VER: I4212". If the order were swapped, a reply such as "VER: I4212e
                // ..." would return DO_I_CLASS_LEGACY.
                return DO_PRINTER_MODEL.DO_I_CLASS_MARK_II;
            }
            else if (VersionInfor.Contains("VER: I4208") || VersionInfor.Contains("VER: I4212") || VersionInfor.Contains("VER: I4308") || VersionInfor.Contains("VER: I4406") || VersionInfor.Contains("VER: I4604"))
            {
                return DO_PRINTER_MODEL.DO_I_CLASS_LEGACY;
            }
            else if (VersionInfor.Contains("VER: H4") || VersionInfor.Contains("VER: H6"))
            {
                // "VER: H4" and "VER: H6" work as prefixes, so any model code beginning with those
                // characters lands here.
                return DO_PRINTER_MODEL.DO_H_CLASS;
            }            
            else if (VersionInfor.Contains("VER: S4") || VersionInfor.Contains("VER: S6"))
            {
                return DO_PRINTER_MODEL.DO_S_CLASS;
            }
            else if (VersionInfor.Contains("VER: S3") && VersionInfor.Contains(", 12."))
            {
                // Both substrings are required. An "S3" reply without ", 12." falls through and
                // returns DO_UNKNOWN unless a later test matches it.
                return DO_PRINTER_MODEL.DO_S_CLASS_MARK_II;
            }
            else if (VersionInfor.Contains("VER: A4") || VersionInfor.Contains("VER: A6"))
            {
                return DO_PRINTER_MODEL.DO_A_CLASS_MARK_II;
            }
            else if (VersionInfor.Contains("VER: M4") && VersionInfor.Contains(", 11."))
            {
                // M4 replies are split by a second substring, and ", 11." is tested first. A reply
                // containing both ", 11." and "MarkII" returns DO_M_CLASS_MARK_III, and an M4
                // reply with neither ends at DO_UNKNOWN.
                return DO_PRINTER_MODEL.DO_M_CLASS_MARK_III;
            }
            else if (VersionInfor.Contains("VER: M4") && VersionInfor.Contains("MarkII"))
            {
                return DO_PRINTER_MODEL.DO_M_CLASS_MARK_II;
            }



            else if (VersionInfor.Contains("VER: RL4"))
            {
                return DO_PRINTER_MODEL.DO_RL4;
            }
            else if (VersionInfor.Contains("VER: RL3"))
            {
                return DO_PRINTER_MODEL.DO_RL3;
            }
            else if (VersionInfor.Contains("VER: LP3e"))
            {
                return DO_PRINTER_MODEL.DO_LP3e;
            }
            else if (VersionInfor.Contains("VER: SAV2") || VersionInfor.Contains("VER: RR2e") || VersionInfor.Contains("VER: RP2"))
            {
                // Three prefixes map to one model. RP3 and RP4 below follow the same pattern,
                // differing only in the digit.
                return DO_PRINTER_MODEL.RP2;
            }
            else if (VersionInfor.Contains("VER: SAV3") || VersionInfor.Contains("VER: RR3e") || VersionInfor.Contains("VER: RP3"))
            {
                return DO_PRINTER_MODEL.RP3;
            }
            else if (VersionInfor.Contains("VER: SAV4") || VersionInfor.Contains("VER: RR4e") || VersionInfor.Contains("VER: RP4"))
            {
                return DO_PRINTER_MODEL.RP4;
            }
            else if (VersionInfor.Contains("VER: RT412"))
            {
                // RT412 is the only RT model this method can return. Other enum members such as
                // RT410 never come from here.
                return DO_PRINTER_MODEL.RT412;
            }
            else if (VersionInfor.Contains("VER: GUARDIAN"))
            {
                return DO_PRINTER_MODEL.GUARDIAN;
            }




            // Reached by any non-null reply that matches none of the substrings above.
            return DO_PRINTER_MODEL.DO_UNKNOWN;
        }

        #endregion public static variables

        #region public Pre-defined Menu items
        /// <summary>
        /// Input mode names mapped to their parse mode / script mode command strings
        /// </summary>
        public static Dictionary<string, string> PreDefineInputModeDictionary = new Dictionary<string, string>()
        {
            {"Auto", DO_DPL_CommandTypes.DOC_Set_Parsemode_AUTO_Str},
            {"DPL", DO_DPL_CommandTypes.DOC_Set_Parsemode_DPL_Str},
            {"ZPL", DO_DPL_CommandTypes.DOC_Set_Parsemode_ZPL_Str},
            {"CPCL", DO_DPL_CommandTypes.DOC_Set_Parsemode_CPCL_Str},
            {"ALVEZO", DO_DPL_CommandTypes.DOC_Set_Parsemode_ALVEZO_Str},
            {"PLI", DO_DPL_CommandTypes.DOC_Set_Parsemode_PLI_Str},
            {"PLE", DO_DPL_CommandTypes.DOC_Set_Parsemode_PLE_Str},
            {"LABELPOINT", DO_DPL_CommandTypes.DOC_Set_Parsemode_LABELPOINT_Str},
            {"ExPCL", DO_DPL_CommandTypes.DOC_Set_Parsemode_ExPCL_Str},
            {"BYPASS SCRIPT MODE", DO_DPL_CommandTypes.DOC_SCRIPT_BYPASS_str},
            {"RESUME SCRIPT MODE", DO_DPL_CommandTypes.DOC_SCRIPT_RESUME_str},
            {"EXIT SCRIPT MODE", DO_DPL_CommandTypes.DOC_SCRIPT_EXIT_str}
        };


        /// <summary>
        /// Used for Retrieving Stored printer menu and label information Function
        /// </summary>
        public static string[] StoredLabelValueStrs =
        { 
            "0", 
            "1" 
        };

        /// <summary>
        /// Used for Retrieving Stored printer menu and label information Function
        /// </summary>
        public static string[] StoredLabelTypeStrs = 
        { 
            "DPL",        
            "EZ-Print"
        };

        /// <summary>Indexes StoredLabelTypeStrs.</summary>
        public enum StoredLabelTypeRange { StoredLabelTypeRange_Graphical, StoredLabelTypeRange_EZ }

        #endregion public Pre-defined Menu items
    }
}
