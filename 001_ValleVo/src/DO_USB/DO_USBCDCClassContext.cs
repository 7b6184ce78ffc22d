/*
 * Holds one serial port's name, number and description as strings, either empty or copied from a
 * DO_ComPorts object.
 */
using System;
using System.Management;
using System.IO.Ports;
using Microsoft.Win32;
using ValleVo.Common;

namespace ValleVo.DO_USB
{
    public class DO_USBCDCClassContext
    {
        #region Class Properties
        /// <summary>
        /// COM port name property.
        /// </summary>
        public String PortName { get; set; }

        /// <summary>
        /// COM port number property.
        /// </summary>
        public String PortNumber { get; set; }

        /// <summary>
        /// COM port description property.
        /// </summary>
        public String Description { get; set; }

        #endregion

        #region Constructors

        public DO_USBCDCClassContext()
        {
            // Empty strings rather than null, so callers can use the properties without null
            // checks.
            PortName = "";
            PortNumber = "";
            Description = "";
        }

        public DO_USBCDCClassContext(ValleVo.Common.DO_ComPorts port)
        {
            // Values are copied once at construction; later changes to port are not reflected
            // here.
            PortName = port.PortName;
            PortNumber = port.PortNumber;
            Description = port.Description;
        }
        #endregion
    }
}
