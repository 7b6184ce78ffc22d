/*
 * Shows the stored label files held in each printer memory module and sends new label files to the
 * printer from a background worker. populateData and updateData read the printer object's memory
 * module table, keep only entries typed L or Z, and fill the on-printer grid with one row per
 * file, tagged with its BRIBERIOFileAttribute. Sending starts at
 * BackGroundWorkderForSendEventHandler, which hands SendStoredLabelsToPrinter to the worker
 * helper. That routine walks the checked rows of the new-file grid, each tagged with a
 * DO_StoredFormatContext, and sends each file through SendAStoredLabel or SendAnEZStoredFormat.
 * DO_Global.StoredLabelTypeStrs ties both paths together: element 0 stands for a plain stored
 * label (L) and element 1 for an EZ format (Z).
 */
namespace BellaNia
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using ValleVo;

    internal class BRIBERIOStoredLabelTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        /// <summary>
        /// Runs the send work for this node; BackGroundWorkderForSendEventHandler hands it the send
        /// routine.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        /// <summary>
        /// Created by the field initializer, so it is already non-null when the constructor body
        /// adds it to the data panel and hands it to the base class.
        /// </summary>
        public BRIBERIOFontImageUserControl m_UserControl = new BRIBERIOFontImageUserControl();

        public BRIBERIOStoredLabelTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            // The control must be in the panel and registered as m_BasedUserControl before
            // InitUIComponent runs, because that call passes it to InitUserControl and then builds
            // the columns of both its grids.
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;
            InitUIComponent();
        }

        #region Private Section

        /// <summary>
        /// Rebuilds the columns of the grid that lists files chosen for sending: Include, Filename,
        /// Add To Module, Stored Label Name and Type, in that order. SendStoredLabelsToPrinter
        /// reads the check box by the name Include-Column, so that name must stay in step with it.
        /// </summary>
        public void CreateColumnHeaderForNewFileDataGridView(DataGridView dataGridView)
        {
            // Clearing first makes repeated calls replace the columns instead of appending a
            // second set.
            dataGridView.Columns.Clear();
            // The grid as a whole stays editable so the Include check box and the module combo can
            // change; the other columns are locked one by one below.
            dataGridView.ReadOnly = false;
            dataGridView.ColumnHeadersVisible = true; 
            
            //create include column
            DataGridViewCheckBoxColumn checkBoxColumn = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            // FillWeight values are relative: Include at 35 against Filename at 80 makes it a bit
            // under half as wide, and columns left unset keep the default weight of 100.
            checkBoxColumn.FillWeight = 35;
            dataGridView.Columns.Add(checkBoxColumn);

            //create file name column
            dataGridView.Columns.Add("Filename-Column", "Filename");
            dataGridView.Columns["Filename-Column"].ReadOnly = true;
            dataGridView.Columns["Filename-Column"].FillWeight = 80;

            //create Add To Module column
            DataGridViewComboBoxColumn AddToModuleColumn = new DataGridViewComboBoxColumn();
            AddToModuleColumn.HeaderText = "Add To Module";            
            AddToModuleColumn.Name = "AddToModule-Column";
            AddToModuleColumn.ReadOnly = false;        
            // Cell values in this column must be items of DefaultModuleValues; a value outside
            // that list makes the DataGridView raise its DataError event.
            AddToModuleColumn.DataSource = DO_DPL_CommandTypes.DefaultModuleValues;
            dataGridView.Columns.Add(AddToModuleColumn);

            //create stored label name column
            DataGridViewTextBoxColumn imageNameColumn = new DataGridViewTextBoxColumn();
            imageNameColumn.HeaderText = "Stored Label Name";
            imageNameColumn.Name = "Image-Name-Column";
            imageNameColumn.ReadOnly = true;
            dataGridView.Columns.Add(imageNameColumn);

            //create StoredLabel Type column
            dataGridView.Columns.Add("storedLabel_Type", "Type");
            dataGridView.Columns["storedLabel_Type"].ReadOnly = true;
            dataGridView.Columns["storedLabel_Type"].FillWeight = 50;

        }

        /// <summary>
        /// Builds the on-printer grid. Its four columns, Include, Module, Stored Label Name and
        /// Type, must match the order of the four-value arrays that populateData and updateData add
        /// as rows.
        /// </summary>
        public void CreateColumnHeaderForFileOnPrinterDataGridView(DataGridView dataGridView)
        {
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;
            dataGridView.ColumnHeadersVisible=true;

            //create include column
            DataGridViewCheckBoxColumn checkBoxColumn = CreateDataGridViewCheckBoxColumn("Include-Column", "Include", false);
            checkBoxColumn.FillWeight = 40;
            dataGridView.Columns.Add(checkBoxColumn);

            //create module column
            dataGridView.Columns.Add("Module-Column", "Module");
            dataGridView.Columns["Module-Column"].ReadOnly = true;
            dataGridView.Columns["Module-Column"].FillWeight = 40;

            //create stored label name column
            dataGridView.Columns.Add("Image-Name-Column", "Stored Label Name");
            dataGridView.Columns["Image-Name-Column"].ReadOnly = true;
            dataGridView.Columns["Image-Name-Column"].FillWeight = 100;

            //create StoredLabel Type column
            dataGridView.Columns.Add("storedLabel_Type", "Type");
            dataGridView.Columns["storedLabel_Type"].ReadOnly = true;
            dataGridView.Columns["storedLabel_Type"].FillWeight = 40;
        }
      
        /// <summary>
        /// Lets the base class load its data first, then refills the on-printer grid from the
        /// memory module table and also empties the new-file grid, dropping any files the user had
        /// queued. Each module's fileList holds comma-separated entries, and only entries with at
        /// least three fields whose trimmed third field is L or Z become rows. For example, an
        /// entry whose third field is Z gives a row of False, the module name, the file name from
        /// the built BRIBERIOFileAttribute, and StoredLabelTypeStrs element 1.
        /// </summary>
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            Hashtable DPL_WtStar_MemoryModuleDictionary = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;
            CommandAttribute commandAttributeObject;
            DataGridView   imagesGridView = m_UserControl.NewFileDataGridView;
            DataGridView fileOnPrinterDataGridView =m_UserControl.FileOnPrinterDataGridView;
            imagesGridView.Rows.Clear();
            fileOnPrinterDataGridView.Rows.Clear();

            int num1 = -1;
            string typeStr;
            string [] SubStrArr = null;

            // Hashtable enumeration order is unspecified, so modules appear in no guaranteed
            // order; each module's own files stay together.
            foreach (string key in DPL_WtStar_MemoryModuleDictionary.Keys)
            {
                //Check if there are stored label files in the printer
                commandAttributeObject = DPL_WtStar_MemoryModuleDictionary[key] as CommandAttribute;                
                // Each table value is read as a CommandAttribute; a module whose file list is null
                // adds no rows.
                if (commandAttributeObject.fileList != null)                
                {
                    SubStrArr = new string[3];
                    foreach (string item in commandAttributeObject.fileList)
                    {
                        // Empty entries are skipped before splitting, and an entry with fewer than
                        // three comma fields is ignored, since indexes 0 to 2 are read.
                        if (item.Length > 0)
                        {
                            SubStrArr = item.Split(',');
                            if (SubStrArr.Count()>=3)
                            {
                                // Only stored label (L) and EZ format (Z) files are listed; other
                                // file types in a module stay out of this grid.
                                if (SubStrArr[2].Trim() == "L" || SubStrArr[2].Trim() == "Z")
                                {
                                    typeStr = this.GetStoredFormatTypeStr(SubStrArr[2].Trim().ToString());
                                    BRIBERIOFileAttribute briberioFileItem = new BRIBERIOFileAttribute(commandAttributeObject.Name, SubStrArr[0].Trim(), SubStrArr[1].Trim(), SubStrArr[2].Trim());
                                    // The first value fills the Include check box, so every
                                    // printer row starts unchecked.
                                    string[] stringArray = new string[] { false.ToString(), commandAttributeObject.Name, briberioFileItem.FileName, typeStr};
                                    num1 = fileOnPrinterDataGridView.Rows.Add((object[])stringArray);
                                    fileOnPrinterDataGridView.Rows[num1].Tag = briberioFileItem;
                                }
                            }
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Maps a one-letter file type to its display string: L gives StoredLabelTypeStrs element
        /// 0, Z gives element 1, and any other value falls back to element 0.
        /// SendStoredLabelsToPrinter compares row types against the same two elements, so the order
        /// of that list decides which send routine a file uses.
        /// </summary>
        private string GetStoredFormatTypeStr(string FileType)
        { 
            string retStr;
            if(FileType=="L")
            {
                retStr = DO_Global.StoredLabelTypeStrs.ElementAt(0);
            }

            else if(FileType=="Z")
            {
                retStr = DO_Global.StoredLabelTypeStrs.ElementAt(1);
            }
            else 
            {
                retStr = DO_Global.StoredLabelTypeStrs.ElementAt(0);
            }
            return retStr;
        }


        /// <summary>
        /// Refreshes only the on-printer grid from the memory module table. It does not call the
        /// base class and does not touch the new-file grid, so files queued for sending survive the
        /// refresh. Filtering matches populateData, except that the L/Z test reads FileType from
        /// the built BRIBERIOFileAttribute instead of the raw third field.
        /// </summary>
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            Hashtable DPL_WtStar_MemoryModuleDictionary = DLP_printer.m_DPL_WtStar_ForMemoryModule_Dictionary;
            CommandAttribute commandAttributeObject;
            DataGridView fileOnPrinterDataGridView = m_UserControl.FileOnPrinterDataGridView;
            fileOnPrinterDataGridView.Rows.Clear();

            int num1 = -1;
            string typeStr = DO_Global.StoredLabelTypeStrs.ElementAt(0);
            foreach (string key in DPL_WtStar_MemoryModuleDictionary.Keys)
            {
              
                commandAttributeObject = DPL_WtStar_MemoryModuleDictionary[key] as CommandAttribute;                
                if (commandAttributeObject.fileList != null)                
                {
                    string[] SubStrArr = new string[3];
                    foreach (string item in commandAttributeObject.fileList)
                    {
                        if (item.Length > 0)
                        {
                            SubStrArr = item.Split(',');
                            // Short entries are skipped before the attribute is built, because the
                            // constructor call reads fields 0 to 2.
                            if (SubStrArr.Count() < 3)
                            {
                                continue;
                            }
                            BRIBERIOFileAttribute briberioFileItem = new BRIBERIOFileAttribute(commandAttributeObject.Name, SubStrArr[0].Trim(), SubStrArr[1].Trim(), SubStrArr[2].Trim());
                                if (briberioFileItem.FileType=="L" || briberioFileItem.FileType=="Z")
                                {
                                    typeStr = this.GetStoredFormatTypeStr(briberioFileItem.FileType);
                                    string[] stringArray = new string[] {false.ToString(), commandAttributeObject.Name, briberioFileItem.FileName, typeStr };
                                    num1 = fileOnPrinterDataGridView.Rows.Add((object[])stringArray);
                                    fileOnPrinterDataGridView.Rows[num1].Tag = briberioFileItem;
                                }
                        }
                    }
                }                
            }
        }
        #endregion

        #region PublicSection

        /// <summary>
        /// Returns early when there is no user control. Otherwise it initializes the control
        /// through the base class and rebuilds both grids' columns, which replaces any existing
        /// columns.
        /// </summary>
        public override void InitUIComponent()
        {
            if (m_UserControl == null)
            {
                return;
            }
            InitUserControl(m_UserControl);
            CreateColumnHeaderForNewFileDataGridView(m_UserControl.NewFileDataGridView);
            CreateColumnHeaderForFileOnPrinterDataGridView(m_UserControl.FileOnPrinterDataGridView);
        }

        /// <summary>
        /// This method and GetDoneMsgIDForTaskDescriptionByTreeNode return resource keys rather
        /// than display text, naming the start and end messages of a stored label send.
        /// </summary>
        public override string GetStartMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_STORED_LABEL_SEND_INPROGRESS";
        }

        public override string GetDoneMsgIDForTaskDescriptionByTreeNode()
        {
            return "BRIBERIO_STORED_LABEL_SEND_DONE";
        }

        /// <summary>
        /// Sends one plain stored label in two steps. The label file goes out through
        /// SendComponentFileToPrinter, then a store command names the destination module and the
        /// label. It returns true on every path that reaches its end.
        /// </summary>
        private bool SendAStoredLabel(DO_StoredFormatContext context, ref int nPercentProgress, BackgroundWorker WorkerThread, DoWorkEventArgs e, DO_DPL DLPCmds)
        {
            // The 100 ms pause follows both the file transfer and the store command, spacing the
            // two sends apart.
            int COMMAND_PROCESS_DELAY_TIMEOUT = 100;
            string storeCmd;
            string statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_SEND_DATA");                        
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

            // nPercentProgress is passed by reference, so any change the transfer makes carries
            // into the progress reports that follow.
            SendComponentFileToPrinter(context.FileName, ref nPercentProgress, WorkerThread, e, DLPCmds);

            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_SEND_DATA_DONE");                         
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

            Thread.Sleep(COMMAND_PROCESS_DELAY_TIMEOUT);

            // For destination module M and label name NAME the command is the letter s, then M,
            // then NAME, then CR LF, with no separator between the module and the name.
            storeCmd = "s" + context.DestinatorModule + context.StoredFormatLabel + "\r\n";

            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_STORE");
            statusMsg = string.Format(statusMsg, context.DestinatorModule, context.StoredFormatLabel);
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
            // The raw command is reported too, so the status log shows exactly what was sent.
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(storeCmd)));
            DLPCmds.SendCmdViaCurrentConnection(storeCmd);

            Thread.Sleep(COMMAND_PROCESS_DELAY_TIMEOUT);

            return true;
        }

        /// <summary>
        /// Sends one EZ format file as three writes. First goes a ~SF copy command naming the
        /// destination module, type Z, the five-character name, the total length and a CRC16; then
        /// the 42-byte header; then the file bytes. The length and the CRC both cover the header
        /// followed by the file, so both parts are built before the command. The method's result
        /// comes from the file-data write alone.
        /// </summary>
        private bool SendAnEZStoredFormat(DO_StoredFormatContext context, ref int nPercentProgress, BackgroundWorker WorkerThread, DoWorkEventArgs e, DO_DPL DLPCmds)
        {
            string statusMsg;
            int COMMAND_PROCESS_DELAY_TIMEOUT = 100;
            string fileType="Z";
            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_SEND_DATA");            
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

            //send due to Z type
            /*printer format structure—13 bytes + length of label name + one byte for “end of string”

                * VERSION 4 bytes, e.g,  2.14 FH3.30
                * FILENAME - XXXXX - up to 5 bytes + 1 end of string
                * FILE TYPE - Z - 1 byte
                * DATE  mm/dd/yy - 10 bytes + 1 end of string
                * DESCRIPTION - up to 19 bytes
            */
            
            
            byte[] headerBuffer;
            // Layout by offset: version 0 to 3, name 4 to 8 with byte 9 zero, type 10, date 11 to
            // 20 with byte 21 zero, description 22 to 40 with byte 41 zero. A new byte array
            // starts zeroed, which supplies the terminator bytes.
            headerBuffer = new byte[42];//4+6+ 1 + 11 + 19 + 1
            //**VERSION   
            int offset = 0;            
            // The version string is copied whole, so it is expected to be at most 4 characters,
            // the width of its slot.
            System.Text.Encoding.ASCII.GetBytes(context.DO_EZContext.versionStr, 0, context.DO_EZContext.versionStr.Length, headerBuffer, offset);
            offset = offset + 4;

          
            //**NAME
            System.Text.Encoding.ASCII.GetBytes(context.DO_EZContext.name5Str, 0, 5, headerBuffer, offset);
            // The name above is encoded with a fixed count of 5, so name5Str must have at least 5
            // characters or GetBytes throws; the extra 1 skips the zero terminator byte.
            offset = offset + 5 +1;


            //**type
            System.Text.Encoding.ASCII.GetBytes(context.DO_EZContext.name1Str, 0, 1, headerBuffer, offset);
            // The type slot above holds only the first character of name1Str.
            offset = offset + 1;

            //**DATE
            System.Text.Encoding.ASCII.GetBytes(context.DO_EZContext.dateStr, 0, context.DO_EZContext.dateStr.Length > 10 ? 10 : context.DO_EZContext.dateStr.Length, headerBuffer, offset);
            // The date above is cut to at most 10 characters, and stepping 11 leaves its
            // terminator byte at zero.
            offset = offset + 11;


            //**DESCRIPTION
            System.Text.Encoding.ASCII.GetBytes(context.DO_EZContext.descriptionStr, 0, context.DO_EZContext.descriptionStr.Length > 19 ? 19 : context.DO_EZContext.descriptionStr.Length, headerBuffer, offset);       

         
            //Compute CRC of the whole file + header
            ushort CRC16 = DO_CRC16.CRC16Block((ushort)0, headerBuffer, headerBuffer.Length);
            //Read the file to compute the storedfile CRC            
            byte[] fileContent = System.IO.File.ReadAllBytes(context.FileName);
            // The CRC starts from seed 0, runs over the 42 header bytes and continues over the
            // file bytes, matching the order in which the two are sent.
            CRC16 = DO_CRC16.CRC16Block(CRC16, fileContent, fileContent.Length);
            StringBuilder CommandBuf = new StringBuilder();
            // Worked example: a 100-byte file gives a length of 42 + 100 = 142, and a CRC of
            // 0x0166 is written as 0166, because X4 gives four uppercase hex digits with leading
            // zeros.
            int fileContentLen = headerBuffer.Length + fileContent.Length;

            /*
             * CO2    File name    Location    Type    File size      CRC*
             * ~SF:E0:Z:BRCLV:100:0166;\r
             * */

            CommandBuf.Append(DO_DPL_CommandTypes.STX_STR + "~SF:" + context.DestinatorModule + ":" + fileType + ":" + context.DO_EZContext.name5Str + ":" + fileContentLen.ToString() + ":" + CRC16.ToString("X4") + ";\r");
            
            // The command goes out before the header and the data; the length inside it equals the
            // byte count of those two writes.
            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_COPY_COMMAND_SEND");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(CommandBuf.ToString())));
            DLPCmds.SendCmdViaCurrentConnection(CommandBuf.ToString());//send com 1

            //send com 3
            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_FORMAT_EZ_HEADER");
            statusMsg = string.Format(statusMsg, headerBuffer.Length);
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
            DLPCmds.SendCmdViaCurrentConnection(headerBuffer, headerBuffer.Length);

            //send com 4
            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_FORMAT_EZ_DATA");
            statusMsg = string.Format(statusMsg, fileContent.Length);
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
            bool bSentFileData = DLPCmds.SendCmdViaCurrentConnection(fileContent, fileContent.Length);

            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_SEND_DATA_DONE");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
            Thread.Sleep(COMMAND_PROCESS_DELAY_TIMEOUT);

            return bSentFileData;
        }

        /// <summary>
        /// Removes rows whose DO_StoredFormatContext has bSent set; every row's Tag is expected to
        /// hold such a context. Rows are gathered into a list first, because removing from Rows
        /// while enumerating it would throw.
        /// </summary>
        private void RemoveSentStoredLabelRowFromDataGridView()
        {
            var removeList = new System.Collections.Generic.List<DataGridViewRow>();
            foreach (DataGridViewRow row in m_UserControl.NewFileDataGridView.Rows)
            {                
                DO_StoredFormatContext context = (row.Tag as DO_StoredFormatContext);
                if (context.bSent == true)
                {
                    removeList.Add(row);
                }
            }

            foreach (DataGridViewRow row in removeList)
            {
                m_UserControl.NewFileDataGridView.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Runs on the worker thread and sends every checked row in two passes. Files bound for
        /// modules that IsProtectedMemoryModule reports are grouped by module and held back, while
        /// the rest are sent at once, with TypeStr choosing the routine. The held groups are then
        /// sent one module at a time between the two MemoryModuleProtect calls. Finally, if the
        /// flag is true, it waits, queries the printer's memory modules again and reports the
        /// parsed result.
        /// </summary>
        private void SendStoredLabelsToPrinter(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param)
        {
            BackgroundWorker WorkerThread = sender as BackgroundWorker;
            DataGridView imagesGridView = m_UserControl.NewFileDataGridView;
            string command = "";
            string statusMsg = "";
            int nPercentProgress = 0;
            string reply = "";            
            // Holds the outcome of the most recent send: false until a send succeeds, set back to
            // false by a failed send, and left as it is by skipped rows.
            bool bStoredLabelSent = false;            
            // Maps each protected module to the list of contexts bound for it; 53 is only the
            // starting capacity.
            Hashtable protectedModuleHT = new Hashtable(53);

            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_HINT_ADJUST_DOWNLOADING_SPEED");
            WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));            
            
            foreach (DataGridViewRow row in imagesGridView.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so an untouched check box
                // leaves the row out.
                if (Convert.ToBoolean(row.Cells["Include-Column"].Value))
                {
                    DO_StoredFormatContext context= row.Tag as DO_StoredFormatContext;
                    if (BRIBERIO_DPL_PrinterObject.IsProtectedMemoryModule(context.DestinatorModule))
                    {
                        // The first file for a module creates its list; later files for that
                        // module are appended to it.
                        if (!protectedModuleHT.ContainsKey(context.DestinatorModule))
                        {
                                protectedModuleHT.Add(context.DestinatorModule.ToString(), new System.Collections.Generic.List<DO_StoredFormatContext> { });
                        }

                        (protectedModuleHT[context.DestinatorModule] as System.Collections.Generic.List<DO_StoredFormatContext>).Add(context);                                                
                    }

                    else
                    {
                        // Types other than the two known strings are skipped in this pass, and the
                        // flag stays unchanged.
                        if(context.TypeStr==DO_Global.StoredLabelTypeStrs.ElementAt(0).ToString())
                        {                            
                            context.bSent = SendAStoredLabel(context, ref  nPercentProgress, WorkerThread, e, DLPCmds);
                        }
                        else if(context.TypeStr==DO_Global.StoredLabelTypeStrs.ElementAt(1).ToString())
                        {                            
                            context.bSent = SendAnEZStoredFormat(context, ref nPercentProgress, WorkerThread, e, DLPCmds);
                        }
                        else
                        {
                            continue;
                        }

                        // A failed send stops the scan of further rows; protected-module files
                        // already grouped are still sent in the second pass.
                        if (context.bSent != true)
                        {
                            bStoredLabelSent = false;
                            break;
                        }

                        // Cancellation is checked only between files, so a transfer already under
                        // way runs to its end. Setting e.Cancel before throwing marks the work as
                        // cancelled.
                        if (WorkerThread.CancellationPending)
                        {
                            e.Cancel = true;
                            throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                        }

                        bStoredLabelSent = true;
                    }                    
                }
            }

            
            // Hashtable order is unspecified, so protected modules are handled in no fixed order.
            if (protectedModuleHT.Count > 0)
            {
                foreach(string key in protectedModuleHT.Keys)
                {
                    System.Collections.Generic.List<DO_StoredFormatContext> keyOfContextList =protectedModuleHT[key] as System.Collections.Generic.List<DO_StoredFormatContext> ;
                    // "0" before the sends and "1" after them bracket the transfers to this
                    // module; the "1" is also sent when a send fails, throws or the user cancels.
                    m_UserControl.MemoryModuleProtect(key, "0", ref nPercentProgress, WorkerThread, DLPCmds);
                    try
                    {
                        if (keyOfContextList.Count>0)
                        {
                            foreach (DO_StoredFormatContext item in keyOfContextList)
                            {
                                // Here anything that is not the EZ type string is sent as a plain
                                // stored label, while the first pass skips unknown types.
                                if (item.TypeStr == DO_Global.StoredLabelTypeStrs.ElementAt(1).ToString())
                                {
                                    item.bSent = SendAnEZStoredFormat(item, ref nPercentProgress, WorkerThread, e, DLPCmds);
                                }
                                else
                                {
                                    item.bSent = SendAStoredLabel(item, ref nPercentProgress, WorkerThread, e, DLPCmds);
                                }
                                if (item.bSent != true)
                                {
                                    bStoredLabelSent = false;
                                    break;
                                }
                                if (WorkerThread.CancellationPending)
                                {
                                    e.Cancel = true;
                                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                                }

                                bStoredLabelSent = true;
                            }
                        }
                    }
                    finally
                    {
                        this.m_UserControl.MemoryModuleProtect(key, "1", ref nPercentProgress, WorkerThread, DLPCmds);            
                    }
                    // A failure in one module stops the remaining modules, after the finally block
                    // has sent its closing 1 for this one.
                    if (bStoredLabelSent != true)
                    {
                        break;
                    }
                }
            
            }
            //If there is at least one stored label is sent, then get latest file list in the printer 
            if (bStoredLabelSent==true)
            {
                // Cancellation is checked only after the 10-second wait below, so a cancel during
                // the wait takes effect once the wait ends.
                statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_REFRESH_AFTER_ADDING_FILES");
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
                Thread.Sleep(10000);//I had to use a much longer wait time so that the list of file is properly updated.
                if (WorkerThread.CancellationPending)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }

                command = DO_DPL_CommandTypes.STX_Wet_Star_Command_Str;
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(command)));
                // Only a non-empty reply is parsed; an empty one leaves the printer object
                // unchanged and reports nothing more.
                reply = DLPCmds.QueryViaCurrentConnection(command, 3);
                WorkerThread.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(reply)));

                if (reply.Length > 0)
                {
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseMemoryModule(reply);
                    // The user state carries the node key StoredLabel together with false and is
                    // reported at 100 percent after the parse.
                    System.Collections.Generic.List<string> lstNodeKeys = new System.Collections.Generic.List<string>();
                    lstNodeKeys.Add("StoredLabel");
                    WorkerThread.ReportProgress(100, new BRIBERIOUserState(lstNodeKeys, false));
                }

            }
            else
            {
                // Thrown whenever the flag is false, which covers both no checked rows and a last
                // send that failed.
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_STORED_LABEL_NO_SELECTION"));
            }
           
        }

 
        /// <summary>
        /// DoWork entry point for the BackgroundWorker. The helper receives
        /// SendStoredLabelsToPrinter as its work function with a null parameter, and it supplies
        /// the DO_DPL object that the routine takes by reference.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {

            WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(SendStoredLabelsToPrinter), null);
        }
        #endregion
    }
}
