/*
 * Holds the DPL command strings and the choice tables that the configuration pages read. All
 * members are public static, so every caller shares the same values. The static constructor builds
 * the commands once with the default control codes. Each later call to SetValueForEachControlCode
 * rebuilds all of them in place. Most choice settings come as a pair of parallel arrays: a display
 * text and a printer code at the same index, so both arrays must keep the same length and order.
 * Several arrays are built from arrays declared above them, which works only because static field
 * initializers run in textual order.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValleVo
{
	/// <summary>
	/// DPL command strings, control codes and the choice tables of the configuration pages.
	/// Each ...Strs array holds the text shown in the grid; the ...Values array holds, at the same
	/// index, the code the printer reports in the KcQQQ reply and takes in a Kc set command.
	/// Codes the tree does not show are chosen here (numbered from "0" unless noted).
	/// </summary>
	public static class DO_DPL_CommandTypes
	{
		/// <summary>
		/// Index into NetworkAuthenticationTypeStrs (index 0 is WEP).
		/// </summary>
		public enum NetworkAuthenticationType
		{
			/// <summary>
			/// The values start at 1 because index 0 is WEP, which has no named member. An enum
			/// value is used directly as an index. For example, WPA_WPA2_PSK_Authentication = 2
			/// selects "WPA/WPA2-PSK" in NetworkAuthenticationTypeStrs and code "2" in
			/// NetworkAuthenticationTypeValues. Renumbering a member moves it to a different text
			/// and code.
			/// </summary>
			LEAPAuthentication = 1,
			WPA_WPA2_PSK_Authentication = 2,
			WPA_WPA2Authentication = 3,
			MFP_LEAPAuthentication = 4,
			MFP_WPA_WPA2_PSK_Authentication = 5,
			MFP_WPA_WPA2Authentication = 6
		}

		#region Control codes and the commands built from them
		/// <summary>
		/// Control codes in use (defaults 0x01, 0x02, 0x1B, CR); see SetValueForEachControlCode.
		/// </summary>
		public static string SOH_STR, STX_STR, ESC_STR, DLP_COMMAND_TERMINATOR;
		/// <summary>
		/// These bytes hold only the first character of the esc and cr strings, cast to byte. A
		/// character above 0xFF keeps only its low 8 bits. Extra characters are ignored here, even
		/// though the whole strings still go into the command texts.
		/// </summary>
		public static byte ESC_Cmd, DLP_TERMINATOR_BYTE;
		/// <summary>
		/// These are constants, so they stay the same whatever control codes are set later.
		/// </summary>
		public const byte PercentSymbol_Cmd = (byte)'%';
		public const byte DashSymbol_Cmd = (byte)'-';

		/// <summary>
		/// SOH commands, sent with the terminator as the predefined "\x01#\r" is.
		/// </summary>
		public static string SOH_Status_Command_Str, SOH_Extended_Status_Command_Str, SOH_Reset_Command_Str, SOH_GET_Accelerometer_Command_Str;

		/// <summary>
		/// STX commands, each ending with the terminator.
		/// </summary>
		public static string STX_GetPrinter_Version_Command_Str, STX_GetPrinter_Time_Date_Command_Str, STX_FormFeed_Command_Str,
			STX_EnterHexDumpMode_Command_Str, STX_Print_Configuration_Command_Str, STX_Y_Sensor_Information_Command_Str,
			STX_GetConfigurationInformation_Command_Str, STX_KcQQQ_Command_Str, STX_GetPrintHeadInfor_Command_Str, STX_Wet_Star_Command_Str,
			STX_KgUG1_Command_Str, STX_KgDC0_Command_Str, STX_KgDC1_Command_Str, STX_Network_Report_Command_Str,
			STX_KgRB1_Command_Str, STX_KgRB2_Command_Str, STX_K7_TCPIP_Info_Command_Str, STX_K8_Radio_Info_Command_Str,
			STX_Perform_DotCheck_Str, STX_Get_DotCheck_Detail_Result_Str, STX_Get_DotCheck_Result_Str, STX_Error_Log_Report_Command_Str,
			STX_KgWR1_Radio_OFF_Command_Str, STX_KgWR2_Radio_ON_Command_Str, STX_GetPrinter_Key_Command_Str,
			STX_Empty_Calibration_For_Auto_Mode_Command_Str;

		/// <summary>
		/// Prefixes without terminator: the callers append "code;" and "id len 0 hex crc;\r\n".
		/// </summary>
		public static string STX_Send_Unlock_Code_Command_Str, STX_Download_Sequence_Command_Str;

		/// <summary>
		/// The runtime calls this once, before the first use of any static member. All field
		/// initializers below have already run by then. So every command string holds the default
		/// codes until someone calls SetValueForEachControlCode.
		/// </summary>
		static DO_DPL_CommandTypes()
		{
			// With these defaults, STX_KcQQQ_Command_Str becomes "\x02KcQQQ\r" and
			// SOH_Status_Command_Str becomes "\x01A\r".
			SetValueForEachControlCode("\x01", "\x02", "\x1B", "\r");
		}

		/// <summary>
		/// Applies the control codes chosen in the options (one character each, in the order
		/// BRIBERIO.SetSelectedControlCodeValues passes them) and rebuilds every command above.
		/// </summary>
		public static void SetValueForEachControlCode(string soh, string stx, string esc, string cr)
		{
			// The four raw strings are stored before esc[0] and cr[0] are read. An empty esc or cr
			// throws IndexOutOfRangeException, and a null one throws NullReferenceException. In
			// that case the new SOH_STR, STX_STR, ESC_STR and terminator are already stored, but
			// the command strings below still hold the old codes.
			SOH_STR = soh;
			STX_STR = stx;
			ESC_STR = esc;
			DLP_COMMAND_TERMINATOR = cr;
			// Example: esc "\x1B" gives ESC_Cmd 0x1B, and cr "\r" gives DLP_TERMINATOR_BYTE 0x0D.
			ESC_Cmd = (byte)esc[0];
			DLP_TERMINATOR_BYTE = (byte)cr[0];

			// Each command is built from the parameters, not from the fields just set. A soh of
			// more than one character is copied whole into every command.
			SOH_Status_Command_Str = soh + "A" + cr;
			SOH_Extended_Status_Command_Str = soh + "a" + cr;
			SOH_Reset_Command_Str = soh + "*" + cr;
			SOH_GET_Accelerometer_Command_Str = soh + "y" + cr;

			// Every STX command has the form stx + letters + cr. With stx "\x02" and cr "\r", the
			// version query is the three characters 0x02, 'v', 0x0D.
			STX_GetPrinter_Version_Command_Str = stx + "v" + cr;
			STX_GetPrinter_Time_Date_Command_Str = stx + "B" + cr;
			STX_FormFeed_Command_Str = stx + "F" + cr;
			STX_EnterHexDumpMode_Command_Str = stx + "P" + cr;
			STX_Print_Configuration_Command_Str = stx + "Z" + cr;
			STX_Y_Sensor_Information_Command_Str = stx + "Y" + cr;
			// "KC" and "KcQQQ" differ only in letter case. They are two separate commands, so keep
			// the case exactly as it is.
			STX_GetConfigurationInformation_Command_Str = stx + "KC" + cr;
			STX_KcQQQ_Command_Str = stx + "KcQQQ" + cr;
			// Inferred from the labels "KcQQp*" (print head table) and "Wet*" (module listing).
			STX_GetPrintHeadInfor_Command_Str = stx + "KcQQp*" + cr;
			STX_Wet_Star_Command_Str = stx + "Wet*" + cr;
			// The KgDC0 and KgDC1 pair, like KgRB1/KgRB2 and KgWR1/KgWR2, differ only in the
			// trailing digit. Each pair gets its own field so that callers never build the digit
			// themselves.
			STX_KgUG1_Command_Str = stx + "KgUG1" + cr;
			STX_KgDC0_Command_Str = stx + "KgDC0" + cr;
			STX_KgDC1_Command_Str = stx + "KgDC1" + cr;
			STX_Network_Report_Command_Str = stx + "KnRH" + cr;
			STX_KgRB1_Command_Str = stx + "KgRB1" + cr;
			STX_KgRB2_Command_Str = stx + "KgRB2" + cr;
			STX_K7_TCPIP_Info_Command_Str = stx + "K7" + cr;
			STX_K8_Radio_Info_Command_Str = stx + "K8" + cr;
			STX_Perform_DotCheck_Str = stx + "KHP" + cr;
			STX_Get_DotCheck_Detail_Result_Str = stx + "KHA" + cr;
			STX_Get_DotCheck_Result_Str = stx + "KHB" + cr;
			STX_Error_Log_Report_Command_Str = stx + "KLr" + cr;
			STX_KgWR1_Radio_OFF_Command_Str = stx + "KgWR1" + cr;
			STX_KgWR2_Radio_ON_Command_Str = stx + "KgWR2" + cr;
			// Not in the tree; chosen here: key query, empty calibration, unlock and certificate prefixes.
			STX_GetPrinter_Key_Command_Str = stx + "KgPK" + cr;
			STX_Empty_Calibration_For_Auto_Mode_Command_Str = stx + "KgEC" + cr;
			// There is no terminator here. With the default stx and an unlock code of 1234, the
			// caller's text becomes "\x02KcUL1234;".
			STX_Send_Unlock_Code_Command_Str = stx + "KcUL";
			STX_Download_Sequence_Command_Str = stx + "KcWC";
		}
		#endregion

		#region DOC protected-mode commands (not in the tree; chosen here as CR LF ended text lines)
		/// <summary>
		/// These are const, so they ignore the chosen control codes and always end in CR LF. A
		/// const is compiled into any assembly that uses it, so a changed value reaches such an
		/// assembly only after it is rebuilt.
		/// </summary>
		public const string DOC_Enable_Command_Str = "DOC ENABLE\r\n";
		public const string DOC_Exit_Command_Str = "DOC EXIT\r\n";
		public const string DOC_Query_Serial_Number_Command_Str = "DOC GET SERIAL\r\n";
		/// <summary>
		/// The caller appends the serial number and "\r\n".
		/// </summary>
		public const string DOC_Set_Serial_Number_Partial_Command_Str = "DOC SET SERIAL ";
		/// <summary>
		/// There is one parse mode command for each name in AllInputModeStrs, plus AUTO. The names
		/// are written in the same spelling and case as those entries.
		/// </summary>
		public const string DOC_Set_Parsemode_AUTO_Str = "DOC SET PARSEMODE AUTO\r\n";
		public const string DOC_Set_Parsemode_DPL_Str = "DOC SET PARSEMODE DPL\r\n";
		public const string DOC_Set_Parsemode_ZPL_Str = "DOC SET PARSEMODE ZPL\r\n";
		public const string DOC_Set_Parsemode_CPCL_Str = "DOC SET PARSEMODE CPCL\r\n";
		public const string DOC_Set_Parsemode_ALVEZO_Str = "DOC SET PARSEMODE ALVEZO\r\n";
		public const string DOC_Set_Parsemode_PLI_Str = "DOC SET PARSEMODE PLI\r\n";
		public const string DOC_Set_Parsemode_PLE_Str = "DOC SET PARSEMODE PLE\r\n";
		public const string DOC_Set_Parsemode_LABELPOINT_Str = "DOC SET PARSEMODE LABELPOINT\r\n";
		public const string DOC_Set_Parsemode_ExPCL_Str = "DOC SET PARSEMODE ExPCL\r\n";
		/// <summary>
		/// The three script commands share the "DOC SCRIPT " prefix and, like the rest of the DOC
		/// group, end in CR LF.
		/// </summary>
		public const string DOC_SCRIPT_BYPASS_str = "DOC SCRIPT BYPASS\r\n";
		public const string DOC_SCRIPT_RESUME_str = "DOC SCRIPT RESUME\r\n";
		public const string DOC_SCRIPT_EXIT_str = "DOC SCRIPT EXIT\r\n";
		#endregion

		#region Keys used by name
		/// <summary>
		/// These are keys, not codes from a choice table. Code that looks up a setting by name uses
		/// them, so each must match the printer's key text exactly.
		/// </summary>
		public const string DPL_K_Sensor_Calibration_SG_Str = "SG";
		public const string DPL_K_Sensor_Calibration_GR_Str = "GR";
		public const string DPL_K_Sensor_Calibration_PG_Str = "PG";
		/// <summary>
		/// The WIFI keys are kept as strings, not numbers, so they compare directly with key text
		/// taken from a reply.
		/// </summary>
		public const string STR_ForWIFI_42 = "42";
		public const string STR_ForWIFI_45 = "45";
		public const string STR_ForWIFI_46 = "46";
		public const string STR_ForWIFI_47 = "47";
		public const string STR_ForWIFI_64 = "64";
		public const string STR_ForWIFI_65 = "65";
		#endregion

		#region Lists filled from the printer's replies
		/// <summary>
		/// Memory modules of the last listing (SetModuleOptions refills it).
		/// </summary>
		public static List<string> DefaultModuleValues = new List<string>();
		/// <summary>
		/// Menu languages: "English" and the .DLN files found (SetLanguageOptions refills it).
		/// </summary>
		public static List<string> Languages = new List<string> { "English" };
		/// <summary>
		/// Choices of "AT" (SetToggleModesForAutoInputMode refills it).
		/// </summary>
		public static List<string> SelectedToggleModesForAutoInputMode = new List<string>();
		#endregion

		#region Generic choices
		/// <summary>
		/// Both pairs show the same "Yes"/"No" texts but send different codes: "Y"/"N" here and
		/// "yes"/"no" in the lower-case pair. Choose the pair whose codes the setting takes.
		/// </summary>
		public static readonly string[] YesNoStrs = { "Yes", "No" };
		public static readonly string[] YesNoValues = { "Y", "N" };
		public static readonly string[] yesnoStrs = { "Yes", "No" };
		public static readonly string[] yesnoValues = { "yes", "no" };
		/// <summary>
		/// The same "Enabled"/"Disabled" texts map to "Y"/"N" here but to "E"/"D" in
		/// EnableDisableValues. The arrays are not interchangeable.
		/// </summary>
		public static readonly string[] YesNoEnableDisableStrs = { "Enabled", "Disabled" };
		public static readonly string[] YesNoEnableDisableValues = { "Y", "N" };
		public static readonly string[] EnableDisableStrs = { "Enabled", "Disabled" };
		public static readonly string[] EnableDisableValues = { "E", "D" };
		/// <summary>
		/// Index 1 is the "off" entry (used when the AV[ group is absent).
		/// </summary>
		public static readonly string[] OneOrZeroStrs = { "Yes", "No" };
		/// <summary>
		/// The first entry ("Yes") sends "1", so index 0 is the "on" code.
		/// </summary>
		public static readonly string[] OneOrZeroValues = { "1", "0" };
		public static readonly string[] OneZeroEnableDisabledStrs = { "Enabled", "Disabled" };
		public static readonly string[] OneZeroEnabledDisabledValues = { "1", "0" };
		/// <summary>
		/// "On" comes first with code "1", so index 0 is on here as well.
		/// </summary>
		public static readonly string[] OneZeroOffOnStrs = { "On", "Off" };
		public static readonly string[] OneZeroOffOnValues = { "1", "0" };
		/// <summary>
		/// Enumerable.Range(0, 16) yields 0 through 15, giving the 16 strings "0" to "15". The 0-31
		/// array has 32. There is no separate code array, since each text is its own code.
		/// </summary>
		public static readonly string[] DO_Range_0_to_15_Inclusive = Enumerable.Range(0, 16).Select(i => i.ToString()).ToArray();
		public static readonly string[] DO_Range_0_to_31_Inclusive = Enumerable.Range(0, 32).Select(i => i.ToString()).ToArray();
		/// <summary>
		/// 24 entries, "0" to "23".
		/// </summary>
		public static readonly string[] HourOfDayIn24HoursStrs = Enumerable.Range(0, 24).Select(i => i.ToString()).ToArray();
		/// <summary>
		/// Key numbers 1 to 4. As in the ranges above, each text is its own code.
		/// </summary>
		public static readonly string[] WEPKeyNumberStr = { "1", "2", "3", "4" };
		#endregion

		#region Media, system, print control and miscellaneous settings
		/// <summary>
		/// Media and sensor codes are the first letter of their text: "Direct Thermal" is "D" and
		/// "Gap" is "G".
		/// </summary>
		public static readonly string[] MediaTypeStrs = { "Direct Thermal", "Thermal Transfer" };
		public static readonly string[] MediaTypeValues = { "D", "T" };
		public static readonly string[] SensorTypeStrs = { "Gap", "Continuous", "Reflective" };
		public static readonly string[] SensorTypeValues = { "G", "C", "R" };
		/// <summary>
		/// The six stop locations use one-letter codes, and each code is the first letter of its
		/// text.
		/// </summary>
		public static readonly string[] StopLocationStrs = { "Auto", "Cut", "Host", "Next", "Peel", "Tear" };
		public static readonly string[] StopLocationValues = { "A", "C", "H", "N", "P", "T" };
		public static readonly string[] SensorLocationStrs = { "Center", "Left", "Right" };
		public static readonly string[] SensorLocationValues = { "C", "L", "R" };
		public static readonly string[] EncryptedFileAlgorithmStrs = { "None", "AES-128", "AES-256" };
		public static readonly string[] EncryptedFileAlgorithmValues = { "0", "1", "2" };
		public static readonly string[] UnitOfMeasureStrs = { "Inches (1/100 inch)", "Metric (1/10 mm)" };
		public static readonly string[] UnitOfMeasureValues = { "E", "M" };
		public static readonly string[] DisplayUnitStrs = { "Inches", "Metric" };
		public static readonly string[] DisplayUnitValues = { "E", "M" };
		/// <summary>
		/// Seven texts and seven two-letter codes. For example, "Windows 1251 Cyrillic" at index 6
		/// sends "WR".
		/// </summary>
		public static readonly string[] SingleByteSymbolSetStrs = { "ASCII (US)", "PC-8", "PC-850 Multilingual", "ISO 8859-1 Latin 1", "Windows 1252 Latin 1", "Windows 1250 Latin 2", "Windows 1251 Cyrillic" };
		public static readonly string[] SingleByteSymbolSetValues = { "US", "PC", "PM", "L1", "W1", "WE", "WR" };
		public static readonly string[] DoubleByteSymbolSetStrs = { "Unicode", "UTF-8", "Shift JIS", "JIS", "EUC", "GB 2312", "Big 5" };
		public static readonly string[] DoubleByteSymbolSetValues = { "UC", "U8", "SJ", "JS", "EU", "GB", "B5" };
		public static readonly string[] MenuModeStrs = { "User", "Advanced" };
		public static readonly string[] MenuModeValues = { "U", "A" };
		public static readonly string[] SOPEmulationStrs = { "Disabled", "Emulation 1", "Emulation 2" };
		public static readonly string[] SOPEmulationValues = { "0", "1", "2" };
		public static readonly string[] ImageModeStrs = { "Multiple Label", "Single Label" };
		public static readonly string[] ImageModeValues = { "M", "S" };
		public static readonly string[] DisplayModeStrs = { "Text", "Graphic" };
		public static readonly string[] DisplayModeValues = { "T", "G" };
		public static readonly string[] LegacyEmulationStrs = { "None", "Emulation 1", "Emulation 2" };
		public static readonly string[] LegacyEmulationValues = { "0", "1", "2" };
		/// <summary>
		/// Four reprint behaviours with codes "0" to "3", in the same order.
		/// </summary>
		public static readonly string[] FHLStrs = { "No Reprint", "Standard", "Void and Retry", "Delay Scan Fault" };
		public static readonly string[] FHLValues = { "0", "1", "2", "3" };
		public static readonly string[] FontEmulationStrs = { "No Substitution", "Substitute Scalable Font", "Substitute Downloaded Font" };
		public static readonly string[] FontEmulationValues = { "0", "1", "2" };
		public static readonly string[] LabelRotationStrs = { "Normal", "180 Degrees" };
		public static readonly string[] LabelRotationValues = { "N", "Y" };
		public static readonly string[] LabelStoreStrs = { "States Only", "States and Fields" };
		public static readonly string[] LabelStoreValues = { "S", "F" };
		public static readonly string[] FormatAttributeStrs = { "XOR", "Opaque", "Transparent" };
		public static readonly string[] FormatAttributeValues = { "X", "O", "T" };
		/// <summary>
		/// Backlight codes "0" to "2" for Off, On and Auto.
		/// </summary>
		public static readonly string[] BacklightModeStrs = { "Off", "On", "Auto" };
		public static readonly string[] BacklightModeValues = { "0", "1", "2" };
		/// <summary>
		/// "BZ" for CEE printers.
		/// </summary>
		public static readonly string[] BeeperModeStrs = { "Enabled", "Disabled", "On Error Only" };
		/// <summary>
		/// "On Error Only" uses "E", next to the "Y"/"N" codes of the plain enable pair.
		/// </summary>
		public static readonly string[] BeeperModeValues = { "Y", "N", "E" };
		public static readonly string[] EquippedOptionStrs = { "Auto", "Yes", "No" };
		/// <summary>
		/// "Auto" is listed first with code "A", followed by Yes and No.
		/// </summary>
		public static readonly string[] EquippedOptionValues = { "A", "Y", "N" };
		/// <summary>
		/// Indexes 0-2 match DO_Global.DO_CONTROL_CODE_MODE_STANDARD/_ALTERNATE_1/_ALTERNATE_2.
		/// </summary>
		public static readonly string[] ControlCodeStrs = { "Standard", "Alternate", "Alternate-2" };
		/// <summary>
		/// The codes are read from DO_Global rather than written here. A change to those values
		/// there changes what this table sends.
		/// </summary>
		public static readonly string[] ControlCodeValues = { DO_Global.DO_CONTROL_CODE_MODE_STANDARD, DO_Global.DO_CONTROL_CODE_MODE_ALTERNATE_1, DO_Global.DO_CONTROL_CODE_MODE_ALTERNATE_2 };
		public static readonly string[] SOPSignalStrs = { "Active Low", "Active High" };
		public static readonly string[] SOPSignalValues = { "L", "H" };
		/// <summary>
		/// The pulse entries have two-letter codes ("PL", "PH"), so a code here is not always one
		/// character.
		/// </summary>
		public static readonly string[] EOPSignalStrs = { "Active Low", "Active High", "Low Pulse", "High Pulse" };
		public static readonly string[] EOPSignalValues = { "L", "H", "PL", "PH" };
		public static readonly string[] BackupLabelGPIOStrs = { "Disabled", "Active Low", "Active High" };
		public static readonly string[] BackupLabelGPIOValues = { "D", "L", "H" };
		public static readonly string[] SoftwareSwitchStrs = { "Enabled", "Disabled" };
		public static readonly string[] SoftwareSwitchValues = { "E", "D" };
		public static readonly string[] MaxLenIgnoreStrs = { "Normal", "Ignore" };
		public static readonly string[] MaxLenIgnoreValues = { "N", "I" };
		/// <summary>
		/// The RP variant adds a third choice, "B", for both classes at once. The first two codes
		/// stay the same as in USBModeValues.
		/// </summary>
		public static readonly string[] USBModeStrs = { "USB Printer Class", "USB Virtual COM Port" };
		public static readonly string[] USBModeValues = { "U", "V" };
		public static readonly string[] USBModeForRPStrs = { "USB Printer Class", "USB Virtual COM Port", "USB Printer Class and Virtual COM Port" };
		public static readonly string[] USBModeForRPValues = { "U", "V", "B" };
		/// <summary>
		/// Codes "0" to "2": none, IP address, host name.
		/// </summary>
		public static readonly string[] DisplayModeForIP_HostnameStrs = { "None", "IP Address", "Host Name" };
		public static readonly string[] DisplayModeForIP_HostnameValues = { "0", "1", "2" };
		public static readonly string[] LCDOrientationStrs = { "Normal", "180 Degrees" };
		public static readonly string[] LCDOrientationValues = { "0", "1" };
		/// <summary>
		/// Rotations in 90 degree steps; the code is the step count, so "2" means 180 degrees.
		/// </summary>
		public static readonly string[] ImageRotationForInlineGraphicStrs = { "0 Degrees", "90 Degrees", "180 Degrees", "270 Degrees" };
		public static readonly string[] ImageRotationForInlineGraphicValues = { "0", "1", "2", "3" };
		#endregion

		#region Input modes
		/// <summary>
		/// Bit i of the "AT" value stands for entry i; the input mode code of entry i is i.ToString().
		/// </summary>
		public static readonly string[] AllInputModeStrs = { "DPL", "ZPL", "CPCL", "ALVEZO", "PLI", "PLE", "LABELPOINT", "ExPCL" };
		/// <summary>
		/// This copies the reference, so both fields point at the same array. An element written
		/// through either field shows through both; readonly protects only the field, not the
		/// elements.
		/// </summary>
		public static readonly string[] InputModeForUserEmulationStrs = AllInputModeStrs;
		/// <summary>
		/// The code for each entry is its index: "CPCL" at index 2 sends "2".
		/// </summary>
		public static readonly string[] InputModeForUserEmulationValues = { "0", "1", "2", "3", "4", "5", "6", "7" };
		/// <summary>
		/// Concat builds a new array, with "Auto" at index 8 and code "A". This works only because
		/// the source fields are declared above: if they were moved below, they would still be null
		/// here, Concat would throw, and the whole class would fail to initialize.
		/// </summary>
		public static readonly string[] InputModeStrs = InputModeForUserEmulationStrs.Concat(new[] { "Auto" }).ToArray();
		public static readonly string[] InputModeValues = InputModeForUserEmulationValues.Concat(new[] { "A" }).ToArray();
		/// <summary>
		/// The subset lists keep the code of the full list and are not renumbered. "LABELPOINT"
		/// sits at index 2 here but sends "6". Always turn an index into a code through the Values
		/// array of the same pair.
		/// </summary>
		public static readonly string[] InputModeMPCompactAndNovaForUserEmulationStrs = { "DPL", "CPCL", "LABELPOINT", "ExPCL" };
		public static readonly string[] InputModeMPCompactAndNovaForUserEmulationValues = { "0", "2", "6", "7" };
		public static readonly string[] InputModeMPCompactAndNovaStrs = { "DPL", "CPCL", "LABELPOINT", "ExPCL", "Auto" };
		public static readonly string[] InputModeMPCompactAndNovaValues = { "0", "2", "6", "7", "A" };
		/// <summary>
		/// This list drops ALVEZO, PLI and PLE, so its codes jump from "2" to "6".
		/// </summary>
		public static readonly string[] InputModeForRL4ForUserEmulationStrs = { "DPL", "ZPL", "CPCL", "LABELPOINT", "ExPCL" };
		public static readonly string[] InputModeForRL4ForUserEmulationValues = { "0", "1", "2", "6", "7" };
		public static readonly string[] InputModeForRL4Strs = { "DPL", "ZPL", "CPCL", "LABELPOINT", "ExPCL", "Auto" };
		public static readonly string[] InputModeForRL4Values = { "0", "1", "2", "6", "7", "A" };
		/// <summary>
		/// Only the first three modes, whose codes happen to match their positions.
		/// </summary>
		public static readonly string[] InputModeForVelOsityRL4ForUserEmulationStrs = { "DPL", "ZPL", "CPCL" };
		public static readonly string[] InputModeForVelOsityRL4ForUserEmulationValues = { "0", "1", "2" };
		public static readonly string[] InputModeForVelOsityRL4Strs = { "DPL", "ZPL", "CPCL", "Auto" };
		public static readonly string[] InputModeForVelOsityRL4Values = { "0", "1", "2", "A" };
		#endregion

		#region Speeds (DPL speed codes: "A" = 1.0 ips in 0.5 steps up to "W" = 12.0, "X"-"Z" = 13-15, "a"-"e" = 16-20)
		/// <summary>
		/// 31 slots; BRIBERIO_DPL_PrinterObject.CreateCommandDictionary rewrites them with the same codes.
		/// </summary>
		public static readonly string[] SpeedValues = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcde".Select(c => c.ToString()).ToArray();
		/// <summary>
		/// For i below 23 the text is 1.0 + i * 0.5, so i = 0 gives "1.0" and i = 22 gives "12.0".
		/// From 23 on it is i - 10, so i = 23 gives "13.0" and i = 30 gives "20.0". "F01" prints
		/// one decimal in the current culture, so the decimal separator can be a comma.
		/// </summary>
		public static readonly string[] SpeedStrs = Enumerable.Range(0, 31).Select(i => (i < 23 ? 1.0 + i * 0.5 : i - 10.0).ToString("F01")).ToArray();
		/// <summary>
		/// The first 7 entries cover 1.0 to 4.0 in half steps, with codes "A" to "G". The count is
		/// (top speed - 1) / 0.5 + 1.
		/// </summary>
		public static readonly string[] SpeedUpto4IPSStrs = SpeedStrs.Take(7).ToArray();
		public static readonly string[] SpeedUpto4IPSValues = SpeedValues.Take(7).ToArray();
		/// <summary>
		/// 9 entries: 1.0 to 5.0, codes "A" to "I".
		/// </summary>
		public static readonly string[] SpeedUpto5IPSStrs = SpeedStrs.Take(9).ToArray();
		public static readonly string[] SpeedUpto5IPSValues = SpeedValues.Take(9).ToArray();
		/// <summary>
		/// 11 entries: 1.0 to 6.0, codes "A" to "K".
		/// </summary>
		public static readonly string[] SpeedUpto6IPSStrs = SpeedStrs.Take(11).ToArray();
		public static readonly string[] SpeedUpto6IPSValues = SpeedValues.Take(11).ToArray();
		/// <summary>
		/// 15 entries: 1.0 to 8.0, codes "A" to "O".
		/// </summary>
		public static readonly string[] SpeedUpto8IPSStrs = SpeedStrs.Take(15).ToArray();
		public static readonly string[] SpeedUpto8IPSValues = SpeedValues.Take(15).ToArray();
		/// <summary>
		/// 19 entries: 1.0 to 10.0, codes "A" to "S".
		/// </summary>
		public static readonly string[] SpeedUpto10IPSStrs = SpeedStrs.Take(19).ToArray();
		public static readonly string[] SpeedUpto10IPSValues = SpeedValues.Take(19).ToArray();
		/// <summary>
		/// 23 entries: 1.0 to 12.0, codes "A" to "W". This is the last half-step speed before the
		/// whole-number range.
		/// </summary>
		public static readonly string[] SpeedUpto12IPSStrs = SpeedStrs.Take(23).ToArray();
		public static readonly string[] SpeedUpto12IPSValues = SpeedValues.Take(23).ToArray();
		/// <summary>
		/// These fields point at the same arrays as the 4 ips lists; no copy is made.
		/// </summary>
		public static readonly string[] SpeedForRL4Strs = SpeedUpto4IPSStrs;
		public static readonly string[] SpeedForRL4Values = SpeedUpto4IPSValues;
		#endregion

		#region RS232 (DO_RS232Comm reads these codes back from the SPA settings)
		/// <summary>
		/// Two-character codes; DO_DPL maps each to the baud rate text at the same index.
		/// </summary>
		public static readonly string[] RS232_BaudRateStrs = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
		/// <summary>
		/// Each code is the first two digits of the rate. So 1200 is "12" and 115200 is "11", and
		/// all eight codes differ. A lookup must match both characters.
		/// </summary>
		public static readonly string[] RS232_BaudRateValues = { "12", "24", "48", "96", "19", "38", "57", "11" };
		/// <summary>
		/// Handshaking codes are the first letter of the text.
		/// </summary>
		public static readonly string[] RS232_HandshakingStrs = { "None", "Both", "Software", "Hardware" };
		public static readonly string[] RS232_HandshakingValues = { "N", "B", "S", "H" };
		public static readonly string[] RS232_ParityStrs = { "None", "Even", "Odd" };
		public static readonly string[] RS232_ParityValues = { "N", "E", "O" };
		/// <summary>
		/// For data length and stop bits, each code is the same as its text.
		/// </summary>
		public static readonly string[] RS232_DataLengthStrs = { "7", "8" };
		public static readonly string[] RS232_DataLengthValues = { "7", "8" };
		public static readonly string[] RS232_StopBitsStrs = { "1", "2" };
		public static readonly string[] RS232_StopBitsValues = { "1", "2" };
		#endregion

		#region Fonts and images (download type letters: <STX>i...T for TrueType, <STX>I... B/P/I/F)
		/// <summary>
		/// A bitmap font uses "S", not "B", so the code is not the text's first letter.
		/// </summary>
		public static readonly string[] FontTypeStrs = { "TrueType", "Bitmap (PCL)" };
		public static readonly string[] FontTypeValues = { "T", "S" };
		/// <summary>
		/// Three codes are the format's first letter; the ASCII load file uses "F".
		/// </summary>
		public static readonly string[] ImageTypeStrs = { "BMP", "PCX", "IMG", "Image Load File (ASCII)" };
		public static readonly string[] ImageTypeValues = { "B", "P", "I", "F" };
		#endregion

		#region Network (NE[ G[ EW[ WIFI[ ] groups)
		/// <summary>
		/// Display texts match BRIBERIO.GetPrinterType.
		/// </summary>
		public static readonly string[] PrimaryInterfaceStrs = { "Wired Ethernet", "WIFI", "Bluetooth" };
		/// <summary>
		/// Interface codes "0" to "2": wired, WIFI, Bluetooth.
		/// </summary>
		public static readonly string[] PrimaryInterfaceValues = { "0", "1", "2" };
		/// <summary>
		/// The legacy desktop list offers only the wired and wireless entries, with the same codes
		/// "0" and "1".
		/// </summary>
		public static readonly string[] PrimaryInterfaceForLegacyDesktopStrs = { "Wired Ethernet (802.3)", "Wireless Ethernet (802.11)" };
		public static readonly string[] PrimaryInterfaceForLegacyDesktopValues = { "0", "1" };
		public static readonly string[] PrimaryInterfaceForCEEStrs = { "Wired Ethernet", "WIFI" };
		public static readonly string[] PrimaryInterfaceForCEEValues = { "0", "1" };
		/// <summary>
		/// Same texts and codes as PrimaryInterfaceStrs, but held in separate arrays, so changing
		/// one does not change the other.
		/// </summary>
		public static readonly string[] PrimaryInterfaceForIClassMarkIIStrs = { "Wired Ethernet", "WIFI", "Bluetooth" };
		public static readonly string[] PrimaryInterfaceForIClassMarkIIValues = { "0", "1", "2" };
		public static readonly string[] PrimaryInterfaceForEClassMkIIIAdvanceStrs = { "Wired Ethernet (802.3)", "Wireless Ethernet (802.11)", "Bluetooth" };
		public static readonly string[] PrimaryInterfaceForEClassMkIIIAdvanceValues = { "0", "1", "2" };
		/// <summary>
		/// WIFI module types with codes "0" to "4"; "None" is "0".
		/// </summary>
		public static readonly string[] WIFITypeStrs = { "None", "DO1", "DV1", "SV1", "DV2" };
		public static readonly string[] WIFITypeValues = { "0", "1", "2", "3", "4" };
		public static readonly string[] IPAddressModeStrs = { "Static", "DHCP" };
		public static readonly string[] IPAddressModeValues = { "0", "1" };
		/// <summary>
		/// The legacy list adds BootP as "2". Static and DHCP keep "0" and "1".
		/// </summary>
		public static readonly string[] IPAddressModeForLegacyDesktopStrs = { "Static", "DHCP", "BootP" };
		public static readonly string[] IPAddressModeForLegacyDesktopValues = { "0", "1", "2" };
		public static readonly string[] PHYModeStrs = { "Auto", "10 Mbps Half Duplex", "10 Mbps Full Duplex", "100 Mbps Half Duplex", "100 Mbps Full Duplex" };
		public static readonly string[] PHYModeValues = { "0", "1", "2", "3", "4" };
		public static readonly string[] PHYAdvertiseModeStrs = { "Auto-Negotiation", "Fixed" };
		public static readonly string[] PHYAdvertiseModeValues = { "0", "1" };
		/// <summary>
		/// These fields point at the same arrays as the PHY mode pair, so both settings offer the
		/// same five choices.
		/// </summary>
		public static readonly string[] PHYCapabilityAdvertiseModeStrs = PHYModeStrs;
		public static readonly string[] PHYCapabilityAdvertiseModeValues = PHYModeValues;
		/// <summary>
		/// Entries 1-3 select the DV1, SV1 and DV2 sub-groups.
		/// </summary>
		public static readonly string[] WIFITypeForLegacyDesktopStrs = { "None", "DPAC", "Silex", "DPAC II" };
		public static readonly string[] WIFITypeForLegacyDesktopValues = { "0", "1", "2", "3" };
		public static readonly string[] NetworkTypeForLegacyDesktopStrs = { "Infrastructure", "Ad-Hoc" };
		public static readonly string[] NetworkTypeForLegacyDesktopValues = { "0", "1" };
		/// <summary>
		/// The DPAC2 list keeps the DPAC1 entries and codes and adds the two Enterprise modes as
		/// "5" and "6".
		/// </summary>
		public static readonly string[] DPAC1_WIFI_Security_Type_Strs = { "None", "WEP 64", "WEP 128", "WPA-PSK", "WPA2-PSK" };
		public static readonly string[] DPAC1_WIFI_Security_Type_Values = { "0", "1", "2", "3", "4" };
		public static readonly string[] DPAC2_WIFI_Security_Type_Strs = { "None", "WEP 64", "WEP 128", "WPA-PSK", "WPA2-PSK", "WPA Enterprise", "WPA2 Enterprise" };
		public static readonly string[] DPAC2_WIFI_Security_Type_Values = { "0", "1", "2", "3", "4", "5", "6" };
		public static readonly string[] DPAC_WIFI_Authentication_Type_Strs = { "Open", "Shared Key", "LEAP", "PEAP", "EAP-TLS", "EAP-TTLS" };
		public static readonly string[] DPAC_WIFI_Authentication_Type_Values = { "0", "1", "2", "3", "4", "5" };
		public static readonly string[] EncryptionTypeForLegacyDesktopStrs = { "None", "WEP", "TKIP", "AES" };
		public static readonly string[] EncryptionTypeForLegacyDesktopValues = { "0", "1", "2", "3" };
		/// <summary>
		/// Nine authentication types with codes "0" to "8", in order.
		/// </summary>
		public static readonly string[] AuthenticationTypeForLegacyDesktopStrs = { "Open", "Shared Key", "WPA-PSK", "WPA2-PSK", "LEAP", "PEAP", "EAP-TLS", "EAP-TTLS", "EAP-FAST" };
		public static readonly string[] AuthenticationTypeForLegacyDesktopValues = { "0", "1", "2", "3", "4", "5", "6", "7", "8" };
		public static readonly string[] InnerAuthenticationTypeForLegacyDesktopStrs = { "None", "MSCHAPv2", "GTC", "MD5", "PAP", "CHAP" };
		public static readonly string[] InnerAuthenticationTypeForLegacyDesktopValues = { "0", "1", "2", "3", "4", "5" };
		public static readonly string[] NetworkTypeStrs = { "Infrastructure", "Ad-Hoc" };
		public static readonly string[] NetworkTypeValues = { "0", "1" };
		/// <summary>
		/// Indexed by NetworkAuthenticationType; entry 0 is WEP.
		/// </summary>
		public static readonly string[] NetworkAuthenticationTypeStrs = { "WEP", "LEAP", "WPA/WPA2-PSK", "WPA/WPA2 Enterprise", "LEAP with MFP", "WPA/WPA2-PSK with MFP", "WPA/WPA2 Enterprise with MFP" };
		/// <summary>
		/// The code equals the index, which equals the NetworkAuthenticationType value.
		/// </summary>
		public static readonly string[] NetworkAuthenticationTypeValues = { "0", "1", "2", "3", "4", "5", "6" };
		/// <summary>
		/// The texts are the ones BRIBERIO_WIFISettingUserControl compares with.
		/// </summary>
		public static readonly string[] EAPTypeStrs = { "EAP-TLS", "EAP-TTLS", "EAP-PEAP", "EAP-FAST" };
		public static readonly string[] EAPTypeValues = { "0", "1", "2", "3" };
		/// <summary>
		/// The per EAP type lists below use the same codes.
		/// </summary>
		public static readonly string[] Phase2MethodStrs = { "None", "MSCHAPv2", "GTC", "MD5", "PAP", "CHAP", "MSCHAP" };
		/// <summary>
		/// This is the full Phase 2 list. The lists for each EAP type pick entries from it and keep
		/// their codes.
		/// </summary>
		public static readonly string[] Phase2MethodValues = { "0", "1", "2", "3", "4", "5", "6" };
		public static readonly string[] Phase2Method_EAP_TTLS_Strs = { "PAP", "CHAP", "MSCHAP", "MSCHAPv2", "MD5" };
		/// <summary>
		/// The order here differs from the order of the codes. "PAP" comes first but sends "4", and
		/// "MSCHAPv2" at index 3 sends "1". Map a choice through this Values array, not through its
		/// position.
		/// </summary>
		public static readonly string[] Phase2Method_EAP_TTLS_Values = { "4", "5", "6", "1", "3" };
		public static readonly string[] Phase2Method_EAP_PEAP_Strs = { "MSCHAPv2", "GTC", "MD5" };
		/// <summary>
		/// The PEAP choices keep their full-list codes "1" to "3".
		/// </summary>
		public static readonly string[] Phase2Method_EAP_PEAP_Values = { "1", "2", "3" };
		public static readonly string[] Phase2Method_EAP_FAST_Strs = { "MSCHAPv2", "GTC" };
		/// <summary>
		/// FAST offers only MSCHAPv2 ("1") and GTC ("2").
		/// </summary>
		public static readonly string[] Phase2Method_EAP_FAST_Values = { "1", "2" };
		public static readonly string[] WEPDataEncryptionStrs = { "Disabled", "64 bit", "128 bit" };
		public static readonly string[] WEPDataEncryptionValues = { "0", "1", "2" };
		public static readonly string[] WEPAPAuthenticationStrs = { "Open System", "Shared Key" };
		public static readonly string[] WEPAPAuthenticationValues = { "0", "1" };
		public static readonly string[] GroupCipherStrs = { "Auto", "TKIP", "AES" };
		public static readonly string[] GroupCipherValues = { "0", "1", "2" };
		public static readonly string[] RegulatoryDomainStrs = { "United States", "Europe", "Japan", "World" };
		/// <summary>
		/// Regulatory domains are "0" to "3" in display order.
		/// </summary>
		public static readonly string[] RegulatoryDomainValues = { "0", "1", "2", "3" };
		/// <summary>
		/// Each longer list keeps the shorter lists' entries and codes.
		/// </summary>
		public static readonly string[] RadioPhysicalModeStrs = { "802.11b", "802.11g", "802.11b/g" };
		/// <summary>
		/// Radio mode codes start at "1"; there is no "0" entry.
		/// </summary>
		public static readonly string[] RadioPhysicalModeValues = { "1", "2", "3" };
		/// <summary>
		/// This adds the 802.11n choices as "4" and "5", for five entries in all. It relies on the
		/// base arrays being declared above.
		/// </summary>
		public static readonly string[] RadioPhysicalModeWith802dot11nStrs = RadioPhysicalModeStrs.Concat(new[] { "802.11n", "802.11b/g/n" }).ToArray();
		public static readonly string[] RadioPhysicalModeWith802dot11nValues = RadioPhysicalModeValues.Concat(new[] { "4", "5" }).ToArray();
		/// <summary>
		/// This builds on the 802.11n lists and adds "6" to "8", giving eight entries in all.
		/// </summary>
		public static readonly string[] RadioPhysicalModeWith802dot11acStrs = RadioPhysicalModeWith802dot11nStrs.Concat(new[] { "802.11a", "802.11a/n", "802.11a/n/ac" }).ToArray();
		public static readonly string[] RadioPhysicalModeWith802dot11acValues = RadioPhysicalModeWith802dot11nValues.Concat(new[] { "6", "7", "8" }).ToArray();
		/// <summary>
		/// Entry 0 is the passphrase mode (65,0), entry 1 the hexadecimal passkey (65,1).
		/// </summary>
		public static readonly string[] WPA_PSK_ModeStrs = { "Passphrase", "Hexadecimal Passkey" };
		public static readonly string[] WPA_PSK_ModeValues = { "0", "1" };
		/// <summary>
		/// The codes are "1" to "5". The words in parentheses are only part of the display text.
		/// </summary>
		public static readonly string[] AP_Sticky_Strs = { "1 (Least)", "2 (Default)", "3", "4", "5 (Most)" };
		public static readonly string[] AP_Sticky_Values = { "1", "2", "3", "4", "5" };
		public static readonly string[] BluetoothAuthenticationStrs = { "Not Required", "Required" };
		public static readonly string[] BluetoothAuthenticationValues = { "0", "1" };
		#endregion

		#region Avalanche (AV[) and configuration upgrade (CU[)
		public static readonly string[] AvaConnectivityTypeStrs = { "Wired Ethernet", "WIFI" };
		public static readonly string[] AvaConnectivityTypeValues = { "0", "1" };
		public static readonly string[] AvaUpdateModeStrs = { "Manual", "On Startup", "On Interval", "On Startup and Interval" };
		public static readonly string[] AvaUpdateModeValues = { "0", "1", "2", "3" };
		public static readonly string[] AvaPrintUpdateStatusStrs = { "Do Not Print", "Print" };
		public static readonly string[] AvaPrintUpdateStatusValues = { "0", "1" };
		/// <summary>
		/// Entry 1 is Avalanche (the Avalanche page is shown only for it).
		/// </summary>
		public static readonly string[] CUUpgradeTypeStrs = { "None", "Avalanche", "TFTP", "FTP", "Print-Connector", "SFTP" };
		/// <summary>
		/// Codes "0" to "5" in display order; "1" is the Avalanche entry.
		/// </summary>
		public static readonly string[] CUUpgradeTypeValues = { "0", "1", "2", "3", "4", "5" };
		public static readonly string[] CUBeeperStrs = { "Disabled", "Enabled" };
		public static readonly string[] CUBeeperValues = { "0", "1" };
		public static readonly string[] SecurityCredentialFileFormatStrs = { "Plain Text", "Encrypted" };
		public static readonly string[] SecurityCredentialFileFormatValues = { "0", "1" };
		/// <summary>
		/// Codes "0" to "2": disabled, print on error, print always.
		/// </summary>
		public static readonly string[] StatusMessageDisplayModeStrs = { "Disabled", "Print on Error", "Print Always" };
		public static readonly string[] StatusMessageDisplayModeValues = { "0", "1", "2" };
		public static readonly string[] MessageDisplayModeStrs = { "Disabled", "Print Stored Label" };
		public static readonly string[] MessageDisplayModeValues = { "0", "1" };
		public static readonly string[] MenuModeDisplayStrs = { "Disabled", "Display Menu Name" };
		public static readonly string[] MenuModeDisplayValues = { "0", "1" };
		/// <summary>
		/// Codes "0" to "2": disabled, always connected, connect on demand.
		/// </summary>
		public static readonly string[] ConnectionModeStrs = { "Disabled", "Always Connected", "Connect on Demand" };
		public static readonly string[] ConnectionModeValues = { "0", "1", "2" };
		#endregion
	}
}
