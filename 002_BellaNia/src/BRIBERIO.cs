/*
 * Holds the main window's shared state and a set of UI helpers for a Windows Forms
 * printer-configuration tool. The shared state covers feature and download flags, configuration
 * file names, tree-node name constants, and the USB, parallel and TCP/IP connection contexts.
 * Toolbar and menu setup takes images from imageListForMenuAndToolStrip by index or key and
 * tooltip text from the resource manager, then fills the communication-method combo box. The saved
 * communication method in AppsSettings drives both SetCommunicationMethod, which adds or selects
 * the matching combo entry, and DisplayCommunicationMethodToStatusLabel, which builds a status
 * line from the serial port, TCP/IP context or port name plus the control-code mode. Three grid
 * handlers let the configuration grid's combo cells accept typed values and report data errors.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using ValleVo;

using System.Management;

namespace BellaNia
{
    public partial class BRIBERIO : Form
    {
        #region Common
        // No more to have 2 different BRIBERIO instances...
        private static BRIBERIO mainForm = null;
        /// <summary>
        /// Read-only access to the shared form instance; it returns null until mainForm is
        /// assigned, so a caller that runs before that point must check for null.
        /// </summary>
        public static BRIBERIO MainForm
        {
            get { return mainForm; }
        }
        /// <summary>
        /// Sentinel index of -1, the same value ComboBox uses for no selection and FindString
        /// returns for no match.
        /// </summary>
        public const int INVALID_SELECTION = -1;
        private DO_RemoteLaunchContext g_RemoteLaunchContext;

        /// <summary>
        /// Stays NOT_SET until something assigns a printer type.
        /// </summary>
        public BRIBERIO_PRINTER_TYPES g_PrinterType = BRIBERIO_PRINTER_TYPES.NOT_SET;

        /// <summary>
        /// Combo entry text that DisplayCommunicationMethodToStatusLabel treats as no method
        /// chosen: when the saved method equals it, the status bar reports that no communication
        /// method has been selected.
        /// </summary>
        private readonly string REFRESH_LIST_PRINTERS_COMMUNICATION_METHOD = "Refresh printer list...";

        // Avalanche enabled 
        private bool AvalancheEnable = false;
        public bool g_AvalancheEnable
        {
            set { AvalancheEnable = value; }
            get { return AvalancheEnable; }
        }
        // AirWatch enabled 
        private bool AirWatchEnable = false;
        public bool g_AirWatchEnable
        {
            set { AirWatchEnable = value; }
            get { return AirWatchEnable; }
        }
        // HCC enabled 
        private bool HCCEnable = false;
        public bool g_HCCEnable
        {
            set { HCCEnable = value; }
            get { return HCCEnable; }
        }

        private bool ResetPrinterNotification = false;
        public bool g_bResetPrinterNotification
        {
            set { ResetPrinterNotification = value; }
            get { return ResetPrinterNotification; }
        }
        public StringBuilder g_AttributesCauseResetPrinter;
        // Manual Reset Printer Request via Menu...
        public bool ManualResetPrinterRequest = false;
        public bool g_ManualResetPrinterRequest
        {
            get { return ManualResetPrinterRequest; }
            set { ManualResetPrinterRequest = value; }
        }
        public Icon g_SameIcon, g_DiffIcon;
        /// <summary>
        /// Base folder for configuration and log files. It starts empty, and in that state
        /// GetApplicationConfigurationFileName yields the relative path
        /// Configuration\ApplicationSettings.xml.
        /// </summary>
        public string g_CommonDataPath = string.Empty;
        public readonly string BRIBERIO_APPS_EXE_FOLDER = "EXE";
        /// <summary>
        /// The file names below sit under this sub-folder; GetApplicationConfigurationFileName
        /// joins g_CommonDataPath, this folder and the application settings file name.
        /// </summary>
        public readonly string BRIBERIO_APPS_CONFIG_SUB_FOLDER = @"Configuration";
        public readonly string BRIBERIO_SERIAL_PORT_CONFIG_FILENAME = @"PreDefinedSerialPortSettings.xml";
        public readonly string BRIBERIO_TCPIP_CONFIG_FILENAME = @"PreDefinedTCPIPSettings.xml";
        public readonly string BRIBERIO_APP_SETTINGS_CONFIG_FILENAME = @"ApplicationSettings.xml";
        public readonly string BRIBERIO_PRINTER_DEMO_SETTINGS_CONFIG_FILENAME = @"PredefinediCodePrinterDemoListing.xml";
        public readonly string BRIBERIO_PRINTER_DIAG_SETTINGS_CONFIG_FILENAME = @"PredefinediCodePrinterDiagnosticListing.xml";
        public readonly string BRIBERIO_LOG_FILENAME = @"DLSLog.txt";
        public readonly string BRIBERIO_DIAGNOSE_LOG_FILENAME = @"BRIBERIODiagnosedLog.txt";
        public string g_Boot1_Version = string.Empty;
        public string g_Boot2_Version = string.Empty;
        public bool g_bPrinterFileExplorerPresent = false;
        /// <summary>
        /// Starts empty and, unlike the readonly names around it, can be reassigned to a full path
        /// at run time.
        /// </summary>
        public string BRIBERIO_SERIAL_PORT_CONFIG_FULL_FILENAME = string.Empty;
        /// <summary>
        /// Same folder name as BRIBERIO_APPS_CONFIG_SUB_FOLDER.
        /// </summary>
        public readonly string BRIBERIO_PRINTER_CONFIG_SUB_FOLDER = @"Configuration";
        // Firmware download ongoing
        private bool m_FirmwareDownload_Active = false;
        public bool g_FirmwareDownload_Active
        {
            set { m_FirmwareDownload_Active = value; }
            get { return m_FirmwareDownload_Active; }
        }

        // Boot2 download ongoing
        public bool g_Boot2Download_Active = false;
        // Boot1 download ongoing
        public bool g_Boot1Download_Active = false;
        /// <summary>
        /// Saved application settings. Its CommunicationMethodStr and ControlCodeMode drive the
        /// combo selection and the status label. It must be loaded before SetCommunicationMethod or
        /// DisplayCommunicationMethodToStatusLabel runs, because both dereference it.
        /// </summary>
        public BRIBERIOAppSettings AppsSettings;

        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<string> g_List_Of_Nodes = new List<string>();

        public BRIBERIO_DPL_PrinterObject g_DPL_PrinterObject;

        #endregion

        #region ConfigureTreeNode and Property

        public const string BRIBERIO_TREEVIEW_ROOT_NODE_NAME = "PrinterRootNode";
        public const string BRIBERIO_TREEVIEW_MEDIA_LABEL_NAME = "MediaLabelSettings";
        public const string BRIBERIO_TREEVIEW_MEMORY_NAME = "MemoryModules";
        public const string BRIBERIO_TREEVIEW_CONTROL_NAME = "PrintControl";
        public const string BRIBERIO_TREEVIEW_SYSTEM_NAME = "SystemSettings";
        public const string BRIBERIO_TREEVIEW_SENSOR_NAME = "SensorCalibration";
        public const string BRIBERIO_TREEVIEW_FONTS_NAME = "Fonts";
        public const string BRIBERIO_TREEVIEW_IMAGES_NAME = "Images";
        public const string BRIBERIO_TREEVIEW_STORED_LABELS_NAME = "StoredLabel";
        public const string BRIBERIO_TREEVIEW_MENU_LANGUAGE_FILE_NAME = "MenuLanguageFiles";
        public const string BRIBERIO_TREEVIEW_RS232_NAME = "RS232";
        public const string BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME = "ConfigUpgradePackageSettings";
        public const string BRIBERIO_TREEVIEW_BLUETOOTH_NAME = "Bluetooth";
        public const string BRIBERIO_TREEVIEW_WIFI_NAME = "WIFISettings";
        public const string BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME = "WiredEthernetNetworkSettings";
        public const string BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME = "GeneralNetworkSettings";
        public const string BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME = "WirelessGeneralNetworkSettings";
        public const string BRIBERIO_TREEVIEW_LEGACY_DESKTOP_WIFI_SETTING_NAME = "LegacyDesktopWIFISettings";
        public const string BRIBERIO_TREEVIEW_PRINTER_MISC = "PrinterMisc";
        public const string BRIBERIO_TREEVIEW_AVALANCHE_ENABLER_NAME = "AvalancheEnablerSettings";
        public const string BRIBERIO_TREEVIEW_AIRWATCH_NAME = "AirWatchSettings";
        public const string BRIBERIO_TREEVIEW_PRINT_HEAD_INFORMATION = "PrintHeadInformation";
        public const string BRIBERIO_TREEVIEW_SMART_BATTERY_NAME = "SmartBattery";
        public const string BRIBERIO_TREEVIEW_HCC_NAME = "HCCSettings";
        public BRIBERIO_QueryProgressForm g_BRIBERIOProgressForm;
        public BRIBERIOBackgroundWorkerHelper m_BackgroundWorkerHelper;
        private List<ValleVo.DO_USB.DO_USBPrinterClassContext> g_ListOfDOPrinterContext;
        private List<ValleVo.DO_USB.DO_USBPrinterClassContext> g_ListOfDOParalellPrinterContext;
        private List<DO_ParallelContext> g_ListOfParallelPortContext;
        private List<ValleVo.DO_USB.DO_USBCDCClassContext> g_ListOfDOCDCPrinterContext;
        /// <summary>
        /// TCP/IP context whose IPAddressStr and TCPIPPortNumber are printed in the status label
        /// when the method is TCPIP.
        /// </summary>
        public ValleVo.DO_TCPIP.DO_TCPIPContext g_BRIBERIO_TCPIPContextInformation;
        public ValleVo.DO_USB.DO_USBPrinterClassContext g_BRIBERIO_USBPrinterClassContext;

        public DO_ParallelContext g_BRIBERIO_ParallelContext;

        /// <summary>
        /// Empty until an RS232 port name is stored here.
        /// </summary>
        public string g_Selected_RS232_PortName = string.Empty;
        /// <summary>
        /// Marker whose presence, together with USB or LPT, marks a per-device method string. The
        /// status label and combo logic call Contains with it, so it must be non-null before they
        /// run.
        /// </summary>
        public string PORT_NAME_SEPARATOR_STR;
        #endregion
        #region UI Components
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip msBRIBERIO;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem communicationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rS232ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TCPIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem QueryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem sendCurrentSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDefaultSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem printConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printFormFeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printATestLabelToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStripBRIBERIO;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCommunication;
        private System.Windows.Forms.ToolStrip toolStripBRIBERIO;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRS232;
        private System.Windows.Forms.ToolStripButton toolStripButtonTCPIP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonQuery;
        private System.Windows.Forms.ToolStripButton toolStripButtonSendCurrentSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetDefaultSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrintConfiguration;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrintFormFeed;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrinterDemo;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrintATestLabel;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCommunicationMethod;
        private System.Windows.Forms.SplitContainer splitContainerBRIBERIO;
        private System.Windows.Forms.ImageList imageListForBRIBERIOTreeView;
        private System.Windows.Forms.SplitContainer splitContainerForConfigureTree;
        private System.Windows.Forms.OpenFileDialog openFileDialogBRIBERIO;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private CheckBox checkBoxSelectAll;
        private Label lblDataGridCurrentView;
        private Label label1;
        private Panel panel1;
        private DataGridView dataGridViewDOPC;
        private Panel panelForDataView;
        private Button btnSend;
        public ImageList imageListForMenuAndToolStrip;
        public PictureBox pictureBoxPrinter;
        private DataGridViewImageColumn Column1;
        private System.ComponentModel.BackgroundWorker QueryBackgroundWorker;
        private System.ComponentModel.BackgroundWorker SendBackgroundWorker;
        public ToolStripStatusLabel toolStripStatusLabelBRIBERIO;
        /// <summary>
        /// Serial port whose PortName, BaudRate, DataBits, StopBits, Parity and Handshake are shown
        /// in the status label when the method is RS232.
        /// </summary>
        public System.IO.Ports.SerialPort BRIBERIOSerialPort;
        public TreeView treeViewBRIBERIO;
        private ToolStripMenuItem upgradeToolStripMenuItem;
        private ToolStripMenuItem Boot2ToolStripMenuItem;
        private ToolStripMenuItem firmwareToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem SaveSettingsToolStripMenuItem;
        private ToolStripMenuItem printerDemoToolStripMenuItem;
        private SaveFileDialog BRIBERIOSaveFileDialog;
        private ToolStripMenuItem printerDiagnosticToolStripMenuItem;
        private ToolStripButton toolStripButtonPrinterDiagnostic;
        private ToolStripMenuItem SaveSettingsToFlashToolStripMenuItem;
        private ToolStripButton SaveSettingsToFlashToolStripButton;
        private ToolStripMenuItem monitorPrinterStatusToolStripMenuItem;
        private ToolStripButton MonitorPrinterStatusToolStripButton;
        private Label ComponentMessageLabel;
        private ToolStripMenuItem iCMPPingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton ResetToolStripButton;
        private ToolStripMenuItem setInputModeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripButton toolStripButtonSetInputMode;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem WIFICertificatesToolStripMenuItem;
        private ToolStripMenuItem unlockPrinterFeaturesToolStripMenuItem;
        private ToolStripButton toolStripButtonUnlockPrinterFeatures;
        private ToolStripMenuItem exportDPLObjectToolStripMenuItem;
        private ToolStripButton DPLModeToolStripButton;
        private ToolStripMenuItem setInputModeToDPLToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker SetInputBackGroundWorker;
        private ToolStripMenuItem uSBTestingToolStripMenuItem;
        private ToolStripMenuItem UpdatePrinterViaCopyFileMethodMenuItem;
        private ToolStripMenuItem fileExplorerToolStripMenuItem;
        private ToolStripButton toolStripButtonFileExplorer;
        private ToolStripButton DetectAvailablePrintersToolStripButton;
        private System.ComponentModel.BackgroundWorker DectectAttachedPrintersBackgroundWorker;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem viewLogFileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripRadioPowerStateButton;
        private ToolStripLabel toolStripRadioPowerStateLabel;
        private System.ComponentModel.BackgroundWorker SetRadioPowerStateBackgroundWorker;
        private ToolStripMenuItem recoverPrinterToolStripMenuItem;
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper;
        #endregion

        #region Helpers

        /// <summary>
        /// Looks up localized text for a resource key using the calling thread's current culture,
        /// so the text follows whatever culture that thread has when the call is made.
        /// </summary>
        public static string GetTextFromResource(string KeyStr)
        {
            return g_ResMgr.GetString(KeyStr, Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Nests two Path.Combine calls. For example, a data path of &lt;data&gt; gives
        /// &lt;data&gt;\Configuration\ApplicationSettings.xml.
        /// </summary>
        public string GetApplicationConfigurationFileName()
        {
            return Path.Combine(Path.Combine(g_CommonDataPath, BRIBERIO_APPS_CONFIG_SUB_FOLDER), BRIBERIO_APP_SETTINGS_CONFIG_FILENAME);
        }

        /// <summary>
        /// Rebuilds the communication-method combo from scratch. It clears all existing entries,
        /// including any USB or LPT entries that SetCommunicationMethod added, and then adds enum
        /// names.
        /// </summary>
        private void PopulatePreDefinedCommunicationTypes()
        {
            toolStripComboBoxCommunicationMethod.Items.Clear();
            // Only underlying values 0 to 3 are tried, in value order; enum members above 3 never
            // appear here.
            for (int MethodIndex = 0; MethodIndex < 4; MethodIndex++)
            {
                string MethodStr = ((DO_Global.DO_COMMUNCATION_METHOD)MethodIndex).ToString();
                // The USB virtual COM port entry is not listed
                if (MethodStr != DO_Global.DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString())
                {
                    // Only names that pass the filter are added. The combo therefore gets at most
                    // four predefined entries, and fewer when RS232_USB_VCP is among values 0 to
                    // 3.
                    toolStripComboBoxCommunicationMethod.Items.Add(MethodStr);
                }
            }
        }

        /// <summary>
        /// Assigns toolbar and menu images and tooltips. The ImageList is attached first so that
        /// ToolImages refers to imageListForMenuAndToolStrip for every lookup below.
        /// </summary>
        private void InitToolStripAndMenuItem()
        {
            toolStripBRIBERIO.ImageList = imageListForMenuAndToolStrip;
            ImageList.ImageCollection ToolImages = toolStripBRIBERIO.ImageList.Images;

            // Numeric indices depend on the order of images in the list, so inserting or
            // reordering images changes which icon each button gets. String keys depend only on
            // the image names.
            toolStripButtonOpen.Image = ToolImages[0];
            // A menu item and its matching toolbar button use the same index or key, so both show
            // the same icon.
            openToolStripMenuItem.Image = ToolImages[0];
            toolStripButtonOpen.ToolTipText = GetTextFromResource("BRIBERIO_MENU_OPEN");
            toolStripButtonSaveAs.Image = ToolImages[1];
            toolStripButtonSaveAs.ToolTipText = GetTextFromResource("BRIBERIO_MENU_SAVE_AS");
            toolStripButtonRS232.Image = ToolImages[2];
            toolStripButtonRS232.ToolTipText = GetTextFromResource("BRIBERIO_MENU_RS232");
            rS232ToolStripMenuItem.Image = ToolImages[2];
            toolStripButtonTCPIP.Image = ToolImages[3];
            toolStripButtonTCPIP.ToolTipText = GetTextFromResource("BRIBERIO_MENU_TCPIP");
            TCPIPToolStripMenuItem.Image = ToolImages[3];
            // Keyed lookups must match the image names stored in the list exactly.
            optionsToolStripMenuItem.Image = ToolImages["system-settings.png"];
            SaveSettingsToolStripMenuItem.Image = ToolImages["save"];
            toolStripComboBoxCommunicationMethod.ToolTipText = GetTextFromResource("BRIBERIO_MENU_SELECT_COMM_METHOD");
            DetectAvailablePrintersToolStripButton.Image = ToolImages["Detecting.ico"];
            DetectAvailablePrintersToolStripButton.ToolTipText = GetTextFromResource("BRIBERIO_MENU_DETECT_ATTACHED_PRINTER");

            toolStripButtonQuery.Image = ToolImages[4];
            toolStripButtonQuery.ToolTipText = GetTextFromResource("BRIBERIO_MENU_QUERY");
            QueryToolStripMenuItem.Image = ToolImages[4];
            toolStripButtonSendCurrentSetting.ToolTipText = GetTextFromResource("BRIBERIO_MENU_SEND_CURRENT_SETTINGS");
            toolStripButtonSendCurrentSetting.Image = ToolImages[5];
            sendCurrentSettingsToolStripMenuItem.Image = ToolImages[5];
            toolStripButtonSetDefaultSetting.ToolTipText = GetTextFromResource("BRIBERIO_MENU_SET_DEFAULT_VALUE");
            toolStripButtonSetDefaultSetting.Image = ToolImages[6];
            setDefaultSettingsToolStripMenuItem.Image = ToolImages[6];

            toolStripButtonSetInputMode.ToolTipText = GetTextFromResource("BRIBERIO_MENU_SET_INPUT_MODE");
            toolStripButtonSetInputMode.Image = ToolImages["input_mode.png"];
            setInputModeToolStripMenuItem.Image = ToolImages["input_mode.png"];
            setInputModeToDPLToolStripMenuItem.ToolTipText = GetTextFromResource("BRIBERIO_MENU_SET_INPUT_MODE_TO_DPL");
            setInputModeToDPLToolStripMenuItem.Image = ToolImages["default_input_mode.png"];
            DPLModeToolStripButton.Image = ToolImages["default_input_mode.png"];
            DPLModeToolStripButton.ToolTipText = GetTextFromResource("BRIBERIO_MENU_SET_INPUT_MODE_TO_DPL");

            toolStripButtonUnlockPrinterFeatures.ToolTipText = GetTextFromResource("BRIBERIO_MENU_UNLOCK_PRINTER_FEATURES");
            toolStripButtonUnlockPrinterFeatures.Image = ToolImages["unlock.png"];
            unlockPrinterFeaturesToolStripMenuItem.Image = ToolImages["unlock.png"];
            SaveSettingsToFlashToolStripButton.ToolTipText = GetTextFromResource("BRIBERIO_MENU_SAVE_SETTING_TO_FLASH");
            SaveSettingsToFlashToolStripButton.Image = ToolImages["FlashFile.png"];
            SaveSettingsToFlashToolStripMenuItem.Image = ToolImages["FlashFile.png"];

            toolStripButtonPrintConfiguration.ToolTipText = GetTextFromResource("BRIBERIO_MENU_PRINT_CONFIGURATION");
            toolStripButtonPrintConfiguration.Image = ToolImages[7];
            printConfigurationToolStripMenuItem.Image = ToolImages[7];
            toolStripButtonPrintFormFeed.ToolTipText = GetTextFromResource("BRIBERIO_MENU_PRINT_FORM_FEED");
            toolStripButtonPrintFormFeed.Image = ToolImages[8];
            printFormFeedToolStripMenuItem.Image = ToolImages[8];
            toolStripButtonFileExplorer.ToolTipText = GetTextFromResource("BRIBERIO_MENU_FILE_EXPLORER");
            toolStripButtonFileExplorer.Image = ToolImages["open.png"];
            fileExplorerToolStripMenuItem.Image = ToolImages["open.png"];
            toolStripButtonPrinterDemo.ToolTipText = GetTextFromResource("BRIBERIO_MENU_PRINTER_DEMO");
            toolStripButtonPrinterDemo.Image = ToolImages[9];
            printerDemoToolStripMenuItem.Image = ToolImages[9];
            toolStripButtonPrinterDiagnostic.ToolTipText = GetTextFromResource("BRIBERIO_MENU_PRINTER_DIAGNOSTIC");
            toolStripButtonPrinterDiagnostic.Image = ToolImages["diagnostic.png"];
            printerDiagnosticToolStripMenuItem.Image = ToolImages["diagnostic.png"];
            monitorPrinterStatusToolStripMenuItem.Image = ToolImages["MonitorPrinterStatus.ico"];
            MonitorPrinterStatusToolStripButton.Image = ToolImages["MonitorPrinterStatus.ico"];
            MonitorPrinterStatusToolStripButton.ToolTipText = GetTextFromResource("BRIBERIO_MENU_MONITOR_PRINTER_STATUS");
            ResetToolStripButton.Image = ToolImages["power.ico"];
            // This tooltip is a literal, not a resource lookup, so it stays the same in every
            // culture.
            ResetToolStripButton.ToolTipText = "Reset the printer";
            toolStripButtonPrintATestLabel.ToolTipText = GetTextFromResource("BRIBERIO_MENU_PRINT_TEST_LABEL");
            toolStripButtonPrintATestLabel.Image = ToolImages[10];
            printATestLabelToolStripMenuItem.Image = ToolImages[10];
            aboutBoxToolStripMenuItem.Image = ToolImages["NETira_CT.ico"];

            // From here images are read from imageListForMenuAndToolStrip directly, the same list
            // assigned to the toolbar above. Indices 12 and 13 follow the same ordering rule.
            iCMPPingToolStripMenuItem.Image = imageListForMenuAndToolStrip.Images["Ping.png"];
            upgradeToolStripMenuItem.Image = imageListForMenuAndToolStrip.Images[12];
            UpdatePrinterViaCopyFileMethodMenuItem.Image = imageListForMenuAndToolStrip.Images[12];
            Boot2ToolStripMenuItem.Image = imageListForMenuAndToolStrip.Images[13];
            firmwareToolStripMenuItem.Image = imageListForMenuAndToolStrip.Images[12];
            WIFICertificatesToolStripMenuItem.Image = imageListForMenuAndToolStrip.Images["Certificate.png"];

            // Fills the combo. SetCommunicationMethod selects from these entries and falls back to
            // index 0, which needs the list to be non-empty.
            PopulatePreDefinedCommunicationTypes();
        }

        /// <summary>
        /// Maps the stored control-code mode string to display text. "1" and "2" index
        /// ControlCodeStrs directly, "3" gives Custom, and any other value, including null, falls
        /// to ControlCodeStrs[0].
        /// </summary>
        private string GetControlCodeDescByType(string ControlCode)
        {
            string ControlCodeDesc;
            switch (ControlCode)
            {
                case "1":
                    ControlCodeDesc = DO_DPL_CommandTypes.ControlCodeStrs[1];
                    break;
                case "2":
                    ControlCodeDesc = DO_DPL_CommandTypes.ControlCodeStrs[2];
                    break;
                case "3":
                    ControlCodeDesc = "Custom";
                    break;
                default:
                    ControlCodeDesc = DO_DPL_CommandTypes.ControlCodeStrs[0];
                    break;
            }
            return ControlCodeDesc;
        }

        /// <summary>
        /// Builds the status-bar communication text from AppsSettings.CommunicationMethodStr and
        /// then appends the control-code description. For example, mode "3" ends the text with
        /// :(Control Code: Custom).
        /// </summary>
        public void DisplayCommunicationMethodToStatusLabel()
        {
            StringBuilder StatusText = new StringBuilder();
            string CommMethod = AppsSettings.CommunicationMethodStr;
            // Kept as a string because the virtual COM test below uses Contains, so any method
            // string that includes this name matches, not only the bare name.
            string VirtualComMethod = DO_Global.DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString();

            // RS232 is matched exactly and checked before the substring tests below, so only the
            // plain RS232 name reaches this branch.
            if (CommMethod == DO_Global.DO_COMMUNCATION_METHOD.RS232.ToString())
            {
                // The handshake is displayed through HandshakesMappingStr, looked up by the
                // Handshake enum's name rather than printed directly.
                StatusText.Append(string.Format("({0}: {1}, DataBits: {2}, StopBits: {3}, Parity: {4}, Handshake: {5})",
                    BRIBERIOSerialPort.PortName,
                    BRIBERIOSerialPort.BaudRate,
                    BRIBERIOSerialPort.DataBits,
                    BRIBERIOSerialPort.StopBits.ToString(),
                    BRIBERIOSerialPort.Parity.ToString(),
                    ValleVo.DO_RS232.DO_RS232Comm.HandshakesMappingStr[BRIBERIOSerialPort.Handshake.ToString()]));
            }
            else if (CommMethod == DO_Global.DO_COMMUNCATION_METHOD.TCPIP.ToString())
            {
                // Produces text of the form (TCPIP: address:port), taking the method name from
                // CommMethod itself.
                StatusText.Append(string.Format("({0}: {1}:{2})", CommMethod,
                    g_BRIBERIO_TCPIPContextInformation.IPAddressStr,
                    g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber));
            }
            else if (CommMethod.Contains(VirtualComMethod))
            {
                // The virtual COM test comes before the USB test because the virtual COM name
                // itself contains USB. If it came later, a virtual COM string that also held the
                // separator would be shown raw.
                string PortName = FindActiveUSBVirtualCOMPortName(CommMethod);
                // An empty port name from the lookup is shown as <NA> rather than left blank.
                if (PortName.Length == 0)
                {
                    PortName = "<NA>";
                }
                StatusText.Append(string.Format("({0}_PORT: {1})", VirtualComMethod, PortName));
            }
            else if ((CommMethod.Contains("USB") && CommMethod.Contains(PORT_NAME_SEPARATOR_STR)) ||
                     (CommMethod.Contains("LPT") && CommMethod.Contains(PORT_NAME_SEPARATOR_STR)))
            {
                // Per-device USB or LPT strings, recognised by the separator marker, are shown
                // exactly as stored.
                StatusText.Append(CommMethod);
            }
            else if (CommMethod.Contains("LPT") && CommMethod.Length == 4)
            {
                // A bare four-character LPT name such as LPT1 is also shown as is. A longer LPT
                // name without the separator falls through to UNKNOWN.
                StatusText.Append(CommMethod);
            }
            else if (CommMethod == REFRESH_LIST_PRINTERS_COMMUNICATION_METHOD)
            {
                // Reached when the saved method equals the refresh entry of the combo.
                StatusText.Append("No Communication Method has been selected");
            }
            else
            {
                // Covers any string that matches none of the cases above, for example a USB name
                // without the separator.
                StatusText.Append("UNKNOWN");
            }

            // The control-code suffix is appended in every branch, UNKNOWN included.
            StatusText.Append(string.Format(":(Control Code: {0})", GetControlCodeDescByType(AppsSettings.ControlCodeMode)));
            toolStripStatusLabelCommunication.Text = StatusText.ToString();
        }

        /// <summary>
        /// Takes a resource key, not display text, and shows the looked-up string in
        /// ComponentMessageLabel.
        /// </summary>
        public void DisplayMessageToComponentMessageLabel(string MsgIDStr)
        {
            string MessageText = GetTextFromResource(MsgIDStr);
            ComponentMessageLabel.Text = MessageText;
        }

        /// <summary>
        /// Makes sure the saved method is present in the combo and selected.
        /// PopulatePreDefinedCommunicationTypes adds only enum names, so per-device USB or LPT
        /// strings and bare four-character LPT names are added here when missing. The status label
        /// is then refreshed.
        /// </summary>
        private void SetCommunicationMethod()
        {
            string CommMethod = AppsSettings.CommunicationMethodStr;
            // Each branch checks Items.Contains first, so repeated calls never add a second
            // identical entry.
            if (CommMethod.Contains("USB") && CommMethod.Contains(PORT_NAME_SEPARATOR_STR) &&
                !toolStripComboBoxCommunicationMethod.Items.Contains(CommMethod))
            {
                toolStripComboBoxCommunicationMethod.Items.Add(CommMethod);
            }
            else if (CommMethod.Contains("LPT") && CommMethod.Contains(PORT_NAME_SEPARATOR_STR) &&
                     !toolStripComboBoxCommunicationMethod.Items.Contains(CommMethod))
            {
                toolStripComboBoxCommunicationMethod.Items.Add(CommMethod);
            }
            else if (CommMethod.Contains("LPT") && CommMethod.Length == 4 &&
                     !toolStripComboBoxCommunicationMethod.Items.Contains(CommMethod))
            {
                toolStripComboBoxCommunicationMethod.Items.Add(CommMethod);
            }

            // FindString returns the first entry that begins with CommMethod, ignoring case. A
            // saved value that is a prefix of an earlier entry therefore selects that earlier
            // entry.
            int FoundIndex = toolStripComboBoxCommunicationMethod.FindString(CommMethod);
            if (FoundIndex != -1)
            {
                toolStripComboBoxCommunicationMethod.SelectedIndex = FoundIndex;
            }
            else
            {
                // When nothing matches, the first entry is selected, which requires the combo to
                // hold at least one item.
                toolStripComboBoxCommunicationMethod.SelectedIndex = 0;
            }
            // The status text is refreshed after the selection so both show the same method.
            DisplayCommunicationMethodToStatusLabel();
        }

        /// <summary>
        /// Validating handler for the grid's combo editor. A typed value that is not yet in the
        /// list is added to the column's items and to the editor's items, then written into the
        /// current cell.
        /// </summary>
        private void HandleComboBoxValidating(object sender, CancelEventArgs e)
        {
            DataGridViewComboBoxEditingControl EditingCombo = sender as DataGridViewComboBoxEditingControl;
            // Any other kind of editing control is ignored.
            if (EditingCombo == null)
            {
                return;
            }
            // Accept values typed by the user that are not in the list yet
            if (!EditingCombo.Items.Contains(EditingCombo.Text))
            {
                // Adding the value to the column's item list keeps it among the cell's allowed
                // items, so the grid can take it as the cell value. Adding it only to the editor
                // would leave the column without it.
                DataGridViewComboBoxColumn ComboColumn = dataGridViewDOPC.Columns[dataGridViewDOPC.CurrentCell.ColumnIndex] as DataGridViewComboBoxColumn;
                ComboColumn.Items.Add(EditingCombo.Text);
                EditingCombo.Items.Add(EditingCombo.Text);
                dataGridViewDOPC.CurrentCell.Value = EditingCombo.Text;
            }
        }

        /// <summary>
        /// Switches the grid's combo editor to DropDown style so the user can type free text, which
        /// HandleComboBoxValidating then adds to the list. Editors that are not combo boxes are
        /// left unchanged.
        /// </summary>
        private void HandleEditShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox EditingCombo = e.Control as ComboBox;
            if (EditingCombo == null)
            {
                return;
            }
            EditingCombo.DropDownStyle = ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// Reports a grid data error by showing only the exception message in a message box.
        /// </summary>
        private void HandleDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message);
        }

        #endregion

    }
}
