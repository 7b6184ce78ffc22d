namespace BellaNia
{
    /// <summary>
    /// Printer Configuration Utility
    /// </summary>
    public partial class BRIBERIO : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BellaNia.BRIBERIO));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Media Label Settings", 1, 2);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Memory Modules", 3, 4);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Print Control", 5, 6);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("System Settings", 7, 8);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Sensor Calibration", 9, 10);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode(BRIBERIO_TREEVIEW_FONTS_NAME, 11, 12);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Graphics Images", 13, 14);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Firmware", 15, 16);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode(BRIBERIO_TREEVIEW_RS232_NAME, 17, 18);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Network Settings", 19, 20);
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("WLAN Settings", 21, 22);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode(BRIBERIO_TREEVIEW_BLUETOOTH_NAME, 23, 24);
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Diagnostic Testings", 25, 26);
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Printer Demo", 27, 28);
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("RLP2010", 88, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.msBRIBERIO = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewLogFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rS232ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TCPIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.QueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.sendCurrentSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefaultSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setInputModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setInputModeToDPLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveSettingsToFlashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.printConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printFormFeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printATestLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.fileExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printerDemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printerDiagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorPrinterStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iCMPPingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.unlockPrinterFeaturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Boot2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WIFICertificatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdatePrinterViaCopyFileMethodMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverPrinterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDPLObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uSBTestingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripBRIBERIO = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelBRIBERIO = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCommunication = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripBRIBERIO = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRS232 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTCPIP = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxCommunicationMethod = new System.Windows.Forms.ToolStripComboBox();
            this.DetectAvailablePrintersToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSendCurrentSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetDefaultSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetInputMode = new System.Windows.Forms.ToolStripButton();
            this.DPLModeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnlockPrinterFeatures = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveSettingsToFlashToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPrintConfiguration = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrintFormFeed = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrintATestLabel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFileExplorer = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrinterDemo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrinterDiagnostic = new System.Windows.Forms.ToolStripButton();
            this.MonitorPrinterStatusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripRadioPowerStateButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripRadioPowerStateLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ResetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.imageListForMenuAndToolStrip = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerBRIBERIO = new System.Windows.Forms.SplitContainer();
            this.splitContainerForConfigureTree = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeViewBRIBERIO = new System.Windows.Forms.TreeView();
            this.imageListForBRIBERIOTreeView = new System.Windows.Forms.ImageList(this.components);
            this.pictureBoxPrinter = new System.Windows.Forms.PictureBox();
            this.ComponentMessageLabel = new System.Windows.Forms.Label();
            this.lblDataGridCurrentView = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.panelForDataView = new System.Windows.Forms.Panel();
            this.dataGridViewDOPC = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            this.BRIBERIOSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.openFileDialogBRIBERIO = new System.Windows.Forms.OpenFileDialog();
            this.QueryBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SendBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.BRIBERIOSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SetInputBackGroundWorker = new System.ComponentModel.BackgroundWorker();
            this.DectectAttachedPrintersBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SetRadioPowerStateBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.msBRIBERIO.SuspendLayout();
            this.statusStripBRIBERIO.SuspendLayout();
            this.toolStripBRIBERIO.SuspendLayout();
            this.splitContainerBRIBERIO.Panel1.SuspendLayout();
            this.splitContainerBRIBERIO.Panel2.SuspendLayout();
            this.splitContainerBRIBERIO.SuspendLayout();
            this.splitContainerForConfigureTree.Panel1.SuspendLayout();
            this.splitContainerForConfigureTree.Panel2.SuspendLayout();
            this.splitContainerForConfigureTree.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinter)).BeginInit();
            this.panelForDataView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDOPC)).BeginInit();
            this.SuspendLayout();
            // 
            // msBRIBERIO
            // 
            this.msBRIBERIO.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.msBRIBERIO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.communicationsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.msBRIBERIO.Location = new System.Drawing.Point(0, 0);
            this.msBRIBERIO.Name = "msBRIBERIO";
            this.msBRIBERIO.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.msBRIBERIO.Size = new System.Drawing.Size(1090, 24);
            this.msBRIBERIO.TabIndex = 0;
            this.msBRIBERIO.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.viewLogFileToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(183, 6);
            // 
            // viewLogFileToolStripMenuItem
            // 
            this.viewLogFileToolStripMenuItem.Name = "viewLogFileToolStripMenuItem";
            this.viewLogFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.viewLogFileToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.viewLogFileToolStripMenuItem.Text = "View Log File ";
            this.viewLogFileToolStripMenuItem.Click += new System.EventHandler(this.viewLogFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.X)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // communicationsToolStripMenuItem
            // 
            this.communicationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rS232ToolStripMenuItem,
            this.TCPIPToolStripMenuItem,
            this.toolStripMenuItem1,
            this.optionsToolStripMenuItem,
            this.toolStripMenuItem7,
            this.SaveSettingsToolStripMenuItem});
            this.communicationsToolStripMenuItem.Name = "communicationsToolStripMenuItem";
            this.communicationsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.communicationsToolStripMenuItem.Text = "&Settings";
            // 
            // rS232ToolStripMenuItem
            // 
            this.rS232ToolStripMenuItem.Name = "rS232ToolStripMenuItem";
            this.rS232ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.rS232ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.rS232ToolStripMenuItem.Text = "RS232...";
            this.rS232ToolStripMenuItem.Click += new System.EventHandler(this.rS232ToolStripMenuItem_Click);
            // 
            // TCPIPToolStripMenuItem
            // 
            this.TCPIPToolStripMenuItem.Name = "TCPIPToolStripMenuItem";
            this.TCPIPToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.TCPIPToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.TCPIPToolStripMenuItem.Text = "TCP/IP...";
            this.TCPIPToolStripMenuItem.ToolTipText = "TCP/IP configuration...";
            this.TCPIPToolStripMenuItem.Click += new System.EventHandler(this.TCPIPToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(158, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.optionsToolStripMenuItem.Text = "Options...";
            this.optionsToolStripMenuItem.ToolTipText = "global setting for application such as set Control Code Mode, Communication thres" +
    "hold, etc....";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(158, 6);
            // 
            // SaveSettingsToolStripMenuItem
            // 
            this.SaveSettingsToolStripMenuItem.Name = "SaveSettingsToolStripMenuItem";
            this.SaveSettingsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.SaveSettingsToolStripMenuItem.Text = "Save Settings";
            this.SaveSettingsToolStripMenuItem.Click += new System.EventHandler(this.SaveSettingsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QueryToolStripMenuItem,
            this.toolStripMenuItem3,
            this.sendCurrentSettingsToolStripMenuItem,
            this.setDefaultSettingsToolStripMenuItem,
            this.setInputModeToolStripMenuItem,
            this.setInputModeToDPLToolStripMenuItem,
            this.toolStripMenuItem8,
            this.SaveSettingsToFlashToolStripMenuItem,
            this.toolStripMenuItem4,
            this.printConfigurationToolStripMenuItem,
            this.printFormFeedToolStripMenuItem,
            this.printATestLabelToolStripMenuItem,
            this.toolStripMenuItem6,
            this.fileExplorerToolStripMenuItem,
            this.printerDemoToolStripMenuItem,
            this.printerDiagnosticToolStripMenuItem,
            this.monitorPrinterStatusToolStripMenuItem,
            this.iCMPPingToolStripMenuItem,
            this.toolStripMenuItem5,
            this.unlockPrinterFeaturesToolStripMenuItem,
            this.upgradeToolStripMenuItem,
            this.UpdatePrinterViaCopyFileMethodMenuItem,
            this.recoverPrinterToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // QueryToolStripMenuItem
            // 
            this.QueryToolStripMenuItem.Name = "QueryToolStripMenuItem";
            this.QueryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.QueryToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.QueryToolStripMenuItem.Text = "Query Printer Configuration...";
            this.QueryToolStripMenuItem.Click += new System.EventHandler(this.QueryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(301, 6);
            // 
            // sendCurrentSettingsToolStripMenuItem
            // 
            this.sendCurrentSettingsToolStripMenuItem.Name = "sendCurrentSettingsToolStripMenuItem";
            this.sendCurrentSettingsToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.sendCurrentSettingsToolStripMenuItem.Text = "Set New Values...";
            this.sendCurrentSettingsToolStripMenuItem.Click += new System.EventHandler(this.sendCurrentSettingsToolStripMenuItem_Click);
            // 
            // setDefaultSettingsToolStripMenuItem
            // 
            this.setDefaultSettingsToolStripMenuItem.Name = "setDefaultSettingsToolStripMenuItem";
            this.setDefaultSettingsToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.setDefaultSettingsToolStripMenuItem.Text = "Set Default Settings...";
            this.setDefaultSettingsToolStripMenuItem.Click += new System.EventHandler(this.setDefaultSettingsToolStripMenuItem_Click);
            // 
            // setInputModeToolStripMenuItem
            // 
            this.setInputModeToolStripMenuItem.Name = "setInputModeToolStripMenuItem";
            this.setInputModeToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.setInputModeToolStripMenuItem.Text = "Set Input Mode...";
            this.setInputModeToolStripMenuItem.Click += new System.EventHandler(this.setInputModeToolStripMenuItem_Click);
            // 
            // setInputModeToDPLToolStripMenuItem
            // 
            this.setInputModeToDPLToolStripMenuItem.Name = "setInputModeToDPLToolStripMenuItem";
            this.setInputModeToDPLToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.setInputModeToDPLToolStripMenuItem.Text = "Set Input Mode To DPL";
            this.setInputModeToDPLToolStripMenuItem.Click += new System.EventHandler(this.setInputModeToDPLToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(301, 6);
            // 
            // SaveSettingsToFlashToolStripMenuItem
            // 
            this.SaveSettingsToFlashToolStripMenuItem.Name = "SaveSettingsToFlashToolStripMenuItem";
            this.SaveSettingsToFlashToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.SaveSettingsToFlashToolStripMenuItem.Text = "Save Settings To Flash...";
            this.SaveSettingsToFlashToolStripMenuItem.Click += new System.EventHandler(this.SaveSettingsToFlashToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(301, 6);
            // 
            // printConfigurationToolStripMenuItem
            // 
            this.printConfigurationToolStripMenuItem.Name = "printConfigurationToolStripMenuItem";
            this.printConfigurationToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.printConfigurationToolStripMenuItem.Text = "Print Configuration";
            this.printConfigurationToolStripMenuItem.ToolTipText = "Print configuration of printer";
            this.printConfigurationToolStripMenuItem.Click += new System.EventHandler(this.printConfigurationToolStripMenuItem_Click);
            // 
            // printFormFeedToolStripMenuItem
            // 
            this.printFormFeedToolStripMenuItem.Name = "printFormFeedToolStripMenuItem";
            this.printFormFeedToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.printFormFeedToolStripMenuItem.Text = "Print Form Feed";
            this.printFormFeedToolStripMenuItem.ToolTipText = "Send a form feed to printer";
            this.printFormFeedToolStripMenuItem.Click += new System.EventHandler(this.printFormFeedToolStripMenuItem_Click);
            // 
            // printATestLabelToolStripMenuItem
            // 
            this.printATestLabelToolStripMenuItem.Name = "printATestLabelToolStripMenuItem";
            this.printATestLabelToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.printATestLabelToolStripMenuItem.Text = "Print a Test Label";
            this.printATestLabelToolStripMenuItem.ToolTipText = "Print a test label";
            this.printATestLabelToolStripMenuItem.Click += new System.EventHandler(this.printATestLabelToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(301, 6);
            // 
            // fileExplorerToolStripMenuItem
            // 
            this.fileExplorerToolStripMenuItem.Name = "fileExplorerToolStripMenuItem";
            this.fileExplorerToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.fileExplorerToolStripMenuItem.Text = "File Explorer...";
            this.fileExplorerToolStripMenuItem.Click += new System.EventHandler(this.fileExplorerToolStripMenuItem_Click);
            // 
            // printerDemoToolStripMenuItem
            // 
            this.printerDemoToolStripMenuItem.Name = "printerDemoToolStripMenuItem";
            this.printerDemoToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.printerDemoToolStripMenuItem.Text = "Printer Demo...";
            this.printerDemoToolStripMenuItem.Click += new System.EventHandler(this.printerDemoToolStripMenuItem_Click);
            // 
            // printerDiagnosticToolStripMenuItem
            // 
            this.printerDiagnosticToolStripMenuItem.Name = "printerDiagnosticToolStripMenuItem";
            this.printerDiagnosticToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.printerDiagnosticToolStripMenuItem.Text = "Printer Diagnostic...";
            this.printerDiagnosticToolStripMenuItem.Click += new System.EventHandler(this.printerDiagnosticToolStripMenuItem_Click);
            // 
            // monitorPrinterStatusToolStripMenuItem
            // 
            this.monitorPrinterStatusToolStripMenuItem.Name = "monitorPrinterStatusToolStripMenuItem";
            this.monitorPrinterStatusToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.M)));
            this.monitorPrinterStatusToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.monitorPrinterStatusToolStripMenuItem.Text = "Monitor Printer Status...";
            this.monitorPrinterStatusToolStripMenuItem.Click += new System.EventHandler(this.monitorPrinterStatusToolStripMenuItem_Click);
            // 
            // iCMPPingToolStripMenuItem
            // 
            this.iCMPPingToolStripMenuItem.Name = "iCMPPingToolStripMenuItem";
            this.iCMPPingToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.iCMPPingToolStripMenuItem.Text = "ICMP Ping...";
            this.iCMPPingToolStripMenuItem.Click += new System.EventHandler(this.iCMPPingToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(301, 6);
            // 
            // unlockPrinterFeaturesToolStripMenuItem
            // 
            this.unlockPrinterFeaturesToolStripMenuItem.Name = "unlockPrinterFeaturesToolStripMenuItem";
            this.unlockPrinterFeaturesToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.unlockPrinterFeaturesToolStripMenuItem.Text = "Unlock Printer Features...";
            this.unlockPrinterFeaturesToolStripMenuItem.Click += new System.EventHandler(this.unlockPrinterFeaturesToolStripMenuItem_Click);
            // 
            // upgradeToolStripMenuItem
            // 
            this.upgradeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Boot2ToolStripMenuItem,
            this.firmwareToolStripMenuItem,
            this.WIFICertificatesToolStripMenuItem});
            this.upgradeToolStripMenuItem.Name = "upgradeToolStripMenuItem";
            this.upgradeToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.upgradeToolStripMenuItem.Text = "Download File...";
            // 
            // Boot2ToolStripMenuItem
            // 
            this.Boot2ToolStripMenuItem.Name = "Boot2ToolStripMenuItem";
            this.Boot2ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.Boot2ToolStripMenuItem.Text = "Boot Files...";
            this.Boot2ToolStripMenuItem.ToolTipText = "Download Boot Files to printer..";
            this.Boot2ToolStripMenuItem.Click += new System.EventHandler(this.Boot2ToolStripMenuItem_Click);
            // 
            // firmwareToolStripMenuItem
            // 
            this.firmwareToolStripMenuItem.Name = "firmwareToolStripMenuItem";
            this.firmwareToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.firmwareToolStripMenuItem.Text = "Firmware...";
            this.firmwareToolStripMenuItem.Click += new System.EventHandler(this.firmwareToolStripMenuItem_Click);
            // 
            // WIFICertificatesToolStripMenuItem
            // 
            this.WIFICertificatesToolStripMenuItem.Name = "WIFICertificatesToolStripMenuItem";
            this.WIFICertificatesToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.WIFICertificatesToolStripMenuItem.Text = "WIFI Certificates...";
            this.WIFICertificatesToolStripMenuItem.Click += new System.EventHandler(this.WIFICertificatesToolStripMenuItem_Click);
            // 
            // UpdatePrinterViaCopyFileMethodMenuItem
            // 
            this.UpdatePrinterViaCopyFileMethodMenuItem.Name = "UpdatePrinterViaCopyFileMethodMenuItem";
            this.UpdatePrinterViaCopyFileMethodMenuItem.Size = new System.Drawing.Size(304, 26);
            this.UpdatePrinterViaCopyFileMethodMenuItem.Text = "Update Printer via File Streaming Method...";
            this.UpdatePrinterViaCopyFileMethodMenuItem.ToolTipText = "Update the printer by sending the Binary Files (Boot1, Boot2, and/or Firmware) t" +
    "o printer via copying entired content of files, as is, to printer.";
            this.UpdatePrinterViaCopyFileMethodMenuItem.Click += new System.EventHandler(this.UpdatePrinterViaCopyFileMethod_Click);
            // 
            // recoverPrinterToolStripMenuItem
            // 
            this.recoverPrinterToolStripMenuItem.Image = global::BellaNia.Properties.Resources.Detecting1;
            this.recoverPrinterToolStripMenuItem.Name = "recoverPrinterToolStripMenuItem";
            this.recoverPrinterToolStripMenuItem.Size = new System.Drawing.Size(304, 26);
            this.recoverPrinterToolStripMenuItem.Text = "Printer Recovery...";
            this.recoverPrinterToolStripMenuItem.ToolTipText = "Recover printer by force printer in the boot 0 mode  and send a selected boot 1 f" +
    "ile to printer.";
            this.recoverPrinterToolStripMenuItem.Click += new System.EventHandler(this.recoverPrinterToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutBoxToolStripMenuItem,
            this.exportDPLObjectToolStripMenuItem,
            this.uSBTestingToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutBoxToolStripMenuItem
            // 
            this.aboutBoxToolStripMenuItem.Name = "aboutBoxToolStripMenuItem";
            this.aboutBoxToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.aboutBoxToolStripMenuItem.Text = "About...";
            this.aboutBoxToolStripMenuItem.ToolTipText = "About...";
            this.aboutBoxToolStripMenuItem.Click += new System.EventHandler(this.aboutBoxToolStripMenuItem_Click);
            // 
            // exportDPLObjectToolStripMenuItem
            // 
            this.exportDPLObjectToolStripMenuItem.Name = "exportDPLObjectToolStripMenuItem";
            this.exportDPLObjectToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.exportDPLObjectToolStripMenuItem.Text = "Export DPL object...";
            this.exportDPLObjectToolStripMenuItem.Visible = false;
            this.exportDPLObjectToolStripMenuItem.Click += new System.EventHandler(this.exportDPLObjectToolStripMenuItem_Click);
            // 
            // uSBTestingToolStripMenuItem
            // 
            this.uSBTestingToolStripMenuItem.Name = "uSBTestingToolStripMenuItem";
            this.uSBTestingToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.uSBTestingToolStripMenuItem.Text = "USB Testing";
            this.uSBTestingToolStripMenuItem.Visible = false;
            this.uSBTestingToolStripMenuItem.Click += new System.EventHandler(this.uSBTestingToolStripMenuItem_Click);
            // 
            // statusStripBRIBERIO
            // 
            this.statusStripBRIBERIO.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStripBRIBERIO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelBRIBERIO,
            this.toolStripStatusLabelCommunication});
            this.statusStripBRIBERIO.Location = new System.Drawing.Point(0, 768);
            this.statusStripBRIBERIO.Name = "statusStripBRIBERIO";
            this.statusStripBRIBERIO.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStripBRIBERIO.Size = new System.Drawing.Size(1090, 24);
            this.statusStripBRIBERIO.TabIndex = 1;
            this.statusStripBRIBERIO.Text = "statusStrip1";
            // 
            // toolStripStatusLabelBRIBERIO
            // 
            this.toolStripStatusLabelBRIBERIO.Name = "toolStripStatusLabelBRIBERIO";
            this.toolStripStatusLabelBRIBERIO.Size = new System.Drawing.Size(975, 19);
            this.toolStripStatusLabelBRIBERIO.Spring = true;
            this.toolStripStatusLabelBRIBERIO.Text = "Ready...";
            this.toolStripStatusLabelBRIBERIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelCommunication
            // 
            this.toolStripStatusLabelCommunication.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabelCommunication.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabelCommunication.Name = "toolStripStatusLabelCommunication";
            this.toolStripStatusLabelCommunication.Size = new System.Drawing.Size(98, 19);
            this.toolStripStatusLabelCommunication.Text = "Communication";
            // 
            // toolStripBRIBERIO
            // 
            this.toolStripBRIBERIO.ImageScalingSize = new System.Drawing.Size(15, 15);
            this.toolStripBRIBERIO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSaveAs,
            this.toolStripSeparator1,
            this.toolStripButtonRS232,
            this.toolStripButtonTCPIP,
            this.toolStripSeparator8,
            this.toolStripComboBoxCommunicationMethod,
            this.DetectAvailablePrintersToolStripButton,
            this.toolStripSeparator2,
            this.toolStripButtonQuery,
            this.toolStripSeparator3,
            this.toolStripButtonSendCurrentSetting,
            this.toolStripButtonSetDefaultSetting,
            this.toolStripButtonSetInputMode,
            this.DPLModeToolStripButton,
            this.toolStripButtonUnlockPrinterFeatures,
            this.toolStripSeparator7,
            this.SaveSettingsToFlashToolStripButton,
            this.toolStripSeparator4,
            this.toolStripButtonPrintConfiguration,
            this.toolStripButtonPrintFormFeed,
            this.toolStripButtonPrintATestLabel,
            this.toolStripSeparator5,
            this.toolStripButtonFileExplorer,
            this.toolStripButtonPrinterDemo,
            this.toolStripButtonPrinterDiagnostic,
            this.MonitorPrinterStatusToolStripButton,
            this.toolStripSeparator6,
            this.toolStripRadioPowerStateButton,
            this.toolStripRadioPowerStateLabel,
            this.toolStripSeparator9,
            this.ResetToolStripButton});
            this.toolStripBRIBERIO.Location = new System.Drawing.Point(0, 24);
            this.toolStripBRIBERIO.Name = "toolStripBRIBERIO";
            this.toolStripBRIBERIO.Size = new System.Drawing.Size(1090, 25);
            this.toolStripBRIBERIO.TabIndex = 2;
            this.toolStripBRIBERIO.Text = "toolStrip1";
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpen.Text = "Open...";
            this.toolStripButtonOpen.ToolTipText = "Open a configuration file...";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripButtonSaveAs
            // 
            this.toolStripButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveAs.Image")));
            this.toolStripButtonSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAs.Name = "toolStripButtonSaveAs";
            this.toolStripButtonSaveAs.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveAs.Text = "Save As...";
            this.toolStripButtonSaveAs.ToolTipText = "Save configuration to a file...";
            this.toolStripButtonSaveAs.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonRS232
            // 
            this.toolStripButtonRS232.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRS232.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRS232.Image")));
            this.toolStripButtonRS232.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRS232.Name = "toolStripButtonRS232";
            this.toolStripButtonRS232.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRS232.Text = "RS232...";
            this.toolStripButtonRS232.ToolTipText = "RS232 configuration...";
            this.toolStripButtonRS232.Click += new System.EventHandler(this.rS232ToolStripMenuItem_Click);
            // 
            // toolStripButtonTCPIP
            // 
            this.toolStripButtonTCPIP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTCPIP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTCPIP.Image")));
            this.toolStripButtonTCPIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTCPIP.Name = "toolStripButtonTCPIP";
            this.toolStripButtonTCPIP.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTCPIP.Text = "TCP/IP...";
            this.toolStripButtonTCPIP.ToolTipText = "TCP/IP configuration.";
            this.toolStripButtonTCPIP.Click += new System.EventHandler(this.TCPIPToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboBoxCommunicationMethod
            // 
            this.toolStripComboBoxCommunicationMethod.AutoSize = false;
            this.toolStripComboBoxCommunicationMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxCommunicationMethod.DropDownWidth = 300;
            this.toolStripComboBoxCommunicationMethod.Name = "toolStripComboBoxCommunicationMethod";
            this.toolStripComboBoxCommunicationMethod.Size = new System.Drawing.Size(300, 23);
            this.toolStripComboBoxCommunicationMethod.ToolTipText = "Select a communication method.";
            this.toolStripComboBoxCommunicationMethod.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxCommunicationMethod_SelectedIndexChanged);
            // 
            // DetectAvailablePrintersToolStripButton
            // 
            this.DetectAvailablePrintersToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DetectAvailablePrintersToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("DetectAvailablePrintersToolStripButton.Image")));
            this.DetectAvailablePrintersToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DetectAvailablePrintersToolStripButton.Name = "DetectAvailablePrintersToolStripButton";
            this.DetectAvailablePrintersToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.DetectAvailablePrintersToolStripButton.Text = "toolStripButton1";
            this.DetectAvailablePrintersToolStripButton.ToolTipText = "Detect attaching USB and Parallel printers with installed printer driver.";
            this.DetectAvailablePrintersToolStripButton.Visible = false;
            this.DetectAvailablePrintersToolStripButton.Click += new System.EventHandler(this.DetectAvailablePrintersToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonQuery
            // 
            this.toolStripButtonQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonQuery.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQuery.Image")));
            this.toolStripButtonQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQuery.Name = "toolStripButtonQuery";
            this.toolStripButtonQuery.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonQuery.Text = "Query...";
            this.toolStripButtonQuery.ToolTipText = "Query printer...";
            this.toolStripButtonQuery.Click += new System.EventHandler(this.QueryToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSendCurrentSetting
            // 
            this.toolStripButtonSendCurrentSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSendCurrentSetting.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSendCurrentSetting.Image")));
            this.toolStripButtonSendCurrentSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSendCurrentSetting.Name = "toolStripButtonSendCurrentSetting";
            this.toolStripButtonSendCurrentSetting.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSendCurrentSetting.Text = "Set current settings";
            this.toolStripButtonSendCurrentSetting.ToolTipText = "Set all settings to printer...";
            this.toolStripButtonSendCurrentSetting.Click += new System.EventHandler(this.sendCurrentSettingsToolStripMenuItem_Click);
            // 
            // toolStripButtonSetDefaultSetting
            // 
            this.toolStripButtonSetDefaultSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSetDefaultSetting.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSetDefaultSetting.Image")));
            this.toolStripButtonSetDefaultSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetDefaultSetting.Name = "toolStripButtonSetDefaultSetting";
            this.toolStripButtonSetDefaultSetting.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSetDefaultSetting.Text = "Set default settings";
            this.toolStripButtonSetDefaultSetting.ToolTipText = "Set default settings for printer.";
            this.toolStripButtonSetDefaultSetting.Click += new System.EventHandler(this.setDefaultSettingsToolStripMenuItem_Click);
            // 
            // toolStripButtonSetInputMode
            // 
            this.toolStripButtonSetInputMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSetInputMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSetInputMode.Image")));
            this.toolStripButtonSetInputMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetInputMode.Name = "toolStripButtonSetInputMode";
            this.toolStripButtonSetInputMode.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSetInputMode.Text = "Set Input Mode";
            this.toolStripButtonSetInputMode.ToolTipText = "Set Input Mode For Printer such as Auto, DPL, CPCL, or etc...";
            this.toolStripButtonSetInputMode.Click += new System.EventHandler(this.setInputModeToolStripMenuItem_Click);
            // 
            // DPLModeToolStripButton
            // 
            this.DPLModeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DPLModeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("DPLModeToolStripButton.Image")));
            this.DPLModeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DPLModeToolStripButton.Name = "DPLModeToolStripButton";
            this.DPLModeToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.DPLModeToolStripButton.Text = "toolStripButton1";
            this.DPLModeToolStripButton.Click += new System.EventHandler(this.DPLModeToolStripButton_Click);
            // 
            // toolStripButtonUnlockPrinterFeatures
            // 
            this.toolStripButtonUnlockPrinterFeatures.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUnlockPrinterFeatures.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUnlockPrinterFeatures.Image")));
            this.toolStripButtonUnlockPrinterFeatures.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUnlockPrinterFeatures.Name = "toolStripButtonUnlockPrinterFeatures";
            this.toolStripButtonUnlockPrinterFeatures.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUnlockPrinterFeatures.Text = "toolStripButton1";
            this.toolStripButtonUnlockPrinterFeatures.Click += new System.EventHandler(this.unlockPrinterFeaturesToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // SaveSettingsToFlashToolStripButton
            // 
            this.SaveSettingsToFlashToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveSettingsToFlashToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveSettingsToFlashToolStripButton.Image")));
            this.SaveSettingsToFlashToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveSettingsToFlashToolStripButton.Name = "SaveSettingsToFlashToolStripButton";
            this.SaveSettingsToFlashToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.SaveSettingsToFlashToolStripButton.Text = "Save Settings To Flash";
            this.SaveSettingsToFlashToolStripButton.ToolTipText = "Save Current Printer Settings To File In Flash Memory.";
            this.SaveSettingsToFlashToolStripButton.Click += new System.EventHandler(this.SaveSettingsToFlashToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonPrintConfiguration
            // 
            this.toolStripButtonPrintConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrintConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrintConfiguration.Image")));
            this.toolStripButtonPrintConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintConfiguration.Name = "toolStripButtonPrintConfiguration";
            this.toolStripButtonPrintConfiguration.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrintConfiguration.Text = "Print configuration";
            this.toolStripButtonPrintConfiguration.ToolTipText = "Print configuration information.";
            this.toolStripButtonPrintConfiguration.Click += new System.EventHandler(this.printConfigurationToolStripMenuItem_Click);
            // 
            // toolStripButtonPrintFormFeed
            // 
            this.toolStripButtonPrintFormFeed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrintFormFeed.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrintFormFeed.Image")));
            this.toolStripButtonPrintFormFeed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintFormFeed.Name = "toolStripButtonPrintFormFeed";
            this.toolStripButtonPrintFormFeed.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrintFormFeed.Text = "Form Feed";
            this.toolStripButtonPrintFormFeed.ToolTipText = "Request printer to perform Form Feed.";
            this.toolStripButtonPrintFormFeed.Click += new System.EventHandler(this.printFormFeedToolStripMenuItem_Click);
            // 
            // toolStripButtonPrintATestLabel
            // 
            this.toolStripButtonPrintATestLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrintATestLabel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrintATestLabel.Image")));
            this.toolStripButtonPrintATestLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintATestLabel.Name = "toolStripButtonPrintATestLabel";
            this.toolStripButtonPrintATestLabel.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrintATestLabel.Text = "Print a test label";
            this.toolStripButtonPrintATestLabel.ToolTipText = "Print a built-in test label.";
            this.toolStripButtonPrintATestLabel.Click += new System.EventHandler(this.printATestLabelToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonFileExplorer
            // 
            this.toolStripButtonFileExplorer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFileExplorer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileExplorer.Image")));
            this.toolStripButtonFileExplorer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileExplorer.Name = "toolStripButtonFileExplorer";
            this.toolStripButtonFileExplorer.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFileExplorer.Text = "File Explorer";
            this.toolStripButtonFileExplorer.Click += new System.EventHandler(this.fileExplorerToolStripMenuItem_Click);
            // 
            // toolStripButtonPrinterDemo
            // 
            this.toolStripButtonPrinterDemo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrinterDemo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrinterDemo.Image")));
            this.toolStripButtonPrinterDemo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrinterDemo.Name = "toolStripButtonPrinterDemo";
            this.toolStripButtonPrinterDemo.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrinterDemo.Text = "Printer Demo...";
            this.toolStripButtonPrinterDemo.Click += new System.EventHandler(this.printerDemoToolStripMenuItem_Click);
            // 
            // toolStripButtonPrinterDiagnostic
            // 
            this.toolStripButtonPrinterDiagnostic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrinterDiagnostic.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrinterDiagnostic.Image")));
            this.toolStripButtonPrinterDiagnostic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrinterDiagnostic.Name = "toolStripButtonPrinterDiagnostic";
            this.toolStripButtonPrinterDiagnostic.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrinterDiagnostic.Text = "Printer Diagnostic...";
            this.toolStripButtonPrinterDiagnostic.Click += new System.EventHandler(this.printerDiagnosticToolStripMenuItem_Click);
            // 
            // MonitorPrinterStatusToolStripButton
            // 
            this.MonitorPrinterStatusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MonitorPrinterStatusToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("MonitorPrinterStatusToolStripButton.Image")));
            this.MonitorPrinterStatusToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MonitorPrinterStatusToolStripButton.Name = "MonitorPrinterStatusToolStripButton";
            this.MonitorPrinterStatusToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.MonitorPrinterStatusToolStripButton.Text = "Monitor Printer Status.";
            this.MonitorPrinterStatusToolStripButton.Click += new System.EventHandler(this.monitorPrinterStatusToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripRadioPowerStateButton
            // 
            this.toolStripRadioPowerStateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRadioPowerStateButton.Image = global::BellaNia.Properties.Resources.wifi_off;
            this.toolStripRadioPowerStateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRadioPowerStateButton.Name = "toolStripRadioPowerStateButton";
            this.toolStripRadioPowerStateButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripRadioPowerStateButton.Text = "toolStripRadioPowerStateButton";
            this.toolStripRadioPowerStateButton.ToolTipText = "Turn Radio Power On or Off";
            this.toolStripRadioPowerStateButton.Click += new System.EventHandler(this.toolStripRadioPowerStateButton_Click);
            // 
            // toolStripRadioPowerStateLabel
            // 
            this.toolStripRadioPowerStateLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRadioPowerStateLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.toolStripRadioPowerStateLabel.Name = "toolStripRadioPowerStateLabel";
            this.toolStripRadioPowerStateLabel.Size = new System.Drawing.Size(92, 22);
            this.toolStripRadioPowerStateLabel.Text = "Radio Power Off";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // ResetToolStripButton
            // 
            this.ResetToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ResetToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ResetToolStripButton.Image")));
            this.ResetToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResetToolStripButton.Name = "ResetToolStripButton";
            this.ResetToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ResetToolStripButton.Text = "Reset Printer";
            this.ResetToolStripButton.Click += new System.EventHandler(this.ResetToolStripButton_Click);
            // 
            // imageListForMenuAndToolStrip
            // 
            this.imageListForMenuAndToolStrip.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForMenuAndToolStrip.ImageStream")));
            this.imageListForMenuAndToolStrip.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForMenuAndToolStrip.Images.SetKeyName(0, "open");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(1, "save");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(2, BRIBERIO_TREEVIEW_RS232_NAME);
            this.imageListForMenuAndToolStrip.Images.SetKeyName(3, "NetworkSettings");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(4, "QueryPrinter");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(5, "SetCurrentSetting");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(6, "SetDefaultSettings");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(7, "PrintConfiguration");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(8, "FormFeed");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(9, "printer_a_test_label.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(10, "PrintAFile");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(11, "AboutDO.ico");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(12, "firmware.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(13, "Boot2.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(14, "diagnostic.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(15, "FlashFile.ico");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(16, "FlashFile.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(17, "Boot1Download.ico");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(18, "edit.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(19, "MonitorPrinterStatus.ico");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(20, "ping.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(21, "power.ico");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(22, "NETira_CT.ico");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(23, "input_mode.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(24, "Certificate.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(25, "PrivateKey.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(26, "unlock.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(27, "system-settings.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(28, "default_input_mode.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(29, "folder.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(30, "open.png");
            this.imageListForMenuAndToolStrip.Images.SetKeyName(31, "Detecting.ico");
            // 
            // splitContainerBRIBERIO
            // 
            this.splitContainerBRIBERIO.AccessibleName = "splitContainerBRIBERIO";
            this.splitContainerBRIBERIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerBRIBERIO.Location = new System.Drawing.Point(0, 49);
            this.splitContainerBRIBERIO.Name = "splitContainerBRIBERIO";
            // 
            // splitContainerBRIBERIO.Panel1
            // 
            this.splitContainerBRIBERIO.Panel1.Controls.Add(this.splitContainerForConfigureTree);
            // 
            // splitContainerBRIBERIO.Panel2
            // 
            this.splitContainerBRIBERIO.Panel2.Controls.Add(this.ComponentMessageLabel);
            this.splitContainerBRIBERIO.Panel2.Controls.Add(this.lblDataGridCurrentView);
            this.splitContainerBRIBERIO.Panel2.Controls.Add(this.btnSend);
            this.splitContainerBRIBERIO.Panel2.Controls.Add(this.panelForDataView);
            this.splitContainerBRIBERIO.Size = new System.Drawing.Size(1090, 719);
            this.splitContainerBRIBERIO.SplitterDistance = 246;
            this.splitContainerBRIBERIO.SplitterWidth = 5;
            this.splitContainerBRIBERIO.TabIndex = 3;
            // 
            // splitContainerForConfigureTree
            // 
            this.splitContainerForConfigureTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerForConfigureTree.Location = new System.Drawing.Point(0, 0);
            this.splitContainerForConfigureTree.Name = "splitContainerForConfigureTree";
            this.splitContainerForConfigureTree.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerForConfigureTree.Panel1
            // 
            this.splitContainerForConfigureTree.Panel1.Controls.Add(this.label1);
            this.splitContainerForConfigureTree.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainerForConfigureTree.Panel2
            // 
            this.splitContainerForConfigureTree.Panel2.AllowDrop = true;
            this.splitContainerForConfigureTree.Panel2.Controls.Add(this.pictureBoxPrinter);
            this.splitContainerForConfigureTree.Panel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.splitContainerForConfigureTree_Panel2_DragDrop);
            this.splitContainerForConfigureTree.Panel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.splitContainerForConfigureTree_Panel2_DragEnter);
            this.splitContainerForConfigureTree.Size = new System.Drawing.Size(246, 719);
            this.splitContainerForConfigureTree.SplitterDistance = 457;
            this.splitContainerForConfigureTree.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Printer Component";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.treeViewBRIBERIO);
            this.panel1.Location = new System.Drawing.Point(5, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 427);
            this.panel1.TabIndex = 0;
            // 
            // treeViewBRIBERIO
            // 
            this.treeViewBRIBERIO.AccessibleName = "treeViewBRIBERIO";
            this.treeViewBRIBERIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewBRIBERIO.ImageIndex = 88;
            this.treeViewBRIBERIO.ImageList = this.imageListForBRIBERIOTreeView;
            this.treeViewBRIBERIO.Location = new System.Drawing.Point(0, 0);
            this.treeViewBRIBERIO.Name = "treeViewBRIBERIO";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = BRIBERIO_TREEVIEW_MEDIA_LABEL_NAME;
            treeNode1.SelectedImageIndex = 2;
            treeNode1.Text = "Media Label Settings";
            treeNode2.ImageIndex = 3;
            treeNode2.Name = BRIBERIO_TREEVIEW_MEMORY_NAME;
            treeNode2.SelectedImageIndex = 4;
            treeNode2.Text = "Memory Modules";
            treeNode3.ImageIndex = 5;
            treeNode3.Name = BRIBERIO_TREEVIEW_CONTROL_NAME;
            treeNode3.SelectedImageIndex = 6;
            treeNode3.Text = "Print Control";
            treeNode4.ImageIndex = 7;
            treeNode4.Name = BRIBERIO_TREEVIEW_SYSTEM_NAME;
            treeNode4.SelectedImageIndex = 8;
            treeNode4.Text = "System Settings";
            treeNode5.ImageIndex = 9;
            treeNode5.Name = BRIBERIO_TREEVIEW_SENSOR_NAME;
            treeNode5.SelectedImageIndex = 10;
            treeNode5.Text = "Sensor Calibration";
            treeNode6.ImageIndex = 11;
            treeNode6.Name = BRIBERIO_TREEVIEW_FONTS_NAME;
            treeNode6.SelectedImageIndex = 12;
            treeNode6.Text = BRIBERIO_TREEVIEW_FONTS_NAME;
            treeNode7.ImageIndex = 13;
            treeNode7.Name = "GraphicsImages";
            treeNode7.SelectedImageIndex = 14;
            treeNode7.Text = "Graphics Images";
            treeNode8.ImageIndex = 15;
            treeNode8.Name = "Firmware";
            treeNode8.SelectedImageIndex = 16;
            treeNode8.Text = "Firmware";
            treeNode9.ImageIndex = 17;
            treeNode9.Name = BRIBERIO_TREEVIEW_RS232_NAME;
            treeNode9.SelectedImageIndex = 18;
            treeNode9.Text = BRIBERIO_TREEVIEW_RS232_NAME;
            treeNode10.ImageIndex = 19;
            treeNode10.Name = "NetworkSettings";
            treeNode10.SelectedImageIndex = 20;
            treeNode10.Text = "Network Settings";
            treeNode11.ImageIndex = 21;
            treeNode11.Name = "WLANSettings";
            treeNode11.SelectedImageIndex = 22;
            treeNode11.Text = "WLAN Settings";
            treeNode12.ImageIndex = 23;
            treeNode12.Name = BRIBERIO_TREEVIEW_BLUETOOTH_NAME;
            treeNode12.SelectedImageIndex = 24;
            treeNode12.Text = BRIBERIO_TREEVIEW_BLUETOOTH_NAME;
            treeNode13.ImageIndex = 25;
            treeNode13.Name = "DiagnosticTestings";
            treeNode13.SelectedImageIndex = 26;
            treeNode13.Text = "Diagnostic Testings";
            treeNode14.ImageIndex = 27;
            treeNode14.Name = "Node0";
            treeNode14.SelectedImageIndex = 28;
            treeNode14.Text = "Printer Demo";
            treeNode15.ImageIndex = 88;
            treeNode15.Name = "RLP2010";
            treeNode15.SelectedImageIndex = 0;
            treeNode15.Text = "RLP2010";
            this.treeViewBRIBERIO.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode15});
            this.treeViewBRIBERIO.SelectedImageIndex = 88;
            this.treeViewBRIBERIO.Size = new System.Drawing.Size(238, 427);
            this.treeViewBRIBERIO.TabIndex = 0;
            this.treeViewBRIBERIO.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBRIBERIO_BeforeSelect);
            this.treeViewBRIBERIO.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewBRIBERIO_AfterSelect);
            // 
            // imageListForBRIBERIOTreeView
            // 
            this.imageListForBRIBERIOTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForBRIBERIOTreeView.ImageStream")));
            this.imageListForBRIBERIOTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(0, "BRIBERIO.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(1, "media.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(2, "media_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(3, "memory-modules.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(4, "memory-modules_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(5, "print-control.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(6, "print-control_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(7, "system-settings.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(8, "system-settings_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(9, "sensor-calibration.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(10, "sensor-calibration_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(11, "misc");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(12, "misc_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(13, "font.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(14, "font_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(15, "images.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(16, "images_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(17, "RS232.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(18, "RS232_2.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(19, "network-settings.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(20, "network-settings_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(21, "WLAN.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(22, "WLAN_2.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(23, "bluetooth.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(24, "bluetooth_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(25, "diagnostic.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(26, "diagnostic_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(27, "printer_a_test_label.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(28, "printer_a_test_label_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(29, "Denali-T1");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(30, "Denali-T1_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(31, "H-Class");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(32, "H-Class_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(33, "E-Class");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(34, "E-Class_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(35, "DO.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(36, "Denali-T2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(37, "Denali-T2_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(38, "AvaEnabler.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(39, "AvaEnablerSelected.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(40, "EIII_Pro");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(41, "EIII_Pro_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(42, "WirelessUpdate_1.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(43, "WirelessUpdate_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(44, "wireless-network-settings.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(45, "wireless-network-settings_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(46, "general-network-settings.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(47, "general-network-settings_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(48, "I-Class");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(49, "I-Class_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(50, "stored-labels.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(51, "stored-labels-2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(52, "MenuLanguageFile.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(53, "MenuLanguageFile_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(54, "EIII_Pro_Plus");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(55, "EIII_Pro_Plus_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(56, "RL3.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(57, "RL3.ico_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(58, "EIII_Basic.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(59, "EIII_Basic.ico_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(60, "EIII_Advance.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(61, "EIII_Advance.ico_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(62, "A_Class_Mark_II.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(63, "A_Class_Mark_II.ico_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(64, "M_Class_Mark_II.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(65, "M_Class_Mark_II.ico_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(66, "S_Class");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(67, "S_Class_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(68, "print_head.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(69, "print_head_2.png");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(70, "M_Class_Mark_III.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(71, "M_Class_Mark_III.ico_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(72, "battery.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(73, "battery_2.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(74, "airwatch.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(75, "airwatch_sel.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(76, "RR2e_220x200");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(77, "LP3e_220x293");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(78, "RR3e_220x200");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(79, "RR4e_220x200");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(80, "LP3e_220x293_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(81, "RR2e_220x200_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(82, "RR3e_220x200_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(83, "RR4e_220x200_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(84, "MP_Compact_M3.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(85, "MP_Compact_M3.ico_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(86, "MP_Nova_M2.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(87, "MP_Nova_M2.ico_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(88, "Honeywell-logo-2015_RGB_Red-lg.jpg");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(89, "SAV4_220x200");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(90, "SAV4_220x200_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(91, "SAV2_220x220");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(92, "SAV3_220x220");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(93, "SAV2_220x220_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(94, "SAV3_220x220_2");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(95, "HCC.ico");
            this.imageListForBRIBERIOTreeView.Images.SetKeyName(96, "HCC_sel.ico");
            // 
            // pictureBoxPrinter
            // 
            this.pictureBoxPrinter.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pictureBoxPrinter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPrinter.ErrorImage = global::BellaNia.Properties.Resources.Honeywell_logo_2015_RGB_Red_lg;
            this.pictureBoxPrinter.Image = global::BellaNia.Properties.Resources.Honeywell_logo_2015_RGB_Red_lg;
            this.pictureBoxPrinter.InitialImage = global::BellaNia.Properties.Resources.Honeywell_logo_2015_RGB_Red_lg;
            this.pictureBoxPrinter.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPrinter.Name = "pictureBoxPrinter";
            this.pictureBoxPrinter.Size = new System.Drawing.Size(246, 258);
            this.pictureBoxPrinter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPrinter.TabIndex = 0;
            this.pictureBoxPrinter.TabStop = false;
            // 
            // ComponentMessageLabel
            // 
            this.ComponentMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ComponentMessageLabel.AutoSize = true;
            this.ComponentMessageLabel.Location = new System.Drawing.Point(6, 700);
            this.ComponentMessageLabel.Name = "ComponentMessageLabel";
            this.ComponentMessageLabel.Size = new System.Drawing.Size(126, 15);
            this.ComponentMessageLabel.TabIndex = 4;
            this.ComponentMessageLabel.Text = "Component Message";
            // 
            // lblDataGridCurrentView
            // 
            this.lblDataGridCurrentView.AutoSize = true;
            this.lblDataGridCurrentView.Location = new System.Drawing.Point(3, 9);
            this.lblDataGridCurrentView.Name = "lblDataGridCurrentView";
            this.lblDataGridCurrentView.Size = new System.Drawing.Size(68, 15);
            this.lblDataGridCurrentView.TabIndex = 3;
            this.lblDataGridCurrentView.Text = "Detail Data";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Enabled = false;
            this.btnSend.Image = global::BellaNia.Properties.Resources.printer_a_test_label;
            this.btnSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend.Location = new System.Drawing.Point(740, 27);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(87, 27);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // panelForDataView
            // 
            this.panelForDataView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelForDataView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelForDataView.Controls.Add(this.dataGridViewDOPC);
            this.panelForDataView.Controls.Add(this.checkBoxSelectAll);
            this.panelForDataView.Location = new System.Drawing.Point(3, 27);
            this.panelForDataView.Name = "panelForDataView";
            this.panelForDataView.Size = new System.Drawing.Size(729, 669);
            this.panelForDataView.TabIndex = 0;
            // 
            // dataGridViewDOPC
            // 
            this.dataGridViewDOPC.AllowUserToAddRows = false;
            this.dataGridViewDOPC.AllowUserToDeleteRows = false;
            this.dataGridViewDOPC.AllowUserToOrderColumns = true;
            this.dataGridViewDOPC.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.dataGridViewDOPC.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDOPC.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDOPC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDOPC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDOPC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridViewDOPC.Location = new System.Drawing.Point(63, 21);
            this.dataGridViewDOPC.Name = "dataGridViewDOPC";
            this.dataGridViewDOPC.Size = new System.Drawing.Size(629, 335);
            this.dataGridViewDOPC.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Image = global::BellaNia.Properties.Resources.DO;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSelectAll.AutoSize = true;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(3, 642);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(75, 19);
            this.checkBoxSelectAll.TabIndex = 2;
            this.checkBoxSelectAll.Text = "Select All";
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            // 
            // BRIBERIOSerialPort
            // 
            this.BRIBERIOSerialPort.ReadBufferSize = 16384;
            this.BRIBERIOSerialPort.ReadTimeout = 1000;
            this.BRIBERIOSerialPort.WriteBufferSize = 32768;
            this.BRIBERIOSerialPort.WriteTimeout = 4000;
            // 
            // openFileDialogBRIBERIO
            // 
            this.openFileDialogBRIBERIO.FileName = "Open";
            this.openFileDialogBRIBERIO.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogBRIBERIO_FileOk);
            // 
            // QueryBackgroundWorker
            // 
            this.QueryBackgroundWorker.WorkerReportsProgress = true;
            this.QueryBackgroundWorker.WorkerSupportsCancellation = true;
            this.QueryBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.QueryBackgroundWorker_DoWork);
            this.QueryBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.QueryBackgroundWorker_ProgressChanged);
            this.QueryBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.QueryBackgroundWorker_RunWorkerCompleted);
            // 
            // SendBackgroundWorker
            // 
            this.SendBackgroundWorker.WorkerReportsProgress = true;
            this.SendBackgroundWorker.WorkerSupportsCancellation = true;
            this.SendBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SendBackgroundWorker_DoWork);
            this.SendBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.SendBackgroundWorker_ProgressChanged);
            this.SendBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SendBackgroundWorker_RunWorkerCompleted);
            // 
            // BRIBERIOSaveFileDialog
            // 
            this.BRIBERIOSaveFileDialog.DefaultExt = "cfg";
            this.BRIBERIOSaveFileDialog.Filter = "Config File|*.cfg|All Files|*.*";
            this.BRIBERIOSaveFileDialog.Title = "Select/Enter a configuration file";
            // 
            // SetInputBackGroundWorker
            // 
            this.SetInputBackGroundWorker.WorkerReportsProgress = true;
            this.SetInputBackGroundWorker.WorkerSupportsCancellation = true;
            this.SetInputBackGroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SetInputBackGroundWorker_DoWork);
            this.SetInputBackGroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.SetInputBackGroundWorker_ProgressChanged);
            this.SetInputBackGroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SetInputBackGroundWorker_RunWorkerCompleted);
            // 
            // DectectAttachedPrintersBackgroundWorker
            // 
            this.DectectAttachedPrintersBackgroundWorker.WorkerReportsProgress = true;
            this.DectectAttachedPrintersBackgroundWorker.WorkerSupportsCancellation = true;
            this.DectectAttachedPrintersBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DectectAttachedPrintersBackgroundWorker_DoWork);
            this.DectectAttachedPrintersBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DectectAttachedPrintersBackgroundWorker_ProgressChanged);
            this.DectectAttachedPrintersBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DectectAttachedPrintersBackgroundWorker_RunWorkerCompleted);
            // 
            // SetRadioPowerStateBackgroundWorker
            // 
            this.SetRadioPowerStateBackgroundWorker.WorkerReportsProgress = true;
            this.SetRadioPowerStateBackgroundWorker.WorkerSupportsCancellation = true;
            this.SetRadioPowerStateBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SetRadioPowerStateBackgroundWorker_DoWork);
            this.SetRadioPowerStateBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.SetRadioPowerStateBackgroundWorker_ProgressChanged);
            this.SetRadioPowerStateBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SetRadioPowerStateBackgroundWorker_RunWorkerCompleted);
            // 
            // BRIBERIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 792);
            this.Controls.Add(this.splitContainerBRIBERIO);
            this.Controls.Add(this.toolStripBRIBERIO);
            this.Controls.Add(this.statusStripBRIBERIO);
            this.Controls.Add(this.msBRIBERIO);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msBRIBERIO;
            this.MinimumSize = new System.Drawing.Size(936, 529);
            this.Name = "BRIBERIO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NETira Configuration Tool";
            this.Load += new System.EventHandler(this.BRIBERIO_Load);
            this.msBRIBERIO.ResumeLayout(false);
            this.msBRIBERIO.PerformLayout();
            this.statusStripBRIBERIO.ResumeLayout(false);
            this.statusStripBRIBERIO.PerformLayout();
            this.toolStripBRIBERIO.ResumeLayout(false);
            this.toolStripBRIBERIO.PerformLayout();
            this.splitContainerBRIBERIO.Panel1.ResumeLayout(false);
            this.splitContainerBRIBERIO.Panel2.ResumeLayout(false);
            this.splitContainerBRIBERIO.Panel2.PerformLayout();
            this.splitContainerBRIBERIO.ResumeLayout(false);
            this.splitContainerForConfigureTree.Panel1.ResumeLayout(false);
            this.splitContainerForConfigureTree.Panel1.PerformLayout();
            this.splitContainerForConfigureTree.Panel2.ResumeLayout(false);
            this.splitContainerForConfigureTree.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinter)).EndInit();
            this.panelForDataView.ResumeLayout(false);
            this.panelForDataView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDOPC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
