/*
 * Fills three keyed tables of CommandAttribute entries that describe values a DPL printer can
 * report, and adds two small helpers that pass text to the main window's progress form.
 * InitSmartBatteryDictionary and Init_XXDictionary both build entries for command "KcQQQ" and
 * store each one under its sub-key string. InitPrintHeadInforDictionary builds "KcQQp*" entries
 * keyed by two-letter codes. The Init methods share no state and can run in any order, but each
 * writes into its own m_DPL_ table field, which must already exist, and each should run only once
 * per instance. Nothing here talks to a printer; these methods only describe entries.
 */
using System;
using System.Windows.Forms;
using ValleVo;
namespace BellaNia
{
    public partial class BRIBERIO_DPL_PrinterObject : BRIBERIOPrinterBaseObject
    {
        #region Private
        /// <summary>
        /// Sends the text to the progress window's log only. When BRIBERIO.MainForm is null the message
        /// is dropped without an error, so these tables can be built before the main window exists.
        /// </summary>
        private void AddMessageToLogOnly(string MsgStr)
        {
            // MainForm is read on every call, so messages sent before the main window is assigned
            // are lost, not queued. The check covers MainForm only, so g_BRIBERIOProgressForm is
            // assumed to be set whenever MainForm is.
            if (BRIBERIO.MainForm != null)
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddMessageToLogOnly(MsgStr);
        }

        /// <summary>
        /// Uses the same null guard as AddMessageToLogOnly, but the text goes to the progress
        /// form's AddStatusMessage instead of its log-only call. With no main window the call does
        /// nothing and raises no error.
        /// </summary>
        private void AddStatusMessage(string MsgStr)
        {
            if (BRIBERIO.MainForm != null)
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(MsgStr);
        }
        #endregion
        #region  Public Dictionarys

        /// <summary>
        /// Builds the smart battery table: eleven "KcQQQ" entries with sub-keys "1" to "11", each
        /// stored under the same string it passes as its second argument. Entries 1 to 9 are
        /// DPL_DT_STRING, and 10 and 11 are DPL_DT_INT. Sub-keys "1" to "9" also appear in
        /// Init_XXDictionary with different labels, so the caller must first choose which table
        /// applies to a "KcQQQ" reply. Running this method again on an already filled table would
        /// try to add all eleven keys a second time.
        /// </summary>
        private void InitSmartBatteryDictionary()
        {
            // CA is only a reused variable. Every entry gets a fresh CommandAttribute, so no two
            // keys share an object, and changing one entry later leaves the others untouched.
            CommandAttribute CA = null;
            // This is the short eight-argument form: command, sub-key, label, null in the fourth
            // slot, ComboBoxStyle.DropDown (a ComboBox that also accepts typed text), two flags
            // and the data type. Temperature, voltage and current are kept as DPL_DT_STRING, so
            // nothing here converts or range-checks the reported numbers.
            CA = new CommandAttribute("KcQQQ", "1", "Temperature in K", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("1", CA);
            CA = new CommandAttribute("KcQQQ", "2", "Voltage", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("2", CA);
            CA = new CommandAttribute("KcQQQ", "3", "Current in amp (negative means discharging)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("3", CA);
            CA = new CommandAttribute("KcQQQ", "4", "Average current in amp (average over 14.5 seconds)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("4", CA);
            CA = new CommandAttribute("KcQQQ", "5", "% of charge", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("5", CA);
            CA = new CommandAttribute("KcQQQ", "6", "Status Bit (C0 is a good value)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("6", CA);
            CA = new CommandAttribute("KcQQQ", "7", "Cycle count", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("7", CA);
            CA = new CommandAttribute("KcQQQ", "8", "Serial number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("8", CA);
            CA = new CommandAttribute("KcQQQ", "9", "Manufacture date (year/month/day)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("9", CA);
            // The type switches to DPL_DT_INT here, so "10" and "11" are whole-number values,
            // unlike 1 to 9. Keys are strings, so "10" is its own key and is not confused with
            // "1". A lookup must use the exact text "10", not "010" or the integer 10.
            CA = new CommandAttribute("KcQQQ", "10", "Remaining Battery life, in minutes, based on current rate of discharge", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("10", CA);
            CA = new CommandAttribute("KcQQQ", "11", "Remaining charge cycles", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_ForSmartBattery_Dictionary.Add("11", CA);
        }

        /// <summary>
        /// Builds the print head table for command "KcQQp*": 44 entries keyed by two-letter codes
        /// from "RN" to "AT". It uses the longer constructor, which adds a third flag and a code
        /// string before the data type. The dictionary key is always the two-letter code, never the
        /// code string, so looking up "A1" finds nothing while "RN" returns the entry that carries
        /// "A1". The code strings fall into groups by first letter: A1 to AC (12 entries), C (7),
        /// D1 to D6, E1 to E4, and F1 to FF (15).
        /// </summary>
        private void InitPrintHeadInforDictionary()
        {
            CommandAttribute CA = null;
            // This is the eleven-argument form: after the label, null and DropDown come three
            // flags (true, true, false), then the code string ("A1" here), then the data type.
            // Every entry in this table passes the same flags and differs only in key, label, code
            // and type.
            CA = new CommandAttribute("KcQQp*", "RN", "Revision Number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A1", CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_PrinterHeadInfor_Dictionary.Add("RN", CA);
            CA = new CommandAttribute("KcQQp*", "MN", "Model Number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A2", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("MN", CA);
            CA = new CommandAttribute("KcQQp*", "TI", "Print Head Serial number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A3", CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_PrinterHeadInfor_Dictionary.Add("TI", CA);
            CA = new CommandAttribute("KcQQp*", "PS", "Printer Serial Number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A4", CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_PrinterHeadInfor_Dictionary.Add("PS", CA);
            // "CZ" is the only DPL_DT_BYTES_ARRAY entry in this table, so it is the one value here
            // described as raw bytes rather than as text or a number.
            CA = new CommandAttribute("KcQQp*", "CZ", "Print Head Manufactures ID String", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A5", CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CZ", CA);
            CA = new CommandAttribute("KcQQp*", "MS", "Max Print Speed", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A6", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("MS", CA);
            CA = new CommandAttribute("KcQQp*", "MT", "Max Thermistor Reading", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A7", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("MT", CA);
            CA = new CommandAttribute("KcQQp*", "MV", "Max Voltage", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A8", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("MV", CA);
            CA = new CommandAttribute("KcQQp*", "MC", "Compensations", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "A9", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("MC", CA);
            CA = new CommandAttribute("KcQQp*", "PR", "Print Head Resistance Value", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "AA", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("PR", CA);
            CA = new CommandAttribute("KcQQp*", "MX", "Max Operating Strobe", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "AB", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("MX", CA);
            CA = new CommandAttribute("KcQQp*", "SM", "Strobe Enable Mask", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "AC", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("SM", CA);
            // The C group pairs installation values with current ones: "ID"/"CD" use C1/C11,
            // "IK"/"CK" use C2/C21, and "IV"/"CV" use C3/C31. "CF" has C4 and no pair. Code
            // strings are therefore not all two characters long, so no code may assume a fixed
            // width.
            CA = new CommandAttribute("KcQQp*", "ID", "Installation Date", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "C1", CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_PrinterHeadInfor_Dictionary.Add("ID", CA);
            CA = new CommandAttribute("KcQQp*", "CD", "Current Date", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "C11", CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CD", CA);
            CA = new CommandAttribute("KcQQp*", "IK", "Installation Printer Key", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "C2", CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_PrinterHeadInfor_Dictionary.Add("IK", CA);
            CA = new CommandAttribute("KcQQp*", "CK", "Current Printer Key", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "C21", CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CK", CA);
            CA = new CommandAttribute("KcQQp*", "IV", "Installation 24v A/D Reading", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "C3", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("IV", CA);
            CA = new CommandAttribute("KcQQp*", "CV", "Current 24v A/D Reading", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "C31", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CV", CA);
            CA = new CommandAttribute("KcQQp*", "CF", "Current Printer Firmware", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "C4", CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CF", CA);
            // D1 to D6 hold three initial/last pairs for dot checks, all DPL_DT_INT: average
            // resistance (IR/LR), failed dots (IC/LC) and inches (II/LI).
            CA = new CommandAttribute("KcQQp*", "IR", "Initiate Dot Check Average Resistance", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "D1", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("IR", CA);
            CA = new CommandAttribute("KcQQp*", "LR", "Last Dot Check Average Resistance", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "D2", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("LR", CA);
            CA = new CommandAttribute("KcQQp*", "IC", "Initial Dot Check Failed Dots", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "D3", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("IC", CA);
            CA = new CommandAttribute("KcQQp*", "LC", "Last Dot Check Failed Dots", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "D4", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("LC", CA);
            CA = new CommandAttribute("KcQQp*", "II", "Initial Dot Check Number of Inches", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "D5", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("II", CA);
            CA = new CommandAttribute("KcQQp*", "LI", "Last Dot Check Number of Inches", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "D6", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("LI", CA);
            // E1 to E4 cover printhead cleaning, all integers: clean interval, cleans done,
            // counter resets, and inches at the last clean. The interval label gives its unit as
            // thousands of inches, so a value of 5 stands for 5000 inches.
            CA = new CommandAttribute("KcQQp*", "CS", "Printhead Clean Interval (Thousand Inches)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "E1", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CS", CA);
            CA = new CommandAttribute("KcQQp*", "CE", "Number of Printhead Cleans Done", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "E2", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CE", CA);
            CA = new CommandAttribute("KcQQp*", "CR", "Clean Counter Resets", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "E3", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CR", CA);
            CA = new CommandAttribute("KcQQp*", "CT", "Last Clean Number of Inches", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "E4", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("CT", CA);
            // The F group runs F1 to F9 and then FA to FF, fifteen entries in all, every one
            // DPL_DT_INT. "UN" opens the group and "AT" closes it.
            CA = new CommandAttribute("KcQQp*", "UN", "User Revision Number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F1", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("UN", CA);
            CA = new CommandAttribute("KcQQp*", "NI", "Number of Installs", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F2", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("NI", CA);
            CA = new CommandAttribute("KcQQp*", "PI", "Total Number of Printed Inches", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F3", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("PI", CA);
            CA = new CommandAttribute("KcQQp*", "PT", "Number of Inches Printed in TT", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F4", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("PT", CA);
            CA = new CommandAttribute("KcQQp*", "PD", "Number of Inches Printed in DT", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F5", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("PD", CA);
            CA = new CommandAttribute("KcQQp*", "NL", "Number of Printed Labels", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F6", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("NL", CA);
            CA = new CommandAttribute("KcQQp*", "AI", "Number of Inches of Label Movement", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F7", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("AI", CA);
            CA = new CommandAttribute("KcQQp*", "LS", "Longest Strobe", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F8", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("LS", CA);
            CA = new CommandAttribute("KcQQp*", "LT", "Longest Strobe TT", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "F9", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("LT", CA);
            // "LS", "LT" and "LD" split the longest strobe into overall, TT and DT values, the
            // same way "PI", "PT" and "PD" split printed inches.
            CA = new CommandAttribute("KcQQp*", "LD", "Longest Strobe DT", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "FA", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("LD", CA);
            CA = new CommandAttribute("KcQQp*", "AD", "Label Density (dots/row)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "FB", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("AD", CA);
            CA = new CommandAttribute("KcQQp*", "HS", "Max Heat(Heat + Darkness)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "FC", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("HS", CA);
            CA = new CommandAttribute("KcQQp*", "AH", "Average Heat per Label", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "FD", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("AH", CA);
            CA = new CommandAttribute("KcQQp*", "HT", "Max Printhead Temperature", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "FE", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("HT", CA);
            CA = new CommandAttribute("KcQQp*", "AT", "Average Printhead Temperature", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, true, false, "FF", CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_PrinterHeadInfor_Dictionary.Add("AT", CA);
        }

        /// <summary>
        /// Builds the general "KcQQQ" table: 33 entries keyed "0" to "9" and then "A" to "W", each
        /// key equal to the sub-key passed to the constructor. Most entries use the short form seen
        /// in InitSmartBatteryDictionary; only "7" uses a different overload. All letter keys are
        /// upper case, so a lookup must use upper case too.
        /// </summary>
        private void Init_XXDictionary()
        {
            CommandAttribute CA = null;
            // Keys "1" to "9" exist here and in the smart battery table with unrelated meanings.
            // For example, "1" is Build Date here but Temperature in K there, so a "KcQQQ" sub-key
            // must be looked up in the right table.
            CA = new CommandAttribute("KcQQQ", "0", "Application Version", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("0", CA);
            CA = new CommandAttribute("KcQQQ", "1", "Build Date", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("1", CA);
            CA = new CommandAttribute("KcQQQ", "2", "Manufacture Number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("2", CA);
            CA = new CommandAttribute("KcQQQ", "3", "Curent Printer Date", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("3", CA);
            CA = new CommandAttribute("KcQQQ", "4", "Curent Printer Time", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("4", CA);
            // "5", "H" and "J" are the three DPL_DT_BYTES_ARRAY entries in this table, so the
            // epoch time and the two counter dates are described as raw bytes rather than as text
            // or a number.
            CA = new CommandAttribute("KcQQQ", "5", "Curent Printer EPOCH Time (# seconds since Jan 1 1970)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
            m_DPL_KcQQQ_XX_Dictionary.Add("5", CA);
            CA = new CommandAttribute("KcQQQ", "6", "Firmware Build Number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("6", CA);
            // This is the only entry built with a different overload. It passes
            // DO_DPL_CommandTypes.OneOrZeroStrs where the others pass null, and
            // DO_DPL_CommandTypes.OneOrZeroValues where they pass a data type. With
            // ComboBoxStyle.DropDownList, a ComboBox lets the user pick a listed item but not type
            // free text.
            CA = new CommandAttribute("KcQQQ", "7", "External Power Connected", DO_DPL_CommandTypes.OneOrZeroStrs,
                System.Windows.Forms.ComboBoxStyle.DropDownList, true, false, DO_DPL_CommandTypes.OneOrZeroValues);
            m_DPL_KcQQQ_XX_Dictionary.Add("7", CA);
            // "8" and "9" are DPL_DT_INT, so dots per inch and print head width in dots are kept
            // as whole numbers.
            CA = new CommandAttribute("KcQQQ", "8", "Dots Per Inch (dpi)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("8", CA);
            CA = new CommandAttribute("KcQQQ", "9", "Print Head Width (dots)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("9", CA);
            // "A", "B", "C" and "E" are error text kept as DPL_DT_STRING, while "D" carries the
            // LCD error number as DPL_DT_INT.
            CA = new CommandAttribute("KcQQQ", "A", "Last Error String", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("A", CA);
            CA = new CommandAttribute("KcQQQ", "B", "LCD Error String 1", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("B", CA);
            CA = new CommandAttribute("KcQQQ", "C", "LCD Error String 2", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("C", CA);
            CA = new CommandAttribute("KcQQQ", "D", "LCD Error Number", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("D", CA);
            CA = new CommandAttribute("KcQQQ", "E", "Auto Update Error", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("E", CA);
            CA = new CommandAttribute("KcQQQ", "F", "Printer Model", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("F", CA);
            // The counters "G" and "I" are integers, and their dates "H" and "J" are byte arrays.
            // The "(READ ONLY)" marking exists only in the label text; these entries pass the same
            // true, false flags as every other short-form entry.
            CA = new CommandAttribute("KcQQQ", "G", "Counter Absolute (READ ONLY)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("G", CA);
            CA = new CommandAttribute("KcQQQ", "H", "Counter Absolute Date (READ ONLY)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
            m_DPL_KcQQQ_XX_Dictionary.Add("H", CA);
            CA = new CommandAttribute("KcQQQ", "I", "Counter Resettable (READ ONLY)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("I", CA);
            CA = new CommandAttribute("KcQQQ", "J", "Counter Resettable Date (READ ONLY)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
            m_DPL_KcQQQ_XX_Dictionary.Add("J", CA);
            CA = new CommandAttribute("KcQQQ", "K", "Scripting Error", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("K", CA);
            CA = new CommandAttribute("KcQQQ", "L", "Scripting current state", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("L", CA);
            // The temperatures "M", "N", "U" and "V", the voltages "O" and "P", and humidity "T"
            // are all DPL_DT_STRING, like the smart battery readings, so no numeric conversion
            // happens in this table.
            CA = new CommandAttribute("KcQQQ", "M", "Temperature of Print Head", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("M", CA);
            CA = new CommandAttribute("KcQQQ", "N", "Temperature of PCB", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("N", CA);
            CA = new CommandAttribute("KcQQQ", "O", "Battery #1 Voltage", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("O", CA);
            CA = new CommandAttribute("KcQQQ", "P", "Battery #2 Voltage", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("P", CA);
            // "Q" is a string. "R" and "S" are integer label counters that, like "G" and "I", are
            // marked read only in their label text alone.
            CA = new CommandAttribute("KcQQQ", "Q", "Priner Unique ID ( combining of Model and Fused UID)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("Q", CA);
            CA = new CommandAttribute("KcQQQ", "R", "Label Count Absolute (READ ONLY)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("R", CA);
            CA = new CommandAttribute("KcQQQ", "S", "Label Count Resettable (READ ONLY)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("S", CA);
            CA = new CommandAttribute("KcQQQ", "T", "NFC Board Humidity", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("T", CA);
            CA = new CommandAttribute("KcQQQ", "U", "Temperature of NFC Board", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("U", CA);
            CA = new CommandAttribute("KcQQQ", "V", "Temperature of Motor", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_XX_Dictionary.Add("V", CA);
            // "W" is the last entry and holds uptime in seconds as DPL_DT_INT, so a value of 3600
            // means one hour. A new key needs both a constructor call and an Add under the same
            // string, as every entry here has.
            CA = new CommandAttribute("KcQQQ", "W", "Printer Up Time (in seconds)", null, System.Windows.Forms.ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_XX_Dictionary.Add("W", CA);
        }
        #endregion
    }
}
