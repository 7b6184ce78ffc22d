using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Resources;

using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// The root name and namespace must match those in saved settings files. If either changes,
    /// older files are rejected with an InvalidOperationException, which LoadAppSettings shows in a
    /// message box.
    /// </summary>
    [XmlRoot("PrinterDiagoseSettings", Namespace = "http://www.labelprinter.example",
    IsNullable = false)]
    public class BRIBERIOPrinterDiagnosticParam
    {
        private static BRIBERIO MainForm { get { return BRIBERIO.MainForm; } }
        /****
        * Define variables to serialize.
        ****/
        public bool ClearResultLogForEverySend = false;
        /// <summary>
        /// XmlSerializer writes only public fields and properties. A field that is renamed or made
        /// non-public is dropped from the file, and its old element then shows up as an unknown
        /// node on load.
        /// </summary>
        public List<string> ListOfCommands = new List<string>();
        public string CurrentSelectedCommand = "";

        public bool RepeatSend = false;
        public int TimeInterval = 0;
        public int CounterNumber = 0;
        public bool LogToFile = false;
        public string DiagnoseLogFilename = "";
        public bool AppendSuffixToCommand = false;
        public string SuffixStr = "\r";

        /****
        * Constructor.
        ****/
        public BRIBERIOPrinterDiagnosticParam()
        {
            // Set default log filename.
            DiagnoseLogFilename = System.IO.Path.Combine(MainForm.g_CommonDataPath,
                                                       MainForm.BRIBERIO_DIAGNOSE_LOG_FILENAME);
        }

        /****
        * Serializes the configurable items to XML.
        ****/
        public void SaveAppSettings(string ConfigFileName)
        {
            try
            {
                // Create an instance of the XmlSerializer specifying type and namespace.
                XmlSerializer serializer = new
                XmlSerializer(typeof(BRIBERIOPrinterDiagnosticParam));

                // A FileStream is needed to write the XML document.
                FileStream fs = new FileStream(ConfigFileName, FileMode.Create);


                // The stream was opened with FileMode.Create, so an existing file is truncated and
                // fully replaced, not merged.
                serializer.Serialize(fs, this);

                fs.Close();

            }
            catch (System.IO.IOException e)
            {
                // Only IOException is caught here. A serializer error such as
                // InvalidOperationException passes to the caller.
                MessageBox.Show(e.Message, "SaveAppSettings");
            }
        }

        /****
        * Loads the serialized configurable items from XML.
        ****/
        public void LoadAppSettings(string ConfigFileName)
        {
            // Create an instance of the XmlSerializer specifying type and namespace.
            XmlSerializer serializer = new
                XmlSerializer(typeof(BRIBERIOPrinterDiagnosticParam));

            // Add delegates to handle and catch errors. 
            serializer.UnknownNode
                += new XmlNodeEventHandler(serializer_UnknownNode);
            // Each unknown node or attribute pops up its own message box, and loading carries on
            // after each one.
            serializer.UnknownAttribute
                += new XmlAttributeEventHandler(serializer_UnknownAttribute);

            FileStream fs = null;
            // A missing file or directory is ignored and the current values stay, which on first
            // run are the constructor defaults. Malformed XML is reported in a message box
            // instead.
            try
            {
                // A FileStream is needed to read the XML document.
                fs = new FileStream(ConfigFileName, FileMode.Open);

                // Use the Deserialize method to restore the object's state.
                BRIBERIOPrinterDiagnosticParam loadedParam = new BRIBERIOPrinterDiagnosticParam();
                // Deserialize returns a new object and cannot fill this instance, so the fields
                // are copied one by one below. A field added to the class must also be copied
                // here, or it will be saved but never loaded.
                loadedParam = (BRIBERIOPrinterDiagnosticParam)serializer.Deserialize(fs);

                // Reset the object's fields to reflect the changes in the XML document.
                ClearResultLogForEverySend = loadedParam.ClearResultLogForEverySend;
                ListOfCommands = loadedParam.ListOfCommands;
                CurrentSelectedCommand = loadedParam.CurrentSelectedCommand;

                RepeatSend = loadedParam.RepeatSend;
                TimeInterval = loadedParam.TimeInterval;
                CounterNumber = loadedParam.CounterNumber;
                LogToFile = loadedParam.LogToFile;
                DiagnoseLogFilename = loadedParam.DiagnoseLogFilename;
                AppendSuffixToCommand = loadedParam.AppendSuffixToCommand;
                SuffixStr = loadedParam.SuffixStr;

            }
            catch (System.IO.DirectoryNotFoundException)
            { }
            catch (System.IO.FileNotFoundException)
            { }
            catch (System.InvalidOperationException InvalidOpException)
            {
                MessageBox.Show(InvalidOpException.Message, "LoadAppSettings");
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

        }

        /****
        * Helper function to deserialize the unknown attributes.
        ****/
        void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            MessageBox.Show("Unknown attribute " +
            e.Attr.Name + "='" + e.Attr.Value + "'", "Configuration");
        }

        /****
        * Helper function to deserialize the unknown nodes.
        ****/
        void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            MessageBox.Show("Unknown node " + e.Name +
            " " + e.Text, "Configuration");
        }
    } // end of BRIBERIOPrinterDiagnosticParam class
}
