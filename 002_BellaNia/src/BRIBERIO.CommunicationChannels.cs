/*
 * Builds printer communication channels for the form from a communication method string, and finds
 * candidate devices on the local machine. GetCommunicationChannelObject and the three
 * CreateCommunicationChannelObject overloads test the string in the same order: exact RS232, then
 * anything containing the VCP name, TCP/IP, USB with the port separator, LPT with the separator,
 * and a bare four-character LPT name. The first test that matches wins. On the VCP path,
 * FindActiveUSBVirtualCOMPortName runs first and rewrites the shared BRIBERIOSerialPort.PortName,
 * so later reads of that port see the new name. The Detect methods take BackgroundWorker
 * arguments, report each finding as progress and return lists of contexts for building those
 * channels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using System.Management;
using Microsoft.Win32;

using ValleVo;
using ValleVo.Common;
using ValleVo.DO_RS232;
using ValleVo.DO_TCPIP;
using ValleVo.DO_USB;
using DO_COMMUNCATION_METHOD = ValleVo.DO_Global.DO_COMMUNCATION_METHOD;

namespace BellaNia
{
    public partial class BRIBERIO : Form
    {
        /// <summary>
        /// Resolves the VCP port for a method string and copies it into BRIBERIOSerialPort. The exact
        /// method name asks the SDK for the active VCP; a longer display string is parsed. Returns
        /// "" when the string is not a VCP method or holds no separator after index 0.
        /// </summary>
        private string FindActiveUSBVirtualCOMPortName(string CommunicationMethodStr)
        {
            // Starts empty, so a string that is not a VCP method, or whose separator is missing,
            // returns "" and leaves the serial port unchanged.
            string PortName = "";
            try
            {
                // This is Contains rather than equality, so both the bare enum name and a longer
                // display string carrying the port name take this branch.
                if (CommunicationMethodStr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
                {
                    if (CommunicationMethodStr == DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString())
                    {
                        PortName = DO_USBVirtualCOMPort.FindUSBVirtualCOMPort();
                    }
                    else
                    {
                        string DisplayStr = CommunicationMethodStr;
                        // LastIndexOf takes the last separator, so only the text after it becomes
                        // the port name. The test below also rejects -1 (no separator) and 0
                        // (separator at the very start).
                        int Start = DisplayStr.LastIndexOf(PORT_NAME_SEPARATOR_STR);
                        if (Start > 0)
                        {
                            // Example: if the separator is 3 characters long and found at index
                            // 10, Start becomes 13 and the substring runs from 13 to the end. A
                            // separator at the very end yields "", which the length test below
                            // then ignores.
                            Start = Start + PORT_NAME_SEPARATOR_STR.Length;
                            PortName = DisplayStr.Substring(Start, DisplayStr.Length - Start);
                        }
                    }
                    // Skips the setter when nothing was found or the name is already set, so an
                    // open port that already has this name is not touched.
                    if (PortName.Length > 0 && BRIBERIOSerialPort.PortName != PortName)
                    {
                        this.BRIBERIOSerialPort.PortName = PortName;
                    }
                }
            }
            catch (InvalidOperationException Obj)
            {
                // Covers the PortName setter throwing on an open port. The name already found is
                // still returned, so the result can differ from BRIBERIOSerialPort.PortName.
                MessageBox.Show(Obj.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Obj)
            {
                // Any other failure reaches callers as a DO_StatusException that carries only the
                // original message.
                throw new DO_StatusException(Obj.Message);
            }
            return PortName;
        }

    /// <summary>
    /// Builds a short suffix naming the target: "--&gt;" plus the serial port name for RS232, or
    /// "--&gt;address:port" for TCP/IP. For example, address A with port 9100 gives "--&gt;A:9100".
    /// Every other method, including VCP, USB and LPT, returns "". Exceptions are swallowed and
    /// also give "".
    /// </summary>
    public string GetInfoFromCommunicationChannelObject(string CommunicationMethodstr)
        {
            string InfoStr = "";

            try
            {
                // Exact equality matters because the VCP enum name itself contains the RS232 name,
                // so a Contains test here would also catch VCP strings.
                if (CommunicationMethodstr == DO_COMMUNCATION_METHOD.RS232.ToString())
                {
                    SerialPort Port = this.BRIBERIOSerialPort;
                    // Reads the name currently held by BRIBERIOSerialPort, which the VCP lookup
                    // may have changed earlier.
                    InfoStr = "-->" + Port.PortName;
                }
                else if (CommunicationMethodstr == DO_COMMUNCATION_METHOD.TCPIP.ToString())
                {
                    InfoStr = string.Format("-->{0}:{1}", this.g_BRIBERIO_TCPIPContextInformation.IPAddressStr, this.g_BRIBERIO_TCPIPContextInformation.TCPIPPortNumber);
                }
            }
            catch (Exception )
            {
            }

            return InfoStr;
        }

        /// <summary>
        /// Returns the form's own BRIBERIOSerialPort for RS232, so the caller shares that instance.
        /// Other methods get a new object built from the stored settings or context. An unmatched
        /// method or any exception returns null.
        /// </summary>
        public object GetCommunicationChannelObject(string CommunicationMethodstr)
        {
            object CommunicationObject = null;

            try
            {
                // Exact equality first, so VCP strings, which contain the RS232 name, fall through
                // to the Contains test below.
                if (CommunicationMethodstr == DO_COMMUNCATION_METHOD.RS232.ToString())
                {
                    SerialPort Port = this.BRIBERIOSerialPort;
                    Port.ReadTimeout = BRIBERIOSerialPort.ReadTimeout;
                    Port.WriteTimeout = BRIBERIOSerialPort.WriteTimeout;
                    CommunicationObject = Port;
                }
                else if (CommunicationMethodstr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
                {
                    // Must run first so that BRIBERIOSerialPort.PortName holds the selected VCP before
                    // its settings are copied into the new SerialPort.
                    FindActiveUSBVirtualCOMPortName(CommunicationMethodstr);
                    // Builds a second, unopened SerialPort with the form port's name, baud rate,
                    // parity, data bits, stop bits and timeouts. Later changes to
                    // BRIBERIOSerialPort do not reach it.
                    CommunicationObject = new SerialPort(this.BRIBERIOSerialPort.PortName, 
                        this.BRIBERIOSerialPort.BaudRate, this.BRIBERIOSerialPort.Parity, 
                        this.BRIBERIOSerialPort.DataBits, this.BRIBERIOSerialPort.StopBits)
                    {
                        ReadTimeout = BRIBERIOSerialPort.ReadTimeout,
                        WriteTimeout = BRIBERIOSerialPort.WriteTimeout
                    };
                }
                else if (CommunicationMethodstr == DO_COMMUNCATION_METHOD.TCPIP.ToString())
                {
                    // Builds a new TCP/IP context from the stored context information rather than
                    // handing that stored object out directly.
                    CommunicationObject = new DO_TCPIPContext(this.g_BRIBERIO_TCPIPContextInformation);
                }
                else if (CommunicationMethodstr.Contains("USB") && CommunicationMethodstr.Contains(PORT_NAME_SEPARATOR_STR))
                {
                    CommunicationObject = new DO_USBPrinterClassContext(this.g_BRIBERIO_USBPrinterClassContext);
                }
                else if (CommunicationMethodstr.Contains("LPT") && CommunicationMethodstr.Contains(PORT_NAME_SEPARATOR_STR))
                {
                    // LPT printers reached through an installed driver (shown with a separator)
                    // use the same USB printer class context as USB printers.
                    CommunicationObject = new DO_USBPrinterClassContext(this.g_BRIBERIO_USBPrinterClassContext);
                }
                else if (CommunicationMethodstr.Contains("LPT") && CommunicationMethodstr.Length == 4)
                {
                    CommunicationObject = new DO_ParallelContext(this.g_BRIBERIO_ParallelContext);
                }
            }
            catch (Exception )
            {
            }

            // Null covers the refresh-list entry, unknown strings and any exception thrown above.
            return CommunicationObject;
        }

        /// <summary>
        /// Wraps the transport chosen by CommunicationMethodstr in a DO_DPL, using the form's own
        /// serial port and stored contexts. For serial methods with bAutoDetect set, it opens the
        /// channel, runs AutoDetectRS232 and closes it again, so the returned object is closed. A
        /// failed autodetect shows a message and returns null. An unmatched string also returns
        /// null and leaves MsgStr as it was. The refresh-list entry throws instead.
        /// </summary>
        public DO_DPL CreateCommunicationChannelObject(ref string MsgStr, bool bAutoDetect, string CommunicationMethodstr)
        {
            DO_DPL DOPrinter = null;

            // Both exact RS232 and any VCP string use the serial path. They differ only in the
            // port lookup and the message text.
            if (CommunicationMethodstr == DO_COMMUNCATION_METHOD.RS232.ToString() || CommunicationMethodstr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
            {
                if (CommunicationMethodstr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
                {
                    // Must run before DO_RS232Comm is built so that BRIBERIOSerialPort already
                    // carries the VCP port name.
                    FindActiveUSBVirtualCOMPortName(CommunicationMethodstr);
                }
                //Setup the RS232 communications channel.
                DOPrinter = new DO_DPL(new DO_RS232Comm(this.BRIBERIOSerialPort));
                if (bAutoDetect)
                {
                    try
                    {
                        // A failed open is thrown into the catch below, which shows the status
                        // text and drops the channel, so that case also returns null.
                        if (DOPrinter.OpenCommChannel() == false)
                        {
                            throw new DO_StatusException(GetTextFromResource("BRIBERIO_RS232_AUTODETECT_FAILED"));
                        }
                        //Perform an RS232 interface AutoDetect
                        if (!AutoDetectRS232(ref DOPrinter))
                        {
                            MsgStr = GetTextFromResource("BRIBERIO_RS232_AUTODETECT_FAILED");
                            MessageBox.Show(MsgStr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            // Closes the channel before dropping the reference.
                            DOPrinter.CloseCommChannel();
                            DOPrinter = null;
                        }
                        else
                        {
                            // On success the channel is closed as well, so the caller must open it
                            // again before sending.
                            DOPrinter.CloseCommChannel();
                        }
                    }
                    catch (DO_StatusException Obj)
                    {
                        MessageBox.Show(Obj.StatusStr, Application.ProductName);
                        DOPrinter = null;
                    }
                }

                // MsgStr is overwritten here even when autodetect failed and the failure text was
                // set above. A failed channel has to be recognised from the null return, not from
                // MsgStr.
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_RS232_COMMUNICATION_CHANNEL");
                // The resource text is a format string whose single placeholder gets the port
                // name, prefixed with a label on the VCP path.
                MsgStr = string.Format(MsgStr, CommunicationMethodstr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString())
                    ? ("USB Virtual COM Port: " + BRIBERIOSerialPort.PortName)
                    : BRIBERIOSerialPort.PortName);
            }
            else if (CommunicationMethodstr == DO_COMMUNCATION_METHOD.TCPIP.ToString())
            {
                // The TCP/IP channel is built without opening or probing it, so connection errors
                // appear only when it is first used.
                DOPrinter = new DO_DPL(new ValleVo.DO_TCPIP.DO_TCPIPComm(this.g_BRIBERIO_TCPIPContextInformation));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_TCPIP_COMMUNICATION_CHANNEL");
            }
            else if (CommunicationMethodstr.Contains("USB") && CommunicationMethodstr.Contains(PORT_NAME_SEPARATOR_STR))
            {
                DOPrinter = new DO_DPL(new DO_USBPrinterClass(g_BRIBERIO_USBPrinterClassContext));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_USB_PRINTER_CLASS_COMMUNICATION_CHANNEL");
            }
            else if (CommunicationMethodstr.Contains("LPT") && CommunicationMethodstr.Contains(PORT_NAME_SEPARATOR_STR))
            {
                // An LPT printer with an installed driver is driven through the USB printer class
                // transport. Only the message text differs from the USB branch.
                DOPrinter = new DO_DPL(new DO_USBPrinterClass(g_BRIBERIO_USBPrinterClassContext));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_PARALELL_COMMUNICATION_CHANNEL");
            }
            else if (CommunicationMethodstr.Contains("LPT") && CommunicationMethodstr.Length == 4)
            {
                // A bare LPT name uses the raw parallel transport with the stored parallel
                // context.
                DOPrinter = new DO_DPL(new DO_Parallel(g_BRIBERIO_ParallelContext));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_PARALLEL_PORT_ONLY_COMMUNICATION_CHANNEL");
            }
            else if (CommunicationMethodstr == REFRESH_LIST_PRINTERS_COMMUNICATION_METHOD)
            {
                // The refresh-list entry is not a device, so it is reported as "no selection" by
                // exception instead of returning null.
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_COMMUNICATION_METHOD_NO_SELECTION"));
            }

            // Null here means no branch matched, autodetect failed, or opening the channel failed.
            return DOPrinter;
        }

        /// <summary>
        /// Works like the overload above, but the transport is built from a caller-supplied object,
        /// usually one from GetCommunicationChannelObject. Each branch casts CommunicationObject to
        /// the type that branch expects. An object of the wrong type throws InvalidCastException,
        /// which is not caught here.
        /// </summary>
        public DO_DPL CreateCommunicationChannelObject(ref string MsgStr, bool bAutoDetect, string CommunicationMethodstr, Object CommunicationObject)
        {
            DO_DPL DOPrinter = null;

            if (CommunicationMethodstr == DO_COMMUNCATION_METHOD.RS232.ToString() || CommunicationMethodstr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
            {
                if (CommunicationMethodstr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
                {
                    // This updates BRIBERIOSerialPort, not CommunicationObject. A VCP SerialPort from
                    // GetCommunicationChannelObject already took the port name when it was
                    // created.
                    FindActiveUSBVirtualCOMPortName(CommunicationMethodstr);
                }
                // For RS232 this may be BRIBERIOSerialPort itself. For VCP it is the separate
                // SerialPort built by GetCommunicationChannelObject.
                SerialPort serialPort = (SerialPort)(CommunicationObject);
                //Setup the RS232 communications channel.
                DOPrinter = new DO_DPL(new DO_RS232Comm(serialPort));
                if (bAutoDetect)
                {
                    try
                    {
                        // Opens the caller's SerialPort, not the form's own port.
                        if (DOPrinter.OpenCommChannel() == false)
                        {
                            throw new DO_StatusException(GetTextFromResource("BRIBERIO_RS232_AUTODETECT_FAILED"));
                        }
                        //Perform an RS232 interface AutoDetect
                        if (!AutoDetectRS232(ref DOPrinter))
                        {
                            MsgStr = GetTextFromResource("BRIBERIO_RS232_AUTODETECT_FAILED");
                            MessageBox.Show(MsgStr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            // Closes before dropping, as in the overload above. Only the DO_DPL
                            // reference is cleared; the caller still holds the SerialPort.
                            DOPrinter.CloseCommChannel();
                            DOPrinter = null;
                        }
                        else
                        {
                            // The caller's port is closed again after a successful detection.
                            DOPrinter.CloseCommChannel();
                        }
                    }
                    catch (DO_StatusException Obj)
                    {
                        MessageBox.Show(Obj.StatusStr, Application.ProductName);
                        DOPrinter = null;
                    }
                }

                MsgStr = GetTextFromResource("BRIBERIO_CREATE_RS232_COMMUNICATION_CHANNEL");
                // Reports the passed port's name, which may differ from
                // BRIBERIOSerialPort.PortName if the VCP lookup above changed the form's port
                // afterwards.
                MsgStr = string.Format(MsgStr, CommunicationMethodstr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString())
                    ? ("USB Virtual COM Port: " + serialPort.PortName)
                    : serialPort.PortName);
            }
            else if (CommunicationMethodstr == DO_COMMUNCATION_METHOD.TCPIP.ToString())
            {
                // The context passed in is used as is, with no copy from the stored TCP/IP
                // information.
                DO_TCPIPContext tcpipPort = (DO_TCPIPContext)(CommunicationObject);
                //Setup the TCPIP communications channel.
                DOPrinter = new DO_DPL(new ValleVo.DO_TCPIP.DO_TCPIPComm(tcpipPort));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_TCPIP_COMMUNICATION_CHANNEL");
            }
            else if (CommunicationMethodstr.Contains("USB") && CommunicationMethodstr.Contains(PORT_NAME_SEPARATOR_STR))
            {
                DO_USBPrinterClassContext usbPort = (DO_USBPrinterClassContext)(CommunicationObject);
                DOPrinter = new DO_DPL(new DO_USBPrinterClass(usbPort));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_USB_PRINTER_CLASS_COMMUNICATION_CHANNEL");
            }
            else if (CommunicationMethodstr.Contains("LPT") && CommunicationMethodstr.Contains(PORT_NAME_SEPARATOR_STR))
            {
                // Same transport as the USB branch, cast from the same context type.
                DO_USBPrinterClassContext usbPort = (DO_USBPrinterClassContext)(CommunicationObject);
                DOPrinter = new DO_DPL(new DO_USBPrinterClass(usbPort));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_PARALELL_COMMUNICATION_CHANNEL");
            }
            else if (CommunicationMethodstr.Contains("LPT") && CommunicationMethodstr.Length == 4)
            {
                // Expects the DO_ParallelContext that GetCommunicationChannelObject builds for a
                // bare LPT name.
                DO_ParallelContext parallelPort = (DO_ParallelContext)(CommunicationObject);
                DOPrinter = new DO_DPL(new DO_Parallel(parallelPort));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_PARALLEL_PORT_ONLY_COMMUNICATION_CHANNEL");
            }
            else if (CommunicationMethodstr == REFRESH_LIST_PRINTERS_COMMUNICATION_METHOD)
            {
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_COMMUNICATION_METHOD_NO_SELECTION"));
            }

            // Returns null when nothing matched or RS232 autodetect failed. MsgStr is then left
            // unchanged, or overwritten with the creation text on the serial path.
            return DOPrinter;
        }

        /// <summary>
        /// Reads the method from MainForm.AppsSettings.CommunicationMethodStr instead of a
        /// parameter and uses the form's stored port and contexts. It differs from the other
        /// overloads on the serial path in two ways. A successful autodetect leaves the channel in
        /// whatever state AutoDetectRS232 left it, because there is no close call on success. Any
        /// failure throws instead of returning null.
        /// </summary>
        public DO_DPL CreateCommunicationChannelObject(ref string MsgStr, bool bAutoDetect)
        {
            DO_DPL DOPrinter = null;

            if (MainForm.AppsSettings.CommunicationMethodStr == DO_COMMUNCATION_METHOD.RS232.ToString() || MainForm.AppsSettings.CommunicationMethodStr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
            {
                if (MainForm.AppsSettings.CommunicationMethodStr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString()))
                {
                    // Updates BRIBERIOSerialPort from the saved setting before the DO_RS232Comm
                    // below wraps it.
                    FindActiveUSBVirtualCOMPortName(MainForm.AppsSettings.CommunicationMethodStr);
                }
                //Setup the RS232 communications channel.
                DOPrinter = new DO_DPL(new DO_RS232Comm(this.BRIBERIOSerialPort));
                if (bAutoDetect)
                {
                    try
                    {
                        if (DOPrinter.OpenCommChannel() == false)
                        {
                            throw new DO_StatusException(GetTextFromResource("BRIBERIO_RS232_AUTODETECT_FAILED"));
                        }
                        //Perform an RS232 interface AutoDetect
                        if (!AutoDetectRS232(ref DOPrinter))
                        {
                            MsgStr = GetTextFromResource("BRIBERIO_RS232_AUTODETECT_FAILED");
                            MessageBox.Show(MsgStr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            DOPrinter.CloseCommChannel();
                            // Cleared so that the null check below turns this failure into an
                            // exception.
                            DOPrinter = null;
                        }
                    }
                    catch (DO_StatusException Obj)
                    {
                        MessageBox.Show(Obj.StatusStr, Application.ProductName);
                        DOPrinter = null;
                    }
                }

                // Covers every serial failure: a failed open, a failed autodetect, or a
                // DO_StatusException caught above. The caller sees one exception instead of a null
                // channel.
                if (DOPrinter == null)
                {
                    throw new DO_StatusException(GetTextFromResource("BRIBERIO_CREATE_COMMUNICATION_CHANNEL_FAILED"));
                }
                
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_RS232_COMMUNICATION_CHANNEL");
                MsgStr = string.Format(MsgStr, MainForm.AppsSettings.CommunicationMethodStr.Contains(DO_COMMUNCATION_METHOD.RS232_USB_VCP.ToString())
                    ? ("USB Virtual COM Port: " + BRIBERIOSerialPort.PortName)
                    : BRIBERIOSerialPort.PortName);
            }
            else if (MainForm.AppsSettings.CommunicationMethodStr == DO_COMMUNCATION_METHOD.TCPIP.ToString())
            {
                DOPrinter = new DO_DPL(new ValleVo.DO_TCPIP.DO_TCPIPComm(g_BRIBERIO_TCPIPContextInformation));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_TCPIP_COMMUNICATION_CHANNEL");
            }
            else if (MainForm.AppsSettings.CommunicationMethodStr.Contains("USB") && MainForm.AppsSettings.CommunicationMethodStr.Contains(PORT_NAME_SEPARATOR_STR))
            {
                DOPrinter = new DO_DPL(new DO_USBPrinterClass(g_BRIBERIO_USBPrinterClassContext));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_USB_PRINTER_CLASS_COMMUNICATION_CHANNEL");
            } else if (MainForm.AppsSettings.CommunicationMethodStr.Contains("LPT") && MainForm.AppsSettings.CommunicationMethodStr.Contains(PORT_NAME_SEPARATOR_STR))
            {
                DOPrinter = new DO_DPL(new DO_USBPrinterClass(g_BRIBERIO_USBPrinterClassContext));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_PARALELL_COMMUNICATION_CHANNEL");
            }
            else if (MainForm.AppsSettings.CommunicationMethodStr.Contains("LPT") && MainForm.AppsSettings.CommunicationMethodStr.Length == 4)
            {
                DOPrinter = new DO_DPL(new DO_Parallel(g_BRIBERIO_ParallelContext));
                MsgStr = GetTextFromResource("BRIBERIO_CREATE_PARALLEL_PORT_ONLY_COMMUNICATION_CHANNEL");
            }
            else if (MainForm.AppsSettings.CommunicationMethodStr == REFRESH_LIST_PRINTERS_COMMUNICATION_METHOD)
            {
                // MsgStr is a ref parameter, so the caller's variable holds this text even though
                // the method then throws.
                MsgStr = GetTextFromResource("BRIBERIO_COMMUNICATION_METHOD_NO_SELECTION");
                throw new DO_StatusException(MsgStr);
            }

            // Null is still possible here for a setting string that matches none of the branches.
            return DOPrinter;
        }

        /// <summary>
        /// Lists every USB virtual COM port reported by the SDK as a USB CDC context and reports
        /// each one as progress. Cancellation is checked only once, before the search. A pending
        /// cancel sets e.Cancel and then throws, so the caller gets an exception rather than a
        /// list. Exceptions from the search itself are not caught here.
        /// </summary>
        private List<DO_USBCDCClassContext> DetectAllDOPrinterWithUSBCDCClass(object sender, DoWorkEventArgs e)
        {
            string strSeparatorLine = GetTextFromResource("BRIBERIO_SEPARATOR_LINE");

            BackgroundWorker Wkr = sender as BackgroundWorker;
            // Never incremented, so every progress report from this method carries 0 percent. The
            // BRIBERIOUserState payload carries the actual text.
            int ProcessQueryCount = 0;

            if (Wkr.CancellationPending)
            {
                e.Cancel = true;
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }

            List<DO_USBCDCClassContext> L_UsbCdcPrinter = new List<DO_USBCDCClassContext>();
            string strDisplayStatus;
            L_UsbCdcPrinter.Clear();

            // Each port found yields one progress line and one context, with no filtering.
            foreach (DO_ComPorts Comport in DO_USBVirtualCOMPort.FindUSBVirtualCOMPorts())
            {
                strDisplayStatus = "Found a printer that connects with USB CDC Driver: " + Comport.Description;
                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                DO_USBCDCClassContext UsbCdcPort = new DO_USBCDCClassContext(Comport);
                L_UsbCdcPrinter.Add(UsbCdcPort);
            }

            // A separator line closes this method's block of progress output.
            Wkr.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strSeparatorLine)));
            return L_UsbCdcPrinter;
        }

        /// <summary>
        /// Queries WMI Win32_Printer and keeps printers whose driver name contains one of the
        /// listed manufacturer substrings. Every WMI property of each candidate is dumped as
        /// progress. A printer is added only if it is not marked offline, is set to print directly,
        /// and has a port name containing "USB". Any exception is written to the event log, and the
        /// printers found so far are returned.
        /// </summary>
        private List<DO_USBPrinterClassContext> DetectALLReadyDOPrinterWithUSBPrinterClass(object sender, DoWorkEventArgs e)
        {
            string strSeparatorLine = GetTextFromResource("BRIBERIO_SEPARATOR_LINE");

            BackgroundWorker Wkr = sender as BackgroundWorker;
            int ProcessQueryCount = 0;

            if (Wkr.CancellationPending)
            {
                e.Cancel = true;
                throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }

            List<DO_USBPrinterClassContext> L_UsbPrinter = new List<DO_USBPrinterClassContext>();
            string strDisplayStatus;
            L_UsbPrinter.Clear();

            // Substrings tested with case-sensitive Contains against each printer's DriverName.
            // Order matters only in that the first match ends the test.
            List<string> L_Manufacturers = new List<string>() {
                        "Mirovan-O'Neil",
                        "ValleVo",
                        "D-O",
                        "Honeywell SAV",
                        "Honeywell RP" };

                    //  Create an Object to Search for the Printers with
                    //  Printer Class installed
            try{
                ManagementObjectSearcher searcher1 =
                    new ManagementObjectSearcher("SELECT * FROM Win32_Printer");

                //  Get all the Instances we found that have Win32_Printer installed
                ManagementObjectCollection printers = searcher1.Get();

                //  No printers?  Get out
                if (printers.Count == 0)
                {
                    // With no installed printers the method returns here, before any progress
                    // output, so the closing separator line is not reported either.
                    return L_UsbPrinter;
                }
                //  Display how many we found
                strDisplayStatus = "There are " + printers.Count.ToString() + " installed printers on this PC.";
                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));

                //  Find out what ones are Mirovan
                StringBuilder strMsg = new StringBuilder();
                // Joins the names with ", " and no trailing comma. With five names, the counter
                // reaches 1 through 4 before the last, so four separators are written.
                int nCnt = 0;
                foreach (string Manufacturer in L_Manufacturers)
                {
                    strMsg.Append(Manufacturer);
                    nCnt++;
                    if (nCnt < L_Manufacturers.Count)
                    {
                        strMsg.Append(", ");
                    }
                }
                strDisplayStatus = "Inspecting " + strMsg.ToString() + " printer on this PC.";
                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                //  Go thru each printer looking for Mirovan ones
                String strPortName = "";
                // Reset from WorkOffline for each candidate before it is used.
                Boolean bIsOffLine = true;
                Boolean bIsCandidate = false;
                foreach (ManagementObject printer in printers)
                {
                    bIsCandidate = false;
                    //  Get the printer which is documented in the Win32_printer report
                    String strPrinterName = printer["DriverName"].ToString();
                    String strName = printer["Name"].ToString();
                    foreach (string Manufacturer in L_Manufacturers)
                    {
                        // Any one matching substring makes the printer a candidate. The inner loop
                        // stops at the first hit.
                        if (strPrinterName.Contains(Manufacturer))
                        {
                            bIsCandidate = true;
                            break;
                        }
                    }
                    
                    //  Is this a Mirovan printer?
                    if (bIsCandidate)
                    {
                        Wkr.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strSeparatorLine)));
                        strDisplayStatus = "Detect " + strName + " printer...";
                        Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));

                        // Dumps every WMI property of the candidate as a "---name:value" progress
                        // line. This gives a full diagnostic view before the checks below.
                        foreach (PropertyData PropertyInfo in printer.Properties)
                        {
                            string pName = PropertyInfo.Name;
                            string value3;
                            // A null property is shown as "<null>" instead of throwing on
                            // ToString.
                            if (printer[pName] != null)
                            {
                                value3 = printer[pName].ToString();
                            }
                            else
                            {
                                value3 = "<null>";
                            }
                            strDisplayStatus = "---" + pName + ":" + value3;
                            Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                        }

                        // Convert.ToBoolean returns false for a null value, so a printer with no
                        // WorkOffline value counts as online.
                        bIsOffLine = Convert.ToBoolean(printer["WorkOffline"]);
                        if (bIsOffLine)
                        {
                            strDisplayStatus = strName + " printer is Offline.";
                            Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                        }
                        else
                        {
                            strDisplayStatus = strName + " printer is Online.";
                            Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                            //  Verify this unit is configured as Print Direct
                            if (Convert.ToBoolean(printer["Direct"]) == false)
                            {
                                strDisplayStatus = strName + " printer is not configured as Print Direct.";
                                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingErrorStatusMsg(strDisplayStatus)));
                            }
                            else
                            {
                                strDisplayStatus = strName + " printer is configured as Print Direct.";
                                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));

                                // Now verify the USB port is defined
                                strPortName = printer["PortName"].ToString();
                                strDisplayStatus = strName + " printer is using " + strPortName + " port.";
                                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                                // Case-sensitive test on the WMI port name. A non-USB port is
                                // reported as an error and the printer is skipped.
                                if (!strPortName.Contains("USB"))
                                {
                                    strDisplayStatus = strName + " printer does not associate to an USB port!";
                                    Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingErrorStatusMsg(strDisplayStatus)));
                                    strPortName = "";
                                }
                                else
                                    if (strName.Length > 0 && strPortName.Length > 0)
                                    {
                                        strDisplayStatus = "Found a USB printer with installed Printer Driver: " + strName + "; port: " + strPortName;
                                        Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                                        // The context pairs the printer's WMI Name with its port
                                        // name for use by the USB printer class transport.
                                        DO_USBPrinterClassContext UsbPort = new DO_USBPrinterClassContext(strName + (bIsOffLine == true ? "- (Offline)" : ""), strPortName);
                                        L_UsbPrinter.Add(UsbPort);
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The exception ends the whole scan. Printers added before it stay in the returned
                // list, and later ones are not checked.
                DO_Event Eventlog = new DO_Event();
                Eventlog.WriteEntry(exc.Message);
            }

            // Reported on both the normal and the exception path, closing this method's progress
            // block.
            Wkr.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strSeparatorLine)));
            return L_UsbPrinter;
        }


        /// <summary>
        /// Scans WMI Win32_Printer for printers whose driver name and printer name both contain the
        /// single search substring. A printer is kept only if it is set to print directly and its
        /// port name contains "LPT". The result uses DO_USBPrinterClassContext, the same context
        /// type the create methods use for an LPT string with a separator. There is no cancellation
        /// check, and exceptions are logged, returning the partial list.
        /// </summary>
        private List<DO_USBPrinterClassContext> DetectALLParallelDOPrinter(object sender, DoWorkEventArgs e)
        {
            string strSeparatorLine = GetTextFromResource("BRIBERIO_SEPARATOR_LINE");

            BackgroundWorker Wkr = sender as BackgroundWorker;
            int ProcessQueryCount = 0;

            List<DO_USBPrinterClassContext> L_UsbPrinter = new List<DO_USBPrinterClassContext>();
            string strDisplayStatus;
            L_UsbPrinter.Clear();

            // One case-sensitive substring, checked against both DriverName and Name below.
            var MirovanDriverNameSearch = "Mirovan-O'Neil";

            //  Create an Object to Search for the Printers with
            //  Printer Class installed
            ManagementObjectSearcher searcher1 =
                new ManagementObjectSearcher("SELECT * FROM Win32_Printer");

            string strPortName = "";
            string strPrinterName = "";
            string strDriver = "";

            try
            {
                //  Get all the Instances we found that have Win32_Printer installed
                ManagementObjectCollection printers = searcher1.Get();

                //  Go thru each printer looking for Mirovan ones
                foreach (ManagementObject printer in printers)
                {
                    //  Get the printer which is documented in the Win32_printer report
                    strDriver = printer["DriverName"].ToString();

                    //  Is this a Mirovan printer?
                    if (strDriver.Contains(MirovanDriverNameSearch))
                    {
                        Wkr.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strSeparatorLine)));
                        strDisplayStatus = "Detect " + strDriver + " printer driver...";
                        Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));


                        // A printer whose name does not also contain the search substring is
                        // skipped after the driver line is reported, even if its driver matches.
                        strPrinterName = printer["Name"].ToString();
                        if (strPrinterName.Contains(MirovanDriverNameSearch))
                        {
                            strDisplayStatus = "Detect " + strPrinterName + " printer...";
                            Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                            //  Verify this unit is configured as Print Direct
                            if (Convert.ToBoolean(printer["Direct"]) == false)
                            {
                                strDisplayStatus = strPrinterName + " printer is not configured as Print Direct.";
                                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingErrorStatusMsg(strDisplayStatus)));
                            }
                            else
                            {
                                strDisplayStatus = strPrinterName + " printer is configured as Print Direct.";
                                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));

                                // Now verify the LPx port is defined
                                strPortName = printer["PortName"].ToString();
                                strDisplayStatus = strPrinterName + " printer is using " + strPortName + " port.";
                                Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                                // Only ports whose name contains "LPT" pass. Others are reported
                                // as errors and skipped.
                                if (!strPortName.Contains("LPT"))
                                {
                                    strDisplayStatus = strPrinterName + " printer does not associate to an Parallel (LPTx) port!";
                                    Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingErrorStatusMsg(strDisplayStatus)));
                                }
                                else if (strPrinterName.Length > 0 && strPortName.Length > 0)
                                {
                                    strDisplayStatus = "Found a Parallel printer with installed Printer Driver: " + strPrinterName + "; port: " + strPortName;
                                    Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                                    // Stores the printer name and port without an offline marker.
                                    // This method never reads WorkOffline.
                                    DO_USBPrinterClassContext UsbPort = new DO_USBPrinterClassContext(strPrinterName, strPortName);
                                    L_UsbPrinter.Add(UsbPort);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // A failure here, such as a printer with no DriverName, stops the scan. Entries
                // collected so far are still returned.
                DO_Event Eventlog = new DO_Event();
                Eventlog.WriteEntry(exc.Message);
            }

            Wkr.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strSeparatorLine)));
            return L_UsbPrinter;
        }

        /// <summary>
        /// Reads the parallel port device map from HKEY_LOCAL_MACHINE and turns each value into a
        /// port name by cutting off a fixed prefix. Names of at most four characters become
        /// DO_ParallelContext entries, and each one is reported as progress. A missing key returns
        /// an empty list.
        /// </summary>
        private List<DO_ParallelContext> DetectALLParallelPort(object sender, DoWorkEventArgs e)
        {
            string strSeparatorLine = GetTextFromResource("BRIBERIO_SEPARATOR_LINE");

            BackgroundWorker Wkr = sender as BackgroundWorker;
            int ProcessQueryCount = 0;

            string strDisplayStatus;
            
            List<DO_ParallelContext> L_ParallelPort = new List<DO_ParallelContext>();
            L_ParallelPort.Clear();

            string keyPostParallelPorts = "HARDWARE\\DEVICEMAP\\PARALLEL PORTS";

            try
            {
                // Opened read-only. Null means the key does not exist, for example on a machine
                // without parallel ports.
                RegistryKey targetKey = Registry.LocalMachine.OpenSubKey(keyPostParallelPorts);
                if (targetKey == null)
                {
                    // This early return skips the closing separator line.
                    return L_ParallelPort;
                }

                string[] valueNames = targetKey.GetValueNames();

                string strVal = "";
                foreach (string valueName in valueNames)
                {
                    // Each value is a device path. Only its data is used; the value name is
                    // ignored.
                    strVal = Convert.ToString(targetKey.GetValue(valueName));
                    // Cuts the first 12 characters (the length of "\DosDevices\") without checking
                    // that they match. For example, "\DosDevices\LPT1" has 16 characters, so
                    // Substring(12, 4) gives "LPT1". A value shorter than 12 characters throws
                    // ArgumentOutOfRangeException, which the catch below logs, and that ends the
                    // loop.
                    strVal = strVal.Substring("\\DosDevices\\".Length, strVal.Length - "\\DosDevices\\".Length);
                    // Keeps names such as "LPT1" that fit the four-character bare-LPT test used by
                    // the create methods. Longer names like "LPT10" are dropped silently.
                    if (strVal.Length <= 4)
                    {
                        strDisplayStatus = "Found " + strVal + " port from this local host.";
                        Wkr.ReportProgress(ProcessQueryCount, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strDisplayStatus)));
                        L_ParallelPort.Add(new DO_ParallelContext(strVal));
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures are logged and not rethrown. Ports found before the failure are still
                // returned.
                DO_Event Eventlog = new DO_Event();
                Eventlog.WriteEntry(exc.Message);
            }

            // Closes this method's progress block on the normal and exception paths, but not after
            // the early return for a missing key.
            Wkr.ReportProgress(0, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strSeparatorLine)));
            return L_ParallelPort;
        }

    }
}
