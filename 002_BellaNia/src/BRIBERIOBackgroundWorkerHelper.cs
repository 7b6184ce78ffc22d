/*
 * Runs printer communication work on a BackgroundWorker thread and turns its progress reports into
 * updates of the shared progress form and the printer tree view. The DoWork overloads open a
 * channel, hand it by ref to a caller-supplied work function and close it afterwards. The wait and
 * query helpers run inside such work functions and report every step through ReportProgress with a
 * BRIBERIOUserState. A report at 100 percent is what ProgressChanged and
 * ProgressChangedWithUpdateData treat as completion: they refresh tree nodes from the shared
 * printer object, and RunWorkerCompleted then restores the form's buttons. Failures travel as
 * DO_StatusException: helpers throw it on user abort after setting e.Cancel, and the callers catch
 * it, report it as an error and keep the cancel flag set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ValleVo;
using System.Threading;

namespace BellaNia
{
    /// <summary>
    /// Holds no state of its own; every method works through the static BRIBERIO.MainForm and its
    /// g_BRIBERIOProgressForm. The ProgressChanged and RunWorkerCompleted members therefore must
    /// run on the UI thread, which BackgroundWorker does for its events when RunWorkerAsync is
    /// called from that thread.
    /// </summary>
    public class BRIBERIOBackgroundWorkerHelper
    {
        /// <summary>
        /// DLPCmds is passed by ref, so the callee may replace the channel object, and DoWork's
        /// finally block then closes the replacement rather than the original.
        /// </summary>
        public delegate void DoWorkThreadFunct(object sender, DoWorkEventArgs e, ref DO_DPL DLPCmds, object param);

        /// <summary>
        /// Receives the raw configuration query reply in BackGroundWorkderForSendEventHandler so
        /// the caller can parse the printer's current value out of it.
        /// </summary>
        public delegate void ParseCmdTableForCurrentValueFunct(string CmdStr);

        /// <summary>
        /// Opens the default channel, runs WorkerThreadFunct on it and closes it in finally.
        /// Progress stays at 0, so these reports only carry messages and never reach the 100
        /// percent completion path. Only DO_StatusException is caught; any other exception still
        /// runs the finally block and then reaches RunWorkerCompleted through e.Error.
        /// </summary>
        public void DoWork(object sender, DoWorkEventArgs e, DoWorkThreadFunct WorkerThreadFunct, object param)
        {
            string StatusStr = "";

            DO_DPL DLPCmds = null;

            int nPercentProgress = 0;

            BackgroundWorker bgw = null;

            try
            {
                bgw = sender as BackgroundWorker;

                // StatusStr is filled in by the creation call and reported before the open
                // attempt.
                DLPCmds = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref StatusStr, false);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));

                // A failed open becomes a DO_StatusException, so it leaves through the same catch
                // as errors from the work function, and the finally block still closes the created
                // object.
                if (DLPCmds.OpenCommChannel() == false)
                {
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                }

                WorkerThreadFunct(sender, e, ref DLPCmds, param);
            }
            catch (DO_StatusException ex)
            {
                // An exception whose StatusStr is null is absorbed here without setting e.Cancel
                // or reporting anything, so the run then ends as a normal completion.
                if (ex.StatusStr != null)
                {
                    StatusStr = ex.StatusStr;

                    // A cancelled result keeps RunWorkerCompleted from auto-closing the progress
                    // form, so the error stays visible.
                    e.Cancel = true;
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusStr)));
                }
            }
            finally
            {
                // DLPCmds is null only if creation threw or gave null; otherwise the close message
                // is reported and the channel closed whether the work succeeded, failed or was
                // aborted.
                if (DLPCmds != null)
                {
                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CLOSE_COMMUNICATION_CHANNEL");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));
                    DLPCmds.CloseCommChannel();
                }
            }
        }

        /// <summary>
        /// Same sequence as the first overload, but the channel is built from the given channel
        /// string and object. Its catch always sets e.Cancel and reports the exception text, even
        /// when that text is null.
        /// </summary>
        public void DoWork(object sender, DoWorkEventArgs e, DoWorkThreadFunct WorkerThreadFunct, object param,
                           string CommunicationChannelStr, object CommunicationObj)
        {
            string StatusStr = "";

            DO_DPL DLPCmds = null;

            int nPercentProgress = 0;

            BackgroundWorker bgw = null;

            try
            {
                bgw = sender as BackgroundWorker;

                DLPCmds = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref StatusStr, false, CommunicationChannelStr, CommunicationObj);
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));

                if (DLPCmds.OpenCommChannel() == false)
                {
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                }

                WorkerThreadFunct(sender, e, ref DLPCmds, param);
            }
            catch (DO_StatusException ex)
            {
                StatusStr = ex.StatusStr;
                
                e.Cancel = true;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusStr)));

                // Leaves after the error report; the finally block still runs and closes the
                // channel.
                return;
            }
            finally
            {
                if (DLPCmds != null)
                {
                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CLOSE_COMMUNICATION_CHANNEL");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));
                    DLPCmds.CloseCommChannel();
                }
            }
        }

        /// <summary>
        /// The user state is checked in a fixed order. A communication-method list addition or an
        /// index update is applied alone and ends the call. UpdateUIMethod is invoked with null,
        /// and processing then goes on to the activity text, the progress bar, the 100 percent
        /// handling and the status message.
        /// </summary>
        public void ProgressChanged(object sender, ProgressChangedEventArgs e, string MsgIDStr)
        {
            string StatusMessageStr = null;
            BRIBERIOUserState userData = null;

            if (e.UserState != null)
            {
                // Any other user-state type leaves userData null, so only the progress bar and the
                // 100 percent handling apply.
                userData = e.UserState as BRIBERIOUserState;
            }

            // Both the delegate and CommMethodStr must be set; a delegate without a string falls
            // through to the next checks.
            if ((userData != null) &&
                (userData.AddCommunicationMethodToList != null) &&
                (userData.CommMethodStr != null))
            {
                userData.AddCommunicationMethodToList(userData.CommMethodStr);
                return;
            }
            else if ((userData != null) &&
                     (userData.UpdateCommunicationMethodIndex != null))
            {
                userData.UpdateCommunicationMethodIndex(userData.nCommMethodIndex);
                return;
            }
            else if ((userData != null) &&
                (userData.UpdateUIMethod != null))
            {
                userData.UpdateUIMethod(null);
            }

            if ((userData != null) &&
                (userData.currentActivityMsgStr != null))
            {
                // The completion path below may overwrite this text within the same call.
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.CurrentActivityTextBox.Text = userData.currentActivityMsgStr;
            }

            // Only a visible bar is updated, and every report sets it to its own percentage,
            // including the 0 sent by the DoWork methods and the wait helpers.
            if (BRIBERIO.MainForm.g_BRIBERIOProgressForm.bIsProgressBarVisible() == true)
            {
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.SetProgressBarValue(e.ProgressPercentage);
            }

            // 100 is the completion signal, sent for example at the end of
            // BackGroundWorkderForSendEventHandler. It posts the message for MsgIDStr and
            // refreshes the tree from the shared g_DPL_PrinterObject.
            if (e.ProgressPercentage == 100)
            {
                StatusMessageStr = BRIBERIO.GetTextFromResource(MsgIDStr);
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.CurrentActivityTextBox.Text = StatusMessageStr;
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessageStr));

                if ((userData != null) &&
                    (userData.namesOfDependendTreeNodes != null) &&
                    (userData.namesOfDependendTreeNodes.Count > 0))
                {
                    // Each name in g_List_Of_Nodes that is missing from the dependency list is
                    // removed from under the root; the root's own name is skipped. For example,
                    // with the list {A, B, C} and dependencies {B}, A and C are removed and B is
                    // kept.
                    if (userData.bRemoveNodeNotInDependList == true)
                    {
                        foreach (string item in BRIBERIO.MainForm.g_List_Of_Nodes)
                        {
                            if (item == "PrinterRootNode")
                                continue;

                            if (userData.namesOfDependendTreeNodes.Contains(item) == false)
                            {
                                try
                                {
                                    // Nodes[item] looks a child up by its Name key and gives null
                                    // when none matches, so names already removed are skipped; a
                                    // NullReferenceException from this lookup is swallowed and the
                                    // next name is tried.
                                    if (BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes[item] != null)
                                    {
                                        BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes[item].Remove();
                                    }
                                }
                                catch (NullReferenceException)
                                {

                                }
                            }
                        }
                    }

                    // Each dependent node still present under the root reloads its display from
                    // the printer object; names that are not found give null and are skipped.
                    foreach (string item in userData.namesOfDependendTreeNodes)
                    {
                        BRIBERIOGenericConfigurePrinterTreeNode dtn2 = (BRIBERIOGenericConfigurePrinterTreeNode)BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes[item];
                        if (dtn2 != null)
                        {
                            dtn2.populateData(BRIBERIO.MainForm.g_DPL_PrinterObject);
                        }
                    }
                }

                // Now update its dependental nodes
                BRIBERIOGenericConfigurePrinterTreeNode dtn = (BRIBERIOGenericConfigurePrinterTreeNode)BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode;

                // The selected node is reloaded separately only when a non-empty dependency list
                // does not already name it, so a listed node is not populated twice; with no list,
                // the selected node is not reloaded here.
                if ((dtn != null) && (userData != null) &&
                    (userData.namesOfDependendTreeNodes != null) && (userData.namesOfDependendTreeNodes.Count > 0) &&
                    (userData.namesOfDependendTreeNodes.Contains(dtn.Name) == false))
                {
                    dtn.populateData(BRIBERIO.MainForm.g_DPL_PrinterObject);
                }

                // The root is reloaded whenever it is not the selected node, including when
                // nothing is selected; a selected root is covered by the previous step when the
                // list exists and does not name it.
                if ((dtn == null) || (dtn.Name != "PrinterRootNode"))
                {
                    // Refresh Root Information as well
                    BRIBERIOGenericConfigurePrinterTreeNode Roottn = (BRIBERIOGenericConfigurePrinterTreeNode)BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0];
                    Roottn.populateData(BRIBERIO.MainForm.g_DPL_PrinterObject);
                }
                
                // Runs after all tree refreshes for this completion report.
                if (userData != null && userData.CleanupFunction != null)
                {
                    userData.CleanupFunction();
                }
            }

            // Appended on every report that carries a non-empty message, after the completion
            // handling when the report is at 100.
            if ((userData != null) && (userData.statusMsgStr != null) && (userData.statusMsgStr.Length > 0))
            {
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(userData.statusMsgStr);
            }
        }

        /// <summary>
        /// Variant for runs that change values. It ignores the communication-method and UI
        /// delegates, the activity text and the progress bar, and at 100 it refreshes the selected
        /// node through updateData instead of populateData.
        /// </summary>
        public void ProgressChangedWithUpdateData(object sender, ProgressChangedEventArgs e, string MsgIDStr)
        {
            string StatusMessageStr = null;
            BRIBERIOUserState userData = null;

            if (e.UserState != null)
            {
                userData = e.UserState as BRIBERIOUserState;
            }

            if (e.ProgressPercentage == 100)
            {
                StatusMessageStr = BRIBERIO.GetTextFromResource(MsgIDStr);
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.CurrentActivityTextBox.Text = StatusMessageStr;
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessageStr));

                if ((userData != null) &&
                    (userData.namesOfDependendTreeNodes != null) &&
                    (userData.namesOfDependendTreeNodes.Count > 0))
                {
                    // SelectedNode must be set at this point, since its Name is read without a
                    // check; the selection is then resolved again by name, as the root itself or
                    // as a direct child of the root, before any dependent nodes are removed.
                    string treeNodeName = BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode.Name;
                    if (treeNodeName.CompareTo("PrinterRootNode") == 0)
                    {
                        BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode = BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0];
                    }
                    else
                    {
                        BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode = BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes[treeNodeName];
                    }

                    if (userData.bRemoveNodeNotInDependList == true)
                    {
                        foreach (string item in BRIBERIO.MainForm.g_List_Of_Nodes)
                        {
                            if (item == "PrinterRootNode")
                                continue;

                            if (userData.namesOfDependendTreeNodes.Contains(item) == false)
                            {
                                try
                                {
                                    if (BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes[item] != null)
                                    {
                                        BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes[item].Remove();
                                    }
                                }
                                catch (NullReferenceException)
                                {
 
                                }
                            }
                        }
                    }

                    foreach (string item in userData.namesOfDependendTreeNodes)
                    {
                        BRIBERIOGenericConfigurePrinterTreeNode dtn2 = (BRIBERIOGenericConfigurePrinterTreeNode)BRIBERIO.MainForm.treeViewBRIBERIO.Nodes[0].Nodes[item];
                        if (dtn2 != null)
                        {
                            dtn2.populateData(BRIBERIO.MainForm.g_DPL_PrinterObject);
                        }
                    }

                    // Now update its dependental nodes
                    BRIBERIOGenericConfigurePrinterTreeNode dtn = (BRIBERIOGenericConfigurePrinterTreeNode)BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode;
                    // The selected node gets updateData unless the loop above already populated it
                    // as a dependent node.
                    if (userData.namesOfDependendTreeNodes.Contains(dtn.Name) == false)
                    {
                        dtn.updateData(BRIBERIO.MainForm.g_DPL_PrinterObject);
                    }
                }
                else
                {
                    // Refresh our own node
                    BRIBERIOGenericConfigurePrinterTreeNode dtn = (BRIBERIOGenericConfigurePrinterTreeNode)BRIBERIO.MainForm.treeViewBRIBERIO.SelectedNode;
                    // With no dependency list, only the selected node is refreshed; it must exist,
                    // because it is dereferenced without a check.
                    dtn.updateData(BRIBERIO.MainForm.g_DPL_PrinterObject);
                }

                if (userData != null && userData.CleanupFunction != null)
                {
                    userData.CleanupFunction();
                }
            }

            if ((userData != null) && (userData.statusMsgStr != null) && (userData.statusMsgStr.Length > 0))
            {
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(userData.statusMsgStr);
            }
        }

        /// <summary>
        /// Runs after DoWork ends, successful or not. It resets the status bar text, posts the end
        /// message for MsgIDStr and a separator line, replaces Abort with an enabled Close button
        /// and hides the progress bar.
        /// </summary>
        public void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e, string MsgIDStr)
        {
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = BRIBERIO.GetTextFromResource("BRIBERIO_STATUS_READY");
                                
            string EndStatusStr = BRIBERIO.GetTextFromResource(MsgIDStr);
            BRIBERIO.MainForm.g_BRIBERIOProgressForm.CurrentActivityTextBox.Text = EndStatusStr;
            BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(BRIBERIO.MainForm.FormatSendingStatusMsg(EndStatusStr));
            BRIBERIO.MainForm.g_BRIBERIOProgressForm.AddStatusMessage(BRIBERIO.MainForm.FormatSendingStatusMsg(BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE")));

            BRIBERIO.MainForm.g_BRIBERIOProgressForm.CloseButton.Show();
            BRIBERIO.MainForm.g_BRIBERIOProgressForm.CloseButton.Enabled = true;
            BRIBERIO.MainForm.g_BRIBERIOProgressForm.AbortButton.Hide();
            BRIBERIO.MainForm.g_BRIBERIOProgressForm.ShowProgressBar(false);

            // The form closes by itself only when the run was not cancelled and the auto-close box
            // is checked; the error paths in the DoWork methods set e.Cancel, so those failures
            // keep the log on screen.
            if (e.Cancelled == false && BRIBERIO.MainForm.g_BRIBERIOProgressForm.AutoCloseFormCB.Checked == true)
            {
                BRIBERIO.MainForm.g_BRIBERIOProgressForm.Close();
            }
        }

        /// <summary>
        /// Blocks the worker in one-second steps and reports the remaining whole seconds before
        /// each sleep. The number of sleeps is nMiliSecondsDelay/1000 rounded up, with at least
        /// one: 2500 reports 1, 0, 0 and sleeps three times, and any value of 1000 or less still
        /// sleeps once.
        /// </summary>
        public void Wait(int nMiliSecondsDelay, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string StatusStr;
            string FormatMsgStr;

            int nDelay = nMiliSecondsDelay;
            int SleepPeriod = 1000;

            int nProgressPercentage = 0;

            FormatMsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_WAIT_FOR_A_FEW_SECONDS");
            
            do
            {
                nDelay = nDelay - SleepPeriod;
                if (nDelay < 0)
                {
                    nDelay = 0;
                }

                StatusStr = String.Format(FormatMsgStr, nDelay / 1000);

                bgw.ReportProgress(nProgressPercentage, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));

                Thread.Sleep(SleepPeriod);

                // Cancellation is checked after each sleep, so an abort takes effect within about
                // a second; the throw lets the enclosing DoWork report the abort and close the
                // channel.
                if (bgw.CancellationPending == true)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }
            } while (nDelay > 0);
        }

        /// <summary>
        /// Repeatedly sends one query over the open connection until any reply arrives or the time
        /// budget runs out, and returns true only for a non-empty reply. The budget is reduced by
        /// the measured duration of each query instead of by sleeping.
        /// </summary>
        public bool WaitUpToOnCurrentConnection(DO_DPL DLPCmds, int nTotalDelay, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            bool bRetValue = false;

            string StatusStr;
            string FormatMsgStr;

            int nDelay = nTotalDelay;
            // Starts at 0 so the first pass shows the full budget; afterwards it holds the last
            // query's measured time.
            int SleepPeriod = 0;
            int nProgressPercentage = 0;
            
            // A reply of any length to this command counts as the printer answering.
            string CommandStr = DO_DPL_CommandTypes.SOH_STR + "A" + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;
            
            string RespondStr = "";

            DO_StopWatch sw = new DO_StopWatch();
            
            FormatMsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_WAIT_UNTIL_EXPIRATION");

            do
            {
                nDelay = nDelay - SleepPeriod;
                if (nDelay < 0)
                {
                    nDelay = 0;
                }

                StatusStr = String.Format(FormatMsgStr, nDelay / 1000);

                bgw.ReportProgress(nProgressPercentage, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));

                sw.Start();
                RespondStr = DLPCmds.QueryViaCurrentConnection(CommandStr, DO_DPL_CommandTypes.DLP_TERMINATOR_BYTE);
                sw.Stop();

                // Example: with a budget of 5000, if every query measures 2000 ms, the passes show
                // 5, 3, 1 and 0 seconds, and four queries are sent before false is returned.
                SleepPeriod = (int)sw.ElapseInMilliseconds();

                bgw.ReportProgress(nProgressPercentage, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(RespondStr)));

                // The reply is logged before this test, so an empty reply still produces a
                // receiving-status line.
                if (RespondStr.Length > 0)
                {
                    bRetValue = true;
                    
                    break;
                }

                if (bgw.CancellationPending == true)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }
            }
            while (nDelay > 0);

            return bRetValue;
        }

        /// <summary>
        /// Polls the connection's receive count once per second until data is waiting or the budget
        /// expires, and returns that count; 0 means nothing arrived. The count is tested before
        /// cancellation, so waiting data wins over a pending abort.
        /// </summary>
        public int WaitForDataOnCurrentConnection(DO_DPL DLPCmds, int nTotalDelay, BackgroundWorker bgw, DoWorkEventArgs e)
        {
            string StatusStr;
            string FormatMsgStr;

            int nDelay = nTotalDelay;
            int SleepPeriod = 1000;
            int nProgressPercentage = 0;

            int nBytesToRead = 0;

            FormatMsgStr = BRIBERIO.GetTextFromResource("BRIBERIO_WAIT_UNTIL_EXPIRATION");

            do
            {
                nDelay = nDelay - SleepPeriod;
                if (nDelay < 0)
                {
                    nDelay = 0;
                }

                StatusStr = String.Format(FormatMsgStr, nDelay / 1000);

                bgw.ReportProgress(nProgressPercentage, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));

                nBytesToRead = DLPCmds.BytesToRead();

                // The count is logged on every pass, also when it is 0.
                StatusStr = nBytesToRead.ToString() + " Bytes To Read.";

                bgw.ReportProgress(nProgressPercentage, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(StatusStr)));

                if (nBytesToRead > 0)
                    break;

                if (bgw.CancellationPending == true)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }

                // The sleep also runs on the last pass, so an expired budget returns only after a
                // final idle second.
                Thread.Sleep(SleepPeriod);
            }
            while (nDelay > 0);

            return nBytesToRead;
        }

        /// <summary>
        /// Retries a caller-supplied query until one call returns without a DO_StatusException or
        /// gs_Max_Num_Query_Retry attempts are used, then reports the total elapsed time. Running
        /// out of attempts throws nothing; the method returns normally either way.
        /// </summary>
        public void WaitForConfigurationQueryResult(BRIBERIO.QueryPrinterDelegate QueryPrinterDelegate,
                                                    object sender, BackgroundWorker bgw, DoWorkEventArgs e,
                                                    int nPercentProgress, DO_DPL DLPCmds, object param)
        {
            string StatusMessageStr;
            string StatusStr;

            StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_WAIT_FOR_PRINTER_ONLINE");
            int MAX_QUERY_RETRY = BRIBERIO.gs_Max_Num_Query_Retry;
            DO_StopWatch sw = new DO_StopWatch();
            sw.Start();
            do
            {
                if (bgw.CancellationPending == true)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }

                StatusMessageStr = StatusStr;
                // The counter appears from the second attempt on and shows the attempts left: with
                // a limit of 3 the attempts display no number, then 2, then 1.
                if (MAX_QUERY_RETRY < BRIBERIO.gs_Max_Num_Query_Retry)
                {
                    StatusMessageStr += "  " + MAX_QUERY_RETRY.ToString();
                }
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessageStr)));

                System.Threading.Thread.Sleep(1000);

                // Virtual channels first get the chance to become ready through
                // MainForm.WaitForVirtualConnectionToBeReady.
                if ( DLPCmds.IsCommChannelVirtual() )
                {
                    BRIBERIO.MainForm.WaitForVirtualConnectionToBeReady(DLPCmds, bgw, e, nPercentProgress);
                }

                try
                {
                    // A null delegate counts as success and ends the loop after one pass.
                    if (QueryPrinterDelegate != null)
                    {
                        QueryPrinterDelegate(sender, e, ref DLPCmds, param);
                    }
                }
                catch (DO_StatusException)
                {
                    // continue in a do-while jumps to the loop condition, so a failed attempt
                    // still decrements the counter.
                    continue;
                }
                break;
            }
            while (--MAX_QUERY_RETRY > 0);

            sw.Stop();
            StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_TOTAL_WAIT_TIME");
            StatusStr = String.Format(StatusStr, sw.ElapseInSeconds().ToString());
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));
        }

        /// <summary>
        /// Waits for the printer to answer after a configuration change, then reads back the
        /// selected node's configuration. Each pass sends a status query. A one-character reply
        /// containing R clears the buffers and waits 4 s before the next pass. Any other non-empty
        /// reply leads to a 2 s pause, an optional buffer clear and the node's configuration query.
        /// The method returns the first reply of at least 3 characters, or what the last pass left
        /// when the retries run out or a timeout ends the loop.
        /// </summary>
        public static string WaitForConfigurationQueryResultFromSelectedTreeNode(BRIBERIOGenericConfigurePrinterTreeNode SelectedNode,
                                                    BackgroundWorker bgw, DoWorkEventArgs e, int nPercentProgress, DO_DPL DLPCmds)
        {
            string CommandRespondStr = "";
            string StatusStr;
            string StatusMessageStr;
            string statusQuery = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_PRINTER_CONFIGURATION_FOR_UPDATE");

            StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_PRINTER_STATUS");

            int MAX_QUERY_RETRY = BRIBERIO.gs_Max_Num_Query_Retry;
            int nRetryCount = 0;

            DO_StopWatch sw = new DO_StopWatch();
            sw.Start();
            do
            {
                if (bgw.CancellationPending == true)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }
                
                StatusMessageStr = StatusStr;
                // From the second pass on, the text shows the attempts made so far against the
                // limit: with a limit of 5, the second pass shows 1/5 and the fifth shows 4/5.
                if (MAX_QUERY_RETRY < BRIBERIO.gs_Max_Num_Query_Retry)
                {
                    StatusMessageStr += "  " + nRetryCount.ToString() + "/" + BRIBERIO.gs_Max_Num_Query_Retry.ToString();
                }
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusMessageStr)));
                nRetryCount++;

                if (DLPCmds.IsCommChannelVirtual() == true)
                {
                    BRIBERIO.MainForm.WaitForVirtualConnectionToBeReady(DLPCmds, bgw, e, nPercentProgress);
                }
                
                try
                {
                    // Firstly, we query printer's status which is important in tell us if printer just went back online
                    // if so, we need to wait and clear buffer before querying configuration
                    CommandRespondStr = DLPCmds.QueryViaCurrentConnection(DO_DPL_CommandTypes.SOH_Status_Command_Str, 13, 0);
                }
                catch (DO_StatusException ex)
                {
                    // Only a timeout ends the retry loop at once. Other status errors are ignored,
                    // and the pass goes on with CommandRespondStr still holding what the previous
                    // pass left, which is empty on the first pass.
                    if (ex.Status_code_value == DO_StatusException.DO_StatusException_Code.DLP_TIME_OUT)
                    {
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(ex.StatusStr)));
                        //  Only break out if it is a timeout error!!
                        break;
                    }
                }

                if (CommandRespondStr.Length > 0)
                {
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(CommandRespondStr)));

                    //this is normal condition because it told us printer just went on/off. So we need to wait a little bit and clear buffer
                    if (CommandRespondStr.Length < 2 && CommandRespondStr.Contains("R"))
                    {
                        // Matches only the exact one-character reply R. Such a pass ends with a
                        // reply shorter than 3, so another pass follows while attempts remain.
                        StatusMessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_BACK_ONLINE");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessageStr)));
                        StatusMessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER");
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusMessageStr)));
                        DLPCmds.ClearCommmunicationBuffers();

                        // wait a moment for printer to initialize itself
                        Thread.Sleep(4000);
                    }
                    else
                    {
                        try
                        {
                            Thread.Sleep(2000);

                            // The buffer clear is skipped for connections that
                            // is_QS_USB_PrinterClassConnectionTypeForSAV recognises; a
                            // DO_StatusException from the clear is ignored, so the configuration
                            // query is still sent.
                            if (DO_Global.is_QS_USB_PrinterClassConnectionTypeForSAV(BRIBERIO.MainForm.AppsSettings.CommunicationMethodStr) == false)
                            {
                                StatusMessageStr = BRIBERIO.GetTextFromResource("BRIBERIO_CLEAR_COMMUNICATION_IN_OUT_BUFFER");
                                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(StatusMessageStr)));
                                DLPCmds.ClearCommmunicationBuffers();
                            }
                        }
                        catch (DO_StatusException)
                        {
                        }
                        
                        // The status reply is discarded, so the length test below judges only the
                        // configuration reply.
                        CommandRespondStr = "";
                        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusQuery)));
                        CommandRespondStr = BRIBERIO.MainForm.QueryPrinterKcQQQInformationWithRemoveUnwantedChars(DLPCmds, SelectedNode.m_QueryCmd_For_Configuration);
                    }
                }

                // Fewer than 3 characters, an empty reply included, counts as no usable
                // configuration and causes another pass while attempts remain.
                if (CommandRespondStr.Length >= 3)
                {
                    break;
                }
            }
            while (--MAX_QUERY_RETRY > 0);

            sw.Stop();
            StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_TOTAL_WAIT_TIME");
            StatusStr = String.Format(StatusStr, sw.ElapseInSeconds().ToString());
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));

            return CommandRespondStr;
        }

        /// <summary>
        /// Sends the selected node's configuration command and reads the resulting value back, in
        /// the steps marked below. A command of 3 characters or fewer is not sent: no channel is
        /// opened and nothing is reported, so the run ends as a normal completion.
        /// </summary>
        public void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e, BRIBERIOGenericConfigurePrinterTreeNode SelectedNode, ParseCmdTableForCurrentValueFunct UpdateValueFunct)
        {
            BackgroundWorker bgw = sender as BackgroundWorker;
            string ConfigStr = "";
            DO_DPL DLPCmds = null;

            string CommandRespondStr = "";
            string StatusStr = "";
            int nPercentProgress = 0;

            try
            {
                ConfigStr = SelectedNode.BuildConfigurationCmd();
                if (ConfigStr.Length > 3)
                {
                    // Step 1:  Create the correct communication channel
                    DLPCmds = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref StatusStr, false);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));

                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));
                    
                    if (DLPCmds.OpenCommChannel() == false)
                    {
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));
                    }

                    // Step 2:  Send configure command
                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER");
                    StatusStr = String.Format(StatusStr, ConfigStr);
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));
                    // Sent without waiting for a reply; the retry loop in the next step collects
                    // the answer.
                    DLPCmds.SendCmdViaCurrentConnection(ConfigStr);

                    // Step 3: Wait for printer to be online again
                    CommandRespondStr = BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(SelectedNode, bgw, e, nPercentProgress, DLPCmds);
                    // The reply is passed on as returned, even when the retries ended without a
                    // reply of 3 or more characters.
                    bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(CommandRespondStr)));
    
                    // Step 4: Parse out of query command to get the printer's current value
                    UpdateValueFunct(CommandRespondStr);
                    StatusStr = BRIBERIO.GetTextFromResource("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    // The 100 report triggers the completion handling in ProgressChanged or
                    // ProgressChangedWithUpdateData, which refreshes the tree from the printer
                    // object; it is reached only if no DO_StatusException was thrown.
                    bgw.ReportProgress(100, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(StatusStr)));
                }
            }
            catch (DO_StatusException ex)
            {
                // The error is reported and e.Cancel is set so the progress form stays open.
                StatusStr = ex.StatusStr;
                e.Cancel = true;
                bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(StatusStr)));
            }
            finally
            {
                if (DLPCmds != null)
                {
                    // Unlike DoWork, the channel is closed without a closing status message.
                    DLPCmds.CloseCommChannel();
                }
            }
        }
    }
}
