/*
 * Builds the printer-configuration tree nodes for media label, memory modules, miscellaneous,
 * network, RS232 and sensor calibration, each wrapping a user control that is added to the node's
 * panel. Every node follows the same cycle from its base class: the constructor attaches the
 * control and calls InitUIComponent to build grid columns, populateData fills the grids from
 * hashtables on the DPL printer object, updateData writes edits back, and BuildConfigurationCmd
 * turns the grids into a command string. The network and RS232 nodes also override the
 * background-worker send handler. That handler opens a channel, sends the command, waits for and
 * parses the printer's reply, and always closes the channel. The memory-modules node also rebuilds
 * the shared language list and repopulates the SystemSettings node so its language choices match
 * the files found on the printer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Xml.Serialization;


using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Tree node that shows the media-label settings of the printer in one standard grid and builds
    /// its configuration command from that grid.
    /// </summary>
    public class BRIBERIOPrinterMediaLabelSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor attaches it
        /// and passes it to InitUIComponent.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();

        public BRIBERIOPrinterMediaLabelSettingTreeNode(string NodeName, Panel panel)
            : base(NodeName, panel)
        {
            // The control is added to the panel and registered as m_BasedUserControl before
            // InitUIComponent runs, so the base class can find it while the columns are set up.
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();
        }

        public override void InitUIComponent()
        {
            // Returns without building columns if no control is set.
            if (m_UserControl == null)
                return;

            InitUserControl(m_UserControl);

            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView); 
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;
            Hashtable hashTable = DLP_printer.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary;

            // Both true flags are passed to the shared base routine, as the other standard-grid
            // nodes here also do.
            PopulateDataForCommonGridView(dataGridView, hashTable, true, true);

            // After the media-label rows, six more rows keyed G, H, I, J, R and S are taken from
            // m_DPL_KcQQQ_XX_Dictionary and appended to the same grid, so one grid shows
            // attributes from two tables.
            AddAttributeToGridView(dataGridView, DLP_printer.m_DPL_KcQQQ_XX_Dictionary, "G");
            AddAttributeToGridView(dataGridView, DLP_printer.m_DPL_KcQQQ_XX_Dictionary, "H");
            AddAttributeToGridView(dataGridView, DLP_printer.m_DPL_KcQQQ_XX_Dictionary, "I");
            AddAttributeToGridView(dataGridView, DLP_printer.m_DPL_KcQQQ_XX_Dictionary, "J");
            AddAttributeToGridView(dataGridView, DLP_printer.m_DPL_KcQQQ_XX_Dictionary, "R");
            AddAttributeToGridView(dataGridView, DLP_printer.m_DPL_KcQQQ_XX_Dictionary, "S");
        }

        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.updateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;
            Hashtable hashTable = DLP_printer.m_DPL_KcQQQ_ForMediaLabelSettings_Dictionary;

            // Only the media-label hashtable is passed here, so the six rows taken from
            // m_DPL_KcQQQ_XX_Dictionary are not part of this write-back.
            UpdateDataForCommonGridView(dataGridView, hashTable);

        }

        public override string BuildConfigurationCmd()
        {
            // The base call's return value is discarded; the command comes only from the grid
            // rows.
            base.BuildConfigurationCmd();

            DataGridView dataGridView = m_UserControl.dataGridView;

            string strCmd = BuildConfigurationCmdFrDataGridView(dataGridView);

            return strCmd;
        }
    } // BRIBERIOPrinterMediaLabelSettingTreeNode

    //**************************************************************************************************//
    //
    //                              BRIBERIOPrinterMemoryModulesTreeNode
    //
    //**************************************************************************************************//
    class BRIBERIOPrinterMemoryModulesTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Holds two grids: the module list (MemoryModuleDataGridView) and the files found in the
        /// modules (FileListDataGridView).
        /// </summary>
        public BRIBERIO_MemoryModulesUserControl m_MemoryModulesUserControl = new BRIBERIO_MemoryModulesUserControl();

        /// <summary>
        /// Maps a one-character file-type code to its display text. Keys are plain strings, so
        /// lookups are case-sensitive: "p" is Plugin, while a reported "P" is not found and is
        /// shown as Unknown(P).
        /// </summary>
        public Hashtable FileTypes = new Hashtable();

        public BRIBERIOPrinterMemoryModulesTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_MemoryModulesUserControl);
            m_BasedUserControl = m_MemoryModulesUserControl;

            InitUIComponent();

            // FileTypes is filled after InitUIComponent. This is fine because only populateData
            // reads it.
            FileTypes.Add("L", "Label(L)");
            FileTypes.Add("Z", "EZ Stored Format(Z)");
            FileTypes.Add("G", "Graphic(G)");
            FileTypes.Add("F", "Fonts(F)");
            FileTypes.Add("S", "Scalable Fonts(S)");
            FileTypes.Add("X", "Language(X)");
            FileTypes.Add("C", "Configuration(C)");
            FileTypes.Add("M", "Miscellaneous(M)");
            FileTypes.Add("p", "Plugin(p)");
            FileTypes.Add("O", "OPTimedia(O)");
        }

        public override void InitUserControl(System.Windows.Forms.UserControl uc)
        {
            base.InitUserControl(uc);
            // The control fills the whole panel and is brought in front of the other controls in
            // it, so the memory view covers the panel area.
            uc.Dock = System.Windows.Forms.DockStyle.Fill;
            uc.BringToFront();
            uc.Visible = true;
        }

        public override void InitUIComponent()
        {
            if (m_MemoryModulesUserControl == null)
                return;

            InitUserControl(m_MemoryModulesUserControl);

            DataGridView dataGridView = m_MemoryModulesUserControl.MemoryModuleDataGridView;
            // Columns are cleared first so that a repeated call rebuilds the layout and does not
            // add columns twice.
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.ColumnHeadersVisible = true; 

            // Include is the only column left editable; Module, Available and Comment are
            // read-only. FillWeight values share the width: Include 30 and Module 40, with the
            // others at the default weight.
            DataGridViewCheckBoxColumn checkBoxColumn = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            checkBoxColumn.FillWeight = 30;
            dataGridView.Columns.Add(checkBoxColumn);
            dataGridView.Columns.Add("Module-Column", "Module");
            dataGridView.Columns["Module-Column"].ReadOnly = true;
            dataGridView.Columns["Module-Column"].FillWeight = 40;

            dataGridView.Columns.Add("Available-Column", "Available");
            dataGridView.Columns["Available-Column"].ReadOnly = true;

            dataGridView.Columns.Add("Comment-Column", "Comment");
            dataGridView.Columns["Comment-Column"].ReadOnly = true;

            // Setup FileList DataGridView
            DataGridView dataGridViewFileList = m_MemoryModulesUserControl.FileListDataGridView;
            dataGridViewFileList.Columns.Clear();
            dataGridViewFileList.ReadOnly = false;

            dataGridViewFileList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewFileList.ColumnHeadersVisible = true; 

            // The file grid uses the same Include and Module column names as the module grid but a
            // heavier Include weight of 50. The Filename, Filetype and Size columns are read-only.
            DataGridViewCheckBoxColumn checkBoxColumn_FileList = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            checkBoxColumn_FileList.FillWeight = 50;
            dataGridViewFileList.Columns.Add(checkBoxColumn_FileList);
            dataGridViewFileList.Columns.Add("Module-Column", "Module");
            dataGridViewFileList.Columns["Module-Column"].ReadOnly = true;
            dataGridViewFileList.Columns["Module-Column"].FillWeight = 40;

            dataGridViewFileList.Columns.Add("Filename-Column", "Filename");
            dataGridViewFileList.Columns["Filename-Column"].ReadOnly = true;

            dataGridViewFileList.Columns.Add("FileType-Column", "Filetype");
            dataGridViewFileList.Columns["FileType-Column"].ReadOnly = true;

            dataGridViewFileList.Columns.Add("FileSize-Column", "Size (bytes)");
            dataGridViewFileList.Columns["FileSize-Column"].ReadOnly = true;
        }

        /// <summary>
        /// Rebuilds the shared DO_DPL_CommandTypes.Languages list from the language files reported
        /// in the memory modules, then sets it as the choices for key "LS" in the system-settings
        /// table. Every call starts again from "English", so entries do not pile up across
        /// refreshes.
        /// </summary>
        void SetLanguageOptions(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // List of already exist language file names is stored in CommandAttribute.fileList
            // must combine the fileList with the memory available.
            DO_DPL_CommandTypes.Languages.Clear();
            DO_DPL_CommandTypes.Languages.Add("English");
            foreach (string str in DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary.Keys)
            {
                CommandAttribute commandAttribute = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary[str] as CommandAttribute;
                if (commandAttribute == null || commandAttribute.fileList == null)
                    continue;

                string[] strArray = new string[3];

                foreach (string entry in commandAttribute.fileList)
                {
                    // Empty entries are skipped before splitting.
                    if (entry.Length == 0)
                        continue;

                    strArray = entry.Split(',');
                    // Only entries with exactly three comma-separated fields are used here.
                    // populateData accepts three or more, so an entry with four fields is listed
                    // in the file grid but never becomes a language choice.
                    if (strArray.Length != 3)
                        continue;

                    // the type of language file is X
                    if (strArray[2].Trim() != "X")
                        continue;

                    // The name gets ".DLN" appended unless it already contains that text, for
                    // example "SPANISH" becomes "SPANISH.DLN" while "SPANISH.DLN" stays as is. The
                    // check is case-sensitive, so "spanish.dln" becomes "spanish.dln.DLN".
                    String filename = strArray[0].Trim();
                    if (!filename.Contains(".DLN"))
                        filename += ".DLN";
                    DO_DPL_CommandTypes.Languages.Add(filename);
                } // foreach
            }

            // Must run before the SystemSettings node is repopulated at the end of populateData,
            // since that node reads these choices from the printer object.
            DLP_printer.SetKeyChoices(DLP_printer.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "LS", DO_DPL_CommandTypes.Languages.ToArray());
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            DataGridView dataGridView = m_MemoryModulesUserControl.MemoryModuleDataGridView;
            DataGridView dataGridViewFileList = m_MemoryModulesUserControl.FileListDataGridView;

            // refresh
            dataGridView.Rows.Clear();
            dataGridViewFileList.Rows.Clear();

            Hashtable hashTable = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;

            String filetype = "", fileDescription = "";
            int rowIndex, iIndex;

            foreach (string key in hashTable.Keys)
            {
                // Modules with an empty key get no row and their file lists are not read.
                if (key.Length == 0)
                    continue;

                CommandAttribute commandAttribute = hashTable[key] as CommandAttribute;

                // Row values follow the column order set in InitUIComponent: Include (Binclude as
                // text), Module, Available, Comment.
                object[] o = new object[] { commandAttribute.Binclude.ToString(), commandAttribute.Name, commandAttribute.AvailSize, commandAttribute.Comment };

                // only allowed to modify Binclude
                rowIndex = dataGridView.Rows.Add(o);
                // The row keeps its CommandAttribute in Tag, so a change to the Include checkbox
                // can be traced back to the module object.
                dataGridView.Rows[rowIndex].Tag = commandAttribute;

                // ======================  Check FileList if any   ========================= //
                if (commandAttribute.fileList == null)
                    continue;

                string[] strArray = new string[3];

                foreach (string entry in commandAttribute.fileList)
                {
                    if (entry.Length <= 0)
                        continue;    // not valid

                    strArray = entry.Split(',');
                    // Entries with fewer than three fields are reported as invalid and skipped.
                    // The first three fields are file name, then two values passed to
                    // BRIBERIOFileAttribute, and the third is the file type.
                    if (strArray.Count() < 3)
                    {
                        // The invalid entry is reported as an error status message with the raw
                        // entry text filled into the localized template. Processing then goes on
                        // with the next entry.
                        string strLocale = BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_ENTRY");
                        strLocale = String.Format(strLocale, entry);
                        BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strLocale));
                        continue;
                    }

                    BRIBERIOFileAttribute FileObj = new BRIBERIOFileAttribute(commandAttribute.Name, strArray[0].Trim(), strArray[1].Trim(), strArray[2].Trim());

                    // Three outcomes for the third field. An empty code shows a fixed placeholder.
                    // A code not in FileTypes is reported as a status message and shown as
                    // "Unknown(code)". A known code shows its FileTypes text.
                    if (FileObj.FileType.Length == 0)
                    {
                        fileDescription = "<Empty: Not Specified>";
                    }
                    else if (!FileTypes.Contains(FileObj.FileType))
                    {
                        String s = BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_FILE_TYPE");
                        s = String.Format(s, entry);
                        BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(BRIBERIO.MainForm.FormatSendingStatusMsg(s));
                        fileDescription = String.Format("Unknown({0})", FileObj.FileType );
                    }
                    else
                    {
                        fileDescription = FileTypes[FileObj.FileType].ToString();
                    }

                    // File rows always start unchecked, whatever their module's Binclude is.
                    object[] objItemArray = new object[] { false.ToString(), commandAttribute.Name, FileObj.FileName, fileDescription, FileObj.FileSize };
                    iIndex = dataGridViewFileList.Rows.Add(objItemArray);
                    // The row keeps its BRIBERIOFileAttribute, which carries the owning module name
                    // for later use of checked files.
                    dataGridViewFileList.Rows[iIndex].Tag = FileObj;

                } // foreach entry in fileList

            } // foreach key in hashTable

            SetLanguageOptions(DLP_printer);

            // Update SystemSettings (it has Language option) tree
            //
            BRIBERIOGenericConfigurePrinterTreeNode systemSettingsTreeNode;
            // Looks up the child node keyed "SystemSettings" under the first root node. The
            // as-cast yields null if the node is missing or of another type, and then the refresh
            // is skipped.
            systemSettingsTreeNode = BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes["SystemSettings"] as BRIBERIOGenericConfigurePrinterTreeNode;
            if (systemSettingsTreeNode != null)
                systemSettingsTreeNode.populateData(BRIBERIO.MainForm.g_DPL_PrinterObject);  // Printer object has been updated first

        }
    } // BRIBERIOPrinterMemoryModulesTreeNode

    //**************************************************************************************************//
    //
    //                                BRIBERIOPrinterMiscSettingTreeNode
    //
    //**************************************************************************************************//
    class BRIBERIOPrinterMiscSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Standard-grid node for the miscellaneous settings table m_DPL_KcQQQ_ForMisc_Dictionary.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();

        public BRIBERIOPrinterMiscSettingTreeNode(string NodeName, Panel panel)
            : base(NodeName, panel)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();
        }

        public override void InitUIComponent()
        {
            // Returns without building columns if no control is set.
            if (m_UserControl == null)
                return;

            InitUserControl(m_UserControl);

            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView); 
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;
            Hashtable hashTable = DLP_printer.m_DPL_KcQQQ_ForMisc_Dictionary;

            PopulateDataForCommonGridView(dataGridView, hashTable, true, true);
        }

        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // Calls the base populateData rather than base.updateData before writing the grid
            // edits back to the misc table.
            base.populateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;
            Hashtable hashTable = DLP_printer.m_DPL_KcQQQ_ForMisc_Dictionary;

            UpdateDataForCommonGridView(dataGridView, hashTable);
        }

        public override string BuildConfigurationCmd()
        {
            // The base return value is discarded; the command comes only from the grid.
            base.BuildConfigurationCmd();

            DataGridView dataGridView = m_UserControl.dataGridView;

            string strCmd = BuildConfigurationCmdFrDataGridView(dataGridView);

            return strCmd;
        }

    } // BRIBERIOPrinterMiscSettingTreeNode 

    //**************************************************************************************************//
    //
    //                              BRIBERIOPrinterNetworkSettingTreeNode
    //
    //**************************************************************************************************//
    class BRIBERIOPrinterNetworkSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Network control with two grids: GeneralSettings for the TCP/IP table and OptionSettings
        /// for the DNS table.
        /// </summary>
        public BRIBERIO_NetworkSettingUserControl m_UserControl = new BRIBERIO_NetworkSettingUserControl();

        public BRIBERIOPrinterNetworkSettingTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();
            // The group box title is set after InitUIComponent, so it replaces whatever title the
            // control had from its own design.
            m_UserControl.OptionSettingsGroupBox.Text = "DNS Settings"; 
        }

        public override void InitUserControl(System.Windows.Forms.UserControl uc)
        {
            base.InitUserControl(uc);

            m_UserControl.DHCPOptionButton.Visible = true;
            m_UserControl.DHCPOptionButton.Visible = true;
        }

        public override void InitUIComponent()
        {
            if (m_UserControl == null)
                return;

            InitUserControl(m_UserControl);

            CreateDataGridViewStandardColumnHeaders(m_UserControl.GeneralSettingsDataGridView);
            CreateDataGridViewStandardColumnHeaders(m_UserControl.OptionSettingsDataGridView);
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            // Each grid is filled from its own table: DNS into OptionSettings, TCP/IP into
            // GeneralSettings. updateData writes back to the same pairs.
            PopulateDataForCommonGridView(m_UserControl.OptionSettingsDataGridView, DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary, true, true);
            PopulateDataForCommonGridView(m_UserControl.GeneralSettingsDataGridView, DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary, true, true);
        }

        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.updateData(DLP_printer);

            UpdateDataForCommonGridView(m_UserControl.OptionSettingsDataGridView, DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_DNS_Dictionary);
            UpdateDataForCommonGridView(m_UserControl.GeneralSettingsDataGridView, DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_TCPIP_Dictionary);

        }

        /// <summary>
        /// Wraps the partial commands from both grids in one bracketed group that starts with STX
        /// and "KcNE[WIFI[DO1[". The prefix length is saved in temp. If neither grid adds any text
        /// the length is unchanged and an empty string is returned; otherwise "]]];" and the
        /// terminator close the group and a printer-reset notice is flagged.
        /// </summary>
        public override string BuildConfigurationCmd()
        {
            string strCmd = DO_DPL_CommandTypes.STX_STR + "KcNE[WIFI[DO1[";

            int temp = strCmd.Length;

            strCmd += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.GeneralSettingsDataGridView);
            strCmd += BuildPartialNetworkConfigCmdFrDataGridView(m_UserControl.OptionSettingsDataGridView);

            if (strCmd.Length > temp)
            {
                strCmd = strCmd + "]]];" + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
                BRIBERIO.MainForm.g_bResetPrinterNotification = true;
            }
            else
            {
                strCmd = "";
            }

            return strCmd;
        }

        /// <summary>
        /// Runs on a BackgroundWorker with the tree node as e.Argument. It builds the command,
        /// opens the channel, sends the command, waits for the reply to the node's configuration
        /// query, and parses it with the DO1 subgroup parser. Progress stays at 0 until the final
        /// 100 report.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            BRIBERIOGenericConfigurePrinterTreeNode currentUIObjContainer = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;

            string queryStr = "";
            DO_DPL commChannel = null;
            string strReceivedData = "";
            string strLocale = "";
            int iPercentageProgress = 0;

            try
            {
                queryStr = currentUIObjContainer.BuildConfigurationCmd();

                // An empty command from BuildConfigurationCmd fails this length test, so nothing
                // is sent and only a "no selected attribute" message is reported.
                if (queryStr.Length > 3)
                {
                    commChannel = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref strLocale, false);
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strLocale)));

                    // Open communication channel                         
                    strLocale = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strLocale)));

                    // Failing to open throws DO_StatusException, which the catch below turns into
                    // an error status message. The finally block still runs, and closes the
                    // channel because it was already created.
                    if (commChannel.OpenCommChannel() == false)
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));

                    // Send cmd to printer
                    strLocale = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    strLocale = String.Format(strLocale, queryStr);
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strLocale)));

                    commChannel.SendCmdViaCurrentConnection(queryStr);

                    // wait for printer to process the configuration command
                    // Query the printer's configuration value after sending the command
                    //
                    strReceivedData = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(currentUIObjContainer, worker, e, iPercentageProgress, commChannel);
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(strReceivedData)));

                    // Parse returned data
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseCmdTableDO1SubGroupForCurrentValueOnly(strReceivedData);

                    // Done
                    strLocale = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    worker.ReportProgress(100, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strLocale)));
                }
                else
                {
                    strLocale = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_NO_SELECTED_ATTRIBUTE");
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(strLocale)));
                }
            }
            catch (DO_StatusException doexception)
            {
                strLocale = doexception.StatusStr;
                worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strLocale)));
            }
            finally
            {
                if (commChannel != null)
                    commChannel.CloseCommChannel();
            }

        } // BackGroundWorkderForSendEventHandler


    }   // end of BRIBERIOPrinterNetworkSettingTreeNode 

    //**************************************************************************************************//
    //
    //                                 BRIBERIOPrinterRS232TreeNode 
    //
    //**************************************************************************************************//
    class BRIBERIOPrinterRS232TreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Standard-grid node for the serial-port settings table m_DPL_KcQQQ_ForRS232_Dictionary.
        /// </summary>
        public BRIBERIO_DataGridViewUserControl m_UserControl = new BRIBERIO_DataGridViewUserControl();

        public BRIBERIOPrinterRS232TreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();
        }

        public override void InitUIComponent()
        {
            if (m_UserControl == null)
                return;

            InitUserControl(m_UserControl);

            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView); 
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;
            Hashtable hashTable = DLP_printer.m_DPL_KcQQQ_ForRS232_Dictionary;

            PopulateDataForCommonGridView(dataGridView, hashTable, true, true);
        }

        public override string BuildConfigurationCmd()
        {
            base.BuildConfigurationCmd();

            DataGridView dataGridView = m_UserControl.dataGridView;
            string strCmd = BuildConfigurationCmdFrDataGridView(dataGridView);

            // The reset notice is flagged on every call, even when the grid gives an empty
            // command.
            BRIBERIO.MainForm.g_bResetPrinterNotification = true;

            return strCmd;
        }

        //
        // If switching between RS232 <--> USB the communication port need to be adjusted.
        //
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            BRIBERIOGenericConfigurePrinterTreeNode currentUIObjContainer = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;

            string queryStr = "";
            DO_DPL commChannel = null;
            string strReceivedData = "";
            string strLocale = "";
            int iPercentageProgress = 0;

            try
            {
                queryStr = currentUIObjContainer.BuildConfigurationCmd();

                // Unlike the network handler there is no else branch, so an empty command ends the
                // handler silently.
                if (queryStr.Length > 3)
                {
                    commChannel = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref strLocale, false);
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strLocale)));

                    // Open communication channel                         
                    strLocale = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strLocale)));

                    if (commChannel.OpenCommChannel() == false)
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));

                    // Checked before sending. Only a non-virtual channel goes through the
                    // port-adjustment block below.
                    bool isVirtual = commChannel.IsCommChannelVirtual();

                    // Send cmd to printer
                    strLocale = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    strLocale = String.Format(strLocale, queryStr);
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strLocale)));

                    commChannel.SendCmdViaCurrentConnection(queryStr);

                    // A real serial link must follow the printer's new settings. After a wait of
                    // 2000 on the helper, the local connection is changed with the same command
                    // text, the status label is refreshed, and then the code waits up to
                    // PrinterResetDelayStr for the printer to answer on the new settings.
                    if (!isVirtual) // it is not virtual, must adjust the port
                    {                        
                        BRIBERIO.MainForm.m_BackgroundWorkerHelper.Wait(2000, worker, e);
                        commChannel.ChangeConnectionSetting(queryStr);
                        BRIBERIO.MainForm.DisplayCommunicationMethodToStatusLabel();

                        // give time to printer to process the serial settings and restart
                        if (!BRIBERIO.MainForm.m_BackgroundWorkerHelper.WaitUpToOnCurrentConnection(commChannel, Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr), worker, e))
                        {
                            // The channel is closed before the saved serial configuration is
                            // reloaded. This returns BRIBERIOSerialPort to the settings last written
                            // to the configuration file.
                            commChannel.CloseCommChannel();
                            ValleVo.DO_RS232.DO_SerializeSerialPort.LoadSerialConfiguration(BRIBERIO.MainForm.BRIBERIOSerialPort, BRIBERIO.MainForm.BRIBERIO_SERIAL_PORT_CONFIG_FULL_FILENAME);

                            // e.Cancel marks the background operation as cancelled. The throw is
                            // caught below and reported as an error, and finally closes the
                            // channel again.
                            e.Cancel = true;
                            throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_RS232_FAILED_CONFIGURE"));
                        }

                        // Buffers are cleared after the port change so that bytes received during
                        // the switch are not read as part of the query reply.
                        commChannel.ClearCommmunicationBuffers();

                        // Saved only after the printer answered on the new settings, so the
                        // configuration file keeps the last working serial setup.
                        ValleVo.DO_RS232.DO_SerializeSerialPort.SaveSerialConfiguration(BRIBERIO.MainForm.BRIBERIOSerialPort, BRIBERIO.MainForm.BRIBERIO_SERIAL_PORT_CONFIG_FULL_FILENAME);

                    }

                    // wait for printer to process the configuration command
                    // Query the printer's configuration value after sending the command
                    //
                    strReceivedData = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(currentUIObjContainer, worker, e, iPercentageProgress, commChannel);
                    worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(strReceivedData)));

                    // Parse returned data
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseCmdTableForCurrentValueOnly(strReceivedData, currentUIObjContainer.m_Key_Value_Pair_Dictionary);

                    // Done
                    strLocale = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    worker.ReportProgress(100, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(strLocale)));
                }
            }
            catch (DO_StatusException doexception)
            {
                strLocale = doexception.StatusStr;
                worker.ReportProgress(iPercentageProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(strLocale)));
            }
            finally
            {
                if (commChannel != null)
                    commChannel.CloseCommChannel();
            }

        } // BackGroundWorkderForSendEventHandler


        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            // Writes the grid edits back to the RS232 table after the base update.
            base.updateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;
            Hashtable hashTable = DLP_printer.m_DPL_KcQQQ_ForRS232_Dictionary;

            UpdateDataForCommonGridView(dataGridView, hashTable);
        }


    }   // end of BRIBERIOPrinterRS232TreeNode 

    //**************************************************************************************************//
    //
    //                              BRIBERIOPrinterSensorCalibrationTreeNode
    //
    //**************************************************************************************************//
    class BRIBERIOPrinterSensorCalibrationTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Standard-grid node for the sensor calibration table
        /// m_DPL_KcQQQ_ForSensorCalibration_Dictionary.
        /// </summary>
        public BRIBERIO_SensorCalibrationUserControl m_UserControl = new BRIBERIO_SensorCalibrationUserControl();

        public BRIBERIOPrinterSensorCalibrationTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;

            InitUIComponent();
        }

        public override void InitUIComponent()
        {
            // Returns without building columns if no control is set.
            if (m_UserControl == null)
                return;

            InitUserControl(m_UserControl);

            CreateDataGridViewStandardColumnHeaders(m_UserControl.dataGridView); 
        }

        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;
            Hashtable hashTable = DLP_printer.m_DPL_KcQQQ_ForSensorCalibration_Dictionary;

            // Filled with the same two true flags as the other standard-grid nodes, and written
            // back from the same table in updateData.
            PopulateDataForCommonGridView(dataGridView, hashTable, true, true);
        }

        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.updateData(DLP_printer);

            DataGridView dataGridView = m_UserControl.dataGridView;
            Hashtable hashTable = DLP_printer.m_DPL_KcQQQ_ForSensorCalibration_Dictionary;

            UpdateDataForCommonGridView(dataGridView, hashTable);
        }

        public override string BuildConfigurationCmd()
        {
            // The base return value is discarded; the command comes only from the calibration
            // grid.
            base.BuildConfigurationCmd();

            DataGridView dataGridView = m_UserControl.dataGridView;

            string strCmd = BuildConfigurationCmdFrDataGridView(dataGridView);

            return strCmd;
        }
    } // BRIBERIOPrinterSensorCalibrationTreeNode

} // namespace BellaNia
