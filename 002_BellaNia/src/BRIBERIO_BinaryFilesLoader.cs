using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.IO;
using System.Management;
using ValleVo;

namespace BellaNia
{
    /********************************************************
    *
    * This form is used to allow user to update binary to 
    * Mirovan printer without depending on DPL commands.
    * Boot1, Boot2 and firmware can be allowed to update to 
    * printer in any printer mode..
    * 
    ********************************************************/
    
    public partial class BRIBERIO_BinaryFilesLoader : Form
    {

        BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();
        BRIBERIOCommonLoader LoaderHelper = new BRIBERIOCommonLoader();
        public string PrinterFirmwareVersion ;

        #region "--Constructor and Form load--"
        /// <summary>
        /// Named: BRIBERIO_BinaryFilesLoader
        /// Discription: This constructor is used to initialize all memebers before this form 
        /// is shown to user.
        /// </summary>
        /// <param name="ModelInformations"></param>
         public BRIBERIO_BinaryFilesLoader(List<string> ModelInformations)
        {
            
            //Deal with default form settings.
            InitializeComponent();
            
            string DefaultStr = "";
            
            //StringBuilder object will be used to build up all of user constructed input model information.
             StringBuilder ModelInfoStrBuilder = new StringBuilder();
            // Each entry goes on its own line ending in CRLF. The list must not be null, since
            // foreach would throw. An empty list leaves the designer text in place.
            foreach (string str in ModelInformations)
            {
                ModelInfoStrBuilder.AppendFormat("{0}\r\n",str);
            }

            //Add all of user constructed input model information into the mode information box.
            if( ModelInfoStrBuilder.Length > 0) 
            {
                    InformationTextBox.Text = ModelInfoStrBuilder.ToString();
            }

            int posItem = -1;
            //Deal with Boot1 binary file initial display.
            if (BRIBERIO.MainForm.AppsSettings.Boot1FileStr.Length > 0 && System.IO.File.Exists(BRIBERIO.MainForm.AppsSettings.Boot1FileStr)) 
            {
                    posItem = this.Boot1FileComboBox.Items.Add(BRIBERIO.MainForm.AppsSettings.Boot1FileStr);
            } 
            else 
            {
                //Display the prompt message.
                    DefaultStr = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_BOOT1_PROMPT");
                    posItem =  this.Boot1FileComboBox.Items.Add(DefaultStr);
            }
            if (posItem != -1)
            {
                    this.Boot1FileComboBox.SelectedIndex = posItem;
            }


            //Deal with Boot2 binary file initial display.
            posItem = -1;
            if (BRIBERIO.MainForm.AppsSettings.Boot2FileStr.Length > 0 && System.IO.File.Exists(BRIBERIO.MainForm.AppsSettings.Boot2FileStr)) 
            {
                    posItem =  this.Boot2FileComboBox.Items.Add(BRIBERIO.MainForm.AppsSettings.Boot2FileStr);

            } 
            else 
            {
                //Display the prompt message.
                    DefaultStr = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_BOOT2_PROMPT");
                    posItem =  this.Boot2FileComboBox.Items.Add(DefaultStr);
                    
            }
            if (posItem != -1)
            {
                    this.Boot2FileComboBox.SelectedIndex = posItem;
            }

            //Deal with firmaware binary file initial display.
            posItem = -1;
            if (BRIBERIO.MainForm.AppsSettings.FirmwareFileStr.Length > 0 && System.IO.File.Exists(BRIBERIO.MainForm.AppsSettings.FirmwareFileStr)) 
            {
                    posItem = this.FirmwareFileComboBox.Items.Add(BRIBERIO.MainForm.AppsSettings.FirmwareFileStr);
                    
            } 
            else 
            {
                //Display the prompt message.
                    DefaultStr = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_FIRMWARE_PROMPT");
                    posItem = this.FirmwareFileComboBox.Items.Add(DefaultStr);
                    
            }
            if (posItem != -1)
            {
                this.FirmwareFileComboBox.SelectedIndex = posItem;
            }

            //Display data block size and delay time information on control boxes.
             this.BlockSizeComboBox.Text = BRIBERIO.MainForm.AppsSettings.BlockDataSizeStr;
             this.DelayTimeComboBox.Text = BRIBERIO.MainForm.AppsSettings.TransmissionDelayStr;
             
        }

         private void BRIBERIO_BinaryFilesLoader_Load(object sender, EventArgs e)
         {
             try
             {
                 // PrinterFirmwareVersion is a public field the caller sets before showing the
                 // form. If it is still null, Contains throws and the catch below keeps the
                 // three-file layout.
                 if (PrinterFirmwareVersion.Contains("SAV") || PrinterFirmwareVersion.Contains("RP"))
                 {
                     Boot2FileCheckBox.Text = "Boot M:";
                     Boot2RadioButton.Text = "Boot M Mode";

                     // Hiding the Boot1 radio button also removes Boot 1 mode as a choice for
                     // these printers.
                     Boot1RadioButon.Visible = Boot1GroupBox.Visible = false;
                     NoteLabel.Text = "(Note: The order of downloading file to printer is: Boot M and then Firmware)";
                     // These moves read each Top before it is overwritten. The note takes the
                     // firmware box's old spot, firmware takes Boot2's, and Boot2 takes Boot1's.
                     // With the designer values (Boot1 at 15, Boot2 at 68, firmware at 118, label
                     // heights 13), the note lands at 118, the block size row at 144, the delay
                     // row at 170, firmware at 68 and Boot2 at 15.
                     NoteLabel.Top = FirmwareGroupBox.Top;
                     DataBlockSizeLabel.Top =  BlockSizeComboBox.Top = DataBlockSizeUnitLabel.Top = NoteLabel.Bottom + NoteLabel.Height;
                     DelayLabel.Top = DelayTimeComboBox.Top = DelayUnitLabel.Top = DataBlockSizeLabel.Bottom + DataBlockSizeLabel.Height;

                     FirmwareGroupBox.Top = Boot2MGroupBox.Top;
                     Boot2MGroupBox.Top = Boot1GroupBox.Top;
                     // Both heights shrink by one group box, which is 51 with the designer size,
                     // so the selection box goes from 256 to 205.
                     SelectFilesGroupBox.Height -= Boot1GroupBox.Height;
                     Height -= Boot1GroupBox.Height;
                 }
             }
             catch (NullReferenceException)
             {

             }
         }
        #endregion

        #region "Drag drop events"
        /// <summary>
        /// Named: Boot1FileComboBox_DragEnter
        /// Allow to handle drag enter event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot1FileComboBox_DragEnter(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender,e);
        }
        /// <summary>
        /// Named: Boot1FileComboBox_DragDrop
        /// Allow to handle drag drop event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot1FileComboBox_DragDrop(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender,e);
        }
        /// <summary>
        /// Named: Boot2FileComboBox_DragDrop
        /// Allow to handle drag drop event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot2FileComboBox_DragDrop(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }
        /// <summary>
        /// Named: Boot2FileComboBox_DragEnter
        /// Allow to handle drag enter event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot2FileComboBox_DragEnter(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }
        /// <summary>
        /// Named: FirmwareFileComboBox_DragDrop
        /// Allow to handle drag drop event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirmwareFileComboBox_DragDrop(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }
        /// <summary>
        /// Named: FirmwareFileComboBox_DragEnter
        /// Allow to handle drag enter event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirmwareFileComboBox_DragEnter(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }
        #endregion

        #region "--Browse binary file before showing file context.-
        /// <summary>
        /// Named: BrowseForBinFile
        /// Let user pick a binary file and select it in the given combo box.
        /// </summary>
        private void BrowseForBinFile(ComboBox control)
        {
            //Allow to browse a binary file.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = "bin";
            // "All files" comes first and is the filter shown by default.
            dialog.Filter = "All files|*.*|binary files|*.bin";
            dialog.SupportMultiDottedExtensions = true;
            dialog.Title = "Select a Binary file:";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int pos = -1;
                // FindString does a case-insensitive prefix match, so a path already in the list
                // is selected instead of added again. An item that merely starts with the chosen
                // path also matches.
                pos = control.FindString(dialog.FileName);
                if (pos == -1)
                {
                    //Deall with combo box control
                    pos = control.Items.Add(dialog.FileName);
                }

                if (pos != -1)
                {
                    control.SelectedIndex = pos;
                }
            }
        }
        /// <summary>
        /// BrowseForBoot1FileButton_Click
        /// Allow to browse Boot1 binary file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseForBoot1FileButton_Click(object sender, EventArgs e)
        {
            BrowseForBinFile(Boot1FileComboBox);
        }
        /// <summary>
        /// Named: BrowseForBoot2FileButton_Click
        /// Allow to Boot2 binary file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseForBoot2FileButton_Click(object sender, EventArgs e)
        {
            BrowseForBinFile(Boot2FileComboBox);
        }
        /// <summary>
        /// Named: BrowseForFirmwareFileButton_Click
        /// Allow to browse firmware binary file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseForFirmwareFileButton_Click(object sender, EventArgs e)
        {
            BrowseForBinFile(FirmwareFileComboBox);
        }
        #endregion

        /// <summary>
        /// Named: FileProperty
        /// Display the selected binary file context.
        /// </summary>
        /// <param name="control"></param>
        private void FileProperty(ComboBox control)
        {
            try 
            {
                 // Any exception from opening the property window is swallowed, so a bad path just
                 // shows nothing.
                 DO_BinFilePropertyForm form = new DO_BinFilePropertyForm(control.Text);
                 form.ShowDialog();
            } 
            catch (Exception) 
            {
            }
        }
        /// <summary>
        /// Named: Boot1FilePropertyButton_Click
        /// Allow to show Boot1 binary file context.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot1FilePropertyButton_Click(object sender, EventArgs e)
        {
            FileProperty(Boot1FileComboBox);
        }
        /// <summary>
        /// Named: Boot2FilePropertyButton_Click
        /// Allow to show Boot2 binary file context.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot2FilePropertyButton_Click(object sender, EventArgs e)
        {
            FileProperty(Boot2FileComboBox);
        }
        /// <summary>
        /// Named: FirmwareFilePropertyButton_Click
        /// Allow to show firmware binary file context.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirmwareFilePropertyButton_Click(object sender, EventArgs e)
        {
            FileProperty(FirmwareFileComboBox);
        }

        /// <summary>
        /// Named: Boot1RadioButon_CheckedChanged
        /// Deal with Boot1 RadioButton check changing events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot1RadioButon_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton CurRadioButton = sender as RadioButton;
            // Boot 1 mode locks every file control and the send button, so no file can be chosen
            // or sent from this mode.
            if (CurRadioButton.Checked)
            {
            
                this.Boot1CheckBox.Enabled = false;
                this.Boot1FileComboBox.Enabled = false;
                this.Boot1FilePropertyButton.Enabled = false;
                this.BrowseForBoot1FileButton.Enabled = false;

                this.FirmwareFileComboBox.Enabled = false;
                this.FirmwareFilePropertyButton.Enabled = false;
                this.FirmwareFileCheckBox.Enabled = false;
                this.BrowseForFirmwareFileButton.Enabled = false;

                this.Boot2FileCheckBox.Enabled = false;
                this.Boot2FileComboBox.Enabled = false;
                this.Boot2FilePropertyButton.Enabled = false;
                this.BrowseForBoot2FileButton.Enabled = false;

                this.SendFirmwareLoaderFileButton.Enabled = false;
            }
            else
            {
                // Leaving Boot 1 mode re-enables only the send button. The file controls come back
                // through Boot2RadioButton_CheckedChanged when Boot 2 mode is picked.
                this.SendFirmwareLoaderFileButton.Enabled = true;
            }
        }

        /// <summary>
        /// Boot2RadioButton_CheckedChanged
        /// Deal with Boot2 RadioButton checking event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
         private void Boot2RadioButton_CheckedChanged(object sender, EventArgs e)
         {
             RadioButton CurRadioButton = sender as RadioButton;

             if (CurRadioButton.Checked)
             {
                this.Boot1CheckBox.Enabled = true;
                this.Boot1FileComboBox.Enabled = true;
                this.Boot1FilePropertyButton.Enabled = true;
                this.BrowseForBoot1FileButton.Enabled = true;

                this.FirmwareFileComboBox.Enabled = true;
                this.FirmwareFilePropertyButton.Enabled = true;
                this.FirmwareFileCheckBox.Enabled = true;
                this.BrowseForFirmwareFileButton.Enabled = true;

                this.Boot2FileCheckBox.Enabled = true;
                this.Boot2FileComboBox.Enabled = true;
                this.Boot2FilePropertyButton.Enabled = true;
                this.BrowseForBoot2FileButton.Enabled = true;
             }
         }

        #region "--Configuration Query--"
        /// <summary>
        /// Named: GetPrinterArchInforByLoaderMode
        /// This method is used to get printer architect information and validation.
        /// To application mode, some query DPL commands will be applied to printer. But boot1 
        /// and boot2 have to let printer architect be detected by other method.
        /// </summary>
        /// <param name="DPLCmd"></param>
        /// <param name="bgw"></param>
        /// <param name="e"></param>
        /// <param name="nPercentProgress"></param>
        /// <param name="BinFileLoaderMode"></param>
        /// <returns></returns>
        public BRIBERIOCommonLoader.PRINTER_ARCHITECTURE GetPrinterArchInforByLoaderMode(DO_DPL DPLCmd,BackgroundWorker bgw,DoWorkEventArgs e, ref int nPercentProgress,BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode BinFileLoaderMode)
        {
            string Status = "";
            string QueryStr = ""; 
            string StrReceived = "";
            string PrinterFirmwareVerStr;
            BRIBERIOCommonLoader.PRINTER_ARCHITECTURE  PrinterArchitecture = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1;

            //Get printer architecture.
            if (BinFileLoaderMode == BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BFL_APPLICATION_MODE)
            {
                Status = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_PRINTER_CONFIGURATION");
                QueryStr = DO_DPL_CommandTypes.STX_KcQQQ_Command_Str;
                Status = string.Format(Status, QueryStr);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));

                StrReceived = BRIBERIO.MainForm.QueryPrinterKcQQQInformationWithRemoveUnwantedChars(DPLCmd, QueryStr);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(StrReceived)));
                // The reply is parsed before the empty check, so ParseConfigurationInformation
                // also receives an empty string.
                BRIBERIO.MainForm.g_DPL_PrinterObject.ParseConfigurationInformation(StrReceived, true);
                if (StrReceived.Length == 0)
                {
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED"));
                }

                PrinterFirmwareVerStr = BRIBERIO.MainForm.g_DPL_PrinterObject.GetPrinterFirmwareArchitectureStr();

                if (DO_Global.IsVerStringInCommonFormat(PrinterFirmwareVerStr))
                {
                    PrinterArchitecture = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_C1;
                }
                else
                {
                    // "2.0M" must be tested before "2.0", because any string containing "2.0M"
                    // also contains "2.0" and would otherwise be taken as PA_2. "3.0" is tested
                    // first, so a string holding both "3.0" and "2.0" ends up as PA_3.
                    if (PrinterFirmwareVerStr.Contains("3.0"))
                    {
                        PrinterArchitecture = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_3;
                    }
                    else if (PrinterFirmwareVerStr.Contains("2.0M"))
                    {
                        PrinterArchitecture = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2_MIGRATION;
                    }
                    else if (PrinterFirmwareVerStr.Contains("2.0"))
                    {
                        PrinterArchitecture = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2;
                    }
                    else
                    {
                        PrinterArchitecture = BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1;
                    }
                }
            }
            else
            {
                // The boot modes send no DPL query. The architecture comes from
                // DetectPrinterArchitecture, and the version text set here only labels the status
                // message.
                PrinterFirmwareVerStr = "1.0";

                //detect printer architecture
                PrinterArchitecture = LoaderHelper.DetectPrinterArchitecture(DPLCmd, bgw, e, ref nPercentProgress);

                if (PrinterArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_C1)
                {
                    PrinterFirmwareVerStr = "Common Architect";
                }
                else if (PrinterArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_3)
                {
                    PrinterFirmwareVerStr = "3.0";
                }
                else if (PrinterArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2)
                {
                    PrinterFirmwareVerStr = "2.0";
                }
                else if (PrinterArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2_MIGRATION)
                {
                    PrinterFirmwareVerStr = "2.0M";
                }
                else
                {
                    PrinterFirmwareVerStr = "1.0";
                }
            }

            Status = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_ARCHITECTURE_INFOR");
            Status = string.Format(Status, PrinterFirmwareVerStr);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));
            
            return PrinterArchitecture;
        }

        /// <summary>
        /// Named: GetListOfBinFileToBeSentToPrinter
        /// This method is used to organize input file by current loader mode, 
        /// because only specific binary file can be allowed to send to printer in
        /// specific printer mode.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private List<string> GetListOfBinFileToBeSentToPrinter(BRIBERIOBinaryFileLoaderParam context)
        {
            List<string> FillPathArr = new List<string>();

            // A null context (the caller uses an as cast) lands in the catch and yields an empty
            // list, which the caller reports as nothing selected.
            try
            {
                 switch(context.BinFileLoaderMode)
                 {
                   // Boot2 and application mode may send all three files. In Boot1 mode only the
                   // Boot2 file is taken, and ticked Boot1 or firmware files are dropped. The
                   // order of the Add calls sets the sending order.
                   case BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BLF_BOOT2_MODE:
                   case BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BFL_APPLICATION_MODE:
                       if (context.bDownloadBoot1)
                       {
                           FillPathArr.Add(context.Boot1FileName);
                       }

                       if (context.bDownloadBoot2)
                       {
                           FillPathArr.Add(context.Boot2FileName);
                       }
                        if (context.bDownloadFirmware)
                        {
                            FillPathArr.Add(context.FirmwareFileName);
                        }
                       break;
                   case BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BFL_BOOT1_MODE:
                       if (context.bDownloadBoot2)
                       {
                           FillPathArr.Add(context.Boot2FileName);
                       }
                       break;
                    }
            }
            catch (Exception) { }
            return FillPathArr;
        }

        /// <summary>
        /// Named: SendBinaryFileToPrinter
        /// This method is used to stream binary file to printer block by block.
        /// </summary>
        /// <param name="BinFilename"></param>
        /// <param name="Param"></param>
        /// <param name="DPLCmd"></param>
        /// <param name="bgw"></param>
        /// <param name="e"></param>
        /// <param name="nPercentProgress"></param>
        /// <returns></returns>
        private bool SendBinaryFileToPrinter(string BinFilename,BRIBERIOBinaryFileLoaderParam Param, DO_DPL DPLCmd, BackgroundWorker bgw, DoWorkEventArgs e, ref int nPercentProgress)
        {
            // Returns false only when a cancel request is seen between blocks. Ending at end of
            // file returns true, and a failed send throws DO_StatusException. The caller checks
            // bgw.CancellationPending itself rather than this value.
            bool bCanceled = true;
            string Status;
            int BytesToRead = 0;
            int TotalReceivedBytesInBytes = 0;
            int BlockSize = Param.BlockSize;
            int DelayTime = Param.DelayTime;


            
            Status = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_SENDING_BLOCKK_INFOR");
            Status = string.Format(Status, BlockSize, DelayTime);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));

            //create a buffer to fill data from binary file.
            //data in the buffer is always ready to be sent to printer.
            byte[] BinFullBytes = new byte[BlockSize];
            FileStream filestream =System.IO.File.OpenRead(BinFilename);

            string strTemplate = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_SENDING_PROGRESS");
            // The last Read may return fewer bytes than the buffer holds, and only that count is
            // sent. A zero block size gives an empty buffer, so Read returns 0 and nothing is
            // sent.
            while ((BytesToRead = filestream.Read(BinFullBytes, 0, BinFullBytes.Length)) > 0)
            {
                if (!DPLCmd.SendCmdViaCurrentConnection(BinFullBytes, BytesToRead) || BytesToRead == 0)
                {
                    filestream.Close();
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_GENERAL_FAILED"));
                }
                TotalReceivedBytesInBytes += BytesToRead;

                // Multiplying by 100L makes the product a long, so large files do not overflow
                // int. Example: 49152 of 131072 bytes gives 4915200 / 131072 = 37 after integer
                // division. An empty file never enters the loop, so Length is never zero here.
                Status = string.Format(strTemplate, TotalReceivedBytesInBytes, filestream.Length, (TotalReceivedBytesInBytes * 100L) / filestream.Length);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));

                if (bgw.CancellationPending)
                {
                    bCanceled = false;
                    break;
                }
                // The pause follows every block, the last one included. Example: a 102400 byte
                // file sent in 1024 byte blocks with a 100 ms delay is 100 blocks and about 10 s
                // of pauses.
                Thread.Sleep(DelayTime);
            }

            if (filestream != null)
            {
                filestream.Close();
            }
            return bCanceled;
            
        }

        /// <summary>
        /// Named: WaitForPrinterEx2
        /// Waiting for printer online for more 2 mins.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="DPLCmd"></param>
        /// <param name="param"></param>
        public void WaitForPrinterEx2(object sender, DoWorkEventArgs e, ref DO_DPL DPLCmd, object param)
        {
            int nPercentProgress = 0;
            BackgroundWorker bgw = sender as BackgroundWorker;
            int PosThreshold = 120;
            // A false result from MainForm.WaitForPrinter marks this wait as cancelled through
            // e.Cancel.
            if (!BRIBERIO.MainForm.WaitForPrinter(bgw, ref DPLCmd, e, ref nPercentProgress,PosThreshold))
            {
                e.Cancel = true;
            }
        }

        private bool DO_Ping(string IPAddress, int nNumRetries, int nPackageSize)
        {
            bool bRes = false;
            Ping pinger = new Ping();
            // Packets are sent with the don't-fragment flag set.
            PingOptions pOptions = new PingOptions(255,true);
            byte[] buf = new byte[nPackageSize];
            byte curbyte =0;
            for (int i = 0; i < nPackageSize; i++)
            {
                // The payload repeats 0 to 8. With 32 bytes, byte 27 is 0 and byte 31 is 4.
                curbyte = (byte)(i%9);
                buf[i] = curbyte;
            }

            // Returns true on the first success. An exception from Send counts as one failed try.
            // Zero retries always returns false.
            for (int i = 0; i < nNumRetries; i++)
            {
                try
                {
                    PingReply reply = pinger.Send(IPAddress, 120, buf, pOptions);
                    if (reply.Status == IPStatus.Success)
                    {
                        bRes = true;
                        break;
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Named: WaitForPrinterViaTCP
        /// Waiting printer online without open communication channel,use ping method to do this job.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="DPLCmd"></param>
        /// <param name="param"></param>
        public void WaitForPrinterViaTCP(object sender, DoWorkEventArgs e, ref DO_DPL DPLCmd, object param)
        {
            int nPercentProgress = 0;
            BackgroundWorker bgw = sender as BackgroundWorker;
            int PosThreshold = 180;
            
            try
            {
                string Status;
                // Precondition: the channel object is a ValleVo.DO_TCPIP.DO_TCPIPComm. This method is only
                // queued from the TCP/IP branch of DownloadBinFileViaCopyFileMethod.
                string IPAddress = (DPLCmd.GetCommObj() as ValleVo.DO_TCPIP.DO_TCPIPComm).TCPIPContext.IPAddressStr;
                
                // Up to 180 rounds of two pings each, every ping with a 120 ms timeout. No sleep
                // follows a failed round, so a round lasts as long as its pings take to fail. The
                // status shows the rounds still left.
                while (PosThreshold-- > 0)
                {
                    if (DO_Ping(IPAddress, 2, 32))
                    {
                        Thread.Sleep(1000);
                        break;
                    }

                    if (bgw.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }

                    Status = BRIBERIO.GetTextFromResource("BRIBERIO_WAIT_REMAINING_TIME");
                    Status = string.Format(Status, PosThreshold);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));
                }

                Status = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_BACK_ONLINE");
                if (PosThreshold >= 0)
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));
            }
            catch (DO_StatusException ex)
            {
                // The user-abort exception ends up here and is only reported. e.Cancel was already
                // set, and the caller reads bgw.CancellationPending.
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(ex.StatusStr)));
            }
            
            if (PosThreshold < 0)
            {
                e.Cancel = true;
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_IS_NOT_ONLINE"));
            }
        }

        /// <summary>
        /// Named: DownloadBinFileViaCopyFileMethod
        /// Download Boo1, Boot2, and/or firmware via a stream file method.
        /// By this process, printer arch will be detected first. Then validation of binary
        /// file for corresponding mode will be checked. Finally, the selected file will
        /// be streamed to printer with a thread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="DLPCmds"></param>
        /// <param name="context"></param>
        private void DownloadBinFileViaCopyFileMethod(object sender,DoWorkEventArgs e,ref DO_DPL DLPCmds,object context)
        {
            string Status;
            int nPercentProgress = 0;
            BackgroundWorker bgw = sender as BackgroundWorker;
            BRIBERIOBinaryFileLoaderParam BinFileParam = context as BRIBERIOBinaryFileLoaderParam;
            // The rate is captured before the run and restored in finally. A baud rate changed
            // while talking to the printer then does not outlast this run, whether it ends
            // normally or through one of the caught exceptions.
            int oldbaudrate = BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate;
            string SeparateLine = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
            try
            {
                
                //Get printer architecture.
                BRIBERIOCommonLoader.PRINTER_ARCHITECTURE  PrinterArchitecture = this.GetPrinterArchInforByLoaderMode(DLPCmds, bgw, e, ref nPercentProgress,BinFileParam.BinFileLoaderMode);
                // Only PA_2, PA_2_MIGRATION, PA_3 and PA_C1 may be loaded this way. PA_1, or any
                // other value, stops the run before any file is read.
                if (PrinterArchitecture != BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2 && 
                    PrinterArchitecture != BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2_MIGRATION &&
                    PrinterArchitecture != BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_3 &&
                    PrinterArchitecture != BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_C1
                ) 
                {
                    Status = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_VIA_INVALID_MODE"); 
                    Status = string.Format(Status, PrinterArchitecture.ToString(), "\n");
                    throw new DO_StatusException(Status);
                }

                //Get list of the file(s) to be sent to printer.
                List<string> FilePathArr;
                FilePathArr= GetListOfBinFileToBeSentToPrinter(BinFileParam);
                // This happens when no box is ticked, or in Boot1 mode when the Boot2 box is not
                // ticked.
                if (FilePathArr.Count == 0)
                {
                    Status = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_VIA_NONE_SELECTED");
                    throw new DO_StatusException(Status);
                }
                
                //download bootloader 1, bootloader 2, or firmware 
                bool bFirstTimeEntered = false;
                // Files go out in list order: Boot1, Boot2, then firmware. The printer may restart
                // after each file, so before every file after the first the loop waits for it to
                // come back.
                foreach(string binFile in FilePathArr)
                {
                    
                    // bFirstTimeEntered stays false for the first file and is set after each
                    // completed send, so the wait runs only between files.
                    if (bFirstTimeEntered)
                    {
                        Thread.Sleep(1000);

                        // Over TCP/IP the channel is closed and the printer is watched with ping,
                        // which needs no open channel. Every other link waits through
                        // WaitForPrinterEx2 with the channel left as it is. On this path the fixed
                        // sleeps add up to 23 s per file change besides the ping wait: 1 + 2 + 10
                        // + 10.
                        if (BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.TCPIP.ToString())
                        {
                            Thread.Sleep(2000);
                            //printer may be rebooted, so close communication channel.
                            Status = BRIBERIO.GetTextFromResource("BRIBERIO_CLOSE_COMMUNICATION_CHANNEL");
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));
                            DLPCmds.CloseCommChannel();
                            Thread.Sleep(1000 * 10);

                                WorkerThreadHelper.WaitForConfigurationQueryResult(
                                    new BRIBERIO.QueryPrinterDelegate(WaitForPrinterViaTCP), 
                                    sender, 
                                    bgw, 
                                    e, 
                                    nPercentProgress, 
                                    DLPCmds, 
                                    BinFileParam);
                                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeparateLine)));
                                
                                if (bgw.CancellationPending)
                                {
                                    e.Cancel = true;
                                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                                }
                                //reopen communication channel
                                Status = BRIBERIO.GetTextFromResource("BRIBERIO_RE_CONN");
                                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));
                                Thread.Sleep(1000 * 10);

                                // DLPCmds is passed by ref, so the new channel object replaces the
                                // caller's for the remaining files and after this method returns.
                                DLPCmds = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref Status, false);
                                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));

                                if (!DLPCmds.OpenCommChannel())
                                {
                                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                                }
                        }
                        else
                        {
                            WorkerThreadHelper.WaitForConfigurationQueryResult(
                                new BRIBERIO.QueryPrinterDelegate(WaitForPrinterEx2), sender, bgw, e, nPercentProgress, DLPCmds, BinFileParam);
                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SeparateLine)));
                        }
                    }

                    if (bgw.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }

                    //Notify user whicy file to be sent to printer.
                    Status = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_SENDING_FILE");
                    Status = string.Format(Status, binFile);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));

                    //validate the file, to avoid sending wrong file
                    bool bIsValidFile = false;
                    bool isArch2BinaryFile = false;
                    bool isArch3BinaryFile = false, isArchC1BinaryFile = false;
                    // A file passes if any one of the four checks holds. The check does not
                    // compare the file with the detected architecture.
                    DO_BinFileContext BinFileContext = new DO_BinFileContext(binFile);
                    bIsValidFile = BinFileContext.isValidIntegrity10BinaryFile();

                    isArch2BinaryFile = BinFileContext.IsArch2BinaryFile();
                    isArch3BinaryFile = BinFileContext.IsArch3BinaryFile();
                    isArchC1BinaryFile = BinFileContext.IsArchC1BinaryFile();

                    if (!(bIsValidFile || isArch2BinaryFile || isArch3BinaryFile || isArchC1BinaryFile))//Invalid File.
                    {
                        Status = BRIBERIO.GetTextFromResource("BRIBERIO_FIRMWARE_INVALID_FILE");
                        throw new DO_StatusException(Status);
                    }
                    
                    //stream to printer
                    SendBinaryFileToPrinter(binFile, BinFileParam, DLPCmds, bgw, e, ref nPercentProgress);
                    if (bgw.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }
                    Status = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_DONE_SENT_FILE");
                    Status = string.Format(Status, binFile);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(Status)));

                    bFirstTimeEntered = true;

                    // This is set after each file, so a run that fails on a later file still
                    // leaves it set.
                    BRIBERIO.MainForm.g_bResetPrinterNotification = true;
                }
            }
            catch (DO_StatusException Ex)
            {
                Status = Ex.StatusStr;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(Status))); 
            }
            catch (FileNotFoundException Ex)
            {
                Status = Ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(Status))); 
            }
            catch (IOException Ex)
            {
                Status = Ex.Message;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(Status))); 
            }
            finally
            {
                if (oldbaudrate != BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate)
                {
                    BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = oldbaudrate;
                }
            }
        }
        #endregion

        /// <summary>
        /// Named: ValidateCommMethodByBinFileLoaderMode
        /// printer can only be connected by cable via USB, Ethernet or parallel port.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private bool ValidateCommMethodByBinFileLoaderMode(BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode mode)
        {
            bool bValid = false;
            string strPrompt = "";
            // Allowed links per mode. Application mode takes bidirectional, USB, LPT, TCP/IP, or a
            // name containing both "USB" and "-->". Boot1 mode takes only bidirectional. Boot2
            // mode takes bidirectional, USB or LPT, but not TCP/IP.
            switch (mode)
            {
                case BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BFL_APPLICATION_MODE:
                    // && binds tighter than ||, so the last clause accepts a method name
                    // containing both "USB" and "-->".
                    if (BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.RS232.ToString() ||
                        BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr.Contains(DO_Global.DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()) ||
                        BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr.Contains("LPT") ||
                        BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.TCPIP.ToString() ||
                        BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr.Contains("USB") && BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr.Contains("-->"))
                    {
                        bValid = true;
                    }
                    else
                    {
                        strPrompt = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_COMM_FOR_APP_MODE");
                    }
                    break;
                case BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BFL_BOOT1_MODE:
                    if (BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.RS232.ToString())
                    {
                        bValid = true; 
                    }
                    else
                    {
                        strPrompt = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_COMM_FOR_BOOT1_MODE");
                    }
                    break;
                case BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BLF_BOOT2_MODE:
                    if (BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr == DO_Global.DO_COMMUNCATION_METHOD.RS232.ToString() ||
                        BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr.Contains(DO_Global.DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()) ||
                        BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr.Contains("LPT"))
                    {
                        bValid = true;
                    }
                    else
                    {
                        strPrompt = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_COMM_FOR_BOOT2_MODE");
                    }

                    break;
            }

            if (!bValid)
            {
                // The prompt is shown here, so callers only need to return on false. A mode
                // outside the three cases fails with an empty message.
                MessageBox.Show(strPrompt, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bValid;
        }

        /// <summary>
        /// Named: BinaryLoaderBackgroundWorker_DoWork
        /// This is a worker thread, which is used to send 
        /// file streaming to printer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BinaryLoaderBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the BRIBERIOBinaryFileLoaderParam built in
            // SendFirmwareLoaderFileButton_Click.
            WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(DownloadBinFileViaCopyFileMethod), e.Argument);
        }
        /// <summary>
        /// Named: BinaryLoaderBackgroundWorker_ProgressChanged
        /// In this method, current status of 
        /// loading process will be displayed to user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BinaryLoaderBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_BINARY_FILE_LOADER_IN_PROGRESS");
        }
        /// <summary>
        /// Named: BinaryLoaderBackgroundWorker_RunWorkerCompleted
        /// This method will be used to handle loading process result.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BinaryLoaderBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e,"BRIBERIO_BINARY_FILE_LOADER_DONE");

            // All three flags are cleared whichever files were sent and however the run ended.
            BRIBERIO.MainForm.g_Boot1Download_Active = false;
            BRIBERIO.MainForm.g_Boot2Download_Active = false;
            BRIBERIO.MainForm.g_FirmwareDownload_Active = false;
        }
        /// <summary>
        /// Named: SendFirmwareLoaderFileButton_Click
        /// This method is used to perform file send process, before that,the input parameter 
        /// is validated and spawn a loader worker thread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendFirmwareLoaderFileButton_Click(object sender, EventArgs e)
        {
            // A run that is being cancelled or is still busy is left alone; RunWorkerAsync throws
            // InvalidOperationException on a busy worker.
            if (BinaryLoaderBackgroundWorker.CancellationPending)
            {
                return;
            }

            if (BinaryLoaderBackgroundWorker.IsBusy)
            {
                return;
            }

            //Ensure all of user input is in correct format.
            string Status;
            // ValidateChildren raises the Validating handlers of the file combo boxes. A ticked,
            // enabled box whose file is missing cancels the check and stops here.
            if (!this.ValidateChildren())
            {
                Status = BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_INPUT_DATA_ON_FORM");
                MessageBox.Show(Status, ((sender as Button).Text).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Check binary file loader mode.
            BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode mode = Boot1RadioButon.Checked ? BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BFL_BOOT1_MODE :
                Boot2RadioButton.Checked ? BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BLF_BOOT2_MODE : BRIBERIOBinaryFileLoaderParam.BinaryFileLoader_Mode.BFL_APPLICATION_MODE;

            //Validate communication method, the printer must be connects via cables.
            if (!this.ValidateCommMethodByBinFileLoaderMode(mode))
            {
                return;
            }
 
            //Deal with input parameters.
            int nBlockSize;
            int nDelayTime;
            if (!int.TryParse(BlockSizeComboBox.Text, out nBlockSize) || !int.TryParse(DelayTimeComboBox.Text, out nDelayTime))
            {
                Status = BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_INPUT_DATA_ON_FORM");
                MessageBox.Show(Status, ((sender as Button).Text).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Status = BRIBERIO.GetTextFromResource("BRIBERIO_BINARY_FILE_LOADER_VIA_COPY_FILE");

            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = Status;
            BRIBERIO.MainForm.PrepareProgressForm(Status, this.BinaryLoaderBackgroundWorker);
                        
            BRIBERIO.MainForm.g_BRIBERIOProgressForm.ShowProgressBar(true);

            
            //Initialize type of BRIBERIOBinaryFileLoaderParam class object.
            BRIBERIOBinaryFileLoaderParam param = new BRIBERIOBinaryFileLoaderParam(Boot1CheckBox.Checked, 
                                                                            Boot1FileComboBox.Text,
                                                                            Boot2FileCheckBox.Checked, 
                                                                            Boot2FileComboBox.Text,
                                                                            FirmwareFileCheckBox.Checked,
                                                                            FirmwareFileComboBox.Text,
                                                                            nBlockSize, 
                                                                            nDelayTime,
                                                                         mode); 

            //Save current data to setting file.
            BRIBERIO.MainForm.AppsSettings.FirmwareFileStr = FirmwareFileComboBox.Text;

            // These assignments change only the in-memory settings. Only DoneButton_Click calls
            // SaveAppSettings.
            BRIBERIO.MainForm.AppsSettings.Boot1FileStr = Boot1FileComboBox.Text;

            BRIBERIO.MainForm.AppsSettings.Boot2FileStr = Boot2FileComboBox.Text;            
            
            //spawn a worker thread to perform file sending process.
            BinaryLoaderBackgroundWorker.RunWorkerAsync(param);

            // The flags are set after RunWorkerAsync. RunWorkerCompleted runs on this UI thread,
            // so it cannot clear them before this handler returns.
            BRIBERIO.MainForm.g_FirmwareDownload_Active = true;
            BRIBERIO.MainForm.g_Boot1Download_Active = true;
            BRIBERIO.MainForm.g_Boot2Download_Active = true;
        }

        #region "-- Validating events --"
        /// <summary>
        /// Named: ValidateInputBinFileFrComboBoxControl
        /// This method is used to validate that the input binary file exists.
        ///  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateInputBinFileFrComboBoxControl(object sender, CancelEventArgs e)
        {
            string InputFilePath = "";
            string strErroMsg = "";

            InputFilePath = (sender as ComboBox).Text;

            // Disabled combo boxes are never flagged, so a mode that disables the file controls
            // passes validation.
            if (!(sender as ComboBox).Enabled)
            {
                return;
            }
            if (InputFilePath.Length == 0 || !System.IO.File.Exists(InputFilePath))
            {
                strErroMsg = BRIBERIO.GetTextFromResource("BRIBERIO_FIRMWARE_INVALID_FILE");
                strErroMsg = string.Format(strErroMsg, "\n");
                // e.Cancel keeps focus in this box and makes ValidateChildren return false.
                e.Cancel = true;
            }
            // An empty message clears any error icon left from an earlier failed check.
            BinaryFileErrorProvider.SetError(sender as ComboBox, strErroMsg);
        }
        /// <summary>
        /// Named: Boot1FileComboBox_Validating
        /// Validate input Boot1.bin file path.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot1FileComboBox_Validating(object sender, CancelEventArgs e)
        {
            // An unticked file is not checked. This matches GetListOfBinFileToBeSentToPrinter,
            // which skips unticked files.
            if (this.Boot1CheckBox.Checked)
            {
                ValidateInputBinFileFrComboBoxControl(sender,e);
            }
        }
        /// <summary>
        /// Named: Boot2FileComboBox_Validating
        /// Validate input Boot2.bin file path.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Boot2FileComboBox_Validating(object sender, CancelEventArgs e)
        {
            if (Boot2FileCheckBox.Checked)
            {
                ValidateInputBinFileFrComboBoxControl(sender,e);
            }
        }
        /// <summary>
        /// Named: FirmwareFileComboBox_Validating
        /// Validate input firmware.bin file path.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirmwareFileComboBox_Validating(object sender, CancelEventArgs e)
        {
            if (FirmwareFileCheckBox.Checked)
            {
                ValidateInputBinFileFrComboBoxControl(sender,e);
            }
        }
        #endregion

        /// <summary>
        /// Named: DoneButton_Click
        /// This method is used to save program setting information before closing this form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoneButton_Click(object sender, EventArgs e)
        {
            // The three paths are saved even when no run was started. DialogResult.Cancel on this
            // button then closes the form if it was shown with ShowDialog. CausesValidation is
            // false on the button, so a bad path does not block closing.
            BRIBERIO.MainForm.AppsSettings.FirmwareFileStr = this.FirmwareFileComboBox.Text;

            BRIBERIO.MainForm.AppsSettings.Boot1FileStr = this.Boot1FileComboBox.Text;

            BRIBERIO.MainForm.AppsSettings.Boot2FileStr = this.Boot2FileComboBox.Text;

            BRIBERIO.MainForm.AppsSettings.SaveAppSettings();
        }

        /// <summary>
        /// Named: Dispose
        /// Dispose this form and members of its.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
