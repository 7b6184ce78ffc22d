/*
 * Holds the printer demo's saved settings and the tree node that shows its user control.
 * BRIBERIOPrinterDemoParam starts with defaults. It writes its public fields and its one property
 * to an XML file with XmlSerializer. It reads them back by deserializing a second instance and
 * copying each value onto itself. A missing file or folder on load leaves the current values as
 * they are, while malformed XML and unknown elements or attributes are reported in message boxes.
 * BRIBERIOPrinterDemoTreeNode adds its user control to the base class's panel and passes it to
 * InitUserControl.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace BellaNia
{
    #region Printer Demo settings Class Information
    //*************************************************************************************************************************
    //      Printer Demo Class Information
    //      Objective : 
    //          To make printing operations more interactive, PrinterDemo class, By using the GUI user interface, can choose the 
    //          files or folders to print.
    // 
    //      Save/Restore Parameters
    //          All the configuartion information of the PrinterDemo ( including checkbox selection, textbox information ) 
    //          a user made will be saved onto the file system.
    // 
    //*************************************************************************************************************************
    #endregion

    [XmlRoot("PrinterDemoSettings", Namespace = "http://www.printer-vendor.example", IsNullable = false)]
    public class BRIBERIOPrinterDemoParam
    {
        // Selected Files or Folder Array
        public string CurrentSelectedPath;
        /// <summary>
        /// On load these lists are replaced wholesale by the deserialized instance's lists, not
        /// merged.
        /// </summary>
        public List<string> CurrentSelectedFiles;
        public List<string> SelectedFoldersList;
        public bool RepeatPrinting;
        /// <summary>
        /// Duration and count are kept as strings defaulting to "0"; nothing in this class parses
        /// them.
        /// </summary>
        public string RepeatPrintingDuration;
        public string RepeatPrintingCount;
        public bool ShufflePrinting;
        public bool ReadPrintingJobStatus;
        public bool PrintingDateTimeStamp;
        public int DelayBetweenEachFilePrinting;
        public int DatablockSize;
        /// <summary>
        /// An auto-property rather than a field; XmlSerializer still writes and reads it because it
        /// has a public getter and setter.
        /// </summary>
        public int DelayBetweenEachTransmitBlockOfData
        {
            set;
            get;
        }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor. The defaults set here are the values
        /// that remain when no configuration file exists yet.
        /// </summary>
        public BRIBERIOPrinterDemoParam()
        {
            this.CurrentSelectedPath = "";
            CurrentSelectedFiles = new List<string> ();
            SelectedFoldersList = new List<string>();
            this.RepeatPrinting = false;
            this.RepeatPrintingDuration = "0";
            this.RepeatPrintingCount = "0";
            this.ShufflePrinting = false;
            this.ReadPrintingJobStatus = false;
            this.PrintingDateTimeStamp = false;
            this.DelayBetweenEachFilePrinting = 0;
            this.DatablockSize = 1024;
            this.DelayBetweenEachTransmitBlockOfData = 0;
        }
        #region XML Functions regarding saving data to the configuration file

        /// <summary>
        /// FileMode.Create overwrites an existing file. Only IOException is caught and shown in a
        /// message box; any other exception reaches the caller.
        /// </summary>
        public void SaveAppSettings(string ConfigFileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(BRIBERIOPrinterDemoParam));
                FileStream fs = new FileStream(ConfigFileName, FileMode.Create);
                serializer.Serialize(fs, this);
                fs.Close();
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "SaveAppSettings");
            }     
        }
        public void LoadAppSettings(string ConfigFileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(BRIBERIOPrinterDemoParam));
            // The handlers are attached before Deserialize, so each unrecognized element or
            // attribute raises a message box while the rest of the file still loads.
            serializer.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(serializer_UnknownAttribute);
            FileStream fs = null;
            try
            {
                fs = new FileStream(ConfigFileName, FileMode.Open);
                BRIBERIOPrinterDemoParam PrinterDemoConfiguration = new BRIBERIOPrinterDemoParam();
                PrinterDemoConfiguration = (BRIBERIOPrinterDemoParam)serializer.Deserialize(fs);
                // Values are copied onto this instance instead of replacing it, so code already
                // holding this object sees the loaded settings.
                this.CurrentSelectedPath = PrinterDemoConfiguration.CurrentSelectedPath;
                this.CurrentSelectedFiles= PrinterDemoConfiguration.CurrentSelectedFiles;
                this.SelectedFoldersList = PrinterDemoConfiguration.SelectedFoldersList;
                this.RepeatPrinting = PrinterDemoConfiguration.RepeatPrinting;
                this.RepeatPrintingDuration = PrinterDemoConfiguration.RepeatPrintingDuration;
                this.RepeatPrintingCount = PrinterDemoConfiguration.RepeatPrintingCount;
                this.ReadPrintingJobStatus = PrinterDemoConfiguration.ReadPrintingJobStatus;
                this.ShufflePrinting = PrinterDemoConfiguration.ShufflePrinting;
                this.PrintingDateTimeStamp = PrinterDemoConfiguration.PrintingDateTimeStamp;
                this.DelayBetweenEachFilePrinting = PrinterDemoConfiguration.DelayBetweenEachFilePrinting;
                this.DatablockSize = PrinterDemoConfiguration.DatablockSize;
                this.DelayBetweenEachTransmitBlockOfData = PrinterDemoConfiguration.DelayBetweenEachTransmitBlockOfData;
                // A stored block size of 0 is turned back into the 1024 default; any other value,
                // negative included, is kept as read.
                if (this.DatablockSize == 0)
                {
                    this.DatablockSize = 1024;
                }
                return;
            }
            catch (DirectoryNotFoundException)
            {
                return;
            }
            catch (FileNotFoundException)
            {
                return;
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message, "LoadAppSettings");
                return;
            }
            finally
            {
                // fs is still null when the open itself failed, hence the check before closing.
                if (fs != null)
                    fs.Close ();
            }
        }

        /// <summary>
        /// Shows for example "Unknown attribute x='y'"; deserialization then carries on.
        /// </summary>
        private void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            MessageBox.Show("Unknown attribute " +
            e.Attr.Name + "='" + e.Attr.Value + "'", "Printer Demo Configuration");
        }

        private void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            MessageBox.Show("Unknown node " + e.Name + " " +
            e.Text, "Printer Demo Configuration");
        }
        #endregion
    }
    class BRIBERIOPrinterDemoTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        public BRIBERIO_PrinterDemoUserControl m_UserControl = new BRIBERIO_PrinterDemoUserControl();
        public BRIBERIOPrinterDemoTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            // The control goes into the base class's DataUIPanel and is also stored as
            // m_BasedUserControl before InitUIComponent runs.
            DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = m_UserControl;
            InitUIComponent();
        }
        public override void InitUIComponent()
        {
            // m_UserControl is set by its field initializer before the constructor body runs, so
            // this guard only matters if it is later set to null.
            if (m_UserControl == null)
                return;
            InitUserControl(m_UserControl);
        }
    }
}
