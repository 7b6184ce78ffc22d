/*
 * Shows a printer's read-only identity and status data in a two-column name/value grid, and picks
 * this tree node's icon from the printer's version string. The constructor puts the grid control
 * in the shared panel, registers it as the base control and builds the columns. Each call to
 * populateData then clears the rows and refills them from a BRIBERIO_DPL_PrinterObject. Which rows
 * appear depends on three things: the firmware architecture string, the global
 * BRIBERIO.MainForm.g_PrinterType, and which keys of the printer's m_DPL_KcQQQ_XX_Dictionary
 * return non-empty values.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Text.RegularExpressions;

using ValleVo;

using DictionaryIterator = System.Collections.Generic.KeyValuePair<string, object>;
using SystemStringDictionary = System.Collections.Generic.Dictionary<string, string>;
using System.ComponentModel;

namespace BellaNia
{
    public class BRIBERIOPrinterStaticInformationTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// This node owns the grid control and creates it with the node, so the constructor and
        /// InitUIComponent can use it at once.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_PrinterStaticUserControl = new BRIBERIO_DataGridViewUserControl();

        public BRIBERIOPrinterStaticInformationTreeNode(String NodeName, Panel obj)
            :base(NodeName, obj)
        {
            // The grid goes into the panel handed to the base class and is also stored in
            // m_BasedUserControl, so base-class code works on the same control.
            this.DataUIPanel.Controls.Add(m_PrinterStaticUserControl);
            m_BasedUserControl = m_PrinterStaticUserControl;

            // Columns are built only after the control is registered, because InitUIComponent
            // reads m_PrinterStaticUserControl and returns early if it is null.
            InitUIComponent();
        }

        /// <summary>
        /// Runs the base setup, then hides the select-all check box and the boot code version
        /// button, which this display-only view has no use for. Both casts assume uc is a
        /// BRIBERIO_DataGridViewUserControl.
        /// </summary>
        public override void InitUserControl(UserControl uc)
        {
            base.InitUserControl(uc);

            (uc as BRIBERIO_DataGridViewUserControl).ShowSelectAllCheckBox(false);
            (uc as BRIBERIO_DataGridViewUserControl).GetBootCodeVersionButton.Visible = false;
        }
        
        public override void InitUIComponent()
        {
            if (m_PrinterStaticUserControl == null)
            {
                return;
            }
            InitUserControl(m_PrinterStaticUserControl);

            DataGridView dgv = m_PrinterStaticUserControl.dataGridView;
            // Clearing first means repeated calls leave exactly these two columns instead of
            // adding duplicates.
            dgv.Columns.Clear();

            // Both columns are read-only because the grid only displays values taken from the
            // printer object.
            dgv.Columns.Add("Name-Column", "Name"); 
            dgv.Columns["Name-Column"].ReadOnly = true;

            dgv.Columns.Add("Information-Column", "Information");
            dgv.Columns["Information-Column"].ReadOnly = true;
        }


        public override void populateData(BRIBERIO_DPL_PrinterObject PrinterObject)
        {
            base.populateData(PrinterObject);

            DataGridView dgv = m_PrinterStaticUserControl.dataGridView;

            // Rows are cleared so each refresh rebuilds the whole list instead of appending to the
            // previous one.
            dgv.Rows.Clear();

            dgv.Rows.Add("Printer Serial Number", PrinterObject.GetPrinterSerialNumber());
            dgv.Rows.Add("Printer Key", PrinterObject.PrinterKey);           

            String dateAndTime = PrinterObject.GetFormatedPrinterDateAndTime(PrinterObject.PrinterDateTime);
            dgv.Rows.Add("Printer Date Time", dateAndTime);

            String PrinterFirmateArchitecture = PrinterObject.GetPrinterFirmwareArchitectureStr();
            dgv.Rows.Add("Firmware Architecture", PrinterFirmateArchitecture);

            // The pattern is not anchored, so a match anywhere in the string counts. It matches an
            // optional 1, a digit 1-9, a dot, one of the characters 0, comma or 9, a letter A-X,
            // then four digits. For example, text containing 1.0A1234 matches, and only the three
            // Boot M rows are added, filled from the Boot2 getters.
            Regex MClassFWArchRegEx = new Regex(@"[1]?[1-9]\.[0,9][A-X]\d{4}");
            if (MClassFWArchRegEx.IsMatch(PrinterFirmateArchitecture))
            {
                dgv.Rows.Add("Boot M Version", PrinterObject.GetPrinterBoot2VersionStr());
                dgv.Rows.Add("Boot M Part Number", PrinterObject.GetPrinterBoot2PartNumberStr());
                dgv.Rows.Add("Boot M Architecture", PrinterObject.GetPrinterBoot2ArchitectureStr());
            }
            else
            {
                // Any architecture string that doesn't match shows both boot blocks, six rows in
                // all.
                dgv.Rows.Add("Boot 1 Version", PrinterObject.GetPrinterBoot1VersionStr());
                dgv.Rows.Add("Boot 1 Part Number", PrinterObject.GetPrinterBoot1PartNumberStr());
                dgv.Rows.Add("Boot 1 Architecture", PrinterObject.GetPrinterBoot1ArchitectureStr());
                dgv.Rows.Add("Boot 2 Version", PrinterObject.GetPrinterBoot2VersionStr());
                dgv.Rows.Add("Boot 2 Part Number", PrinterObject.GetPrinterBoot2PartNumberStr());
                dgv.Rows.Add("Boot 2 Architecture", PrinterObject.GetPrinterBoot2ArchitectureStr());
            }

            dgv.Rows.Add("Version Information", PrinterObject.PrinterVersion);

            // Network rows follow the global printer type, not this printer object. Each address
            // row is added only when its formatted address is non-empty, and the WIFI Type row
            // appears only together with a WIFI MAC address.
            String strMacAddr = "";
            String strBluetoothAddr = "";
            // The combined WIFI and Bluetooth type checks both addresses separately, so either row
            // can appear without the other.
            if (BRIBERIO.MainForm.g_PrinterType == BRIBERIO.BRIBERIO_PRINTER_TYPES.WIFI_BLUETOOTH)
            {
                strMacAddr = PrinterObject.GetPrinterFormatedRadioMACAddress();
                if (strMacAddr.Length > 0)
                {
                    dgv.Rows.Add("WIFI MAC Address", strMacAddr);
                    dgv.Rows.Add("WIFI Type", PrinterObject.GetPrinterWIFIType());
                }

                strBluetoothAddr = PrinterObject.GetPrinterFormatedBluetoohMACAddress();
                if (strBluetoothAddr.Length > 0)
                {
                    dgv.Rows.Add("Bluetooth Device Address", strBluetoothAddr);
                }
            }
            else if (BRIBERIO.MainForm.g_PrinterType == BRIBERIO.BRIBERIO_PRINTER_TYPES.WIFI_801_11)
            {
                strMacAddr = PrinterObject.GetPrinterFormatedRadioMACAddress();
                if (strMacAddr.Length > 0)
                {
                    dgv.Rows.Add("WIFI MAC Address", strMacAddr);
                    dgv.Rows.Add("WIFI Type", PrinterObject.GetPrinterWIFIType());
                }
            }
            else if (BRIBERIO.MainForm.g_PrinterType == BRIBERIO.BRIBERIO_PRINTER_TYPES.BLUETOOTH)
            {
                strBluetoothAddr = PrinterObject.GetPrinterFormatedBluetoohMACAddress();
                if (strBluetoothAddr.Length > 0)
                {
                    dgv.Rows.Add("Bluetooth Device Address", strBluetoothAddr);
                }
            }
            else if (BRIBERIO.MainForm.g_PrinterType == BRIBERIO.BRIBERIO_PRINTER_TYPES.WIRED_LAN)
            {
                String strMacAddr_WiredLAN = PrinterObject.GetPrinterFormatedWiredLANMACAddress();
                if (strMacAddr_WiredLAN.Length > 0)
                {
                    dgv.Rows.Add("MAC Address", strMacAddr_WiredLAN);
                }
            }

            // Called at this point, after the network rows and before the rows taken from the
            // dictionary.
            m_PrinterStaticUserControl.AddBootCodeVersionsToDataGridView();


            // Each key below is looked up in m_DPL_KcQQQ_XX_Dictionary, and its row is added only
            // when the returned string is non-empty, so an empty result simply adds no row.
            String strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "9");
            if (strValue.Length > 0)
                dgv.Rows.Add("PrintHead Width (dot)", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "8");
            if (strValue.Length > 0)
                dgv.Rows.Add("dpi (Dot Per Inch)", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "T");
            if (strValue.Length > 0)
                dgv.Rows.Add("NFC Board Humidity", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "M");
            if (strValue.Length > 0)
                dgv.Rows.Add("Temperature of Print Head", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "N");
            if (strValue.Length > 0)
                dgv.Rows.Add("Temperature of PCB", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "U");
            if (strValue.Length > 0)
                dgv.Rows.Add("Temperatur of NFC Board", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "V");
            if (strValue.Length > 0)
                dgv.Rows.Add("Temperature of Motor", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "O");
            if (strValue.Length > 0)
                dgv.Rows.Add("Battery Voltage", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "P");
            if (strValue.Length > 0)
                dgv.Rows.Add("Battery #2 Voltage", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "Q");
            if (strValue.Length > 0)
                dgv.Rows.Add("Printer Unique ID", strValue);

            strValue = PrinterObject.GetValueFromDictionarybyKey(PrinterObject.m_DPL_KcQQQ_XX_Dictionary, "W");
            if (strValue.Length > 0)
                dgv.Rows.Add("Printer Up Time (hh:mm:ss)", strValue);

            // The icon is reset on every populate. The selected icon uses the same key with _2
            // appended, for example E-Class and E-Class_2, so both keys must exist in the tree's
            // image list for both icons to show.
            String imageKeyName = GetImageKeyNameForTreeNode(PrinterObject.PrinterVersion);
            ImageKey = imageKeyName;
            SelectedImageKey = imageKeyName + "_2";
        }

        /// <summary>
        /// Maps the model that DO_Global.GetPrinterModelByVersionInfor derives from the version
        /// text to an image key. Several models share one key, and any model not listed falls
        /// through to the default, Denali-T2, which is the same key MODEL_NETIRA_T2 gets.
        /// </summary>
        private String GetImageKeyNameForTreeNode(String VersionInfor)
        {
            String imageKeyName;
            ValleVo.DO_Global.DO_PRINTER_MODEL printer_model = ValleVo.DO_Global.GetPrinterModelByVersionInfor(VersionInfor);
            switch (printer_model)
            {
                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_EFAMILY :
                    imageKeyName = "E-Class"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_EIII_PRO_FLRW :
                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_EIII_PRO_WLRW :
                    imageKeyName = "EIII_Basic.ico"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_EIII_ADVANCE_WLRW :
                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_EIII_PRO_FLRW_RELEASE_4 :
                    imageKeyName = "EIII_Advance.ico"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_EIII_PRO :
                    imageKeyName = "EIII_Pro"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_EIII_PRO_PLUS :
                    imageKeyName = "EIII_Pro_Plus"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_HFAMILY :
                    imageKeyName = "H-Class"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.E_4310B :
                case ValleVo.DO_Global.DO_PRINTER_MODEL.E4310C :
                    imageKeyName = "S_Class"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.AMPROLINE :
                    imageKeyName = "A_Class_Mark_II.ico"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_EPLUS5 :
                    imageKeyName = "M_Class_Mark_II.ico"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_E_PLUS :
                    imageKeyName = "M_Class_Mark_III.ico"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MP_COMPACT_M3 :
                    imageKeyName = "MP_Compact_M3.ico";
                    break;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MP_NOVA_M2:
                    imageKeyName = "MP_Nova_M2.ico";
                    break;

                // MP_NOVA and IFAMILY both use the I-Class key.
                case ValleVo.DO_Global.DO_PRINTER_MODEL.MP_NOVA :
                    imageKeyName = "I-Class"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.IFAMILY :
                    imageKeyName = "I-Class"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.MODEL_NETIRA_T2 :
                    imageKeyName = "Denali-T2"; 
                    break ;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.AON_2X2FAMILY :
                    imageKeyName = "LP3e_220x293";
                    break;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.SPECTRUM_ARRAY2:
                    imageKeyName = "SAV2_220x200";
                    break;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.SPECTRUM_ARRAY3 :
                    imageKeyName = "SAV3_220x200";
                    break;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.SPECTRUM_ARRAY4:
                    imageKeyName = "SAV4_220x200";
                    break;

                case ValleVo.DO_Global.DO_PRINTER_MODEL.DO_RL3 :
                    imageKeyName = "RL3.ico"; 
                    break ;


                default :
                    imageKeyName = "Denali-T2";
                    break;

            }

            return imageKeyName;
        }
    }
}
