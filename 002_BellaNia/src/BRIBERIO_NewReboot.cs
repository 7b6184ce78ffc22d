/*
 * Builds and drives the main configuration window: the constructor prepares paths, state objects
 * and saved settings, builds the settings tree, restores the communication method and closes the
 * splash form. InitConfigurationTree clears and rebuilds the tree. Each child node gets a display
 * panel and, for most nodes, one of the printer object's dictionaries. The menu and combo-box
 * handlers save or load settings, choose the port or printer to talk to, or rebuild the tree from
 * a saved configuration file. The three Send methods share one pattern: open a channel from the
 * current settings, make one call, show any DO_StatusException and always close the channel.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using ValleVo;
using System.Reflection;

namespace BellaNia
{
    public partial class BRIBERIO
    {


        /// <summary>
        /// Clears and rebuilds the whole tree under one root node, recording each node name in
        /// g_List_Of_Nodes in the order it was added. It is called from the constructor and again
        /// from the Open dialog's OK path, so it must leave no nodes or names from an earlier
        /// build. It reads many dictionaries from g_DPL_PrinterObject, so that object must already
        /// exist.
        /// </summary>
        public void InitConfigurationTree( )
        {
            //intialize tree view control
            treeViewBRIBERIO.Nodes.Clear();
            // The name list is cleared together with the nodes so that a second build does not
            // repeat names.
            g_List_Of_Nodes.Clear();

            // These property settings are applied again on every rebuild, so calling this method a
            // second time gives the same layout.
            treeViewBRIBERIO.AccessibleName = "treeViewBRIBERIO";
            treeViewBRIBERIO.Dock = System.Windows.Forms.DockStyle.Fill;
            treeViewBRIBERIO.SelectedImageKey = "";
            // Image index 88 is the default for any node that sets no image key of its own. The
            // SelectedImageKey is cleared first, because in WinForms setting an index replaces a
            // key.
            treeViewBRIBERIO.ImageIndex = 88;
            // Node ImageKey values below are looked up in this image list, so each key must exist
            // in it for the icon to show.
            treeViewBRIBERIO.ImageList = this.imageListForBRIBERIOTreeView;
            treeViewBRIBERIO.Location = new System.Drawing.Point(0, 0);
            treeViewBRIBERIO.Name = "treeViewBRIBERIO";
            treeViewBRIBERIO.SelectedImageIndex = 88;
            treeViewBRIBERIO.Size = new System.Drawing.Size(218, 282);
            treeViewBRIBERIO.TabIndex = 0;

            //printer 
            BRIBERIOPrinterStaticInformationTreeNode root_node = new BRIBERIOPrinterStaticInformationTreeNode("Printer Information", this.panelForDataView);
            // The open handler compares the selected node's Name with this constant to tell the
            // root apart from the children. The root must keep this name.
            root_node.Name = BRIBERIO_TREEVIEW_ROOT_NODE_NAME;
            root_node.ImageKey = "Honeywell.ico";
            root_node.SelectedImageKey = "Honeywell.ico";
            // The root is the only node added straight to the tree view. Every other node is added
            // under it, which makes it Nodes[0].
            this.treeViewBRIBERIO.Nodes.Add(root_node);
            // The root's name is always the first entry in g_List_Of_Nodes.
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_ROOT_NODE_NAME);

            //smart battery
            BRIBERIOPrinterSmartBatteryTreeNode esmart_backup = new BRIBERIOPrinterSmartBatteryTreeNode("Smart Battery", this.panelForDataView);
            // Each child's Name is what the open handler uses, after a rebuild, to find the same
            // node again in the root's Nodes collection. Names must therefore be unique among the
            // children.
            esmart_backup.Name = BRIBERIO_TREEVIEW_SMART_BATTERY_NAME;
            esmart_backup.ImageKey = "battery.jpg";
            esmart_backup.SelectedImageKey = "battery_2.jpg";
            // The node receives the printer object's dictionary through this field. Any later
            // change to g_DPL_PrinterObject's field does not reach the node until the tree is
            // rebuilt.
            esmart_backup.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForSmartBattery_Dictionary;
            root_node.Nodes.Add(esmart_backup);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_SMART_BATTERY_NAME);

            //printer IntelliSEAQ
            BRIBERIOPrintHeadInformationTreeNode eprinter_info = new BRIBERIOPrintHeadInformationTreeNode("IntelliSEAQ Print Head", this.panelForDataView);
            eprinter_info.Name = BRIBERIO_TREEVIEW_PRINT_HEAD_INFORMATION;
            eprinter_info.ImageKey = "print_head.png";
            eprinter_info.SelectedImageKey = "Print_head_2.png";
            // The print head node gets its own head-information dictionary rather than one of the
            // KcQQQ dictionaries.
            eprinter_info.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_PrinterHeadInfor_Dictionary;
            root_node.Nodes.Add(eprinter_info);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_PRINT_HEAD_INFORMATION);

            //media label
            BRIBERIOPrinterMediaLabelSettingTreeNode emedia_label = new BRIBERIOPrinterMediaLabelSettingTreeNode("Media Label", this.panelForDataView);
            emedia_label.Name = BRIBERIO_TREEVIEW_MEDIA_LABEL_NAME;
            emedia_label.ImageKey = "media.png";
            emedia_label.SelectedImageKey = "media_2.png";
            emedia_label.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary;
            root_node.Nodes.Add(emedia_label);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_MEDIA_LABEL_NAME);


            //printer memory
            BRIBERIOPrinterMemoryModulesTreeNode eprinter_memory = new BRIBERIOPrinterMemoryModulesTreeNode("Memory Modules", this.panelForDataView);
            eprinter_memory.Name = BRIBERIO_TREEVIEW_MEMORY_NAME;
            eprinter_memory.ImageKey = "memory-modules.png";
            eprinter_memory.SelectedImageKey = "memory-modules_2.png";
            // The memory node's dictionary field is the same one that is also assigned to the
            // images, stored labels and menu language file nodes below.
            eprinter_memory.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_WtStar_ForMemoryModule_Dictionary;
            root_node.Nodes.Add(eprinter_memory);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_MEMORY_NAME);
            
            //printer control
            BRIBERIOPrinterControlTreeNode eprinter_control = new BRIBERIOPrinterControlTreeNode("Print Control", this.panelForDataView);
            eprinter_control.Name = BRIBERIO_TREEVIEW_CONTROL_NAME;
            eprinter_control.ImageKey = "print-control.png";
            eprinter_control.SelectedImageKey = "print-control_2.png";
            eprinter_control.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForPrintControl_Dictionary;
            root_node.Nodes.Add(eprinter_control);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_CONTROL_NAME);
            
            //printer system setting
            BRIBERIOPrinterSystemSettingTreeNode eprinter_system = new BRIBERIOPrinterSystemSettingTreeNode("System Settings", this.panelForDataView);
            eprinter_system.Name = BRIBERIO_TREEVIEW_SYSTEM_NAME;
            eprinter_system.ImageKey = "system-settings.png";
            eprinter_system.SelectedImageKey = "system-settings_2.png";
            eprinter_system.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary;
            root_node.Nodes.Add(eprinter_system);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_SYSTEM_NAME);

            //printer sensor
            BRIBERIOPrinterSensorCalibrationTreeNode eprinter_sensor = new BRIBERIOPrinterSensorCalibrationTreeNode("Sensor Calibration", this.panelForDataView);
            eprinter_sensor.Name = BRIBERIO_TREEVIEW_SENSOR_NAME;
            eprinter_sensor.ImageKey = "sensor-calibration.png";
            eprinter_sensor.SelectedImageKey = "sensor-calibration_2.png";
            eprinter_sensor.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForSensorCalibration_Dictionary;
            root_node.Nodes.Add(eprinter_sensor);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_SENSOR_NAME);

            //printer misc
            BRIBERIOPrinterMiscSettingTreeNode eprinter_Misc = new BRIBERIOPrinterMiscSettingTreeNode("Miscellaneous", this.panelForDataView);
            eprinter_Misc.Name = BRIBERIO_TREEVIEW_PRINTER_MISC;
            // This image key has no file extension, unlike the other keys. It must match the image
            // list entry exactly as written.
            eprinter_Misc.ImageKey = "misc";
            eprinter_Misc.SelectedImageKey = "misc_2";
            eprinter_Misc.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForMisc_Dictionary;
            root_node.Nodes.Add(eprinter_Misc);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_PRINTER_MISC);

            //printer fonts
            BRIBERIOPrinterFontTreeNode eprinter_font = new BRIBERIOPrinterFontTreeNode(BRIBERIO_TREEVIEW_FONTS_NAME, this.panelForDataView);
            eprinter_font.Name = BRIBERIO_TREEVIEW_FONTS_NAME;
            eprinter_font.ImageKey = "font.png";
            eprinter_font.SelectedImageKey = "font_2.png";
            root_node.Nodes.Add(eprinter_font);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_FONTS_NAME);

            //printer images (graphics)
            BRIBERIOPrinterGraphicTreeNode eprinter_graphics = new BRIBERIOPrinterGraphicTreeNode(BRIBERIO_TREEVIEW_IMAGES_NAME, this.panelForDataView);
            eprinter_graphics.Name = BRIBERIO_TREEVIEW_IMAGES_NAME;
            eprinter_graphics.ImageKey = "images.png";
            eprinter_graphics.SelectedImageKey = "images_2.png";
            // The same WtStar memory-module dictionary field assigned to the memory node is
            // assigned here as well.
            eprinter_graphics.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_WtStar_ForMemoryModule_Dictionary;
            root_node.Nodes.Add(eprinter_graphics);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_IMAGES_NAME);

            //printer label codes
            BRIBERIOStoredLabelTreeNode eprinter_label = new BRIBERIOStoredLabelTreeNode("Stored Labels", this.panelForDataView);
            eprinter_label.Name = BRIBERIO_TREEVIEW_STORED_LABELS_NAME;
            eprinter_label.ImageKey = "stored-labels.png";
            eprinter_label.SelectedImageKey = "stored-labels-2.png";
            // The stored labels node also takes the WtStar memory-module dictionary field.
            eprinter_label.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_WtStar_ForMemoryModule_Dictionary;
            root_node.Nodes.Add(eprinter_label);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_STORED_LABELS_NAME);

            //printer menu language files
            BRIBERIOMenuLanguageFileTreeNode eprinter_menu_language_file = new BRIBERIOMenuLanguageFileTreeNode("Menu Language Files", this.panelForDataView);
            eprinter_menu_language_file.Name = BRIBERIO_TREEVIEW_MENU_LANGUAGE_FILE_NAME;
            eprinter_menu_language_file.ImageKey = "MenuLanguageFile.png";
            eprinter_menu_language_file.SelectedImageKey = "MenuLanguageFile_2.png";
            // The menu language file node takes the same WtStar memory-module dictionary field as
            // the three nodes before it.
            eprinter_menu_language_file.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_WtStar_ForMemoryModule_Dictionary;
            root_node.Nodes.Add(eprinter_menu_language_file);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_MENU_LANGUAGE_FILE_NAME);

            //Auto Update
            BRIBERIOPrinterConfigurationUpgradePackageTreeNode eConfig_Upgrade_Package = new BRIBERIOPrinterConfigurationUpgradePackageTreeNode("Auto Update", this.panelForDataView);
            eConfig_Upgrade_Package.Name = BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME;
            eConfig_Upgrade_Package.ImageKey = "WirelessUpdate_1.png";
            eConfig_Upgrade_Package.SelectedImageKey = "WirelessUpdate_2.png";
            // The auto update node gets the CU dictionary.
            eConfig_Upgrade_Package.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForCU_Dictionary;
            root_node.Nodes.Add(eConfig_Upgrade_Package);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME);

            //Avalanche enabler
            BRIBERIOPrinterAvaEnablerSettingTreeNode eprinter_AvaEnabler = new BRIBERIOPrinterAvaEnablerSettingTreeNode("Avalanche Enabler", this.panelForDataView);
            eprinter_AvaEnabler.Name = BRIBERIO_TREEVIEW_AVALANCHE_ENABLER_NAME;
            eprinter_AvaEnabler.ImageKey = "AvaEnabler.jpg";
            eprinter_AvaEnabler.SelectedImageKey = "AvaEnablerSelected.jpg";
            // The node text and the name constant are kept separately here. Changing the displayed
            // text does not affect lookups by Name.
            eprinter_AvaEnabler.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForAvaEnabler_Dictionary;
            root_node.Nodes.Add(eprinter_AvaEnabler);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_AVALANCHE_ENABLER_NAME);

            //printer airwatch
            BRIBERIOPrinterAirWatchSettingTreeNode AirWatch = new BRIBERIOPrinterAirWatchSettingTreeNode("MDM", this.panelForDataView);
            AirWatch.Name = BRIBERIO_TREEVIEW_AIRWATCH_NAME;
            AirWatch.ImageKey = "airwatch.jpg";
            AirWatch.SelectedImageKey = "airwatch_sel.jpg";
            // The node is shown as "MDM" but is found by BRIBERIO_TREEVIEW_AIRWATCH_NAME, so
            // lookups must use the constant and not the text.
            AirWatch.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_For_AirWatch_Dictionary;
            root_node.Nodes.Add(AirWatch);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_AIRWATCH_NAME);

            //printer HCC
            BRIBERIOPrinterHCCTreeNode eprinter_HCC = new BRIBERIOPrinterHCCTreeNode("Honeywell Cloud Connectivity", this.panelForDataView);
            eprinter_HCC.Name = BRIBERIO_TREEVIEW_HCC_NAME;
            eprinter_HCC.ImageKey = "HCC.ico";
            eprinter_HCC.SelectedImageKey = "HCC_sel.ico";
            eprinter_HCC.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForHCC_Dictionary;
            root_node.Nodes.Add(eprinter_HCC);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_HCC_NAME);

            //printer rs232
            BRIBERIOPrinterRS232TreeNode erssettings = new BRIBERIOPrinterRS232TreeNode(BRIBERIO_TREEVIEW_RS232_NAME, this.panelForDataView);
            erssettings.Name = BRIBERIO_TREEVIEW_RS232_NAME;
            erssettings.ImageKey = "RS232.jpg";
            erssettings.SelectedImageKey = "RS232_2.jpg";
            erssettings.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForRS232_Dictionary;
            root_node.Nodes.Add(erssettings);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_RS232_NAME);


            //printer general network
            BRIBERIOPrinterGeneralNetworkSettingTreeNode eprinter_gennetowrk_settings = new BRIBERIOPrinterGeneralNetworkSettingTreeNode("General Network", this.panelForDataView);
            eprinter_gennetowrk_settings.Name = BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME;
            eprinter_gennetowrk_settings.ImageKey = "general-network-settings.png";
            eprinter_gennetowrk_settings.SelectedImageKey = "general-network-settings_2.png";
            // General network settings come from the Network_General dictionary. The wired node
            // below uses a separate dictionary.
            eprinter_gennetowrk_settings.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary;
            root_node.Nodes.Add(eprinter_gennetowrk_settings);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME);

            //printer wired network
            BRIBERIOPrinterWiredEthernetSettingTreeNode wiredEthernetSettings = new BRIBERIOPrinterWiredEthernetSettingTreeNode("Wired Ethernet Network", this.panelForDataView);
            wiredEthernetSettings.Name = BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME;
            wiredEthernetSettings.ImageKey = "network-settings.png";
            wiredEthernetSettings.SelectedImageKey = "network-settings_2.png";
            wiredEthernetSettings.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWired_Ethernet_Dictionary;
            root_node.Nodes.Add(wiredEthernetSettings);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME);

            //printer wireless network
            BRIBERIOPrinterNetworkSettingTreeNode eprinter_network_settings = new BRIBERIOPrinterNetworkSettingTreeNode("Wireless General Network", this.panelForDataView);
            eprinter_network_settings.Name = BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME;
            eprinter_network_settings.ImageKey = "wireless-network-settings.png";
            eprinter_network_settings.SelectedImageKey = "wireless-network-settings_2.png";
            // This node and the legacy desktop WIFI node below share the same pair of image keys.
            root_node.Nodes.Add(eprinter_network_settings);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME);
            
            //printer desktop printer wlan settings (for Legacy desktop printers)
            BRIBERIOLegacyDesktopPrinterWIFITreeNode eprinter_desktop_wlan_settings = new BRIBERIOLegacyDesktopPrinterWIFITreeNode("Desktop WIFI Configuration", this.panelForDataView);
            eprinter_desktop_wlan_settings.Name = BRIBERIO_TREEVIEW_LEGACY_DESKTOP_WIFI_SETTING_NAME;
            eprinter_desktop_wlan_settings.ImageKey = "wireless-network-settings.png";
            eprinter_desktop_wlan_settings.SelectedImageKey = "wireless-network-settings_2.png";
            // Two nodes share this icon, so the icon cannot be used to tell them apart; only Name
            // and Text differ.
            root_node.Nodes.Add(eprinter_desktop_wlan_settings);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_LEGACY_DESKTOP_WIFI_SETTING_NAME);

            //printer wlan settings
            BRIBERIOPrinterWLANSettingTreeNode  eprinter_wlan_settings = new BRIBERIOPrinterWLANSettingTreeNode("WIFI", this.panelForDataView);
            eprinter_wlan_settings.Name = BRIBERIO_TREEVIEW_WIFI_NAME;
            eprinter_wlan_settings.ImageKey = "WLAN.jpg";
            eprinter_wlan_settings.SelectedImageKey = "WLAN_2.jpg";
            root_node.Nodes.Add(eprinter_wlan_settings);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_WIFI_NAME);


            //printer bluetooth settings
            BRIBERIOPrinterBluetoothSettingTreeNode eprinter_bluetooth_settings = new BRIBERIOPrinterBluetoothSettingTreeNode(BRIBERIO_TREEVIEW_BLUETOOTH_NAME, this.panelForDataView);
            eprinter_bluetooth_settings.Name = BRIBERIO_TREEVIEW_BLUETOOTH_NAME;
            eprinter_bluetooth_settings.ImageKey = "bluetooth.png";
            eprinter_bluetooth_settings.SelectedImageKey = "bluetooth_2.png";
            eprinter_bluetooth_settings.m_Key_Value_Pair_Dictionary = this.g_DPL_PrinterObject.m_DPL_KcQQQ_ForBluetooth_Dictionary;
            root_node.Nodes.Add(eprinter_bluetooth_settings);
            g_List_Of_Nodes.Add(BRIBERIO_TREEVIEW_BLUETOOTH_NAME);


       

            //expand the tree to full width
            treeViewBRIBERIO.ExpandAll();

        }


        /// <summary>
        /// Sets fields in an order that the later calls depend on. The list and printer object must
        /// exist before InitConfigurationTree, and saved settings must be loaded before
        /// SetCommunicationMethod. When sp is given it is closed at the end; when
        /// RemoteLaunchContext is given, its communication method overrides the saved one.
        /// </summary>
        public BRIBERIO(ValleVo.DO_SplashScreenForm sp, ValleVo.DO_RemoteLaunchContext RemoteLaunchContext)
        {
            // The enum name stored here is compared with the combo-box text. Choosing that entry
            // starts printer detection instead of selecting a port.
            REFRESH_LIST_PRINTERS_COMMUNICATION_METHOD = ValleVo.DO_Global.DO_COMMUNCATION_METHOD.Update_Available_Connections_For_Printer.ToString();

            g_AttributesCauseResetPrinter = new StringBuilder();

            // The Same and Difference icons are loaded from the project resources once, here.
            g_SameIcon = global::BellaNia.Properties.Resources.Same;
            g_DiffIcon = global::BellaNia.Properties.Resources.Difference;



            // The returned path may end in the assembly version folder. That folder is stripped
            // further down, once the version string is known.
            g_CommonDataPath = Application.CommonAppDataPath;

            // This is the folder of the running assembly, not the working directory, so it stays
            // the same however the program was launched.
            BRIBERIO_APPS_EXE_FOLDER = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // Only the file names are set here. Each full path is built later by combining
            // g_CommonDataPath, this sub-folder and the file name.
            BRIBERIO_APPS_CONFIG_SUB_FOLDER = "AppConfigs";
            BRIBERIO_SERIAL_PORT_CONFIG_FILENAME = "BRIBERIOSerialPortSettings.xml";
            BRIBERIO_TCPIP_CONFIG_FILENAME = "DOCPTCPIPPortSettings.xml";
            BRIBERIO_APP_SETTINGS_CONFIG_FILENAME = "BRIBERIOAppSettings.xml";
            BRIBERIO_PRINTER_DEMO_SETTINGS_CONFIG_FILENAME = "BRIBERIOPrinterDemoSettings.xml";
            BRIBERIO_PRINTER_DIAG_SETTINGS_CONFIG_FILENAME = "BRIBERIOPrinterDiagSettings.xml";
            BRIBERIO_LOG_FILENAME = "BRIBERIO.log";
            BRIBERIO_DIAGNOSE_LOG_FILENAME = "BRIBERIODiagnostic.log";

            // Starts empty and is given its full path only after g_CommonDataPath has had the
            // version folder removed.
            BRIBERIO_SERIAL_PORT_CONFIG_FULL_FILENAME = "";
            BRIBERIO_PRINTER_CONFIG_SUB_FOLDER = "PrinterConfigs";

            g_Boot1_Version = "";
            g_Boot2_Version = "";


            // Must exist before InitConfigurationTree, which clears it and then fills it.
            g_List_Of_Nodes = new List<string>();

            // Must exist before InitConfigurationTree, because the tree nodes read its
            // dictionaries.
            g_DPL_PrinterObject = new BRIBERIO_DPL_PrinterObject();

            m_BackgroundWorkerHelper = new BRIBERIOBackgroundWorkerHelper();

            // Created empty here and filled later from the TCP/IP XML file, or by the open handler
            // for a remote launch.
            g_BRIBERIO_TCPIPContextInformation = new ValleVo.DO_TCPIP.DO_TCPIPContext();
            g_BRIBERIO_USBPrinterClassContext = new ValleVo.DO_USB.DO_USBPrinterClassContext();
            g_BRIBERIO_ParallelContext = new DO_ParallelContext();
            // Holds the user's own RS232 port name. It stays empty until the serial configuration
            // has been loaded.
            g_Selected_RS232_PortName = "";
            // Joins port and printer name in the combo-box entries. The selection handler splits
            // entries on the last occurrence of this separator.
            PORT_NAME_SEPARATOR_STR = "-->";
            WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();

            g_ListOfDOPrinterContext = new List<ValleVo.DO_USB.DO_USBPrinterClassContext>();
            g_ListOfDOParalellPrinterContext = new List<ValleVo.DO_USB.DO_USBPrinterClassContext>();
            g_ListOfParallelPortContext = new List<DO_ParallelContext>();
            g_ListOfDOCDCPrinterContext = new List<ValleVo.DO_USB.DO_USBCDCClassContext>();

            // mainForm is set before InitializeComponent, so it already points at this form while
            // the controls are being created.
            mainForm = this;
            InitializeComponent();
            AppsSettings = new BRIBERIOAppSettings();
            // The assembly version is also used below to build the window title.
            String ver_str = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            if (g_CommonDataPath.Contains("\\" + ver_str))
                g_CommonDataPath = g_CommonDataPath.Replace("\\" + ver_str, "");

            string app_config_path = System.IO.Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);
            // CreateDirectory is only reached when the folder is missing. The later loads expect
            // this folder to exist.
            if (!Directory.Exists(app_config_path))
                Directory.CreateDirectory(app_config_path);

            // The window title shows the product name and version. A remote launch over TCP/IP
            // replaces it in the open handler.
            this.Text = Application.ProductName.ToString() + " - " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            
            // Built in two Combine steps: the common data path plus the config sub-folder, then
            // the serial settings file name.
            BRIBERIO_SERIAL_PORT_CONFIG_FULL_FILENAME = System.IO.Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);
            BRIBERIO_SERIAL_PORT_CONFIG_FULL_FILENAME = System.IO.Path.Combine(BRIBERIO_SERIAL_PORT_CONFIG_FULL_FILENAME, BRIBERIO_SERIAL_PORT_CONFIG_FILENAME);

            // The tool strip is set up before the tree is built and before the settings are
            // loaded.
            InitToolStripAndMenuItem();           
            InitConfigurationTree();
            // Windows' tree control selects its first node when it takes the focus at start; Mono's does not.
            treeViewBRIBERIO.SelectedNode = treeViewBRIBERIO.Nodes[0];


            //Load Configuration
            string app_setting_path = System.IO.Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);            
            // The app settings file sits in the same AppConfigs folder as the TCP/IP and serial
            // files.
            app_setting_path = System.IO.Path.Combine(app_setting_path, BRIBERIO_APP_SETTINGS_CONFIG_FILENAME);
            // Must run before SetSelectedControlCodeValues and SetCommunicationMethod, which both
            // use the values it loads.
            AppsSettings.LoadAppSettings(app_setting_path);

            // The four control code values come from the loaded settings and are passed in a fixed
            // order: SOH, STX, CR, ESC.
            SetSelectedControlCodeValues(AppsSettings.SOHValueStr, AppsSettings.STXValueStr, AppsSettings.CRValueStr, AppsSettings.ESCValueStr);

            // A remote launch always takes precedence over the method saved in the app settings
            // file.
            if (RemoteLaunchContext != null)
                AppsSettings.CommunicationMethodStr = RemoteLaunchContext.CommMethod.ToString();
 
            //get printer IP addres and TCPIP port number for coummunication Method "TCP/IP Sockets"
 
            string g_XMLConfigFullPath = System.IO.Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);            
            // The TCP/IP context is filled from its XML file, so the saved address and port are
            // ready before any query is made.
            g_XMLConfigFullPath = System.IO.Path.Combine(g_XMLConfigFullPath, BRIBERIO_TCPIP_CONFIG_FILENAME);
            
            // Loads the saved IP address and port into the context object created earlier in this
            // constructor.
            g_BRIBERIO_TCPIPContextInformation.DeSerializeTCPIPConfiguration(g_XMLConfigFullPath);

            //Load Serial Port Configuration
            string g_SerialSetting_Path = System.IO.Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);
            g_SerialSetting_Path = System.IO.Path.Combine(g_SerialSetting_Path, BRIBERIO_SERIAL_PORT_CONFIG_FILENAME);
            // Writes the loaded settings, including PortName, straight onto BRIBERIOSerialPort.
            ValleVo.DO_RS232.DO_SerializeSerialPort.LoadSerialConfiguration(BRIBERIOSerialPort, g_SerialSetting_Path);

            // The user's serial port name is kept separately because the USB_CDC branch overwrites
            // BRIBERIOSerialPort.PortName with the virtual COM port. Choosing SerialPort later
            // restores this value.
            g_Selected_RS232_PortName = BRIBERIOSerialPort.PortName;

            // Runs only after every saved setting, the remote override and
            // g_Selected_RS232_PortName are in place.
            SetCommunicationMethod();

            // Stored after SetCommunicationMethod. The open handler reads this field to choose
            // between the remote path and the Open dialog.
            g_RemoteLaunchContext = RemoteLaunchContext;

            // Without a splash form, the constructor ends here without waiting.
            if (sp != null)
            {
                // Waits 50 ms, then closes the splash form.
                Thread.Sleep(50);
                sp.Close();
            }

          

        }

   

        /// <summary>
        /// Saves the current combo-box selection as the communication method, writes the app
        /// settings file, then closes the form. With no selection, an empty method string is saved.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //
            // close idle progress form if it's on
            //
            ForceToCloseIdleProgressForm();


            // With no selection, SelectedItem is null and ToString would throw, hence the check.
            if (toolStripComboBoxCommunicationMethod.SelectedItem != null)
            {
                AppsSettings.CommunicationMethodStr = toolStripComboBoxCommunicationMethod.SelectedItem.ToString();                
            }
            else
            {
                // An empty string is written so that no stale method is saved.
                AppsSettings.CommunicationMethodStr = "";
            }

            // The same path is used by the constructor when it loads these settings, so the saved
            // file is the one read at the next start.
            string app_setting_path = System.IO.Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER);
            app_setting_path = System.IO.Path.Combine(app_setting_path, BRIBERIO_APP_SETTINGS_CONFIG_FILENAME);
            // The settings are saved before Close is called.
            AppsSettings.SaveAppSettings(app_setting_path);


            // Close comes last, after the settings file has been written.
            this.Close();
        }

        /// <summary>
        /// For a remote launch, takes the method and, for TCP/IP, the address and port from the
        /// launch context, then queries the printer. Otherwise it shows the Open dialog. Yes
        /// queries the printer; OK rebuilds the tree, selects the same node again by name and loads
        /// values from the chosen file. Any other result does nothing.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //
            // close idle progress form if it's on
            //
            ForceToCloseIdleProgressForm();

            //
            //If For remote launching, get printer IP address and TCPIP port 
            //number from launch context
            //
            if (this.g_RemoteLaunchContext != null)
            {
                //
                // communication method is TCP/IP Sockets (for Ethernet Port), get ip address and port number
                //
                AppsSettings.CommunicationMethodStr = g_RemoteLaunchContext.CommMethod.ToString();
                // Only TCP/IP copies the address and port. Other methods keep the settings already
                // loaded.
                if (AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.TCPIP.ToString())
                {
                    // Overwrites whatever was loaded from the TCP/IP XML file with the launch
                    // context's address.
                    g_BRIBERIO_TCPIPContextInformation.IPAddressStr = g_RemoteLaunchContext.IPAddressStr;
                    // The port number comes from the launch context as well.
                    g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber = g_RemoteLaunchContext.TCPIPPortNumber;
                    // The title becomes "Configure", then the name, then the address and port in
                    // the form "(address:port)".
                    this.Text = "Configure " + g_RemoteLaunchContext.NameStr + " (" + g_BRIBERIO_TCPIPContextInformation.IPAddressStr + ":" + g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber.ToString() + ")";                   
                }             

                //display comm method and open printer IP address or serial baud rate
                this.DisplayCommunicationMethodToStatusLabel();

                //for remote lanching, query setting now
                QueryToolStripMenuItem_Click(sender, e);
            }
            else
            {
                // The dialog reports what the user chose through its result and its
                // PrinterConfigFileStr and check box.
                BRIBERIO_OpenForm oofm = new BRIBERIO_OpenForm();
                // Starts as Cancel. It is overwritten by ShowDialog's return value.
                System.Windows.Forms.DialogResult activeconfigdialog_result = DialogResult.Cancel;

                //show dialog
                activeconfigdialog_result = oofm.ShowDialog();
                // Yes means query the live printer.
                if (activeconfigdialog_result == DialogResult.Yes)
                {
                    // Reuses the query menu handler, passing on this handler's sender and
                    // arguments.
                    QueryToolStripMenuItem_Click(sender, e);
                }
                else if (activeconfigdialog_result == DialogResult.OK)
                {
                    //save selected node name                
                    TreeNode selected_tree_node = treeViewBRIBERIO.SelectedNode;

                    //rebuild all tree nodes
                    InitConfigurationTree();

                    //
                    //restore selected tree node after rebuilding tree nodes
                    //Root node is child of m_treeViewBRIBERIO. all other nodes
                    //are child of root node.  when selected tree node is
                    //root node, you select treeViewMainMenu.Nodes[m_szRootNodeName]
                    //otherwise, you need select  treeViewMainMenu.Nodes[0].Nodes[selected_tree_node.Name] to
                    //get tree node.
                    //
                    if (selected_tree_node != null && selected_tree_node.Name == BRIBERIO_TREEVIEW_ROOT_NODE_NAME)
                        treeViewBRIBERIO.SelectedNode = this.treeViewBRIBERIO.Nodes[BRIBERIO_TREEVIEW_ROOT_NODE_NAME];
                    else if (selected_tree_node != null)
                        treeViewBRIBERIO.SelectedNode = this.treeViewBRIBERIO.Nodes[0].Nodes[selected_tree_node.Name];

                    //
                    //popularte properties set values from a previously saved
                    //configuration file and repopulate details 
                    //
                    PopulateDataFromConfigurationFile(oofm.PrinterConfigFileStr, oofm.IncludeSensorCalibrationDataCheckBox.Checked);

                }
            }


        }

   

        /// <summary>
        /// Closes the idle progress form before opening the modal about box.
        /// </summary>
        private void aboutBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //
            // close idle progress form if it's on
            //
            ForceToCloseIdleProgressForm();

            // The about box is shown modally. This handler returns only after it is closed.
            BRIBERIOAboutBoxForm about_form = new BRIBERIOAboutBoxForm();
            // Blocks until the about box is closed.
            about_form.ShowDialog();
        }


        /// <summary>
        /// Stores the chosen combo-box entry as the communication method and sets up the matching
        /// channel. The branches are tested in order: the detect entry, then any text containing
        /// the VCP method name, then plain RS232, then USB or LPT entries with the separator, then
        /// a four-character LPT name. Because the VCP name also contains "USB", the VCP branch must
        /// stay before the USB branch.
        /// </summary>
        private void toolStripComboBoxCommunicationMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection returns without changing any setting.
            if ((sender as ToolStripComboBox).SelectedItem == null)
            {
                // Nothing is stored or shown for a null selection.
                return;
            }
            // The outer try shows InvalidOperationException messages. Any other exception is
            // thrown again as a DO_StatusException carrying only the message.
            try
            {
                // Every branch below reads the method string stored here.
                AppsSettings.CommunicationMethodStr = (sender as ToolStripComboBox).SelectedItem.ToString();                
                // The detect entry only starts the detection handler.
                // DisplayCommunicationMethodToStatusLabel still runs afterwards.
                if (AppsSettings.CommunicationMethodStr == REFRESH_LIST_PRINTERS_COMMUNICATION_METHOD)
                {
                    //Do actual refreshing as the above combox index changed
                    DetectAvailablePrintersToolStripButton_Click(sender, e);                    
                }
                else if (AppsSettings.CommunicationMethodStr.Contains(DO_Global.DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
                {
                   
                   
                    {
                      
                        //need query virtual com port number again
                        //just in case that same printer was connected to different port
                        try
                        {
                            // The virtual COM port is looked up again on every selection, so a
                            // printer that moved to another port is found.
                            string virtual_com_str = ValleVo.DO_USB.DO_USBVirtualCOMPort.FindUSBVirtualCOMPort();

                            // An empty result is reported, and "<NA>" becomes the port name.
                            // Execution then continues, so the status label shows the missing
                            // port.
                            if (virtual_com_str.Length == 0)
                            {
                                System.Windows.Forms.MessageBox.Show(GetTextFromResource("BRIBERIO_USB_VIRTUAL_COM_DETECTION_FAILED"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The literal "<NA>" is assigned here and then set as the serial
                                // port's PortName below.
                                virtual_com_str = "<NA>";   
                            }

                            //SerialPort should use drivers's name
                            if (!BRIBERIOSerialPort.PortName.Equals(virtual_com_str))
                                BRIBERIOSerialPort.PortName = virtual_com_str;


                        }
                        catch (InvalidOperationException ie)
                        {
                            //no usb virutal comport was found
                            System.Windows.Forms.MessageBox.Show(ie.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returning here skips the status label update, so the label keeps its
                            // previous text.
                            return;
                        }
                        catch (ValleVo.DO_StatusException dse)
                        {
                            // A DO_StatusException from the lookup shows its StatusStr instead of
                            // Message.
                            System.Windows.Forms.MessageBox.Show(dse.StatusStr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // This return also skips the status label update below.
                            return;
                        }
                    }				
                }
                else if (AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.RS232.ToString())
                {
                    //set user selected serial port
                    BRIBERIOSerialPort.PortName = g_Selected_RS232_PortName;
                }
                else if ((AppsSettings.CommunicationMethodStr.Contains("USB") && AppsSettings.CommunicationMethodStr.Contains(PORT_NAME_SEPARATOR_STR)) ||
                        (AppsSettings.CommunicationMethodStr.Contains("LPT") && AppsSettings.CommunicationMethodStr.Contains(PORT_NAME_SEPARATOR_STR)) )  
                {
                    //get printer port name and printer name from combobox selected item
                    int separatorindex = AppsSettings.CommunicationMethodStr.LastIndexOf(PORT_NAME_SEPARATOR_STR);
                    // For "USB001-->P1", LastIndexOf returns 6, so the port is "USB001". The name
                    // starts at 6 + 3 = 9 and is 11 - 9 = 2 characters long: "P1". An
                    // "LPT...-->name" entry also ends up here and fills the USB printer context,
                    // not the parallel one.
                    g_BRIBERIO_USBPrinterClassContext.USBPortStr = AppsSettings.CommunicationMethodStr.Substring(0, separatorindex);
                    g_BRIBERIO_USBPrinterClassContext.PrinterNameStr = AppsSettings.CommunicationMethodStr.Substring(separatorindex + PORT_NAME_SEPARATOR_STR.Length,
                        AppsSettings.CommunicationMethodStr.Length - (separatorindex + PORT_NAME_SEPARATOR_STR.Length));                   
                }
                else if (AppsSettings.CommunicationMethodStr.Contains("LPT") &&
                        AppsSettings.CommunicationMethodStr.Length == 4)
                {
                    //get printer port name from combobox selected item
                    g_BRIBERIO_ParallelContext.PortNameStr = AppsSettings.CommunicationMethodStr;
                }

                //add selected communication method and corresponding c.p.b
                DisplayCommunicationMethodToStatusLabel();
             
            }
            catch (InvalidOperationException ie)
            {
                // Only the message is shown. The method stored above in AppsSettings is not rolled
                // back.
                System.Windows.Forms.MessageBox.Show(ie.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Only the message text is carried into the new exception.
                throw new ValleVo.DO_StatusException(ex.Message);
            }
        }


        //base function for send commands
        public bool SendCommandToPrinter(string CmdStr, bool bAutoDetect)
        {
            // Stays null if creating the channel fails, so the finally block skips
            // CloseCommChannel.
            DO_DPL dpl_printer_object = null;
            // Returns false unless SendCmd succeeds. A DO_StatusException also leaves it false.
            bool CmdStatus = false;
            // Filled by reference by CreateCommunicationChannelObject. It is not read again in
            // this method.
            string SelectedPrinterNameStr = "";

            // The wait cursor is shown for the time the channel is open.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Opens a channel with the given auto-detect flag, makes one SendCmd call, and closes
            // the channel whether the call succeeds or fails.
            try
            {
                //create communication channel object
                dpl_printer_object = CreateCommunicationChannelObject(ref SelectedPrinterNameStr, bAutoDetect);

                //Send Command to Printer
                CmdStatus = dpl_printer_object.SendCmd(CmdStr);
            }
            catch (DO_StatusException dpl_sengcmd_exception)
            {
                // Only DO_StatusException is caught here. Other exception types pass to the caller
                // after the finally block runs.
                System.Windows.Forms.MessageBox.Show(dpl_sengcmd_exception.StatusStr, Application.ProductName);
            }
            finally
            {
                // The channel is closed on success and on a caught failure, so each call opens and
                // closes its own connection.
                if (dpl_printer_object != null)
                    dpl_printer_object.CloseCommChannel();
            }

            // The cursor is reset after the finally block.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // True only when SendCmd returned true.
            return CmdStatus;

        }

        /// <summary>
        /// Sends a query on a fresh channel without auto-detect and passes nByteCount on to
        /// DO_DPL.Query. Returns "" when a DO_StatusException is shown.
        /// </summary>
        public string SendQueryCommandToPrinter(string CmdStr, int nByteCount)
        {
            // Stays null if channel creation throws, which the finally block checks.
            DO_DPL dpl_printer_object = null;
            // The empty default is what callers get back on a caught DO_StatusException.
            string Qrystr = "";
            // Filled by reference and not used afterwards.
            string SelectedPrinterNameStr = "";

            // Unlike SendCommandToPrinter, this method does not change the cursor.
            try
            {
                //create communication channel object
                dpl_printer_object = CreateCommunicationChannelObject(ref SelectedPrinterNameStr, false);

                //Send Command to Printer
                Qrystr = dpl_printer_object.Query(CmdStr, nByteCount);
                    

            }
            catch (DO_StatusException dpl_sengcmd_exception)
            {
                // The error is shown in a message box, and the caller receives "".
                System.Windows.Forms.MessageBox.Show(dpl_sengcmd_exception.StatusStr, Application.ProductName);
            }
            finally
            {
                // Each query closes its own channel.
                if (dpl_printer_object != null)
                    dpl_printer_object.CloseCommChannel();
            }

            
            // Callers cannot tell a failed query from an empty reply, since both return "".
            return Qrystr;
        }

        /// <summary>
        /// Like SendQueryCommandToPrinter, but the reply is read by DO_DPL.QueryByTerminator with
        /// the given terminator byte instead of a byte count.
        /// </summary>
        public string SendQueryByTerminatorCommandToPrinter(string CmdStr, byte Terminator)
        {
            // Stays null if channel creation throws, so the finally block skips the close.
            DO_DPL dpl_printer_object = null;
            // Returned unchanged, as "", when the query throws a DO_StatusException.
            string Qrystr = "";
            // Filled by reference by the channel factory and not read here.
            string SelectedPrinterNameStr = "";

            // Auto-detect is passed as false, the same as in the byte-count query.
            try
            {
                //create communication channel object
                dpl_printer_object = CreateCommunicationChannelObject(ref SelectedPrinterNameStr, false);

                //Send Command to Printer
                Qrystr = dpl_printer_object.QueryByTerminator(CmdStr, Terminator);


            }
            catch (DO_StatusException dpl_sengcmd_exception)
            {
                // The StatusStr is shown. Callers still receive "".
                System.Windows.Forms.MessageBox.Show(dpl_sengcmd_exception.StatusStr, Application.ProductName);
            }
            finally
            {
                // The channel opened for this query is closed here, on success or on a caught
                // error.
                if (dpl_printer_object != null)
                    dpl_printer_object.CloseCommChannel();
            }


            // Returns the reply text, or "" if a DO_StatusException was caught.
            return Qrystr;
        }

   
    }
}
