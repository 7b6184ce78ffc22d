using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// The application settings kept in AppConfigs\BRIBERIOAppSettings.xml. Every value is text;
    /// callers parse the numbers with Convert.ToInt32 and the flag with Convert.ToBoolean. The
    /// defaults below are what a first start without the file uses.
    /// </summary>
    [XmlRoot("ApplicationSettings", Namespace = "http://www.printer-vendor.example", IsNullable = false)]
    public class BRIBERIOAppSettings
    {
        public string CommunicationMethodStr = DO_Global.DO_COMMUNCATION_METHOD.TCPIP.ToString();
        // "0" standard, "1" and "2" the alternate sets, "3" custom (see GetControlCodeDescByType).
        public string ControlCodeMode = "0";
        public string SOHValueStr = "01";
        public string STXValueStr = "02";
        public string CRValueStr = "0D";
        public string ESCValueStr = "1B";
        public string MBootFileStr = "";
        public string Boot1FileStr = "";
        public string Boot2FileStr = "";
        public string FirmwareFileStr = "";
        public string MFirmwareFileStr = "";
        public string PrinterConfigFilesFolderStr = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public string BlockDataSizeStr = "1024";
        // Delays are in milliseconds.
        public string TransmissionDelayStr = "100";
        public string PrinterResetDelayStr = "15000";
        public string SwitchingBaudRateDelayStr = "2000";
        public string AutoCloseProgressFormStr = false.ToString();

        // The file last loaded or saved; SaveAppSettings() writes back to it. Not serialized.
        private string ConfigFileNameStr = "";

        public void SaveAppSettings()
        {
            SaveAppSettings(ConfigFileNameStr);
        }

        public void SaveAppSettings(string ConfigFileName)
        {
            ConfigFileNameStr = ConfigFileName;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(BRIBERIOAppSettings));
                // FileMode.Create replaces an existing file. Only IOException is caught.
                FileStream fs = new FileStream(ConfigFileName, FileMode.Create);
                serializer.Serialize(fs, this);
                fs.Close();
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "SaveAppSettings");
            }
        }

        /// <summary>
        /// A missing file or folder keeps the current values. An element missing from the file
        /// keeps the default, since the deserializer starts from a new instance.
        /// </summary>
        public void LoadAppSettings(string ConfigFileName)
        {
            ConfigFileNameStr = ConfigFileName;
            XmlSerializer serializer = new XmlSerializer(typeof(BRIBERIOAppSettings));
            serializer.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(serializer_UnknownAttribute);
            FileStream fs = null;
            try
            {
                fs = new FileStream(ConfigFileName, FileMode.Open);
                BRIBERIOAppSettings s = (BRIBERIOAppSettings)serializer.Deserialize(fs);
                // A field added to the class must also be copied here.
                CommunicationMethodStr = s.CommunicationMethodStr;
                ControlCodeMode = s.ControlCodeMode;
                SOHValueStr = s.SOHValueStr;
                STXValueStr = s.STXValueStr;
                CRValueStr = s.CRValueStr;
                ESCValueStr = s.ESCValueStr;
                MBootFileStr = s.MBootFileStr;
                Boot1FileStr = s.Boot1FileStr;
                Boot2FileStr = s.Boot2FileStr;
                FirmwareFileStr = s.FirmwareFileStr;
                MFirmwareFileStr = s.MFirmwareFileStr;
                PrinterConfigFilesFolderStr = s.PrinterConfigFilesFolderStr;
                BlockDataSizeStr = s.BlockDataSizeStr;
                TransmissionDelayStr = s.TransmissionDelayStr;
                PrinterResetDelayStr = s.PrinterResetDelayStr;
                SwitchingBaudRateDelayStr = s.SwitchingBaudRateDelayStr;
                AutoCloseProgressFormStr = s.AutoCloseProgressFormStr;
            }
            catch (DirectoryNotFoundException)
            { }
            catch (FileNotFoundException)
            { }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message, "LoadAppSettings");
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        private void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            MessageBox.Show("Unknown attribute " + e.Attr.Name + "='" + e.Attr.Value + "'", "Application Settings");
        }

        private void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            MessageBox.Show("Unknown node " + e.Name + " " + e.Text, "Application Settings");
        }
    }
}
