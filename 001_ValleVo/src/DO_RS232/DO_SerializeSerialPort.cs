/*
 * Copies the settings of a SerialPort into a small XML-serializable settings object and writes
 * that object to a file. It also reverses the process, reading the file and assigning each stored
 * value back onto a given port. Save and load use the same ten properties with the same pairing,
 * so a saved file restores the port's name, speed, framing, handshake, timeouts and buffer sizes.
 * On load, a missing file or folder counts as nothing to do, and other handled errors are shown to
 * the user in message boxes. Unknown XML elements or attributes met while reading are also shown
 * to the user.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
//=========================================================================
// Save and Restore application Serial port configuration.
//=========================================================================
namespace ValleVo.DO_RS232
{
    public class DO_SerializeSerialPort
    {

        #region Public Methods and Events
        /// <summary>
        /// Writes the port's current settings as XML to ConfigFileName, creating the file or
        /// truncating an existing one because of FileMode.Create. Access and I/O errors are shown
        /// in a message box and not rethrown, so the caller gets no signal that the save did not
        /// happen.
        /// </summary>
        public static void SaveSerialConfiguration(SerialPort DOSerialPort, string ConfigFileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DOSerialConfigInfor));
                FileStream FSaveConfig = new FileStream(ConfigFileName, FileMode.Create);
                DOSerialConfigInfor ConfigInfo = new DOSerialConfigInfor();

                ConfigInfo.PortName = DOSerialPort.PortName;
                ConfigInfo.Baud = DOSerialPort.BaudRate;
                ConfigInfo.Databits = DOSerialPort.DataBits;
                ConfigInfo.StopBits = DOSerialPort.StopBits;
                ConfigInfo.Parity = DOSerialPort.Parity;
                ConfigInfo.HandShake = DOSerialPort.Handshake;
                ConfigInfo.ReadTimeout = DOSerialPort.ReadTimeout;
                ConfigInfo.ReadBufferSize = DOSerialPort.ReadBufferSize;
                ConfigInfo.WriteTimeout = DOSerialPort.WriteTimeout;
                ConfigInfo.WriteBufferSize = DOSerialPort.WriteBufferSize;

                // The serializer writes each public read/write property of DOSerialConfigInfor as
                // a child element under the SerialConfiguration root.
                serializer.Serialize(FSaveConfig, ConfigInfo);

                FSaveConfig.Close();
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, "SaveSerialConfiguration");
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "SaveSerialConfiguration");
            }
        }
        /// <summary>
        /// Reads ConfigFileName and assigns each stored value to DOSerialPort. If the directory or
        /// file does not exist, it returns quietly and the port keeps whatever settings it already
        /// had, so a first run without a saved file needs no special handling.
        /// </summary>
        public static void LoadSerialConfiguration(SerialPort DOSerialPort, string ConfigFileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DOSerialConfigInfor));
            // Both handlers are attached before Deserialize, so any element or attribute the
            // settings class has no property for is reported to the user; deserialization then
            // carries on past it.
            serializer.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(serializer_UnknownAttribute);

            FileStream FLoadConfig = null;
            try
            {
                FLoadConfig = new FileStream(ConfigFileName, FileMode.Open);

                DOSerialConfigInfor ConfigInfor = new DOSerialConfigInfor();
                // XmlSerializer builds the result through the parameterless constructor, so any
                // setting missing from the file comes back with that constructor's default, e.g. a
                // file with no Baud element restores 9600.
                ConfigInfor = (DOSerialConfigInfor)serializer.Deserialize(FLoadConfig);

                // Properties are set one at a time in this order; if one assignment throws an
                // exception type not caught below, the values assigned before it stay on the port
                // and the exception reaches the caller.
                DOSerialPort.PortName = ConfigInfor.PortName;
                DOSerialPort.BaudRate = ConfigInfor.Baud;
                DOSerialPort.DataBits = ConfigInfor.Databits;
                DOSerialPort.StopBits = ConfigInfor.StopBits;
                DOSerialPort.Parity = ConfigInfor.Parity;
                DOSerialPort.Handshake = ConfigInfor.HandShake;
                DOSerialPort.ReadTimeout = ConfigInfor.ReadTimeout;
                DOSerialPort.ReadBufferSize = ConfigInfor.ReadBufferSize;
                DOSerialPort.WriteTimeout = ConfigInfor.WriteTimeout;
                DOSerialPort.WriteBufferSize = ConfigInfor.WriteBufferSize;
               
            }
            catch (DirectoryNotFoundException)
            {
                return;
            }
            catch (FileNotFoundException)
            {
                return;
            }
            catch(InvalidOperationException ex)
            {
                // Deserialize reports malformed or mismatched XML as InvalidOperationException,
                // and in that case no port property has been changed yet. The ServiceNotification
                // option is passed to this message box.
                MessageBox.Show(ex.Message, "LoadSerialConfiguration", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 
                    MessageBoxOptions.ServiceNotification);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
                return;
            }
            finally
            {
                // The stream is still null only when the FileStream constructor itself threw;
                // otherwise it is closed on every path, including the early returns above.
                if (FLoadConfig != null)
                {
                    FLoadConfig.Close();
                }

            }
        }

        #endregion

        #region Private Methods
        private static void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            // Shows the unexpected attribute's name and value, e.g. Unknown attribute foo='1'.
            System.Windows.Forms.MessageBox.Show("Unknown attribute " +
            e.Attr.Name + "='" + e.Attr.Value + "'", "Configuration");
        }

        private static void serializer_UnknownNode(Object sender, XmlNodeEventArgs e)
        {
            // Shows the unexpected node's name followed by its text content.
            System.Windows.Forms.MessageBox.Show("Unknown node " + e.Name + " " + e.Text, "Configuration");
        }

        #endregion

        #region Private Class Definitions
        /// <summary>
        /// The file's root element is SerialConfiguration in this XML namespace; loading expects
        /// the same root name and namespace that saving writes.
        /// </summary>
        [XmlRoot("SerialConfiguration", Namespace = "http://www.label-printer-vendor.example", IsNullable = false)]
        public class DOSerialConfigInfor
        {
            private string m_PortName;
            private int m_Baud;
            private int m_Databits;
            private Parity m_Parity;
            private StopBits m_StopBits;
            private Handshake m_HandShake;
            private int m_ReadTimeout;
            private int m_ReadBufferSize;
            private int m_WriteTimeout;
            private int m_WriteBufferSize;

            public string PortName
            {
                get
                {
                    return m_PortName;
                }
                set
                {
                    m_PortName = value;
                }
            }
            public int Baud
            {
                get
                {
                    return m_Baud;
                }
                set
                {
                    m_Baud = value;
                }
            }
            public int Databits
            {
                get
                {
                    return m_Databits;
                }
                set
                {
                    m_Databits = value;
                }
            }
            public Parity Parity
            {
                get
                {
                    return m_Parity;
                }
                set
                {
                    m_Parity = value;
                }
            }
            public StopBits StopBits
            {
                get
                {
                    return m_StopBits;
                }
                set
                {
                    m_StopBits = value;
                }
            }
            public Handshake HandShake
            {
                get
                {
                    return m_HandShake;
                }
                set
                {
                    m_HandShake = value;
                }
            }
            public int ReadTimeout
            {
                get
                {
                    return m_ReadTimeout;
                }
                set
                {
                    m_ReadTimeout = value;
                }
            }
            public int ReadBufferSize
            {
                get
                {
                    return m_ReadBufferSize;
                }
                set
                {
                    m_ReadBufferSize = value;
                }
            }
            public int WriteTimeout
            {
                get
                {
                    return m_WriteTimeout;
                }
                set
                {
                    m_WriteTimeout = value;
                }
            }
            public int WriteBufferSize
            {
                get
                {
                    return m_WriteBufferSize;
                }
                set
                {
                    m_WriteBufferSize = value;
                }
            }
            /// <summary>
            /// Defaults are COM1, 9600 baud, 8 data bits, one stop bit, no parity, no handshake,
            /// 1000 ms read and write timeouts and 2048-byte read and write buffers. The first two
            /// values are set through the fields and the rest through the properties, which has the
            /// same effect because the setters only store the value.
            /// </summary>
            public DOSerialConfigInfor()
            {
                m_PortName = "COM1";
                m_Baud = 9600;
                Databits = 8;
                StopBits = StopBits.One;
                Parity = Parity.None;
                HandShake = Handshake.None;
                ReadTimeout = 1000;
                ReadBufferSize = 2048;
                WriteTimeout = 1000;
                WriteBufferSize = 2048;
            }
        }
        #endregion
    }
}
