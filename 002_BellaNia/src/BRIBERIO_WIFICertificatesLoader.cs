/*
 * Lets the user choose a CA certificate, a client certificate, a client private key, a key
 * password, a common name and a use-client-certificate flag, then sends each chosen item to the
 * printer on a background worker. The Send click gathers the checked, non-empty entries into a
 * list of DO_WIFISecurityCertificateContext in a fixed order and passes it to RunWorkerAsync.
 * DoWork routes that list through the shared BRIBERIOBackgroundWorkerHelper into
 * WIFICertificateLoader, which turns each context into a command string and sends it with the
 * DO_DPL object the helper supplies. File-based items are wrapped by CreateCertificateDownloadObj
 * with their length, hex payload and CRC-32. Progress and completion events go back to the same
 * helper.
 */
namespace BellaNia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ValleVo;
    using ValleVo.Certificate.Forms;
    using System.Text;

    public partial class BRIBERIO_WIFICertificatesLoader : Form
    {
        /// <summary>
        /// One helper per form instance; DoWork, ProgressChanged and RunWorkerCompleted all go
        /// through it, so the worker's whole life cycle is handled by this object.
        /// </summary>
        private BRIBERIOBackgroundWorkerHelper WorkerThreadHelper = new BRIBERIOBackgroundWorkerHelper();

        public BRIBERIO_WIFICertificatesLoader()
        {
            this.InitializeComponent();
        }

        private void BrowseForWIFIServerCertificate1FileButton_Click(object sender, EventArgs e)
        {
            // The three browse buttons share one OpenFileDialog, so each handler sets Title and
            // Filter again; otherwise the filter left by the last browse would still apply.
            this.CertificateLoaderOpenFileDialog.Title = "Select a Certificate file:";
            this.CertificateLoaderOpenFileDialog.Filter = "CA Certificate files|*.cer|All files|*.*";
            // On Cancel the text box keeps its old path; these text boxes are read-only, so
            // browsing or drag-and-drop is the only way to fill them.
            if (this.CertificateLoaderOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                CACertificateTextBox.Text = CertificateLoaderOpenFileDialog.FileName;
            }
        }//BrowseForWIFIServerCertificate1FileButton_Click

        private void BrowseForWIFIClientCertificate1FileButton_Click(object sender, EventArgs e)
        {
            this.CertificateLoaderOpenFileDialog.Title = "Select a Certificate file:";
            this.CertificateLoaderOpenFileDialog.Filter = "Client Certificate files|*.cer|All files|*.*";
            if (this.CertificateLoaderOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ClientCertificateTextBox.Text = CertificateLoaderOpenFileDialog.FileName;
            }
        }//BrowseForWIFIClientCertificate1FileButton_Click

        private void BrowseForPrivateKey1FileButton_Click(object sender, EventArgs e)
        {
            this.CertificateLoaderOpenFileDialog.Title = "Select a Client Private Key file:";
            // Private keys are filtered as *.pem, unlike the two certificate browsers, which use
            // *.cer.
            this.CertificateLoaderOpenFileDialog.Filter = "Client Private Key files|*.pem|All files|*.*";
            if (this.CertificateLoaderOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ClientPrivateKeyTextBox.Text = CertificateLoaderOpenFileDialog.FileName;
            }
        }//BrowseForPrivateKey1FileButton_Click

        private void SendFileButton_Click(object sender, EventArgs e)
        {
            // BackgroundWorker throws if RunWorkerAsync is called while it is busy, so a second
            // click during a run or a pending cancel returns quietly.
            if ( WIFICertificateLoaderBackgroundWorker.CancellationPending)
            {
                return;
            }

            if (WIFICertificateLoaderBackgroundWorker.IsBusy)
            {
                return;
            }

            string UserMsg;
            // The order of the blocks below is the order of the list, and so the order of sending:
            // CA certificate, client certificate, private key, password, common name, then the
            // use-client-certificate flag.
            List<DO_WIFISecurityCertificateContext> ContextList = new List<DO_WIFISecurityCertificateContext>();

            ContextList.Clear();

            // An entry is included only when its box is ticked and its text is non-empty. A ticked
            // box with an empty path is skipped without a warning.
            if (this.CACertificateCheckBox.Checked && this.CACertificateTextBox.Text.Length > 0)
            {
                DO_WIFISecurityCertificateContext DWSCC = new DO_WIFISecurityCertificateContext(this.CACertificateTextBox.Text, DO_WIFISecurityCertificateContext.WIFI_SC_TYPE.CA_CERT);
                ContextList.Add(DWSCC);
            }


            if (this.ClientCertificateCheckBox.Checked && this.ClientCertificateTextBox.Text.Length > 0)
            {
                DO_WIFISecurityCertificateContext DWSCC = new DO_WIFISecurityCertificateContext(this.ClientCertificateTextBox.Text, DO_WIFISecurityCertificateContext.WIFI_SC_TYPE.CLIENT_CERT);
                ContextList.Add(DWSCC);
            }

            if (this.ClientPrivateKeyCheckBox.Checked && this.ClientPrivateKeyTextBox.Text.Length > 0)
            {
                DO_WIFISecurityCertificateContext DWSCC = new DO_WIFISecurityCertificateContext(this.ClientPrivateKeyTextBox.Text, DO_WIFISecurityCertificateContext.WIFI_SC_TYPE.CLIENT_PRIVATE_KEY_FILE);
                ContextList.Add(DWSCC);
            }

            if (this.ClientPrivateKeyPasswordCheckBox.Checked && this.ClientPrivateKeyPasswordTextBox.Text.Length > 0)
            {
                // The single-string constructor is used for the password, while file entries pass
                // a path plus a WIFI_SC_TYPE.
                DO_WIFISecurityCertificateContext DWSCC = new DO_WIFISecurityCertificateContext(this.ClientPrivateKeyPasswordTextBox.Text);
                ContextList.Add(DWSCC);
            }

            if (this.CommonNameCheckBox.Checked && this.CommonNameTextBox.Text.Length > 0)
            {
                // The common name is set through SetCommonNameObj on a context made with the
                // parameterless constructor, not through a constructor overload.
                DO_WIFISecurityCertificateContext DWSCC = new DO_WIFISecurityCertificateContext();
                DWSCC.SetCommonNameObj(this.CommonNameTextBox.Text);
                ContextList.Add(DWSCC);
            }

            // No text is needed here; the Yes radio button's state becomes the flag, and the
            // designer has No checked by default.
            if (this.UseClientCertificateCheckBox.Checked)
            {
                DO_WIFISecurityCertificateContext DWSCC = new DO_WIFISecurityCertificateContext(this.UseClientCertificateRadioButton.Checked);
                ContextList.Add(DWSCC);
            }

            // When nothing qualifies, the user is told and no worker is started, so
            // WIFICertificateLoader never runs with an empty list.
            if (ContextList.Count == 0)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_WIFI_CERTIFICATE_NONE_SELECTED"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            UserMsg = BRIBERIO.GetTextFromResource("BRIBERIO_WIFI_CERTIFICATE_LOADER");
            BRIBERIO.MainForm.toolStripStatusLabelBRIBERIO.Text = UserMsg;
            // The progress form is given this worker before the worker is started.
            BRIBERIO.MainForm.PrepareProgressForm(UserMsg, WIFICertificateLoaderBackgroundWorker);

            WIFICertificateLoaderBackgroundWorker.RunWorkerAsync(ContextList);

        }//SendFileButton_Click

        private void WIFICertificateLoaderBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The helper calls WIFICertificateLoader with the sender, the event args, a DO_DPL it
            // provides by ref, and e.Argument, which is the context list built in
            // SendFileButton_Click.
            WorkerThreadHelper.DoWork(sender, e, new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(WIFICertificateLoader), e.Argument);
        }

        private void WIFICertificateLoaderBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress and completion both pass the same resource key to the helper.
            WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_WIFI_CERTIFICATE_LOADER_DONE");
        }

        private void WIFICertificateLoaderBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_WIFI_CERTIFICATE_LOADER_DONE");
        }

        /// <summary>
        /// Builds one download command. It is made of the STX download prefix, the ID string, the
        /// payload length as six digits, eight zeros, the payload as hex, the CRC-32 as eight
        /// uppercase hex digits, and ";\r\n". For example, a 1234-byte payload gives "001234"
        /// followed by "00000000".
        /// </summary>
        private StringBuilder CreateCertificateDownloadObj(string IDString, int nLengthOfCertificate, byte[] PayLoad)
        {
            StringBuilder Cmd = new StringBuilder("");

            Cmd.Append(DO_DPL_CommandTypes.STX_Download_Sequence_Command_Str);
            Cmd.Append(IDString);
            // D6 pads to at least six digits, but longer lengths are not cut; a payload of
            // 1,000,000 bytes gives seven digits.
            Cmd.Append(nLengthOfCertificate.ToString("D6"));
            Cmd.Append(0.ToString("D8"));
            Cmd.Append(ValleVo.DO_Utility.DO_String.ByteArrayToHexString(PayLoad));

            // The CRC starts at 0xFFFFFFFF and is then run over the whole payload. The value
            // returned by the second call is what gets appended.
            uint CrcValue = 0xFFFFFFFF;
            DO_CRC32.crc_Calc((byte[])null, 0, ref CrcValue);
            CrcValue = DO_CRC32.crc_Calc(PayLoad, PayLoad.Length, ref CrcValue);
            Cmd.Append(CrcValue.ToString("X8"));

            Cmd.Append(";\r\n");

            return Cmd;
        }

        //This function uses the Intellicode Protocol
        private void WIFICertificateLoader(object sender, DoWorkEventArgs e, ref DO_DPL DPLCmd, object param)
        {
            // Every ReportProgress call passes 0 percent; the status text in BRIBERIOUserState
            // carries the real information.
            const int nPercent = 0;
            string UserMsg = "";
            BackgroundWorker worker = sender as BackgroundWorker;
            // The param is the list passed to RunWorkerAsync; the as-casts assume the sender is a
            // BackgroundWorker and the param is that list.
            List<DO_WIFISecurityCertificateContext> ContextList = param as List<DO_WIFISecurityCertificateContext>;

            // Cancellation is checked once before the loop and again before each item. Setting
            // e.Cancel and then throwing DO_StatusException leaves the rest of the list unsent.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }

            UserMsg = BRIBERIO.GetTextFromResource("BRIBERIO_WIFI_CERTIFICATE_LOADER");
            worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(UserMsg)));

            string CertCmd = "";
            // This CRC is used only for the detail message shown to the user; the command itself
            // gets its CRC from CreateCertificateDownloadObj.
            uint CertFilePayLoadCrcValue = 0xFFFFFFFF;
            foreach (DO_WIFISecurityCertificateContext DWSCC in ContextList)
            {

                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    throw new DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
                }

                worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE"))));

                UserMsg = BRIBERIO.GetTextFromResource("BRIBERIO_WIFI_CERTIFICATE_LOADING");
                UserMsg = string.Format(UserMsg, DWSCC.FileNameStr);
                worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(UserMsg)));
                            
                // USE_CLIENT_CERT and COMMON_NAME contexts already carry a ready-made command
                // string. All other types are treated as file payloads.
                if (DWSCC.CertificateType == DO_WIFISecurityCertificateContext.WIFI_SC_TYPE.USE_CLIENT_CERT)
                {
                    // Use Client Certificate For EAP-PEAP, EAP-FAST, or EAP-TTLS
                    CertCmd = DWSCC.SetUseClientCertificateCmd;

                    UserMsg = BRIBERIO.GetTextFromResource("BRIBERIO_WIFI_CERTIFICATE_USE_CLIENT_CERTIFICATE_REQUEST");
                    UserMsg = string.Format(UserMsg, (DWSCC.UseClientCertificate ? "Yes" : "No"));
                    worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(UserMsg)));

                    UserMsg = string.Format("sending {0}.", CertCmd);
                    worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(UserMsg)));
                }//if (DWSCC.CertificateType == DO_WIFISecurityCertificateContext.WIFI_SC_TYPE.USE_CLIENT_CERT)            
                else if (DWSCC.CertificateType == DO_WIFISecurityCertificateContext.WIFI_SC_TYPE.COMMON_NAME)
                {
                    // Common Name (CN) for Client Certificate
                    CertCmd = DWSCC.SetCommonNameCmd;
                    UserMsg = string.Format("sending {0}.", CertCmd);
                    worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(UserMsg)));
                }//else if(DWSCC.CertificateType == DO_WIFISecurityCertificateContext.WIFI_SC_TYPE.COMMON_NAME)           
                else
                {

                    // Loading Server or Client Certificates
                    if (DWSCC.PayLoad == null)
                    {
                        UserMsg = BRIBERIO.GetTextFromResource("BRIBERIO_WIFI_CERTIFICATE_INVALID");
                        UserMsg = string.Format(UserMsg, DWSCC.FileNameStr);
                        worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(UserMsg)));
                        continue;
                    }

                    // Cert File OK
                    StringBuilder CertificateCmd = CreateCertificateDownloadObj(Convert.ToInt16(DWSCC.CertificateType).ToString("D4"), DWSCC.PayLoad.Length, DWSCC.PayLoad);

                    CertFilePayLoadCrcValue = 0xFFFFFFFF;
                    DO_CRC32.crc_Calc((byte[])null, 0, CertFilePayLoadCrcValue);
                    CertFilePayLoadCrcValue = DO_CRC32.crc_Calc(DWSCC.PayLoad, DWSCC.PayLoad.Length, CertFilePayLoadCrcValue);
                    UserMsg = BRIBERIO.GetTextFromResource("BRIBERIO_WIFI_CERTIFICATE_DETAIL");
                    // The detail message shows the type name, its number, the payload length and
                    // the CRC in hex.
                    UserMsg = string.Format(
                                            UserMsg,
                                            DWSCC.CertificateType,
                                            Convert.ToInt16(DWSCC.CertificateType).ToString("D"),
                                            DWSCC.PayLoad.Length.ToString("D"),
                                            CertFilePayLoadCrcValue.ToString("X8"));
                    worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(UserMsg)));

                    // CertCmd is assigned on every path that reaches SendCmd, so each send uses
                    // this item's command.
                    CertCmd = CertificateCmd.ToString();
                }
                            
                // Send Certificate
                DPLCmd.SendCmd(CertCmd);

                UserMsg = BRIBERIO.GetTextFromResource("BRIBERIO_WIFI_CERTIFICATE_LOADING_DONE");
                UserMsg = string.Format(UserMsg, DWSCC.FileNameStr);
                worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(UserMsg)));
            }

            UserMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
            worker.ReportProgress(nPercent, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(UserMsg)));

        }//  WIFICertificateLoader

        private void ClientPrivateKeyPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            // Shows the password's character count, so "secret" gives "(6)". The designer caps the
            // box at 128 characters and shows "(Bytes)" until the first edit.
            ClientPrivateKeyPasswordCountLabel.Text = "(" + ClientPrivateKeyPasswordTextBox.Text.Length + ")";
        }

        private void CACertPropertyButton_Click(object sender, EventArgs e)
        {
            // The viewer opens only for a non-empty path that exists on disk; otherwise a single
            // invalid-file message is shown.
            if (this.CACertificateTextBox.Text.Length == 0 || System.IO.File.Exists(this.CACertificateTextBox.Text) == false)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_FILE_ENTRY"), Application.ProductName);
                return;
            }

            DO_CertificateViewerForm FrmViewer = new DO_CertificateViewerForm(this.CACertificateTextBox.Text);
            FrmViewer.ShowDialog();
        }

        private void ClientCertPropertyButton_Click(object sender, EventArgs e)
        {
            if (this.ClientCertificateTextBox.Text.Length == 0 || System.IO.File.Exists(this.ClientCertificateTextBox.Text) == false)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_FILE_ENTRY"), Application.ProductName);
                return;
            }

            DO_CertificateViewerForm FrmViewer = new DO_CertificateViewerForm(this.ClientCertificateTextBox.Text);
            FrmViewer.ShowDialog();
        }

        private void ClientPrivateKeyPropertyButton_Click(object sender, EventArgs e)
        {
             if (this.ClientPrivateKeyTextBox.Text.Length == 0 || System.IO.File.Exists(this.ClientPrivateKeyTextBox.Text) == false)
            {
                MessageBox.Show(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_FILE_ENTRY"), Application.ProductName);
                return;
            }

            // Private keys open in DO_ClientPrivateKeyViewerForm, while both certificates use
            // DO_CertificateViewerForm, and each viewer is shown modally.
            DO_ClientPrivateKeyViewerForm FrmViewer = new DO_ClientPrivateKeyViewerForm(this.ClientPrivateKeyTextBox.Text);
            FrmViewer.ShowDialog();
        }

        private void CACertificateTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // All drag handlers hand off to BRIBERIOCommonDragDropFile; DragEnter and DragDrop
            // must both be wired to a text box for a dropped file to be accepted there.
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void CACertificateTextBox_DragEnter(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }

        private void ClientCertificateTextBox_DragDrop(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void ClientCertificateTextBox_DragEnter(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }

        private void ClientPrivateKeyPasswordTextBox_DragDrop(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void ClientPrivateKeyTextBox_DragDrop(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragDrop_File(sender, e);
        }

        private void ClientPrivateKeyTextBox_DragEnter(object sender, DragEventArgs e)
        {
            BRIBERIOCommonDragDropFile.Mouse_DragEnter_File(sender, e);
        }
    }

}
