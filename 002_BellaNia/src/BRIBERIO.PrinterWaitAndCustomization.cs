/*
 * Waits for a printer to answer, finds a working RS232 baud rate, reads the serial number and
 * firmware version, and adjusts the form's settings tables and tree view to suit each printer
 * model. The wait and detect methods run on a BackgroundWorker: they poll with QueryPrinterStatus,
 * where an empty reply means no answer, and report each step through ReportProgress. User
 * cancellation sets e.Cancel and surfaces as a DO_StatusException. The customization methods edit
 * the CommandAttribute entries in g_DPL_PrinterObject's dictionaries, changing their choice lists,
 * value maps or hidden flags, and pick the variant from the model and firmware version parsed from
 * PrinterVersion.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ValleVo;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;
using System.ComponentModel;
using System.Collections;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Threading;
using System.Drawing.Design;
using System.Resources;
using System.Linq;
using System.IO;
using System.Management;

namespace BellaNia
{
    public partial class BRIBERIO : Form
    {
        /// <summary>
        /// Polls the printer about once a second until it answers or the countdown reaches zero,
        /// and returns true only if an answer arrived. With nMaxSleepTimeSec = 3 and no reply, it
        /// queries three times, shows 2, 1 and 0 seconds remaining, and returns false. A value of 0
        /// returns false without querying. A negative value never reaches zero, so the loop runs
        /// until a reply or a cancel. nPercentProgress is passed to ReportProgress unchanged.
        /// </summary>
        public bool WaitForPrinter(System.ComponentModel.BackgroundWorker bgw, ref DO_DPL DLPCmds, DoWorkEventArgs e, ref int nPercentProgress, int nMaxSleepTimeSec)
        {

            string strStatus;
            string QueryResult = "";
            bool bReturn = false;

            try
            {
                // An empty reply means the printer did not answer, so the loop keeps going.
                while (QueryResult.Length == 0)
                {
                    // The countdown is checked before each query, so it sets the maximum number of
                    // attempts.
                    if (nMaxSleepTimeSec == 0)
                        break;

                    QueryResult = QueryPrinterStatus(ref DLPCmds);
                    //if the printer has response, we will jump out the loop at once

                    if (bgw.CancellationPending == true)
                    {
                        // e.Cancel is set before the throw, so the worker still shows as cancelled
                        // after the catch below reports the message and returns false.
                        e.Cancel = true;
                        throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }

                    strStatus = GetTextFromResource("BRIBERIO_WAIT_REMAINING_TIME");
                    // The pre-decrement lowers the shared countdown and shows the new value, so
                    // the last message in a full wait shows 0.
                    strStatus = String.Format(strStatus, --nMaxSleepTimeSec);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strStatus)));
                    System.Threading.Thread.Sleep(1000);
                }
                // Reached after a reply or when the countdown runs out; only a reply gives true.
                if (QueryResult.Length > 0)
                {
                    bReturn = true;
                    strStatus = GetTextFromResource("BRIBERIO_PRINTER_BACK_ONLINE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strStatus)));
                }

            }
            catch (System.IO.IOException err)
            {
                // A serial I/O failure is reported with the port name and ends the wait with
                // false.
                strStatus = GetTextFromResource("BRIBERIO_RS232_UNSUPPORT_BAUDRATE");
                strStatus = String.Format(strStatus, err.Message, BRIBERIOSerialPort.PortName);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingErrorStatusMsg(strStatus)));
                return bReturn;
            }
            catch (DO_StatusException err)
            {
                // Cancellation lands here and reports the resource text it carried; the method
                // then returns false.
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingErrorStatusMsg(err.StatusStr)));
            }

            return bReturn;
        }

        /// <summary>
        /// Works like WaitForPrinter, but when the normal status query gets no reply it also sends
        /// "{V}" through BRIBERIOCommonLoader.QueryCmdForBootCode in the same pass. The wait
        /// therefore succeeds if either query returns text. One loader is created per call and
        /// reused for every attempt.
        /// </summary>
        public bool WaitForPrinterEx(System.ComponentModel.BackgroundWorker bgw, ref DO_DPL DLPCmds, DoWorkEventArgs e, ref int nPercentProgress, int nMaxSleepTimeSec)
        {
            string strStatus;
            string QueryResult = "";
            bool bReturn = false;

            BRIBERIOCommonLoader loader = new BRIBERIOCommonLoader();
            try
            {

                // The message is loaded once and shown at the start of every pass, before the
                // queries run.
                string strAppInfor = GetTextFromResource("BRIBERIO_UPDATE_BIN_CHECK_APP_CONTEXT");
                while (QueryResult.Length == 0)
                {
                    if (nMaxSleepTimeSec == 0)
                        break;
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strAppInfor)));
                    QueryResult = QueryPrinterStatus(ref DLPCmds);
                    // The boot-code query runs only when the status query came back empty, so a
                    // normal reply skips it.
                    if (QueryResult.Length == 0)
                    {
                        QueryResult = loader.QueryCmdForBootCode("{V}", DLPCmds, bgw, e);
                    }
                    //if the printer has response, we will jump out the loop at once
                    if (bgw.CancellationPending == true)
                    {
                        // Cancellation is checked only after both queries for this pass have
                        // returned.
                        e.Cancel = true;
                        throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                    }

                    strStatus = GetTextFromResource("BRIBERIO_WAIT_REMAINING_TIME");
                    strStatus = String.Format(strStatus, --nMaxSleepTimeSec);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strStatus)));
                    System.Threading.Thread.Sleep(1000);
                }
                if (QueryResult.Length > 0)
                {
                    bReturn = true;
                    strStatus = GetTextFromResource("BRIBERIO_PRINTER_BACK_ONLINE");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strStatus)));
                }

            }
            catch (System.IO.IOException err)
            {
                strStatus = GetTextFromResource("BRIBERIO_RS232_UNSUPPORT_BAUDRATE");
                strStatus = String.Format(strStatus, err.Message, BRIBERIOSerialPort.PortName);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingErrorStatusMsg(strStatus)));
                return bReturn;
            }
            catch (DO_StatusException err)
            {
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingErrorStatusMsg(err.StatusStr)));
            }

            return bReturn;
        }

        /// <summary>
        /// Finds a baud rate at which the printer answers. It tries the port's current rate first,
        /// then each rate in RS232_BaudRateStrs in order, and stops at the first one that gets a
        /// reply. On success the port is left at that rate and the status label is refreshed. If no
        /// rate answers, the saved rate is restored, e.Cancel is set and false is returned. A
        /// cancel also restores the saved rate, but it throws DO_StatusException, which this method
        /// does not catch.
        /// </summary>
        public bool AutoDetectRS232(BackgroundWorker bgw, ref DO_DPL DLPCmds, DoWorkEventArgs e, ref int nPercentProgress)
        {
            string strStatus;
            bool bReturn = false;

            try
            {
                // The starting rate is saved so a failed or cancelled scan can put the port back
                // as it was.
                int DefaultBaudRate = BRIBERIOSerialPort.BaudRate;
                //Detecting printer using current BaudRate:{0}
                strStatus = string.Format("Detecting printer using current BaudRate:{0}", BRIBERIOSerialPort.BaudRate);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strStatus)));
                // A reply at the current rate skips the scan entirely.
                if (QueryPrinterStatus(ref DLPCmds).Length == 0)
                {
                    for (int i = 0; i < DO_DPL_CommandTypes.RS232_BaudRateStrs.Count(); i++)
                    {
                        try
                        {
                            // Setting BaudRate can throw IOException for a rate the port does not
                            // accept. That rate is reported and skipped, and the cancel check
                            // below is skipped with it.
                            BRIBERIOSerialPort.BaudRate = Convert.ToInt32(DO_DPL_CommandTypes.RS232_BaudRateStrs[i]);
                        }
                        catch (System.IO.IOException)
                        {
                            strStatus = GetTextFromResource("BRIBERIO_BAUDRATE_NOT_SUPPORT");
                            strStatus = String.Format(strStatus, DO_DPL_CommandTypes.RS232_BaudRateStrs[i], MainForm.BRIBERIOSerialPort.PortName);

                            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(MainForm.FormatSendingStatusMsg(strStatus)));
                            continue;
                        }

                        //Detecting printer using BaudRate:{0}
                        strStatus = string.Format("Detecting printer using BaudRate:{0}", BRIBERIOSerialPort.BaudRate);
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strStatus)));

                        // The first rate that gets a reply wins; later rates are not tried.
                        if (QueryPrinterStatus(ref DLPCmds).Length > 0)
                        {
                            bReturn = true;
                            break;
                        }
                        // Cancellation is seen only after a rate has been tried without a reply.
                        if (bgw.CancellationPending == true)
                        {
                            e.Cancel = true;
                            BRIBERIOSerialPort.BaudRate = DefaultBaudRate;
                            throw new DO_StatusException(GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                        }

                    }
                }
                else
                {
                    bReturn = true;
                }
                if (bReturn == true)
                {
                    strStatus = string.Format("Found printer at BaudRate:{0}", BRIBERIOSerialPort.BaudRate);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingStatusMsg(strStatus)));
                    // The status label is refreshed only on success, after the port has been left
                    // at the rate that answered.
                    DisplayCommunicationMethodToStatusLabel();
                }
                else
                {
                    // Restoring the saved rate and setting e.Cancel here tells the caller the
                    // detection failed, on top of the false return.
                    BRIBERIOSerialPort.BaudRate = DefaultBaudRate;
                    e.Cancel = true;
                    strStatus = string.Format("Can not detect printer from {0}!", BRIBERIOSerialPort.PortName);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(FormatSendingErrorStatusMsg(strStatus)));
                    return bReturn;


                }
            }
            catch (System.IO.IOException err)
            {
                // An I/O failure outside the per-rate catch is turned into a DO_StatusException
                // that carries the port name, for the caller to handle.
                strStatus = GetTextFromResource("BRIBERIO_RS232_UNSUPPORT_BAUDRATE");
                strStatus = String.Format(strStatus, err.Message, BRIBERIOSerialPort.PortName);
                throw new DO_StatusException(strStatus);
            }

            return bReturn;


        }

        /// <summary>
        /// A silent form of AutoDetectRS232 for use without a BackgroundWorker: it tries the same
        /// rates in the same order, with no progress messages and no cancel check. An IOException
        /// while setting any rate ends the whole scan at once as a DO_StatusException, and the
        /// saved rate is not put back on that path.
        /// </summary>
        public bool AutoDetectRS232(ref DO_DPL DLPCmd)
        {
            bool bReturn = false;
            try
            {
                int DefaultBaudRate = BRIBERIOSerialPort.BaudRate;
                if (QueryPrinterStatus(ref DLPCmd).Length == 0)
                {
                    for (int i = 0; i < DO_DPL_CommandTypes.RS232_BaudRateStrs.Count(); i++)
                    {
                        BRIBERIOSerialPort.BaudRate = Convert.ToInt32(DO_DPL_CommandTypes.RS232_BaudRateStrs[i]);
                        if (QueryPrinterStatus(ref DLPCmd).Length > 0)
                        {
                            bReturn = true;
                            break;
                        }
                    }
                }
                else
                {
                    bReturn = true;
                }
                if (bReturn == true)
                {
                    DisplayCommunicationMethodToStatusLabel();
                }
                else
                {
                    // The saved rate is restored only on the normal path where no rate answered.
                    BRIBERIOSerialPort.BaudRate = DefaultBaudRate;

                }
            }
            catch (System.IO.IOException err)
            {
                throw new DO_StatusException(string.Format(GetTextFromResource("BRIBERIO_RS232_UNSUPPORT_BAUDRATE"), err.Message, BRIBERIOSerialPort.PortName));
            }

            return bReturn;
        }

        /// <summary>
        /// Returns the serial number, or "&lt;Not Available&gt;" when the reply does not hold one.
        /// The query is wrapped between the enable and exit commands.
        /// </summary>
        private string QueryPrinterSerialNumber(DO_DPL DLPCmds)
        {
            string strReturn = "<Not Available>";

            DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.DOC_Enable_Command_Str);
            // The reply to the enable command is read and thrown away, so it is not mixed into the
            // serial-number reply.
            string requestResult = DLPCmds.ReadViaCurrentConnection();
            requestResult = DLPCmds.QueryViaCurrentConnection(DO_DPL_CommandTypes.DOC_Query_Serial_Number_Command_Str);
            // The reply must contain the echoed command and be longer than it before any text is
            // cut out.
            if ((requestResult.Contains(DO_DPL_CommandTypes.DOC_Query_Serial_Number_Command_Str)) &&
                (requestResult.Length > DO_DPL_CommandTypes.DOC_Query_Serial_Number_Command_Str.Length))
            {
                // Drops the echoed command at the start and the last two characters. For a
                // 4-character command and a 14-character reply, this takes 8 characters starting
                // at index 4.
                strReturn = requestResult.Substring(DO_DPL_CommandTypes.DOC_Query_Serial_Number_Command_Str.Length, requestResult.Length - (DO_DPL_CommandTypes.DOC_Query_Serial_Number_Command_Str.Length + 2));
            }
            // The exit command's reply is also read and discarded before returning.
            DLPCmds.SendCmdViaCurrentConnection(DO_DPL_CommandTypes.DOC_Exit_Command_Str);
            requestResult = DLPCmds.ReadViaCurrentConnection();
            return strReturn;
        }

        /// <summary>
        /// Parses PrinterVersion into a major number, a minor number and a build tag. If the
        /// pattern does not match or parsing throws, the ref arguments keep the values the caller
        /// passed in; callers in this class pass 0, 0 and "".
        /// </summary>
        private void GetFWVersionInformation(ref int Major, ref int Minor, ref string built)
        {
            try
            {
                // The pattern is one or two digits, a dot, exactly two digits, an underscore, then
                // four non-space characters. It is not anchored, so it matches the first such run
                // anywhere; for example "7.03_x1y2" gives Major 7, Minor 3 and built "x1y2".
                Match strReturn = Regex.Match(g_DPL_PrinterObject.PrinterVersion, @"(?<major>(\d)?\d)\.(?<minor>\d{2})_(?<buildver>\S{4})");
                if (strReturn.Success)
                {
                    Major = Convert.ToInt32(strReturn.Groups["major"].ToString());
                    Minor = Convert.ToInt32(strReturn.Groups["minor"].ToString());
                    built = strReturn.Groups["buildver"].ToString();
                }
            }
            catch (Exception other)
            {
                string strError = other.Message;
            }
        }

        /// <summary>
        /// Appends the tree view node names for the connected printer, in display order. The order
        /// is: the battery node for the RL family, a fixed common set, the nodes switched on by
        /// feature flags, the network nodes chosen by model and connection type, then print head
        /// information. It only adds to the list, so a caller passing a non-empty list keeps the
        /// old entries, and names may then appear twice. As a side effect it refreshes the shared
        /// field g_PrinterType.
        /// </summary>
        public void CreateListOfNodeNameForTreeView(ref List<string> NodeTreeNames)
        {
            DO_Global.DO_PRINTER_MODEL ePrinterModel = DO_Global.GetPrinterModelByVersionInfor(g_DPL_PrinterObject.PrinterVersion);
            // The battery node is added first, so for these models it comes before the common
            // nodes.
            if (ePrinterModel == DO_Global.DO_PRINTER_MODEL.DO_RL3 || ePrinterModel == DO_Global.DO_PRINTER_MODEL.DO_RL4 || ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL_BATTERY || ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL_2
                || ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL_4U || ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL_MARK_II)
            {
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_SMART_BATTERY_NAME);
            }
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_MEDIA_LABEL_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_SYSTEM_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_CONTROL_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_PRINTER_MISC);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_SENSOR_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_MEMORY_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_IMAGES_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_FONTS_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_STORED_LABELS_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_MENU_LANGUAGE_FILE_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_RS232_NAME);
            NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME);
            if (AvalancheEnable)
            {
                // The Avalanche node needs both the feature flag and a wireless upgrade type equal
                // to the second entry of CUUpgradeTypeStrs.
                if (g_DPL_PrinterObject.GetWirelessUpgradeTypeStr() == DO_DPL_CommandTypes.CUUpgradeTypeStrs[1])
                {
                    NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_AVALANCHE_ENABLER_NAME);
                }
            }
            if (AirWatchEnable)
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_AIRWATCH_NAME);

            if (HCCEnable)
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_HCC_NAME);
            
            // g_PrinterType is set here, before the model branches below read it, and it stays set
            // after this method returns.
            g_PrinterType = GetPrinterType();
            // The first matching branch wins, so each model gets just one network layout.
            if (ePrinterModel == DO_Global.DO_PRINTER_MODEL.MP_COMPACT_4 || ePrinterModel == DO_Global.DO_PRINTER_MODEL.MARK_III)
            {
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME);
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME);
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME);
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIFI_NAME);
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_BLUETOOTH_NAME);
            }
            else if (
                (ePrinterModel == DO_Global.DO_PRINTER_MODEL.VELOCITY || ePrinterModel == DO_Global.DO_PRINTER_MODEL.MP_NOVA || ePrinterModel == DO_Global.DO_PRINTER_MODEL.MP_COMPACT_4_U
                    || ePrinterModel == DO_Global.DO_PRINTER_MODEL.DO_I_CLASS_MARK_II || ePrinterModel == DO_Global.DO_PRINTER_MODEL.NOVA_4)
                )
            {
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME);
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME);
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME);
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIFI_NAME);
            }
            else if (ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL4_1)
            {
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME);
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME);

            }
            else if ((ePrinterModel == DO_Global.DO_PRINTER_MODEL.SAVANNA_U || ePrinterModel == DO_Global.DO_PRINTER_MODEL.SAVANNA_U2))
            {
                // For these models the config upgrade package node, added above for every model,
                // is taken out again. List.Remove removes only the first copy.
                if (NodeTreeNames.Contains(BRIBERIO.BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME))
                    NodeTreeNames.Remove(BRIBERIO.BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME);
            }
            else
            {
                // For these models the wired or Wi-Fi node depends on the connection type, and
                // only the general network node is always added.
                if (ePrinterModel == DO_Global.DO_PRINTER_MODEL.COBRA_U || ePrinterModel == DO_Global.DO_PRINTER_MODEL.NIRA_1 || ePrinterModel == DO_Global.DO_PRINTER_MODEL.NIRA_2
                    || ePrinterModel == DO_Global.DO_PRINTER_MODEL.LEGACY_T || ePrinterModel == DO_Global.DO_PRINTER_MODEL.MARK_II || ePrinterModel == DO_Global.DO_PRINTER_MODEL.NOVA_4N)
                {
                    NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME);
                    if (g_PrinterType == BRIBERIO_PRINTER_TYPES.WIFI_801_11)
                    {
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_LEGACY_DESKTOP_WIFI_SETTING_NAME);
                    }
                    else if (g_PrinterType == BRIBERIO_PRINTER_TYPES.WIRED_LAN)
                    {
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIRED_ETHERNET_NETWORK_NAME);
                    }
                }
            
                else if (ePrinterModel == DO_Global.DO_PRINTER_MODEL.DO_RL4 || ePrinterModel == DO_Global.DO_PRINTER_MODEL.DO_RL3 || ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL_BATTERY || ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL_MARK_II || ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL_2|| ePrinterModel == DO_Global.DO_PRINTER_MODEL.RL_4U)
                {
                    if (g_PrinterType == BRIBERIO_PRINTER_TYPES.WIFI_BLUETOOTH)
                    {
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME);
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME);
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIFI_NAME);
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_BLUETOOTH_NAME);
                    }
                    else if (g_PrinterType == BRIBERIO_PRINTER_TYPES.WIFI_801_11)
                    {
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_GENERAL_NETWORK_NAME);
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIRELESS_GENERAL_NETWORK_NAME);
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_WIFI_NAME);
                    }
                    else if (g_PrinterType == BRIBERIO_PRINTER_TYPES.BLUETOOTH)
                    {
                        NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_BLUETOOTH_NAME);
                    }
                    
                }
            }

            // The print head node is always added last, for any model, when the check passes.
            if (IsPrintHeadInformationAvailable())
                NodeTreeNames.Add(BRIBERIO.BRIBERIO_TREEVIEW_PRINT_HEAD_INFORMATION);
          
        }

        /// <summary>
        /// Replaces the Choices of one CommandAttribute in a settings table. A missing key, or an
        /// entry that is not a CommandAttribute, leaves the table unchanged.
        /// </summary>
        private void SetKeyChoices(Hashtable table, string key, string[] Strs)
        {
            if (table.ContainsKey(key))
            {
                CommandAttribute obj = table[key] as CommandAttribute;
                if (obj != null)
                {
                    obj.Choices = Strs;
                }
            }
        }
        /// <summary>
        /// Picks model-specific choice lists and value maps for the CEE group of printers, through
        /// SetKeyvalueMap on the shared settings dictionaries. The RL family is passed on to
        /// CustomizationForRL. Any model not listed gets the CEE primary-interface mapping for
        /// network key "1".
        /// </summary>
        private void CustomizationForCEE(DO_Global.DO_PRINTER_MODEL pm)
        {
            switch (pm)
            {
                case DO_Global.DO_PRINTER_MODEL.NOVA_4:
                case DO_Global.DO_PRINTER_MODEL.DO_I_CLASS_MARK_II:
                    // Both input-mode keys, "ED" and "EM", are remapped here along with the
                    // primary interface on network key "1".
                    g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "ED", DO_DPL_CommandTypes.InputModeMPCompactAndNovaForUserEmulationStrs, DO_DPL_CommandTypes.InputModeMPCompactAndNovaForUserEmulationValues);
                    g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "EM", DO_DPL_CommandTypes.InputModeMPCompactAndNovaStrs, DO_DPL_CommandTypes.InputModeMPCompactAndNovaValues);
                    g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary, "1", DO_DPL_CommandTypes.PrimaryInterfaceForIClassMarkIIStrs, DO_DPL_CommandTypes.PrimaryInterfaceForIClassMarkIIValues);
                    break;
                case DO_Global.DO_PRINTER_MODEL.VELOCITY:
                case DO_Global.DO_PRINTER_MODEL.MP_NOVA:
                case DO_Global.DO_PRINTER_MODEL.MP_COMPACT_4_U:
                     // These models share the primary-interface lists of the first group but keep
                     // their input-mode mappings.
                     g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary, "1", DO_DPL_CommandTypes.PrimaryInterfaceForIClassMarkIIStrs, DO_DPL_CommandTypes.PrimaryInterfaceForIClassMarkIIValues);
                     break;
                case DO_Global.DO_PRINTER_MODEL.DO_RL3:
                case DO_Global.DO_PRINTER_MODEL.RL_MARK_II:
                case DO_Global.DO_PRINTER_MODEL.RL_BATTERY:
                case DO_Global.DO_PRINTER_MODEL.DO_RL4:
                case DO_Global.DO_PRINTER_MODEL.RL_2:
                case DO_Global.DO_PRINTER_MODEL.RL_4U:
                       CustomizationForRL();
                       break;
                default:
                    g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary, "1", DO_DPL_CommandTypes.PrimaryInterfaceForCEEStrs, DO_DPL_CommandTypes.PrimaryInterfaceForCEEValues);
                    break;
            }
        }
        /// <summary>
        /// Applies the same choice list to all three sensor calibration keys, so they always offer
        /// the same range.
        /// </summary>
        private void SetPrinterSensorRange(string[] Choices)
        {
            SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSensorCalibration_Dictionary, DO_DPL_CommandTypes.DPL_K_Sensor_Calibration_SG_Str, Choices);
            SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSensorCalibration_Dictionary, DO_DPL_CommandTypes.DPL_K_Sensor_Calibration_GR_Str, Choices);
            SetKeyChoices(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSensorCalibration_Dictionary, DO_DPL_CommandTypes.DPL_K_Sensor_Calibration_PG_Str, Choices);
        }
        /// <summary>
        /// Hides every network-general entry whose key is not in the list below. Listed keys are
        /// not un-hidden here, so entries already hidden stay hidden;
        /// ResetNetworkGeneralGroupHiddenState clears the flags.
        /// </summary>
        private void CustomizationNetworkGeneralGroupForRL()
        {
            List<string> keys = new List<string>() {
                 "2",
                 "5",
                 "10",
                 "29",
                 "30",
                 "31",
                 "32",
                 "33",
                 "40",
                 "41",
                 "42",
                 "43",
                 "44",
                 "45"
            };
            
            // Only properties of the values are changed, and the dictionary itself is not added to
            // or removed from, so enumerating its keys while doing this is allowed.
            foreach (string key in g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary.Keys)
            {
                if (!keys.Contains(key))
                {
                    CommandAttribute obj = g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary[key] as CommandAttribute;
                    if (obj != null)
                    {
                        obj.IsHidden = true;
                    }
                }
            }
        }
        /// <summary>
        /// Makes every network-general entry visible again, except key "24", which always ends up
        /// hidden. It undoes the hiding done by CustomizationNetworkGeneralGroupForRL for every
        /// other key.
        /// </summary>
        private void ResetNetworkGeneralGroupHiddenState()
        {
            List<string> keys = new List<string>() {
                "24"
            };
            foreach (string key in g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary.Keys)
            {
                CommandAttribute obj = g_DPL_PrinterObject.m_DPL_KcQQQ_ForNetwork_General_Dictionary[key] as CommandAttribute;
                if (obj != null)
                {
                    if (keys.Contains(key))
                    {
                        obj.IsHidden = true;
                    }
                    else
                    {
                        obj.IsHidden = false;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the radio physical-mode list for Wi-Fi key "60". It uses the 5G list when
        /// ResultStr contains ":77,Y" after its first character; otherwise it chooses by model and
        /// firmware version. ResultStr must not be null, because it is read before the try block.
        /// Any exception inside the try is swallowed, leaving whatever mapping had been applied
        /// before it.
        /// </summary>
        private void ResetWIFIRadioPhysicalMode(string ResultStr)
        {
            bool Is5GDevie = false;
            if (ResultStr.Length > 0 && ResultStr.IndexOf(":77,Y") > 0)
            {
                Is5GDevie = true;
            }
            try
            {
                if (Is5GDevie)
                {
                    g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "60", DO_DPL_CommandTypes.RadioPhysicalModeWith802dot11acStrs, DO_DPL_CommandTypes.RadioPhysicalModeWith802dot11acValues);
                    CommandAttribute obj_ = g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary["60"] as CommandAttribute;
                    // After switching to the 5G list, a stored value that is no longer one of the
                    // choices is translated through KeyValueMap. The result is copied into
                    // NewValue so both fields agree.
                    if (!obj_.Choices.Contains(obj_.Value))
                    {
                        obj_.Value = obj_.KeyValueMap[obj_.Value];
                        obj_.NewValue = obj_.Value;

                    }
                }
                else
                {
                    DO_Global.DO_PRINTER_MODEL ePrinterModel = DO_Global.GetPrinterModelByVersionInfor(g_DPL_PrinterObject.PrinterVersion);
                    switch (ePrinterModel)
                    {
                        case DO_Global.DO_PRINTER_MODEL.DO_RL4:
                        case DO_Global.DO_PRINTER_MODEL.DO_RL3:
                        case DO_Global.DO_PRINTER_MODEL.RL_BATTERY:
                        case DO_Global.DO_PRINTER_MODEL.RL_2:
                        case DO_Global.DO_PRINTER_MODEL.RL_4U:
                        case DO_Global.DO_PRINTER_MODEL.RL_MARK_II:
                            int FWMajor = 0; int FWMinor = 0;
                            string built = "";
                            // When the version cannot be parsed, FWMajor stays 0, so these models
                            // get the basic list.
                            GetFWVersionInformation(ref FWMajor, ref FWMinor, ref built);
                            // For example, firmware major 18 or higher gets the 802.11n list,
                            // while major 17 gets the basic list.
                            if (FWMajor >= 18)
                            {
                                g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "60", DO_DPL_CommandTypes.RadioPhysicalModeWith802dot11nStrs, DO_DPL_CommandTypes.RadioPhysicalModeWith802dot11nValues);
                            }
                            else
                            {
                                g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "60", DO_DPL_CommandTypes.RadioPhysicalModeStrs, DO_DPL_CommandTypes.RadioPhysicalModeValues);
                            }
                            break;
                        case DO_Global.DO_PRINTER_MODEL.NOVA_4:
                        case DO_Global.DO_PRINTER_MODEL.DO_I_CLASS_MARK_II:
                            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "60", DO_DPL_CommandTypes.RadioPhysicalModeWith802dot11nStrs, DO_DPL_CommandTypes.RadioPhysicalModeWith802dot11nValues);
                            break;
                        default:
                            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary, "60", DO_DPL_CommandTypes.RadioPhysicalModeStrs, DO_DPL_CommandTypes.RadioPhysicalModeValues);
                            break;                    
                    }

                }
            }
            catch (Exception e)
            { 
            
            }
        }
        /// <summary>
        /// Limits the speed options to the up-to-5-IPS list and remaps the USB mode on misc key
        /// "ZC".
        /// </summary>
        private void CustomizationForSavanna()
        {
            SetPrinterSpeedOption(DO_DPL_CommandTypes.SpeedUpto5IPSStrs, DO_DPL_CommandTypes.SpeedUpto5IPSValues);
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForMisc_Dictionary, "ZC", DO_DPL_CommandTypes.USBModeForRPStrs, DO_DPL_CommandTypes.USBModeForRPValues);
        }
        /// <summary>
        /// Applies the RL family settings: input-mode mappings chosen by firmware version, a yes/no
        /// mapping for "BZ", RL4 speed options, a sensor range of 0 to 15 inclusive on all three
        /// calibration keys, and then hiding of the network-general entries.
        /// </summary>
        private void CustomizationForRL()
        {
            int FWMajor = 0; int FWMinor = 0;
            string built = "";
            GetFWVersionInformation(ref FWMajor, ref FWMinor, ref built);

            // Only firmware with major 8 and minor 2 exactly gets the alternate input-mode lists.
            // Every other version gets the RL4 lists, including an unparseable one, which leaves
            // both numbers at 0.
            if (FWMajor == 8 && FWMinor == 2)
            {
              
                g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "ED", DO_DPL_CommandTypes.InputModeForVelOsityRL4ForUserEmulationStrs, DO_DPL_CommandTypes.InputModeForVelOsityRL4ForUserEmulationValues);
                g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "EM", DO_DPL_CommandTypes.InputModeForVelOsityRL4Strs, DO_DPL_CommandTypes.InputModeForVelOsityRL4Values);
            }
            else
            {
                g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "ED", DO_DPL_CommandTypes.InputModeForRL4ForUserEmulationStrs, DO_DPL_CommandTypes.InputModeForRL4ForUserEmulationValues);
                g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "EM", DO_DPL_CommandTypes.InputModeForRL4Strs, DO_DPL_CommandTypes.InputModeForRL4Values);
            }
            g_DPL_PrinterObject.SetKeyvalueMap(g_DPL_PrinterObject.m_DPL_KcQQQ_ForSystemSettings_Dictionary, "BZ", DO_DPL_CommandTypes.YesNoEnableDisableStrs, DO_DPL_CommandTypes.YesNoEnableDisableValues);
            SetPrinterSpeedOption(DO_DPL_CommandTypes.SpeedForRL4Strs, DO_DPL_CommandTypes.SpeedForRL4Values);
            SetPrinterSensorRange(DO_DPL_CommandTypes.DO_Range_0_to_15_Inclusive);

            // Called last, so the network-general hiding applies after the system, speed and
            // sensor lists are set.
            CustomizationNetworkGeneralGroupForRL();
        }
    }
}
