/*
 * Holds descriptive printer identity fields (build info, version, key, date-time, Wi-Fi type, MAC
 * address, serial number and support option) as plain string properties with no validation or
 * formatting. Each property reads and writes its own private field directly, so a value set
 * through one property is returned unchanged by the same property and touches no other field.
 */
using System;

//Add to Support Init from Resource dynamically
using System.Windows.Forms;
using System.Resources;

using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Base Class for Printer Objects
    /// </summary>
    public class BRIBERIOPrinterBaseObject
    {
        #region member variables
        /// <summary>
        /// These fields start as null, and nothing in this class assigns them except their property
        /// setters.
        /// </summary>
        private string InternalBuildStr = null;
        private string PrinterVersionStr = null;
        private string PrinterKeyStr = null;
        private string PrinterDateTimeStr = null;

  
        private string PrinterWIFITypeStr = null;
        private string PrinterMACAddressStr = null;
        private string PrinterSerialNumberStr = null;
        private string PrinterSupportOptionStr = null;

        #endregion

        #region Object Constructors -----------------------------------

        /// <summary>
        /// Only PrinterDateTime is given a non-null starting value (an empty string); every other
        /// property returns null until it is set, so readers must handle null.
        /// </summary>
        public BRIBERIOPrinterBaseObject()
        {
            PrinterDateTimeStr = "";
        }

        #endregion //Object Constructors -----------------------------------

        public string InternalBuildInfo
        {
            get { return InternalBuildStr; }
            set { InternalBuildStr = value; }
        }

        public string PrinterVersion
        {
            get { return PrinterVersionStr; }
            set { PrinterVersionStr = value; }
        }
        public string PrinterKey
        {
            get
            {
                return PrinterKeyStr;
            }
            set
            {
                this.PrinterKeyStr = value;
            }
        }
        public string PrinterDateTime
        {
            get { return PrinterDateTimeStr; }
            set { PrinterDateTimeStr = value; }
        }

        public string PrinterWIFIType
        {
            get { return PrinterWIFITypeStr; }
            set { PrinterWIFITypeStr = value; }
        }
        public string PrinterMACAddress
        {
            get { return PrinterMACAddressStr; }
            set { PrinterMACAddressStr = value; }
        }
        public string PrinterSerialNumber
        {
            get { return PrinterSerialNumberStr; }
            set { PrinterSerialNumberStr = value; }
        }
        public string PrinterSupportOption
        {
            get { return PrinterSupportOptionStr; }
            set { PrinterSupportOptionStr = value; }
        }
    }
}
