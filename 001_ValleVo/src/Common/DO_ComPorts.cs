/*
 * Lists serial ports by asking WMI for Plug and Play devices and keeping those whose caption names
 * a COM port, building one DO_ComPorts record per match. Any failure during the query is written
 * to the event log through DO_Event, and the ports collected before the failure are still
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Management;
using ValleVo.Common;

namespace ValleVo.Common
{
    public class DO_ComPorts
    {
        public string PortName
        {
            get;
            set;
        }

        public string PortNumber
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string Service
        {
            get;
            set;
        }

        /// <summary>
        /// Using a DO_ComPorts type copy a list of DO_Com_Ports
        /// </summary>
        /// <param name="p"></param>
        public DO_ComPorts (DO_ComPorts p)
        {
            // Copies the four strings field by field; a null argument throws
            // NullReferenceException on the first read.
            PortName = p.PortName;
            PortNumber = p.PortNumber;
            Description = p.Description;
            Service = p.Service;
        }

        public DO_ComPorts()
        {
            // Every field starts as an empty string rather than null.
            PortName = "";
            PortNumber = "";
            Description = "";
            Service = "";
        }

        /// <summary>
        /// This functions uses WMI to get a list of all current Com Ports for Windows.
        /// </summary>
        /// <returns>Returns a List of Objects that contains information about all available Windows (IBM) COM Ports on the current host.</returns>
        public static List<DO_ComPorts> Get()
        {
            List<DO_ComPorts> Com_Ports = new List<DO_ComPorts>();
            // ConfigManagerErrorCode = 0 limits the query to devices that report no configuration
            // error.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("\\root\\CIMV2",
                 "SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");

            using (searcher)
            {
                int i = 0;
                try
                {
                    foreach (ManagementObject m in searcher.Get())
                    {
                        i++;
                        if (m != null)
                        {
                            object o = m["Caption"];
                            if (o != null)
                            {
                                String TheCom_PortString = o.ToString();
                                // Only captions containing "(COM" are treated as serial ports; all
                                // other devices are skipped.
                                if (TheCom_PortString.Contains("(COM"))
                                {
                                    DO_ComPorts Com_PortsRecord = new DO_ComPorts ();
                                    // LastIndexOf takes the final "(COM" group, so for a caption
                                    // "USB Serial Port (COM3)" the substring is "(COM3)", and
                                    // removing the brackets and "COM" leaves PortNumber "3".
                                    String TheCom_Port = TheCom_PortString.Substring(TheCom_PortString.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty).Replace("COM", string.Empty);
                                    Com_PortsRecord.PortNumber = TheCom_Port;
                                    Com_PortsRecord.Description = TheCom_PortString;
                                    // The same substring with only the brackets removed gives
                                    // PortName "COM3".
                                    Com_PortsRecord.PortName = TheCom_PortString.Substring(TheCom_PortString.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);

                                    if (m["Service"] != null)
                                    {
                                        Com_PortsRecord.Service = m["Service"].ToString();
                                    }
                                    else
                                    {
                                        // Devices without a Service value get the text "<null>",
                                        // so Service is never left null here.
                                        Com_PortsRecord.Service = "<null>";
                                    }

                                    Com_Ports.Add(Com_PortsRecord);
                                }
                            }
                        }
                    }
                }
                catch (ManagementException Exception)
                {
                    // Errors end the enumeration but are not rethrown; the caller receives
                    // whatever ports were added before the failure.
                    DO_Event Event = new DO_Event();
                    Event.WriteEntry(Exception.Message);
                }
                catch (Exception Exception)
                {
                    DO_Event Event = new DO_Event();
                    Event.WriteEntry(Exception.Message);
                }
            }

            return Com_Ports;
        }
    }
}
