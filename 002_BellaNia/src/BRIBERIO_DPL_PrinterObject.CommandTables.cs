/*
 * Fills the KcQQQ setting tables of this DPL printer object in a single pass. Each entry is a
 * CommandAttribute that pairs a setting code with a label, an optional choice list, a WinForms
 * combo box style, some boolean flags, and either a data type or a matching array of values. Every
 * entry goes into a member dictionary chosen by setting group. Along the way the method builds
 * numeric choice lists with loops, writes the speed table held by DO_DPL_CommandTypes, and calls
 * five Init methods at fixed points. Any exception stops the fill and is shown in a message box,
 * not rethrown.
 */
namespace BellaNia
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Drawing.Drawing2D;
    using System.Security.Cryptography.X509Certificates;
    using System.Diagnostics;
    using System.Management;
    using ValleVo;
    using System.Reflection;

    public partial class BRIBERIO_DPL_PrinterObject: BRIBERIOPrinterBaseObject
    {
        #region  DPL Code Processing

        /// <summary>
        /// The method runs top to bottom with no branches. Each block builds one CommandAttribute
        /// in tmpCmdAttr and adds it at once under the code given as its second argument. The Add
        /// key and that argument are kept equal by hand, and every pair in this method matches.
        /// Reusing tmpCmdAttr is sound only because each object is stored before the variable is
        /// overwritten. Choice arrays built here are often handed to several entries, and this
        /// method passes the same array instance to each of them.
        /// </summary>
        private void CreateCommandDictionary()
        {
            // Everything below sits inside this one try block, including the five Init calls. A
            // failure anywhere leaves the dictionaries filled only up to the step that threw,
            // because nothing is rolled back. The caller gets no exception, only the message box
            // from one of the three catch blocks at the end.
            try
            {
                // This array holds 256 strings, '0' through '255', each stored at the index equal
                // to its value. The one instance serves PT and SA in the system group, BD in print
                // control, and the fourteen paper, gap/mark, black mark and sensor clear levels in
                // the calibration group.
                string[] zeroTo255Strs = new string[256];
                for (int k = 0; k < 256; k++)
                {
                    zeroTo255Strs[k] = k.ToString();
                }
                // This array holds 201 strings, '0' through '200'; the bound k < 201 makes 200 the
                // last value. Only the HC entry in the media group uses it.
                string[] zeroTo200Strs = new string[201];
                for (int k = 0; k < 201; k++)
                {
                    zeroTo200Strs[k] = k.ToString();
                }
                // The 231 slots hold k + 20, so index 0 is '20' and index 230 is '250'. The list
                // is built here but used only near the end, by the minimum and maximum radio
                // channel dwell time entries, keys 61 and 62 of the WIFI dictionary. Both receive
                // this same array.
                string[] channelDwellTimeStrs = new string[231];
                for (int k = 0; k < 231; k++)
                {
                    channelDwellTimeStrs[k] = (k + 20).ToString();
                }

                // 
                // KcQQQ Command: Printer Information
                //
                CommandAttribute tmpCmdAttr = null;
                // This is the first of eight entries in m_DPL_KcQQQ_ReadOnlySettings_Dictionary.
                // All eight use the overload with three booleans followed by a data type, pass
                // true in the first boolean slot, carry a null choice list and are typed
                // DPL_DT_STRING.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "A1", "Boot1 Architecture", null, ComboBoxStyle.DropDown, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                // Dictionary.Add throws ArgumentException when the key is already present, so a
                // repeated code in any group ends the whole fill in the general catch. Numeric
                // codes such as '1' recur across many groups further down. That is fine only
                // because each group writes to its own dictionary.
                m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Add("A1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "A2", "Boot2 Architecture", null, ComboBoxStyle.DropDown, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Add("A2", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "A3", "Firmware Architecture", null, ComboBoxStyle.DropDown, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Add("A3", tmpCmdAttr);

                // The eight keys are inserted in the order A1, A2, A3, V1, P1, V2, P2, ZN.
                // Dictionary itself makes no promise to keep insertion order when enumerated, so
                // code that needs a display order cannot rely on this sequence alone.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "V1", "Boot1 version", null, ComboBoxStyle.DropDown, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Add("V1", tmpCmdAttr);


                tmpCmdAttr = new CommandAttribute("KcQQQ", "P1", "Boot1 Part Number", null, ComboBoxStyle.DropDown, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Add("P1", tmpCmdAttr);


                tmpCmdAttr = new CommandAttribute("KcQQQ", "V2", "Boot2 version", null, ComboBoxStyle.DropDown, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Add("V2", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "P2", "Boot2 Part Number", null, ComboBoxStyle.DropDown, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Add("P2", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "ZN", "Serial Number", null, ComboBoxStyle.DropDown, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                m_DPL_KcQQQ_ReadOnlySettings_Dictionary.Add("ZN", tmpCmdAttr);


                // Init_XXDictionary runs between the read-only group and the media group. It is
                // inside the same try block, so anything it throws skips every group added after
                // this point, from media settings through to the print head entries.
                Init_XXDictionary();

                //
                // KcQQQ Command: Media/Label Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "MT", "Media Type", DO_DPL_CommandTypes.MediaTypeStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.MediaTypeValues);
                // From here on, most list-based entries use the overload that takes two arrays
                // from DO_DPL_CommandTypes, a text array and a value array, instead of a data
                // type. The PD entry below shows the pairing by position: entry i of the first
                // array labels entry i of the second. Keeping each pair the same length and order
                // is therefore left to DO_DPL_CommandTypes.
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("MT", tmpCmdAttr);

                // These are 23 suggested lengths in units of 1/100 inch or 1/10 mm: steps of 100
                // from 100 to 2000, then 3000, 4000 and 5000. ML and CL use
                // ComboBoxStyle.DropDown, which lets a combo box take typed text as well as list
                // items. A length that is not listed, for example 2357, can therefore still be
                // entered.
                string[] labelLengthStrs = new string[] { "100", "200", "300", "400", "500", "600", "700", "800", "900", "1000", "1100", "1200", "1300", "1400", "1500", "1600", "1700", "1800", "1900", "2000", "3000", "4000", "5000" };
                tmpCmdAttr = new CommandAttribute("KcQQQ", "ML", "Maximum Label Length (1/100 inch, max. 99.99 inches; or 1/10 mm, max. 2357mm)",
                                    labelLengthStrs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("ML", tmpCmdAttr);

                // CL takes the same labelLengthStrs instance as ML, so any later change to that
                // array reaches both entries.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "CL", "Continuous Label Length (1/100 inch, max. 99.99 inches; or 1/10 mm, max. 2357mm)",
                                    labelLengthStrs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("CL", tmpCmdAttr);

                // ST, like the other enumerated settings, uses ComboBoxStyle.DropDownList, which
                // only accepts an item from the list. Its allowed values therefore come entirely
                // from the SensorType pair.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "ST", "Sensor Type", DO_DPL_CommandTypes.SensorTypeStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SensorTypeValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("ST", tmpCmdAttr);


                // These are 21 suggested distances with uneven steps: 0, 25, 50, 100, then
                // hundreds to 1000, thousands to 9000, and a final 9999. At 1/100 inch per unit,
                // 9999 is the 99.99 inch maximum named in the label. DropDown still allows other
                // values to be typed.
                string[] paperEmptyDistanceStrs = new string[] { "0", "25", "50", "100", "200", "300", "400", "500", "600", "700", "800", "900", "1000", "2000", "3000", "4000", "5000", "6000", "7000", "8000", "9999" };
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PO", "Paper Empty Distance (1/100 inch, max. 99.99 inches; or 1/10 mm, max. 2357mm)",
                                     paperEmptyDistanceStrs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("PO", tmpCmdAttr);

                // Seven suggested label widths, 25 through 416. DropDown leaves other widths open
                // to typing.
                string[] tmpLW_Strs = new string[7] { "25", "50", "100", "200", "300", "400", "416" };
                tmpCmdAttr = new CommandAttribute("KcQQQ", "LW", "Label Width (1/100 inch or 1/10 mm)", tmpLW_Strs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("LW", tmpCmdAttr);

                // DropDownList accepts only listed items, so the 201 entries of
                // zeroTo200Strs are what hold HC to its 0-200 range.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "HC", "Head Cleaning Threshold (0 - 200 thousand inches)", zeroTo200Strs,
                                    ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("HC", tmpCmdAttr);

                // RL has a null choice list with DropDown and DPL_DT_INT. The combo box offers no
                // suggestions, and the integer data type is the only constraint recorded for the
                // value here.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "RL", "Ribbon Low Diameter", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("RL", tmpCmdAttr);
                // RP, TP, BA, LA, LB and many later switches share the YesNoEnableDisable pair,
                // while PB and GA use the EnableDisable pair. These are separate arrays in
                // DO_DPL_CommandTypes and need not hold the same values, so moving a setting from
                // one pair to the other changes what it can hold.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "RP", "Ribbon Low Pause", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("RP", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "TP", "Limit to Label Length (or Top of Form Precedence: Ends the label at the next TOF, truncating any print data that extends past this mark.)", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("TP", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PB", "Present Backup", DO_DPL_CommandTypes.EnableDisableStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EnableDisableValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("PB", tmpCmdAttr);


                // Two 401-slot arrays are filled with '0' to '400'. presentDistanceStrs keeps the
                // bare numbers used as values. presentDistanceDisplayStrs starts as an identical
                // list for the texts and is changed at two positions just below.
                string[] presentDistanceStrs = new string[401];
                string[] presentDistanceDisplayStrs = new string[401];
                for (int k = 0; k < 401; k++)
                {
                    presentDistanceStrs[k] = k.ToString();
                    presentDistanceDisplayStrs[k] = k.ToString();
                }
                // Only the two text strings change. The first item still pairs with the value '0'
                // and the second with '1', so the added words reach the user without changing what
                // the setting holds.
                presentDistanceDisplayStrs[0] = "0 (Auto)";
                presentDistanceDisplayStrs[1] = "1 (None)";
                // PD passes the text array first and the value array last, and uses DropDown.
                // Distances above 400, which the label allows up to 999 or 2537, can therefore be
                // entered only by typing.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PD", "Present Distance or Advance After QMark/Gap or Backup Distance (For Inches: unit is 1/100 inch, range 0-999; or for Metric: unit is 1/10 mm, range 0-2537)",
                                    presentDistanceDisplayStrs,
                                    ComboBoxStyle.DropDown, false, true, presentDistanceStrs);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("PD", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "SL", "Stop Location", DO_DPL_CommandTypes.StopLocationStrs, 
                                ComboBoxStyle.DropDownList, false, true,
                                DO_DPL_CommandTypes.StopLocationValues);

                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("SL", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "BA", "Backup After Print", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("BA", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "GA", "Gap Alternate Mode", DO_DPL_CommandTypes.EnableDisableStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EnableDisableValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("GA", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "LA", "Auto Load ( Load the media and align it to the start of the first label)", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("LA", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "LB", "Auto Align ( Align label to top of form when Close the lid)", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("LB", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "GL", "Sensor Location", DO_DPL_CommandTypes.SensorLocationStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SensorLocationValues);
                this.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary.Add("GL", tmpCmdAttr);


                //
                // KcQQQ Command: System/XY Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "System Startup Script File Name (ex: /sub1/startmeup.xyz)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                // The System/XY group is keyed by numeric strings '1' to '6' and '10' to '23';
                // there is no '7' to '9'. Keys 1 to 4, 10 and 12 are names, scripts and a web
                // address, stored as DPL_DT_STRING with no list, so they are plain typed text.
                // Lookups must use the same string form, with no padding such as '01'.
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("1", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "System RunOnce Script File Name (ex: /sub1/runonce.xyz)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("2", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "System Startup Configure File Name (ex: /sub1/startmeup.cfg)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("3", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "System Top Level Menu Name (ex: MainMenu)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("4", tmpCmdAttr);
                // Beep duration and quantity are integers with no suggestion list. Unlike keys 1
                // to 4, they pass true as the second boolean.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "5", "Beep Control Duration (lenght of each beep in miliseconds)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("5", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "6", "Beep Control Quantity (number of beeps on error)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("6", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "10", "Periodic Script Name", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("10", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "11", "Periodic Script Time", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("11", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "12", "WEB URL for the QR Barcode", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("12", tmpCmdAttr);
                // Keys 13 and 14 use the OneZero pair. The text array is spelled
                // OneZeroEnableDisabledStrs and the value array OneZeroEnabledDisabledValues. The
                // two names differ in spelling and must be written exactly as declared.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "13", "Save Last Printed Image to RAM (This setting does not persist - Runtime only)",
                                                    DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("13", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "14", "File Dump to RAM (This setting does not persist - Runtime only)",
                                                    DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("14", tmpCmdAttr);
                
                // Write-only attribute (last flag = true)
                tmpCmdAttr = new CommandAttribute("KcQQQ", "15", "Encrypted File Key(WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                // Key 15 has no choice list, so its value can only be typed. It is the only entry
                // in this group built with the four-boolean overload.
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("15", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "16", "Encrypted File Algorithm",
                                                    DO_DPL_CommandTypes.EncryptedFileAlgorithmStrs,
                                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EncryptedFileAlgorithmValues);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("16", tmpCmdAttr);

                // There are 121 slots indexed by value + 20, because an array index cannot be
                // negative. -20 lands at index 0, 0 at index 20 and 100 at index 120.
                string[] shutdownTemperatureStrs = new string[121];
                for (int k = -20; k <= 100; k++)
                {
                    shutdownTemperatureStrs[k + 20] = k.ToString();
                }
                // Keys 17 and 18 share the shutdownTemperatureStrs instance under DropDownList.
                // Both limits are therefore held to the same 121-value list running from -20 to
                // 100.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "17", "Shutdown Temperature Low (-20 to 100)", shutdownTemperatureStrs,
                    ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("17", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "18", "Shutdown Temperature High (-20 to 100)", shutdownTemperatureStrs,
                    ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("18", tmpCmdAttr);

                // Key 19 uses the OneOrZero pair, a different pair from the OneZero enable/disable
                // arrays used by keys 13, 14 and 20 to 23.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "19", "Smart Battery Enable (value in RAM only, no Persist)",
                                                    DO_DPL_CommandTypes.OneOrZeroStrs,
                                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("19", tmpCmdAttr);

                // Keys 20 to 23 are four switches built the same way from the OneZero
                // enable/disable pair under DropDownList, each passing true as the second boolean.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "20", "RF Button (Enable (default)/Disable)",
                                                    DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("20", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "21", "Charger Beep (Enable (default)/Disable)",
                                                    DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("21", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "22", "Power Button (Enable (default)/Disable)",
                                                    DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("22", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "23", "Feed Button (Enable (default)/Disable)",
                                                    DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForSystemXYSettings_Dictionary.Add("23", tmpCmdAttr);


                //
                // KcQQQ Command: System Settings
                //


                tmpCmdAttr = new CommandAttribute("KcQQQ", "PT", "PRESENT_SENSOR Threshold ( 0-255: where 0 is highest chances for Presenter to be disable. This helps to remove the'Remove label' message from LCD)", zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                // PT opens the system group. It reuses zeroTo255Strs under DropDownList, so only
                // whole values from 0 to 255 can be chosen, and it is typed DPL_DT_INT.
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("PT", tmpCmdAttr);

                // UM and DU each take their own pair, so the unit of measure and the display unit
                // are chosen independently of each other.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "UM", "Units of Measure", DO_DPL_CommandTypes.UnitOfMeasureStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.UnitOfMeasureValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("UM", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "DU", "Display Units", DO_DPL_CommandTypes.DisplayUnitStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.DisplayUnitValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("DU", tmpCmdAttr);
                // ES uses the YesNo pair, not the YesNoEnableDisable pair used by most switches.
                // Its choices therefore come from a different pair of arrays.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "ES", "ESC Sequences Enabled", DO_DPL_CommandTypes.YesNoStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("ES", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "AS", "Symbol Set For Single Byte", DO_DPL_CommandTypes.SingleByteSymbolSetStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SingleByteSymbolSetValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("AS", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "DS", "Symbol Set For Double Byte", DO_DPL_CommandTypes.DoubleByteSymbolSetStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.DoubleByteSymbolSetValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("DS", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "NS", "Symbol Set Selection",
                                                DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                                ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("NS", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "MM", "Menu Mode", DO_DPL_CommandTypes.MenuModeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.MenuModeValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("MM", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SE", "Emulation for Start Of Print (SOP)", DO_DPL_CommandTypes.SOPEmulationStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SOPEmulationValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("SE", tmpCmdAttr);
                // SA uses the same 0 to 255 list as PT but is typed DPL_DT_ENUM, while PT types
                // the list DPL_DT_INT. The data type given here, not the list, decides how the
                // value is classed.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SA", "Start Of Print (SOP) Adjust (0-255)", zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("SA", tmpCmdAttr);
                // These are two literal module letters. DM uses DropDown rather than DropDownList,
                // so a letter outside this pair can still be typed.
                string[] defaultModuleStrs = new string[] { "D", "G" };
                tmpCmdAttr = new CommandAttribute("KcQQQ", "DM", "Default Module (Printer will automatically Reboot)", defaultModuleStrs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("DM", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "IL", "Image Mode", DO_DPL_CommandTypes.ImageModeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.ImageModeValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("IL", tmpCmdAttr);
                // ToArray makes a new array from Languages at the moment this line runs. Languages
                // added to that collection later do not appear in this entry's list.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "LS", "Menu Language( 20 Chars. Max)", DO_DPL_CommandTypes.Languages.ToArray(), ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("LS", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "GD", "Display Mode", DO_DPL_CommandTypes.DisplayModeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.DisplayModeValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("GD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "IM", "Block allocated for Internal Module", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("IM", tmpCmdAttr);
                // SC is the one entry in the system group that passes true as its first boolean,
                // the same setting the eight read-only information entries use.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SC", "Scalable Font Cache (READ ONLY)", null, ComboBoxStyle.DropDown, true, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("SC", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "LE", "Legacy Emulation", DO_DPL_CommandTypes.LegacyEmulationStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.LegacyEmulationValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("LE", tmpCmdAttr);
                // The 101 slots are filled for k from 153 to 253 and stored at k - 153, so index 0
                // is '153' and index 100 is '253'. That runs 50 either side of 203, the same
                // centre the row list below uses with a spread of 100.
                string[] columnEmulationStrs = new string[101];
                for (int k = 153; k < 254; k++)
                {
                    columnEmulationStrs[k - 153] = k.ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "EC", "Emulation for Column(+/- 50 units from DPI)", columnEmulationStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("EC", tmpCmdAttr);

                // The values start at 103, which is 203 - 100, stored at index value - 103. The
                // loop bound 303 is inclusive, so the values written run from 103 to 303.
                string[] rowEmulationStrs = new string[201];
                for (int k = 103; k <= 303; k++)
                {
                    rowEmulationStrs[k - 103] = k.ToString();
                }

                // EC and ER both use DropDownList, so only the generated values can be picked. ER
                // offers 201 values against EC's 101.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "ER", "Emulation for Row(+/- 100 units from DPI)", rowEmulationStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("ER", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "FHL", "Fault Handling Level", DO_DPL_CommandTypes.FHLStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.FHLValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("FHL", tmpCmdAttr);
                // Eleven suggested void distances in dots: 10 to 100 in steps of 10, plus 200.
                // DropDown allows other values to be typed.
                string[] voidDistanceStrs = new string[] { "10", "20", "30", "40", "50", "60", "70", "80", "90", "100", "200" };

                tmpCmdAttr = new CommandAttribute("KcQQQ", "FHD", "Fault Handling Void Distance (dot)", voidDistanceStrs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("FHD", tmpCmdAttr);

                // Retry counts run from 0 to 3. FHR uses DropDownList, so these four are the only
                // choices, and it is typed DPL_DT_ENUM rather than as an integer.
                string[] retryCountStrs = new string[] { "0", "1", "2", "3" };

                tmpCmdAttr = new CommandAttribute("KcQQQ", "FHR", "Fault Handling Retry Count", retryCountStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("FHR", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "FHB", "Fault Handling Backup",
                                                DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                                ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("FHB", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "FE", "Emulation for Font", DO_DPL_CommandTypes.FontEmulationStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.FontEmulationValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("FE", tmpCmdAttr);
                // The label comes from the constant SELECTED_TOGGLE_INPUT_MODE_LABEL_STR rather
                // than a literal. The choices are copied out of
                // SelectedToggleModesForAutoInputMode by ToArray, so the list is fixed at the
                // moment this line runs.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "AT", SELECTED_TOGGLE_INPUT_MODE_LABEL_STR, DO_DPL_CommandTypes.SelectedToggleModesForAutoInputMode.ToArray(),
                                    ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("AT", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "EM", "Input Mode", DO_DPL_CommandTypes.InputModeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.InputModeValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("EM", tmpCmdAttr);
                // ED draws from the InputModeForUserEmulation pair, separate from the InputMode
                // pair used by EM. The two settings can therefore offer different choices.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "ED", "User Emulation Mode (Data, that are not handle by Auto Input Mode, will be processed by User Emulation Mode)",
                                    DO_DPL_CommandTypes.InputModeForUserEmulationStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.InputModeForUserEmulationValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("ED", tmpCmdAttr);
                // The 255 slots hold '1' to '255' at index k - 1. Zero is left out, matching the 1
                // to 255 range in the RW label, where each step is 10 ms.
                string[] retractDelayStrs = new string[255];
                for (int k = 1; k < 256; k++)
                {
                    retractDelayStrs[k - 1] = k.ToString();
                }

                tmpCmdAttr = new CommandAttribute("KcQQQ", "RW", "Retract Delay ((1 - 255)*10ms)", retractDelayStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("RW", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "LR", "Label Rotation", DO_DPL_CommandTypes.LabelRotationStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.LabelRotationValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("LR", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "LM", "Label Store Level", DO_DPL_CommandTypes.LabelStoreStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.LabelStoreValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("LM", tmpCmdAttr);

                // The 36 slots hold '1' to '36' at index k - 1, so FB cannot be set to zero from
                // this list.
                string[] fontBoldingStrs = new string[36];
                for (int k = 1; k < 37; k++)
                {
                    fontBoldingStrs[k - 1] = k.ToString();
                }

                tmpCmdAttr = new CommandAttribute("KcQQQ", "FB", "Scalable Font Bolding (1-36)", fontBoldingStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("FB", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "DC", "Printhead dot check on Startup",
                    DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("DC", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "DD", "Printhead dot check on a schedule",
                    DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("DD", tmpCmdAttr);
                // DH lists hours from HourOfDayIn24HoursStrs and is typed DPL_DT_STRING. That sets
                // it apart from the other numeric lists in this group, which are typed as integers
                // or enums.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "DH", "Printhead dot check schedule (hour of the day in 24 hour format)",
                    DO_DPL_CommandTypes.HourOfDayIn24HoursStrs,
                    ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("DH", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "FA", "Format Attribute", DO_DPL_CommandTypes.FormatAttributeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.FormatAttributeValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("FA", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "SR", "Suppress Auto Reset (NOTE: This attribute is set to 'No' automatically when printer is reset)",
                    DO_DPL_CommandTypes.OneOrZeroStrs,
                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("SR", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "BZ", "Beeper/Buzzer State", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("BZ", tmpCmdAttr);
                // The 60 slots hold k + 1, so index 0 is '1' and index 59 is '60'. A host timeout
                // of zero is not offered.
                string[] hostTimeoutStrs = new string[60];
                for (int k = 0; k < 60; k++)
                {
                    hostTimeoutStrs[k] = (k + 1).ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "HT", "Host Timeout (seconds)", hostTimeoutStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("HT", tmpCmdAttr);
                // The 10000 slots hold '0' to '9999', sized by sleepTimeoutStrs.Length. With
                // DropDownList this list is the only way to choose ZT, so the combo box carries
                // all 10000 items.
                string[] sleepTimeoutStrs = new string[10000];
                for (int k = 0; k < sleepTimeoutStrs.Length; k++)
                {
                    sleepTimeoutStrs[k] = k.ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "ZT", "Printer Sleep TimeOut Value (0(Off = LCD is always ON)- 9999 seconds)", sleepTimeoutStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("ZT", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "BM", "Backlight mode", DO_DPL_CommandTypes.BacklightModeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.BacklightModeValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("BM", tmpCmdAttr);
                // The 251 slots hold k + 5, so index 0 is '5' and index 250 is '255', the 5 to 255
                // second range in the BN label.
                string[] backlightTimerStrs = new string[251];
                for (int k = 0; k < 251; k++)
                {
                    backlightTimerStrs[k] = (k + 5).ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "BN", "Backlight Auto On Timer (5-255 seconds)", backlightTimerStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("BN", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "ZR", "Radio Power State (On: Printer will automatically reboot)", DO_DPL_CommandTypes.OneZeroOffOnStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneZeroOffOnValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("ZR", tmpCmdAttr);
                
                // PZ and RZ have no list and use DropDown. Their ranges, up to 20160 and 65535
                // minutes, appear only in the label text and are not checked by this method.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PZ", "Printer Powerdown Timeout (0(never)- 20160 minutes)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("PZ", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "RZ", "RF Powerdown TimeOut Value(0(never)- 65535 minutes)", null,
                    ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("RZ", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "UD", "User Label Mode", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("UD", tmpCmdAttr);

                // UB uses the longer overload, with a trailing true after the value array. CC, ZC,
                // ZA and IP in the misc group are built the same way.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "UB", "Unique USB ID ( Enabled: unique USB Port ID for each printer based on printer ID (Model).  Note: must restart printer to apply change)", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues,
                                    true);
                this.m_DPL_KcQQQ_ForSystemSettings_Dictionary.Add("UB", tmpCmdAttr);

                //
                // KcQQQ Command: Print/Control Settings
                //

                tmpCmdAttr = new CommandAttribute("KcQQQ", "BD", "Backup Delay ((0 - 255)*1/50sec)", zeroTo255Strs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                // BD reuses zeroTo255Strs. The label gives each step as 1/50 second, so the top
                // value 255 stands for 255 / 50 = 5.1 seconds.
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("BD", tmpCmdAttr);
                // The 401 slots hold '0' to '400'. RO and CO share this one instance.
                string[] offsetStrs = new string[401];
                for (int k = 0; k <= 400; k++)
                {
                    offsetStrs[k] = k.ToString();
                }
                // RO and CO use DropDown, so offsets above 400, which the label allows up to 999
                // or 2537, must be typed.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "RO", "Offset for Row (For Inches: unit is 1/100 inch, range 0-999; or for Metric: unit is 1/10 mm, range 0-2537)",
                                    offsetStrs,
                                    ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("RO", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "CO", "Offset for Column (For Inches: unit is 1/100 inch, range 0-999; or for Metric: unit is 1/10 mm, range 0-2537)",
                                    offsetStrs,
                                    ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("CO", tmpCmdAttr);
                // The 2131 slots hold k - 100, so index 0 is '-100', index 100 is '0' and index
                // 2130 is '2030'. RF, CF and PJ all receive this one array.
                string[] fineTuneStrs = new string[2131];
                for (int k = 0; k <= 2130; k++)
                {
                    fineTuneStrs[k] = (k - 100).ToString();
                }
                // RF, CF and PJ use DropDown, so values outside -100 to 2030 can still be typed.
                // For these three the list guides the user but does not limit the value.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "RF", "Adjust Fine Tune for Row (dot)", fineTuneStrs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("RF", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "CF", "Adjust Fine Tune for Column(dot)", fineTuneStrs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("CF", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "PJ", "Adjust Fine Tune for Present (dot)", fineTuneStrs, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("PJ", tmpCmdAttr);
                // The 65 slots hold '0' to '64', matching the preheat range in the PC label. Index
                // 32 holds '32', the default the label names.
                string[] contrastStrs = new string[65];
                for (int k = 0; k < 65; k++)
                {
                    contrastStrs[k] = (k).ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PC", "Contrast (Preheat value (0 - 64): 0 No Preheat; 32: default; 64: max PreHeat)", contrastStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("PC", tmpCmdAttr);
                // The 64 slots hold '1' to '64' at index k - 1, so zero is not offered for DK.
                string[] heatFineTuneStrs = new string[64];
                for (int k = 1; k < 65; k++)
                {
                    heatFineTuneStrs[k - 1] = (k).ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "DK", "Heat Fine Tune Value (or formerly known as Darkness: 1 - 64)", heatFineTuneStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("DK", tmpCmdAttr);
                // The 31 slots hold '0' to '30', the lightest-to-darkest range in the HE label.
                string[] heatStrs = new string[31];
                for (int k = 0; k < 31; k++)
                {
                    heatStrs[k] = (k).ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "HE", "Heat (Level of darkness for printing: 0:lightest - 30:darkest)", heatStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("HE", tmpCmdAttr);
                // tmpVal is the running number for the speed texts. It carries across the three
                // loops below, so each loop either continues from where the previous one stopped
                // or starts from an explicit reset.
                double tmpVal = 1.0;
                // The letters 'A' (65) to 'W' (87) fill indexes 0 to 22 through m - 65. The text
                // grows by 0.5 each step: 'A' gets 1.0, 'B' 1.5, and 'W' gets 1.0 + 22 x 0.5 =
                // 12.0.
                for (int m = (int)'A'; m <= (int)'W'; m++)
                {
                    // SpeedValues and SpeedStrs are reached through the DO_DPL_CommandTypes type
                    // name, so they are static and shared by every object; each run rewrites the
                    // same slots with the same values. They need at least 31 slots, because index
                    // 30 is written last. A shorter array throws IndexOutOfRangeException, which
                    // lands in the first catch.
                    DO_DPL_CommandTypes.SpeedValues[m - 65] = string.Format("{0}", (char)m);
                    // 'F01' is fixed-point with one decimal place, so 1.0 becomes '1.0' and 1.5
                    // becomes '1.5'. The decimal separator follows the current culture.
                    DO_DPL_CommandTypes.SpeedStrs[m - 65] = tmpVal.ToString("F01");
                    tmpVal = tmpVal + 0.5;
                }
                // Resetting to 13.0 skips the 12.5 the first loop would have produced next. The
                // X-to-Z part therefore steps by whole units from 13.0.
                tmpVal = 13.0;
                // 'X', 'Y' and 'Z' fill indexes 23 to 25 with the texts 13.0, 14.0 and 15.0. The
                // loop leaves tmpVal at 16.0 for the lower-case loop.
                for (int m = (int)'X'; m <= (int)'Z'; m++)
                {
                    DO_DPL_CommandTypes.SpeedValues[m - 65] = string.Format("{0}", (char)m);
                    DO_DPL_CommandTypes.SpeedStrs[m - 65] = tmpVal.ToString("F01");
                    tmpVal = tmpVal + 1.0;
                }
                // 'Z' is 90, so IndexForA = 90 + 1 - 65 = 26, the slot right after 'Z'.
                int IndexForA = (int)'Z' + 1 - 65;
                // 26 + 4 = 30. The loop below includes both ends, so it writes five slots, 26 to
                // 30.
                int loopTimesForA = IndexForA + 4;
                // 97 is the character code of lower-case 'a', the first value letter of the last
                // speed block.
                int SpecialCodeFor_a = 97;
                // This loop fills indexes 26 to 30 with the value letters 'a' to 'e' and the texts
                // 16.0 to 20.0, continuing from tmpVal = 16.0. Afterwards the table runs from 'A'
                // = 1.0 to 'e' = 20.0 in 31 slots.
                for (int m = IndexForA; m <= loopTimesForA; m++)
                {
                    // The post-increment uses the current code and then advances it, so index 26
                    // gets 'a' and index 30 gets 'e'.
                    DO_DPL_CommandTypes.SpeedValues[m] = string.Format("{0}", (char)SpecialCodeFor_a++);
                    DO_DPL_CommandTypes.SpeedStrs[m] = tmpVal.ToString("F01");
                    tmpVal = tmpVal + 1.0;
                }
                // BS, SS, pS and FS are built only after the three loops have filled the table.
                // All four receive the same SpeedStrs and SpeedValues arrays and so offer
                // identical choices. DropDownList keeps each speed to one of the 31 letters.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "BS", "Speed for Backup (Inch Per Sec)", DO_DPL_CommandTypes.SpeedStrs, 
                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SpeedValues);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("BS", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "SS", "Speed for Feed(Inch Per Sec)", DO_DPL_CommandTypes.SpeedStrs,
                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SpeedValues);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("SS", tmpCmdAttr);
                
                // pS starts with a lower-case p and lives in the print control dictionary. PS,
                // with a capital P, is a separate key in the misc dictionary.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "pS", "Maximun Speed for Print(Inch Per Sec)", DO_DPL_CommandTypes.SpeedStrs,
                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SpeedValues);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("pS", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "FS", "Speed for Slew (Inch Per Sec)", DO_DPL_CommandTypes.SpeedStrs,
                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SpeedValues);
                this.m_DPL_KcQQQ_ForPrintControl_Dictionary.Add("FS", tmpCmdAttr);
                //
                // KcQQQ Command: Sensor Calibration
                //

                tmpCmdAttr = new CommandAttribute("KcQQQ", "PV", "Paper Value or Level (0-255)", zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                // PV and GM each come in a plain form and two media-specific forms, D and T. All
                // six take the shared zeroTo255Strs list and are typed DPL_DT_INT.
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("PV", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "PVD", "Paper Value or Level (0-255) with Direct Thermal Media", zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("PVD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PVT", "Paper Value or Level (0-255) with Thermal Transfer Media", zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("PVT", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "GM", "Gap/Mark Value or Level (0-255)", zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("GM", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "GMD", "Gap/Mark Value or Level (0-255) with Direct Thermal Media", zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("GMD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "GMT", "Gap/Mark Value or Level (0-255) with Thermal Transfer Media", zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("GMT", tmpCmdAttr);

                // SG, SGD, SGT, GR and PG all use DO_Range_0_to_31_Inclusive with DropDownList and
                // are typed DPL_DT_ENUM. Each gain is therefore one of the values in that shared
                // list.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SG", "Gap Sensor Gain",
                    DO_DPL_CommandTypes.DO_Range_0_to_31_Inclusive,
                    ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("SG", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SGD", "Gap Sensor Gain with Direct Thermal Media",
                    DO_DPL_CommandTypes.DO_Range_0_to_31_Inclusive,
                    ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("SGD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SGT", "Gap Sensor Gain with Thermal Transfer Media",
                    DO_DPL_CommandTypes.DO_Range_0_to_31_Inclusive,
                    ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("SGT", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "GR", "Black Mark Sensor Gain",
                    DO_DPL_CommandTypes.DO_Range_0_to_31_Inclusive,
                    ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("GR", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PG", "Presenter Sensor Gain",
                    DO_DPL_CommandTypes.DO_Range_0_to_31_Inclusive,
                    ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("PG", tmpCmdAttr);
                // RV, MV, EV, EVD and EVT reuse zeroTo255Strs but are typed DPL_DT_ENUM, whereas
                // PV and GM above type the same list DPL_DT_INT.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "RV", "Black Mark Paper Value (0-255)",
                    zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("RV", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "MV", "Black Mark Value (0-255)",
                    zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("MV", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "EV", "Sensor Clear Value (0-255)",
                    zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("EV", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "EVD", "Sensor Clear Value (0-255) with Direct Thermal Media",
                    zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("EVD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "EVT", "Sensor Clear Value (0-255) with Thermal Transfer Media",
                    zeroTo255Strs, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("EVT", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "AC", "Auto Calibration Mode",
                                    DO_DPL_CommandTypes.EnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EnableDisableValues);
                this.m_DPL_KcQQQ_ForSensorCalibration_Dictionary.Add("AC", tmpCmdAttr);

                //
                // KcQQQ Command: Miscellaneous
                //
                string[] delayRateStrs = new string[121];
                // The 121 slots hold '0' to '120' seconds for DR, which is typed DPL_DT_ENUM
                // although its list is numeric.
                for (int k = 0; k < 121; k++)
                {
                    delayRateStrs[k] = k.ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "DR", "Delay Rate (seconds)", delayRateStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("DR", tmpCmdAttr);
                // PS and CE share the EquippedOption pair, so both settings offer the same
                // choices.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PS", "Present Sensor Equipped", DO_DPL_CommandTypes.EquippedOptionStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EquippedOptionValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("PS", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "CE", "Cutter Equipped (Printer will automatically Reboot)", DO_DPL_CommandTypes.EquippedOptionStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EquippedOptionValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("CE", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "CC", "Control Code (Printer will automatically Reboot)", DO_DPL_CommandTypes.ControlCodeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.ControlCodeValues,
                                    true);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("CC", tmpCmdAttr);
                // The ten slots hold '0' to '9', the full single-digit range named in the CB
                // label.
                string[] cutBehindStrs = new string[10];
                for (int k = 0; k < 10; k++)
                {
                    cutBehindStrs[k] = k.ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "CB", "Cut Behind (0-9)", cutBehindStrs, ComboBoxStyle.DropDownList, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("CB", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "EQ", "Start of Print Signal", DO_DPL_CommandTypes.SOPSignalStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SOPSignalValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("EQ", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "EP", "End of Print Signal", DO_DPL_CommandTypes.EOPSignalStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EOPSignalValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("EP", tmpCmdAttr);
                // GS reuses EP's EOPSignal pair rather than a pair of its own, so these two
                // settings always offer the same choices. EQ above uses the separate SOPSignal
                // pair.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "GS", "GPIO Slew", DO_DPL_CommandTypes.EOPSignalStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EOPSignalValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("GS", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "FM", "Feedback Mode (or Report Job Status)", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("FM", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "CH", "Communication Heat Commands", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("CH", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "CS", "Communication Speed Commands", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("CS", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "CT", "Communication TOF Commands", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("CT", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "BP", "British Pound", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("BP", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "BL", "Backup Label for GPIO", DO_DPL_CommandTypes.BackupLabelGPIOStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.BackupLabelGPIOValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("BL", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "IC", "Ignore Control Code (<0x20)", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("IC", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SV", "Software Switch", DO_DPL_CommandTypes.SoftwareSwitchStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.SoftwareSwitchValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("SV", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SM", "Max Length Command ( formerly known as Maximun Length Ignore)", DO_DPL_CommandTypes.MaxLenIgnoreStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.MaxLenIgnoreValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("SM", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PM", "Pause Mode", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("PM", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "PE", "Peel Mode", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("PE", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "ZC", "USB Mode (Need Manually Reboot)", DO_DPL_CommandTypes.USBModeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.USBModeValues,
                                    true);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("ZC", tmpCmdAttr);
                // WD and HD use the YesNo pair, not the YesNoEnableDisable pair used by most
                // switches in this group.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "WD", "Windows Driver for EZ-Print RLE", DO_DPL_CommandTypes.YesNoStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("WD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "DN", "Display Mode for IP/Hostname", DO_DPL_CommandTypes.DisplayModeForIP_HostnameStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.DisplayModeForIP_HostnameValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("DN", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "HD", "Disable Hex Dump Mode( Put printer in Hex Dump Mode: Select 'NO' for this option and then send '<STX>P' to printer to put printer in Hex Dump Mode)",
                    DO_DPL_CommandTypes.YesNoStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("HD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "ZA", "LCD Orientation (Need Manually Reboot)", DO_DPL_CommandTypes.LCDOrientationStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.LCDOrientationValues,
                                    true);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("ZA", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "IP", "Process SOH commands in Data", DO_DPL_CommandTypes.EnableDisableStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.EnableDisableValues,
                                    true);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("IP", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "IR", "Rotation for downloading Images", DO_DPL_CommandTypes.ImageRotationForInlineGraphicStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.ImageRotationForInlineGraphicValues);
                this.m_DPL_KcQQQ_ForMisc_Dictionary.Add("IR", tmpCmdAttr);

                //
                // KcQQQ Command: RS232 Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPAP", "Serial A: Flow Control ", DO_DPL_CommandTypes.RS232_HandshakingStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_HandshakingValues);
                // The RS232 keys are built as SP, then A or B for the port, then one letter for
                // the field: P for flow control, p for parity, D for data bits, S for stop bits, B
                // for baud rate.
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPAP", tmpCmdAttr);
                // SPAP and SPAp differ only in the case of their last letter. They stay two
                // entries only while the dictionary compares keys case-sensitively, as the default
                // string comparer does.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPAp", "Serial A: Parity", DO_DPL_CommandTypes.RS232_ParityStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_ParityValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPAp", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPAD", "Serial A: Data", DO_DPL_CommandTypes.RS232_DataLengthStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_DataLengthValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPAD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPAS", "Serial A: Stop Bits", DO_DPL_CommandTypes.RS232_StopBitsStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_StopBitsValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPAS", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPAB", "Serial A: Baud Rate", DO_DPL_CommandTypes.RS232_BaudRateStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_BaudRateValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPAB", tmpCmdAttr);
                // Port B reuses each of port A's five pairs, so both ports offer the same choices.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPBP", "Serial B: Flow Control ", DO_DPL_CommandTypes.RS232_HandshakingStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_HandshakingValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPBP", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPBp", "Serial B: Parity", DO_DPL_CommandTypes.RS232_ParityStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_ParityValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPBp", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPBD", "Serial B: Data Length", DO_DPL_CommandTypes.RS232_DataLengthStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_DataLengthValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPBD", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPBS", "Serial B: Stop Bits", DO_DPL_CommandTypes.RS232_StopBitsStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_StopBitsValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPBS", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "SPBB", "Serial B: Baud Rate", DO_DPL_CommandTypes.RS232_BaudRateStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.RS232_BaudRateValues);
                this.m_DPL_KcQQQ_ForRS232_Dictionary.Add("SPBB", tmpCmdAttr);

                //
                // Avalanche Enabler
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", " Avalanche Enabler Active", DO_DPL_CommandTypes.OneOrZeroStrs,
                                   ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
                // m_DPL_KcQQQ_ForAvaEnabler_Dictionary uses keys '1' to '14', the same strings
                // several other groups use. They stay apart only because each group has its own
                // dictionary.
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("1", tmpCmdAttr);

                // The address, DNS name, printer name, model and package name entries are
                // DPL_DT_STRING with no list. Their length limits exist only in the labels.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "Agent IP Address", null, ComboBoxStyle.DropDown,false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("2", tmpCmdAttr);

                // The port, interval and startup delay entries in this group are DPL_DT_INT with
                // no list, so any range limits are not recorded here.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "Agent Port Number", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("3", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "Agent DNS Name (Max. 255 chars)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("4", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "5", "Connectivity Type", DO_DPL_CommandTypes.AvaConnectivityTypeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.AvaConnectivityTypeValues);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("5", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "6", "Printer Name (Max. 63 chars)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("6", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "7", "Printer Model (Max. 15 chars)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("7", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "8", "Update Mode", DO_DPL_CommandTypes.AvaUpdateModeStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.AvaUpdateModeValues);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("8",tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "9", "Update Interval (minutes)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("9", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "10", "Printer Update Status Result", DO_DPL_CommandTypes.AvaPrintUpdateStatusStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.AvaPrintUpdateStatusValues);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("10", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "11", "Update Package Name", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("11", tmpCmdAttr);

                // Key 12 uses the lower-case yesnoStrs and yesnoValues pair, distinct from the
                // YesNoStrs pair used elsewhere. The names differ only by case, and both must be
                // spelled as declared.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "12", "Remove Old Update Package Files Prior Update", DO_DPL_CommandTypes.yesnoStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.yesnoValues);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("12",tmpCmdAttr);

                // Key 13 passes true as its first boolean, followed by two false flags. It is the
                // only entry in this group built that way; every other entry passes false then
                // true.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "13", "Upgrade Package Version", null, ComboBoxStyle.DropDown, true, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("13", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "14", "Startup Delay (Seconds)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForAvaEnabler_Dictionary.Add("14", tmpCmdAttr);

                //
                // New Avalanche Commands
                //
                //
                // KcQQQ Command: Wired_Ethernet Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "DHCP Enable (BootP=DHCP)", DO_DPL_CommandTypes.IPAddressModeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.IPAddressModeValues);
                // The wired group is keyed by numeric strings with gaps: there is no '10', '19',
                // '23' to '27' or '29'. Every entry here passes false as its second boolean.
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "Static IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("2", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "Static Subnet Mask", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("3", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "Static Default Gateway or Router", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("4", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "5", "PHY Mode", DO_DPL_CommandTypes.PHYModeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.PHYModeValues);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("5", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "6", "PHY Advertise Mode", DO_DPL_CommandTypes.PHYAdvertiseModeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.PHYAdvertiseModeValues);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("6", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "7", "PHY Capabilities to Advertise (READ-ONLY)", DO_DPL_CommandTypes.PHYCapabilityAdvertiseModeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.PHYCapabilityAdvertiseModeValues);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("7", tmpCmdAttr);

                // MTU (key 8) and MAC Address (key 22) are the wired entries that pass true as
                // their first boolean, the setting the read-only information group uses.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "8", "MTU (READ-ONLY)", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("8", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "9", "TCP Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("9", tmpCmdAttr);
                tmpCmdAttr = new CommandAttribute("KcQQQ", "11", "Static Primary WINS Server IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("11", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "12", "Static Secondary WINS Server IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("12", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "13", "Static Primary DNS Server IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("13", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "14", "Static Secondary DNS Server IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("14", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "15", "SNMP TRAP IP Address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("15", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "16", "SNMP Server IP Address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("16", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "17", "NetBIOS Enable", DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("17", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "18", "NetBIOS Name", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("18", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "20", "LPD UDP Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("20", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "21", "Inactivity Timeout (seconds)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("21", tmpCmdAttr);

                // The wired MAC address is typed DPL_DT_BYTES_ARRAY, whereas the key '58' MAC
                // entry in the general network group is typed DPL_DT_STRING. Code reading these
                // values must follow each entry's own type.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "22", "MAC Address", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("22", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "28", "UDP Management Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("28", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "30", "Active IP address (READ ONLY)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("30", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "31", "Active Subnet Mask (READ ONLY)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("31", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "32", "Active Gateway (READ ONLY)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("32", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "33", "Printer DNS Name (Max. 64 chars.)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("33", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "34", "DNS Suffix (Max. 64 chars.)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("34", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "35", "Use DNS Suffix", DO_DPL_CommandTypes.YesNoStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("35", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "36", "Enable Static DNS", DO_DPL_CommandTypes.YesNoStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("36", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "37", "Register To DNS", DO_DPL_CommandTypes.YesNoStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary.Add("37", tmpCmdAttr);

                // Network General Mode Settings
                initNetworkGeneralDictionary();

                // 
                // KcQQQ Command: Network General Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "DHCP Enable", DO_DPL_CommandTypes.IPAddressModeForLegacyDesktopStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.IPAddressModeForLegacyDesktopValues);
                // initNetworkGeneralDictionary runs just before this group, so a failure inside it
                // skips every entry from here to the end. Key 1 here uses the
                // IPAddressModeForLegacyDesktop pair, not the IPAddressMode pair of the wired
                // group.
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "Static Printer IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("2", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "Static Printer Subnet Mask", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("3", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "Static Printer Default Gateway or Router", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("4", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "5", "MTU", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("5", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "6", "Ad-Hoc Channel", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("6", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "7", "Region Code (2 characters such as US)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("7", tmpCmdAttr);

                // Key 8 lists WEP key numbers from WEPKeyNumberStr as DPL_DT_ENUM. Key 50 of the
                // WIFI dictionary shares the same array.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "8", "WEP Key Used", DO_DPL_CommandTypes.WEPKeyNumberStr, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("8", tmpCmdAttr);

                // Keys 9, 10, 12, 13, 15 and 17, which hold keys and passwords, use the
                // four-boolean overload with true in the last boolean slot.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "9", "WEP Key1 (10 or 26 hexadecimal chars)(WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("9", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "10", "WEP Key2 (10 or 26 hexadecimal chars)(WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("10", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "11", "WEP Key3 (10 or 26 hexadecimal chars)(WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("11", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "12", "WEP Key4 (10 or 26 hexadecimal chars)(WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("12", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "13", "Pre-Shared Key (8 to 64 characters) (WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("13", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "14", "LEAP User ID", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("14", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "15", "LEAP Password (WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("15", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "16", "EAP User ID", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("16", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "17", "EAP Password (WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("17", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "18", "EAP Realm", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("18", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "19", "SSID", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("19", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "20", "WIFI Type (READ-ONLY)", DO_DPL_CommandTypes.WIFITypeForLegacyDesktopStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.WIFITypeForLegacyDesktopValues);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("20", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "22", "Active IP address (READ ONLY)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("22", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "23", "Active Subnet Mask (READ ONLY)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("23", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "24", "Active Gateway (READ ONLY)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("24", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "28", "UDP Management Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("28", tmpCmdAttr);

                // The general group's MAC entry passes true as its first boolean and is typed
                // DPL_DT_STRING.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "58", "MAC Address", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_General_Dictionary.Add("58", tmpCmdAttr);

                //
                // KcQQQ Command: Network Radio DPAC Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "Network Type", DO_DPL_CommandTypes.NetworkTypeForLegacyDesktopStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.NetworkTypeForLegacyDesktopValues);
                // The DPAC1 group has keys '1' to '5'. The DPAC2 group below repeats only keys '1'
                // to '3', with the same network type and authentication pairs but its own
                // DPAC2_WIFI_Security_Type pair for key 2.
                this.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary.Add("1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "WIFI Security Type", DO_DPL_CommandTypes.DPAC1_WIFI_Security_Type_Strs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.DPAC1_WIFI_Security_Type_Values);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary.Add("2", tmpCmdAttr);
                

                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "WIFI Authentication Type", DO_DPL_CommandTypes.DPAC_WIFI_Authentication_Type_Strs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.DPAC_WIFI_Authentication_Type_Values);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary.Add("3", tmpCmdAttr);
                

                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "Static Radio IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary.Add("4", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "5", "Static Radio Subnet Mask", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC1_Dictionary.Add("5", tmpCmdAttr);

                // A new CommandAttribute is built for DPAC2 even where its arguments match
                // DPAC1's. The two dictionaries therefore never share one attribute object.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "Network Type", DO_DPL_CommandTypes.NetworkTypeForLegacyDesktopStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.NetworkTypeForLegacyDesktopValues);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary.Add("1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "WIFI Security Type", DO_DPL_CommandTypes.DPAC2_WIFI_Security_Type_Strs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.DPAC2_WIFI_Security_Type_Values);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary.Add("2", tmpCmdAttr);


                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "WIFI Authentication Type", DO_DPL_CommandTypes.DPAC_WIFI_Authentication_Type_Strs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.DPAC_WIFI_Authentication_Type_Values);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_DPAC2_Dictionary.Add("3", tmpCmdAttr);

                //
                // KcQQQ Command: Network Radio Silex Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "Network Type", DO_DPL_CommandTypes.NetworkTypeForLegacyDesktopStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.NetworkTypeForLegacyDesktopValues);
                // The SILEX group has five keys. Keys 1 to 4 each use a legacy-desktop pair under
                // DropDownList; key 5 uses the OneZero enable/disable pair.
                this.m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary.Add("1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "Encryption Type", DO_DPL_CommandTypes.EncryptionTypeForLegacyDesktopStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.EncryptionTypeForLegacyDesktopValues);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary.Add("2", tmpCmdAttr);


                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "Authentication Type", DO_DPL_CommandTypes.AuthenticationTypeForLegacyDesktopStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.AuthenticationTypeForLegacyDesktopValues);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary.Add("3", tmpCmdAttr);
                

                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "Inner Authentication Type", DO_DPL_CommandTypes.InnerAuthenticationTypeForLegacyDesktopStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.InnerAuthenticationTypeForLegacyDesktopValues);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary.Add("4", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "5", "Use WPA Group Key", DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForNetwork_WIFI_SILEX_Dictionary.Add("5", tmpCmdAttr);

                //
                // KcQQQ Command: WIFI DNS Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "Enable Static DNS", DO_DPL_CommandTypes.YesNoStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                // The DNS group uses keys '1' to '4' and then jumps to '25', '26' and '27'. Keys
                // 1, 26 and 27 are YesNo switches; the rest are typed text.
                this.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary.Add("1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "Preferred DNS Server IP", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary.Add("2", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "Secondary DNS Server IP", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary.Add("3", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "DNS Suffix (Max. 64 chars.)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary.Add("4", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "25", "Printer DNS Name", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary.Add("25", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "26", "Register To DNS", DO_DPL_CommandTypes.YesNoStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary.Add("26", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "27", "Use DNS Suffix", DO_DPL_CommandTypes.YesNoStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary.Add("27", tmpCmdAttr);

                //
                // KcQQQ Command: WIFI TCPIP Settings
                //
                int cnt = 20;
                // The cnt = 20 slots hold i x 10, so index 0 is '0' and index 19 is '190'. Key 20
                // uses DropDown, so timeouts between or above these steps can be typed.
                string[] cmdTmpStrArray = new string[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    cmdTmpStrArray[i] = (i * 10).ToString();
                }
                tmpCmdAttr = new CommandAttribute("KcQQQ", "20", "InActive Timeout (seconds)",
                                cmdTmpStrArray, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("20", tmpCmdAttr);

                // Key 21 reuses the IPAddressMode pair of the wired group's DHCP entry, so both
                // offer the same address modes.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "21", "IP address method", DO_DPL_CommandTypes.IPAddressModeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.IPAddressModeValues);
                    this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("21", tmpCmdAttr);

                // Keys 22 to 24 pass true as their first boolean, as the read-only information
                // group does.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "22", "Active IP address (READ ONLY)", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("22", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "23", "Active Subnet mask (READ ONLY)", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("23", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "24", "Active Gateway (READ ONLY)", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("24", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "28", "UDP Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("28", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "29", "TCP Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("29", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "30", "Enable Connection Status Report", DO_DPL_CommandTypes.YesNoStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("30", tmpCmdAttr);

                // Key 31 takes its label from the constant DHCP_OPTION_COLUMN_NAME_STR. It is
                // typed DPL_DT_BYTES_ARRAY with no list, so its value is not picked from choices.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "31", DHCP_OPTION_COLUMN_NAME_STR, null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("31", tmpCmdAttr);

                // Static Configuration
                tmpCmdAttr = new CommandAttribute("KcQQQ", "32", "Static IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("32", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "33", "Static Subnet mask", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("33", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "34", "Static Gateway", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("34", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "35", "LPD Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("35", tmpCmdAttr);

                // LPD Enable (key 36) and key 31 are the only two entries in this TCP/IP group
                // that pass true as the second boolean.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "36", "LPD Enable", DO_DPL_CommandTypes.OneOrZeroStrs,
                                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("36", tmpCmdAttr);

                // Keys 75 and 76 are integer ports with no list. The 0 to 65534 range, and 0
                // meaning the stack default, are stated only in their labels.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "75", "Ephemeral Port Mininum (0..65534; if 0, using the default value from TCP/IP stack.)", null, 
                                                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("75", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "76", "Ephemeral Port Maximun (0..65534; if 0, using the default value from TCP/IP stack.)", null, 
                                                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("76", tmpCmdAttr);

                //
                // KcQQQ Command: WIFI WIFI Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "40", "Network Type", DO_DPL_CommandTypes.NetworkTypeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.NetworkTypeValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("40", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "41", "ESSID (Max. 128 Chars)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("41", tmpCmdAttr);

                // Keys 42 to 44 take their labels from the constants
                // NETWORK_AUTHENTICATION_TYPE_LABEL, EAP_TYPE_LABEL and PHASE_2_METHOD_LABEL.
                // Their wording is changed there, not here.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "42", NETWORK_AUTHENTICATION_TYPE_LABEL, DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.NetworkAuthenticationTypeValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("42", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "43", EAP_TYPE_LABEL, DO_DPL_CommandTypes.EAPTypeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.EAPTypeValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("43", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "44", PHASE_2_METHOD_LABEL, DO_DPL_CommandTypes.Phase2MethodStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.Phase2MethodValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("44", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "45", "User Name ( 128 Chars. , Write Only)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("45", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "46", "Password ( 128 Chars. , Write Only)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("46", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "47", "Pass Phrase ( 63 Chars. , Write Only)", null, ComboBoxStyle.DropDown, false, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("47", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "48", "WEP Data Encryption", DO_DPL_CommandTypes.WEPDataEncryptionStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.WEPDataEncryptionValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("48", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "49", "WEP AP authentication", DO_DPL_CommandTypes.WEPAPAuthenticationStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.WEPAPAuthenticationValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("49", tmpCmdAttr);

                // Key 50 shares WEPKeyNumberStr with key 8 of the general network group, so both
                // list the same key numbers.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "50", "WEP Selected Key", DO_DPL_CommandTypes.WEPKeyNumberStr, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_ENUM);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("50", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "51", "WEP Key1", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("51", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "52", "WEP Key2", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("52", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "53", "WEP Key3", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("53", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "54", "WEP Key4", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("54", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "55", "Show Signal Strength Indicator", DO_DPL_CommandTypes.YesNoStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("55", tmpCmdAttr);

                // Power Saving Mode (key 56) and key 77 are the only WIFI entries that pass true
                // as the second boolean.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "56", "Power Saving Mode", DO_DPL_CommandTypes.OneOrZeroStrs,
                    ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("56", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "57", "Group Cipher", DO_DPL_CommandTypes.GroupCipherStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.GroupCipherValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("57", tmpCmdAttr);
                
                // Key 58 here is DPL_DT_BYTES_ARRAY, with true as its first boolean, like the
                // wired MAC. Key 73, the other MAC entry in this group, is DPL_DT_STRING.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "58", "MAC Address", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("58", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "59", "Regulatory Domain", DO_DPL_CommandTypes.RegulatoryDomainStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.RegulatoryDomainValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("59", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "60", "Radio Physical Mode", DO_DPL_CommandTypes.RadioPhysicalModeStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.RadioPhysicalModeValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("60", tmpCmdAttr);

                // Keys 61 and 62 both use channelDwellTimeStrs, built at the top of the method, so
                // their DropDownList offers '20' to '250'. The 105 ms default named in the label
                // sits at index 105 - 20 = 85.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "61", "Mininum Active Radio Channel Dwell Time (20 - 250 ms; default at 105ms)", channelDwellTimeStrs, 
                    ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("61", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "62", "Maximum Active Radio Channel Dwell Time (20 - 250 ms; default at 105ms)", channelDwellTimeStrs,
                    ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("62", tmpCmdAttr);

                // Key 63 is free text. Its format, a count followed by that many channels, appears
                // only in the label, and this method does not parse it.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "63", "Radio Channel Selection ('n, C1, C2,....,Cn'; '0' scan all channels. EX: '3, 1, 6, 11' means select 3 channels: 1, 6 and 11)",
                    null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("63", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "64", "Hexadecimal Pass Phrase ( 64 hexadecimal digits. , Write Only)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("64", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "65", "WPA PSK mode", DO_DPL_CommandTypes.WPA_PSK_ModeStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.WPA_PSK_ModeValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("65", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "66", "WIFI Testing Mode", DO_DPL_CommandTypes.YesNoEnableDisableStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoEnableDisableValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("66", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "67", "Use Client Certificate (optional for EAP-PEAP, EAP-FAST and EAP-TTLS.  For EAP-TLS, Client Certificate is always required and used, and printer is ignored this flag)",
                    DO_DPL_CommandTypes.YesNoStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.YesNoValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("67", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "68", "Signal Strength ( ~RSSI  - READ ONLY)", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("68", tmpCmdAttr);

                // Key 69 is added to m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary, so it is found with
                // the other TCP/IP ports and not in the WIFI dictionary around it.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "69", "SSL Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary.Add("69", tmpCmdAttr);
                
                tmpCmdAttr = new CommandAttribute("KcQQQ", "70", "DHCP Host Name ( DHCP Option 12 - READ ONLY)", null, ComboBoxStyle.DropDown, true, false,CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("70", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "71", "DHCP OPTION 77 (simple)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("71", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "72", " Wi-Fi", DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("72", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "73", "Wifi MAC Address", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("73", tmpCmdAttr);

                // Key 74 uses the AP_Sticky pair under DropDownList. The label gives the range as
                // 1 to 5, with 2 as the default.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "74", " AP Stickiness (1 - 5, where 1 is the least stickiness;  Default = 2)", DO_DPL_CommandTypes.AP_Sticky_Strs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.AP_Sticky_Values);
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("74", tmpCmdAttr);
                // Series of Command Written: says new WIFI Module is installed.
                // KcQQQ,77;<STX>ERESET<ETX>
                // KcQQQ,77;<STX>WSP_SECURITY_KEY_UPDATE<ETX>
                tmpCmdAttr = new CommandAttribute("KcQQQ", "77", "New WIFI Module Installed", null, ComboBoxStyle.DropDown, true, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                // Key 77 passes true for both of its first two booleans, the only entry in the
                // WIFI group to do so.
                this.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Add("77", tmpCmdAttr);

                // initBluetoothDictionary is called between the WIFI group and the upgrade group.
                // A failure there skips the upgrade, MDM, HCC, smart battery and print head
                // entries that follow.
                initBluetoothDictionary();

                //
                // KcQQQ Command: Command Upgrade Settings
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "Type", DO_DPL_CommandTypes.CUUpgradeTypeStrs,
                                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.CUUpgradeTypeValues);
                // The upgrade group is keyed '1' to '8' and then '10' to '31', with no '9'.
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "Configuration File Name (255 chars Max.)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("2", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "TFTP Server IP Address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("3", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "TFTP Port (Read Only)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("4", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "5", "Upgrade Package Version", null, ComboBoxStyle.DropDown, false, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("5", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "6", "Beeper", DO_DPL_CommandTypes.CUBeeperStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.CUBeeperValues);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("6", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "7", "Security Credential File Format", DO_DPL_CommandTypes.SecurityCredentialFileFormatStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.SecurityCredentialFileFormatValues);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("7", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "8", "Printing Mode for Status Message", DO_DPL_CommandTypes.StatusMessageDisplayModeStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.StatusMessageDisplayModeValues);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("8", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "10", "FTP Username", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("10", tmpCmdAttr);
                
                // The FTP password (key 11) and SFTP password (key 28) use the four-boolean
                // overload with true in the last slot.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "11", "FTP Password (WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("11", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "12", "FTP Server Name (255 Chars Max.) or IP address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("12", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "13", "FTP Server Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("13", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "14", "Print Message Stored Label for Auto Update Process", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("14", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "15", "Print Message Mode after Auto Update Process", DO_DPL_CommandTypes.MessageDisplayModeStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.MessageDisplayModeValues);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("15", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "16", "Menu Name to be displayed after Auto Update Process", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("16", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "17", "Menu Name Display Mode after Auto Update Process", DO_DPL_CommandTypes.MenuModeDisplayStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.MenuModeDisplayValues);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("17", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "18", "FTP Feedback Template File", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("18", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "19", "FTP Feedback File Mode", DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("19", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "20", "FTP Feedback File Subdirectory", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("20", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "21", "Print-Connector IP Address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("21", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "22", "Print-Connector Name", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("22", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "23", "Print-Connector Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("23", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "24", "Print-Connector Connection Mode", DO_DPL_CommandTypes.ConnectionModeStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.ConnectionModeValues);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("24", tmpCmdAttr);

                // Keys 10, 11 and 26 to 28 pass true as the second boolean; every other entry in
                // the upgrade group passes false.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "25", "SFTP Server IP", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("25", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "26", "SFTP Server Port", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("26", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "27", "SFTP Server Username", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("27", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "28", "SFTP Server Password (WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("28", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "29", "Data Collection Delay on Startup ( in Seconds)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("29", tmpCmdAttr);

                // Key 30 uses the OneOrZero pair, while the HCC data collection switch uses the
                // OneZero enable/disable pair. The two therefore draw their choices from different
                // arrays.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "30", "Data Collection Enable", DO_DPL_CommandTypes.OneOrZeroStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneOrZeroValues);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("30", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "31", "Data Collection Duration in Minutes (0: skip over the Data Collection Process)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForCU_Dictionary.Add("31", tmpCmdAttr);

                //
                // KcQQQ Command: MDM AirWatch Settings: These (2) new commands are not available in any UI.
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "Printer Name to be used with MDM", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                // The MDM dictionary holds only keys '2' and '3', and key '3' passes true as its
                // first boolean.
                this.m_DPL_KcQQQ_For_AirWatch_Dictionary.Add("2", tmpCmdAttr);

                    tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "MDM Status Message", null, 
                    ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_For_AirWatch_Dictionary.Add("3", tmpCmdAttr);
                // 
                // KcQQQ Command: Host Command Center (HCC) Settings: Not seen in UI and included for information only.
                //
                tmpCmdAttr = new CommandAttribute("KcQQQ", "1", "Connectivity Enable", DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                // The HCC dictionary is keyed '1' to '9' and then '11' and '12'. Its entries are
                // stored like every other group's, whatever any UI does with them.
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("1", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "2", "Server IP Address", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("2", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "3", "Server Port", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("3", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "4", "Status Message", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("4", tmpCmdAttr);

                // Key 5 here and key 30 of the upgrade group carry the same label. They are
                // separate entries in separate dictionaries, built from different pairs.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "5", "Data Collection Enable", DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("5", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "6", "Data Collection Interval (Seconds)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("6", tmpCmdAttr);

                // Keys 7 and 8 use the four-boolean overload with true last, like the other
                // write-only entries.
                tmpCmdAttr = new CommandAttribute("KcQQQ", "7", "HCC-UID(WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, false, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("7", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "8", "HCC-FP(WRITE-ONLY)", null, ComboBoxStyle.DropDown, false, false, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("8", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "9", "HCC config Filename", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("9", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "11", "AutoUpdate check interval (Hours)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("11", tmpCmdAttr);

                tmpCmdAttr = new CommandAttribute("KcQQQ", "12", "Enable Buzzer during AutoUpdate", DO_DPL_CommandTypes.OneZeroEnableDisabledStrs,
                    ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
                // The smart battery and print head Init calls follow this entry, still inside the
                // try block. Their tables are filled only if every step above succeeded.
                this.m_DPL_KcQQQ_ForHCC_Dictionary.Add("12", tmpCmdAttr);

                //
                // KcQQQ Command: SmartBattery
                //
                InitSmartBatteryDictionary();


                //
                // KcQQQ Command: PrintHeadInfor
                //
                InitPrintHeadInforDictionary();

            }
            catch (System.IndexOutOfRangeException e)
            {
                // One source of IndexOutOfRangeException in this method is the speed table writes,
                // when the static arrays have fewer than 31 slots. ServiceNotification shows the
                // box on the active desktop without an owner window. The exception is not
                // rethrown, so the caller carries on with partly filled dictionaries.
                MessageBox.Show(e.Message + "\n\nPlease close down the application and contact software vendor for an updated software.", BRIBERIO.GetTextFromResource("BRIBERIO_APPLICATION_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            catch (System.MissingFieldException e)
            {
                // The runtime raises MissingFieldException when code refers to a field the loaded
                // assembly does not contain, such as one of the DO_DPL_CommandTypes arrays. It is
                // reported the same way as the other cases.
                MessageBox.Show(e.Message + "\n\nPlease close down the application and contact software vendor for an updated software.", BRIBERIO.GetTextFromResource("BRIBERIO_APPLICATION_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            catch (System.Exception e) 
            {
                // Any other exception ends up here, including the ArgumentException from a
                // repeated key in Add and the NullReferenceException from a dictionary that was
                // never created. It gets the same message and is likewise not rethrown.
                MessageBox.Show(e.Message + "\n\n Please close down the application and contact software vendor for an updated software.", BRIBERIO.GetTextFromResource("BRIBERIO_APPLICATION_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
        }
        #endregion
    }
}
