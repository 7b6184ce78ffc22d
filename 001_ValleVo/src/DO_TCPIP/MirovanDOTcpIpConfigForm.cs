/*
 * Provides a dialog for editing a TCP/IP target (IP address, port, send and receive timeouts) and
 * a settings object, DO_TCPIPContext, that holds those values and saves or loads them as XML. The
 * form copies a context's values into its fields and controls when built. Each input's Validating
 * handler parses the text back into the matching field, and the getters return those fields, so a
 * caller reads them after the dialog closes with OK. OK closes only after ValidateChildren passes,
 * while Cancel and Default skip validation. The context starts with fixed defaults, can be copied,
 * and replaces all four values at once only after an XML file loads without error.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;

namespace ValleVo.DO_TCPIP
{
    /// <summary>
    /// TCP/IP Configuration Form class.
    /// </summary>
	public class DO_TCPIPConfigForm : System.Windows.Forms.Form
	{

        // class fields
        private uint m_PortNumber;
        /// <summary>
        /// Like the port field above, these hold the last successfully parsed value of each input;
        /// they change only in the constructor and the Validating handlers, not each time a
        /// control's text changes.
        /// </summary>
        private uint m_SendTimeout;
        private uint m_ReceiveTimeout;
        private String m_IPAddressStr;

        private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button DoneButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ErrorProvider TCPIPErrorProvider;
		private System.Windows.Forms.TextBox TCPIPPortTextBox;
        private System.Windows.Forms.TextBox IPAddressTextBox;
        private System.Windows.Forms.ComboBox ReceiveTimeoutCB;
        private System.Windows.Forms.ComboBox SendTimeoutCB;
        private System.Windows.Forms.Label ReceiveTimeoutCBLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button PingButton;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates a new instance of the TCP/IP Configuration Form class.
        /// </summary>
        /// <param name="context">
        /// Current TCP/IP configuration context.
        /// </param>
		public DO_TCPIPConfigForm(DO_TCPIPContext context)
		{
			// InitializeComponent must run first so the controls exist before their text is
			// assigned below.
			InitializeComponent();
            m_IPAddressStr = context.IPAddressStr;
            IPAddressTextBox.Text = context.IPAddressStr;

            m_PortNumber = context.TCPIPPortNumber;
            TCPIPPortTextBox.Text = m_PortNumber.ToString();

            // fill in list boxes
            for (Int32 Index = 50; Index < 5000; Index += 50)
            {
                // Fills both lists with 50, 100, ... 4950 (99 entries, since 5000 fails the < 5000
                // test); the combo boxes still take typed values, so the list is only a set of
                // choices.
                SendTimeoutCB.Items.Add(Index.ToString());
                ReceiveTimeoutCB.Items.Add(Index.ToString());
            }

            m_SendTimeout = context.SendTimeout;
            // The text is set directly, so a value not in the list, such as the context's default
            // send timeout of 0, still shows.
            SendTimeoutCB.Text = m_SendTimeout.ToString();

            m_ReceiveTimeout = context.ReceiveTimeout;
            ReceiveTimeoutCB.Text = m_ReceiveTimeout.ToString();
        }

        /// <summary>
        /// Returns the IP address bytes.
        /// </summary>
        /// <returns>the IP Address</returns>
        public byte[] GetIPAddressBytes()
        {
            const Int32 MAX_CHARACTERS = 4;
            Byte[] bytes = new Byte[4];
            // Reads the text box rather than m_IPAddressStr; only fewer than four parts are
            // rejected here and parts past the fourth are ignored, while an empty part such as in
            // "1..2.3" fails Convert.ToByte with FormatException.
            String[] Characters = IPAddressTextBox.Text.Split('.');
            if (Characters.Length < MAX_CHARACTERS)
            {
                throw (new DO_StatusException("Invalid IP address")); 
            }

            try
            {
                // A part above 255, such as "300", makes Convert.ToByte throw OverflowException,
                // which is not caught here and reaches the caller; only FormatException is turned
                // into a DO_StatusException.
                bytes[0] = Convert.ToByte(Characters[0]);
                bytes[1] = Convert.ToByte(Characters[1]);
                bytes[2] = Convert.ToByte(Characters[2]);
                bytes[3] = Convert.ToByte(Characters[3]);
            }
            catch (FormatException fe)
            {
                throw (new DO_StatusException(fe.Message));
            }
            return bytes;
        }

        /// <summary>
        /// Returns the send timeout.
        /// </summary>
        /// <returns>the send timeout</returns>
        public uint GetSendTimeout()
        {
            // The getters return fields set by validation, so after Default is clicked the
            // returned values stay the old ones until the changed controls are validated.
            return m_SendTimeout;
        }
        /// <summary>
        /// Returns the receive timeout.
        /// </summary>
        /// <returns>the receive timeout</returns>
        public uint GetReceiveTimeout()
        {
            return m_ReceiveTimeout;
        }

        /// <summary>
        /// Returns the TCP/IP port number.
        /// </summary>
        /// <returns>the TCP/IP port number</returns>
        public uint GetPortNumber()
        {
            return m_PortNumber;
        }

        /// <summary>
        /// Returns the IP Address.
        /// </summary>
        /// <returns>the IP Address</returns>
        public String GetIPAddressStr()
        {
            return m_IPAddressStr;
        }

        /// <summary>
        /// Event handler for the OK buttom.
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // ValidateChildren raises Validating on each child that causes validation; if any
            // handler sets Cancel it returns false and the dialog stays open with its error icons.
            if (!ValidateChildren()) return;

            // This DialogResult is the value ShowDialog hands back to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Validates UInt32 fields.
        /// </summary>
        /// <param name="obj">
        /// Control that was validated.
        /// </param>
        /// <param name="e">
        /// Event that was cancelled.
        /// </param>
        /// <param name="value">
        /// Resulting value.
        /// </param>
        private void UInt32Control_Validating(Control obj,
            System.ComponentModel.CancelEventArgs e,
            ref uint value)
        {
            // Clearing first removes an icon left from an earlier failed attempt once the text
            // parses.
            TCPIPErrorProvider.SetError(obj, "");

            try
            {
                String str = obj.Text;
                // Convert throws before the assignment, so on bad text the ref field keeps its
                // previous value; "abc" or an empty box gives FormatException, and "-5" or
                // "5000000000" gives OverflowException.
                value = Convert.ToUInt32(str);
            }
            catch (FormatException error)
            {

                TCPIPErrorProvider.SetError(obj, error.Message);
                // Setting Cancel keeps focus in the control until its text parses and makes
                // ValidateChildren return false.
                e.Cancel = true;
            }
            catch (OverflowException error)
            {
                TCPIPErrorProvider.SetError(obj, error.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event Handler for TCP/IP port validation.
        /// </summary>
        private void TCPIPPortTextBox_Validating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            // Any text that parses as a UInt32 is accepted; MaxLength 5 limits typed input to five
            // characters.
            UInt32Control_Validating(sender as Control, e, ref m_PortNumber);
        }

        /// <summary>
        /// Event Handler for the send timeout validation.
        /// </summary>
        private void SendTimeoutCB_Validating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            UInt32Control_Validating(sender as Control, e, ref m_SendTimeout);
        }

        /// <summary>
        /// Event Handler for the receive timeout validation.
        /// </summary>
        private void ReceiveTimeoutCB_Validating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            UInt32Control_Validating(sender as Control, e, ref m_ReceiveTimeout);
        }

        /// <summary>
        /// Event Handler for the IP Address validation.
        /// </summary>
        private void IPAddressTextBox_Validating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            // Four is the minimum count of dot-separated parts accepted below.
            const UInt32 MAX_CHARACTERS = 4;
            TCPIPErrorProvider.SetError(sender as Control, "");

            try
            {
                // The field takes the text before any check, so after a failed check
                // GetIPAddressStr returns the rejected text.
                m_IPAddressStr = IPAddressTextBox.Text;
                String[] str = m_IPAddressStr.Split('.');
                // Parts past the fourth are not examined, so "1.2.3.4.5" passes.
                if (str.Length < MAX_CHARACTERS)
                {
                    e.Cancel = true;
                    throw (new DO_StatusException("Invalid IP address"));
                }
                // ToUInt16 accepts up to 65535, so "300" reaches the range check and its message,
                // while "70000" or "-1" throws OverflowException and "a" or an empty part throws
                // FormatException, both caught below.
                if (Convert.ToUInt16(str[0]) > 255)
                {
                    e.Cancel = true;
                    throw (new DO_StatusException("Invalid Range for IP First Octet - 0 to 255 only"));
                }
                if (Convert.ToUInt16(str[1]) > 255)
                {
                    e.Cancel = true;
                    throw (new DO_StatusException("Invalid Range for IP Second Octet - 0 to 255 only"));
                }
                if (Convert.ToUInt16(str[2]) > 255)
                {
                    e.Cancel = true;
                    throw (new DO_StatusException("Invalid Range for IP Third Octet - 0 to 255 only"));
                }
                if (Convert.ToUInt16(str[3]) > 255)
                {
                    e.Cancel = true;
                    throw (new DO_StatusException("Invalid Range for IP Fourth Octet - 0 to 255 only"));
                }
            }
            catch (DO_StatusException error)
            {

                TCPIPErrorProvider.SetError(sender as Control, error.StatusStr);
                e.Cancel = true;
            }
            catch (FormatException error)
            {
                TCPIPErrorProvider.SetError(sender as Control, error.Message);
                e.Cancel = true;
            }
            catch (OverflowException error)
            {
                TCPIPErrorProvider.SetError(sender as Control, error.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for the Defaults button.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // Only the control texts change; because this button does not cause validation, the
            // fields take 5000, 2000 and 9100 when those controls are next validated, as when OK
            // is clicked, and the IP address is left as it is.
            SendTimeoutCB.Text = 5000.ToString();
            ReceiveTimeoutCB.Text = 2000.ToString();
            TCPIPPortTextBox.Text = 9100.ToString();
        }

        /// <summary>
        /// Event handler for the Ping button.
        /// </summary>
        private void PingButton_Click(object sender, EventArgs e)
        {
            // Uses the raw text box text, so a ping can start for an address that has not passed
            // validation; the ping form is opened with Show, without waiting for it to close.
            DO_ICMP_Ping_Context PingContext = new DO_ICMP_Ping_Context();
            PingContext.IPAddress = IPAddressTextBox.Text;
            PingContext.Size = 32;
            PingContext.NumPing = 3;
            DO_ICMP_Ping_Form PingForm = new DO_ICMP_Ping_Form(PingContext);
            PingForm.Show();
        }
        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, so disposing it also disposes that provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires four Validating and three Click handlers;
        /// AcceptButton makes Enter click OK, and CancelButton plus DialogResult.Cancel let Esc or
        /// the Cancel button close the dialog with Cancel without running validation, since that
        /// button's CausesValidation is false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DO_TCPIPConfigForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ReceiveTimeoutCB = new System.Windows.Forms.ComboBox();
            this.SendTimeoutCB = new System.Windows.Forms.ComboBox();
            this.ReceiveTimeoutCBLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TCPIPPortTextBox = new System.Windows.Forms.TextBox();
            this.IPAddressTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DoneButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.TCPIPErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DefaultButton = new System.Windows.Forms.Button();
            this.PingButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TCPIPErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ReceiveTimeoutCB);
            this.panel1.Controls.Add(this.SendTimeoutCB);
            this.panel1.Controls.Add(this.ReceiveTimeoutCBLabel);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.TCPIPPortTextBox);
            this.panel1.Controls.Add(this.IPAddressTextBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(13, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(333, 213);
            this.panel1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(216, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "ms";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(216, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "ms (0-No Timeout)";
            // 
            // ReceiveTimeoutCB
            // 
            this.ReceiveTimeoutCB.FormattingEnabled = true;
            this.ReceiveTimeoutCB.Location = new System.Drawing.Point(115, 74);
            this.ReceiveTimeoutCB.Name = "ReceiveTimeoutCB";
            this.ReceiveTimeoutCB.Size = new System.Drawing.Size(100, 21);
            this.ReceiveTimeoutCB.TabIndex = 8;
            this.ReceiveTimeoutCB.Validating += new System.ComponentModel.CancelEventHandler(this.ReceiveTimeoutCB_Validating);
            // 
            // SendTimeoutCB
            // 
            this.SendTimeoutCB.FormattingEnabled = true;
            this.SendTimeoutCB.Location = new System.Drawing.Point(115, 52);
            this.SendTimeoutCB.Name = "SendTimeoutCB";
            this.SendTimeoutCB.Size = new System.Drawing.Size(100, 21);
            this.SendTimeoutCB.TabIndex = 5;
            this.SendTimeoutCB.Validating += new System.ComponentModel.CancelEventHandler(this.SendTimeoutCB_Validating);
            // 
            // ReceiveTimeoutCBLabel
            // 
            this.ReceiveTimeoutCBLabel.AutoSize = true;
            this.ReceiveTimeoutCBLabel.Location = new System.Drawing.Point(22, 78);
            this.ReceiveTimeoutCBLabel.Name = "ReceiveTimeoutCBLabel";
            this.ReceiveTimeoutCBLabel.Size = new System.Drawing.Size(91, 13);
            this.ReceiveTimeoutCBLabel.TabIndex = 7;
            this.ReceiveTimeoutCBLabel.Text = "Receive Timeout:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Send Timeout:";
            // 
            // TCPIPPortTextBox
            // 
            this.TCPIPPortTextBox.Location = new System.Drawing.Point(115, 30);
            this.TCPIPPortTextBox.MaxLength = 5;
            this.TCPIPPortTextBox.Name = "TCPIPPortTextBox";
            this.TCPIPPortTextBox.Size = new System.Drawing.Size(100, 20);
            this.TCPIPPortTextBox.TabIndex = 3;
            this.TCPIPPortTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.TCPIPPortTextBox_Validating);
            // 
            // IPAddressTextBox
            // 
            this.IPAddressTextBox.Location = new System.Drawing.Point(115, 8);
            this.IPAddressTextBox.MaxLength = 15;
            this.IPAddressTextBox.Name = "IPAddressTextBox";
            this.IPAddressTextBox.Size = new System.Drawing.Size(100, 20);
            this.IPAddressTextBox.TabIndex = 1;
            this.IPAddressTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IPAddressTextBox_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "TCP/IP Port:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "IP Address:";
            // 
            // DoneButton
            // 
            this.DoneButton.CausesValidation = false;
            this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DoneButton.Image = global::ValleVo.Properties.Resources.cancel;
            this.DoneButton.Location = new System.Drawing.Point(262, 232);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(75, 23);
            this.DoneButton.TabIndex = 4;
            this.DoneButton.Text = "Cancel";
            this.DoneButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DoneButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.Image = global::ValleVo.Properties.Resources.accept;
            this.OKButton.Location = new System.Drawing.Point(179, 232);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 3;
            this.OKButton.Text = "OK";
            this.OKButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // TCPIPErrorProvider
            // 
            this.TCPIPErrorProvider.ContainerControl = this;
            // 
            // DefaultButton
            // 
            this.DefaultButton.CausesValidation = false;
            this.DefaultButton.Image = global::ValleVo.Properties.Resources.saveAs;
            this.DefaultButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DefaultButton.Location = new System.Drawing.Point(13, 232);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(75, 23);
            this.DefaultButton.TabIndex = 1;
            this.DefaultButton.Text = "Default";
            this.DefaultButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // PingButton
            // 
            this.PingButton.Image = global::ValleVo.Properties.Resources.ping;
            this.PingButton.Location = new System.Drawing.Point(96, 232);
            this.PingButton.Name = "PingButton";
            this.PingButton.Size = new System.Drawing.Size(75, 23);
            this.PingButton.TabIndex = 2;
            this.PingButton.Text = "Ping...";
            this.PingButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PingButton.UseVisualStyleBackColor = true;
            this.PingButton.Click += new System.EventHandler(this.PingButton_Click);
            // 
            // DO_TCPIPConfigForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DoneButton;
            this.ClientSize = new System.Drawing.Size(357, 264);
            this.Controls.Add(this.PingButton);
            this.Controls.Add(this.DefaultButton);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DO_TCPIPConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TCP/IP Configuration";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TCPIPErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }

    //==================================================================================
    // Class DO_TCPIPContext
    //==================================================================================
    [XmlRoot("TCPIPConfiguration", Namespace = "http://www.vallevo.example", IsNullable = false)]
    public class DO_TCPIPContext
    {
        // Configuration fields.
        private UInt32 m_TCPIPPortNumber;
        /// <summary>
        /// Backing fields for the four public properties, which are what XmlSerializer writes and
        /// reads as elements.
        /// </summary>
        private String m_IPAddressStr;
        private UInt32 m_SendTimeout;
        private UInt32 m_ReceiveTimeout;

        /// <summary>
        /// Gets or Sets the TCP/IP Port number.
        /// </summary>
        public uint TCPIPPortNumber
        {
            get { return m_TCPIPPortNumber; }
            set { m_TCPIPPortNumber = value; }
        }

        /// <summary>
        /// Gets or Sets the IP Address.
        /// </summary>
        public String IPAddressStr
        {
            get { return m_IPAddressStr; }
            set { m_IPAddressStr = value; }
        }

        /// <summary>
        /// Gets or Sets the send timeout.
        /// </summary>
        public UInt32 SendTimeout
        {
            get { return m_SendTimeout; }
            set { m_SendTimeout = value; }
        }

        /// <summary>
        /// Gets or Sets the receive timeout.
        /// </summary>
        public UInt32 ReceiveTimeout
        {
            get { return m_ReceiveTimeout; }
            set { m_ReceiveTimeout = value; }
        }

        // constructors

        /// <summary>
        /// class constructor for the TCP/IP Configuration class.
        /// </summary>
        public DO_TCPIPContext()
        {
            // These defaults apply to a new context and also to any element missing from a loaded
            // file, because XmlSerializer builds the object through this constructor before
            // filling it.
            m_TCPIPPortNumber = 9100;
            m_IPAddressStr = "192.168.1.1";
            m_ReceiveTimeout = 1000;
            m_SendTimeout = 0;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public DO_TCPIPContext(DO_TCPIPContext obj)
        {
            // Reads the other object's private fields directly; a null argument throws
            // NullReferenceException.
            m_TCPIPPortNumber = obj.m_TCPIPPortNumber;
            m_IPAddressStr = obj.m_IPAddressStr;
            m_ReceiveTimeout = obj.m_ReceiveTimeout;
            m_SendTimeout = obj.m_SendTimeout;
        }

        /// <summary>
        /// Returns the IP address bytes.
        /// </summary>
        /// <returns>the IP address bytes</returns>
        public byte[] GetIPAddressBytes()
        {
            // Assumes at least four dot parts: fewer give IndexOutOfRangeException and a part over
            // 255 gives OverflowException, neither caught here.
            Byte[] bytes = new Byte[4];
            String[] Characters = m_IPAddressStr.Split('.');
            bytes[0] = Convert.ToByte(Characters[0]);
            bytes[1] = Convert.ToByte(Characters[1]);
            bytes[2] = Convert.ToByte(Characters[2]);
            bytes[3] = Convert.ToByte(Characters[3]);
            return bytes;
        }
        /// <summary>
        /// Serializes this class.
        /// </summary>
        /// <param name="ConfigFileName">Configuration file name.</param>
        public void SerializeTCPIPConfiguration(String ConfigFileName)
        {
            try
            {
                // FileMode.Create makes a new file or truncates an existing one; access and I/O
                // errors go to a message box and the method returns normally either way.
                XmlSerializer serializer = new XmlSerializer(typeof(DO_TCPIPContext));
                FileStream fs = new FileStream(ConfigFileName, FileMode.Create);
                serializer.Serialize(fs, this);
                fs.Close();
            }
            catch (UnauthorizedAccessException ue)
            {
                MessageBox.Show(ue.Message, "SerializeTCPIPConfiguration");
            }
            catch (IOException ie)
            {
                MessageBox.Show(ie.Message, "SerializeTCPIPConfiguration");
            }
        }
        
        /// <summary>
        /// Replaces all four values from an XML file; a missing file or folder returns silently
        /// with the values unchanged.
        /// </summary>
        public void DeSerializeTCPIPConfiguration(String ConfigFileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DO_TCPIPContext));
            // Each unknown element or attribute shows a message box but does not stop
            // deserialization.
            serializer.UnknownNode += new
                                        XmlNodeEventHandler(serializer_UnknownNode);
            serializer.UnknownAttribute += new
                                        XmlAttributeEventHandler(serializer_UnknownAttribute);
            FileStream fs = null;

            try
            {
                fs = new FileStream(ConfigFileName, FileMode.Open);
                DO_TCPIPContext loadedContext = new DO_TCPIPContext();
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are prohibited and no resolver is set, so the reader neither processes a
                // DTD nor fetches external resources.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(fs, settings);
                loadedContext = (DO_TCPIPContext)serializer.Deserialize(reader);
                // Fields are copied only after Deserialize returns, so a failure leaves this
                // object's values as they were.
                this.m_IPAddressStr = loadedContext.IPAddressStr;
                this.m_TCPIPPortNumber = loadedContext.TCPIPPortNumber;
                this.m_SendTimeout = loadedContext.SendTimeout;
                this.m_ReceiveTimeout = loadedContext.ReceiveTimeout;
            }
            catch (DirectoryNotFoundException )
            {
                return;
            }
            catch (FileNotFoundException )
            {
                return;
            }
            catch (InvalidOperationException ip)
            {
                // Malformed XML, a prohibited DTD or a wrong root element arrives here as an
                // InvalidOperationException from XmlSerializer.
                MessageBox.Show(ip.Message, "DeSerializeTCPIPConfiguration", MessageBoxButtons.OK,
                     MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                     MessageBoxOptions.ServiceNotification);
            }
            catch (UnauthorizedAccessException ue)
            {
                MessageBox.Show(ue.Message, Application.ProductName);
            }
            finally
            {
                // Runs on every path, including the early returns above, so the file is not left
                // open.
                if (fs != null) fs.Close();
            }
        }

        private static void serializer_UnknownAttribute(object sender,
                                        XmlAttributeEventArgs e)
        {
            MessageBox.Show("Unknown attribute " +
             e.Attr.Name + "='" + e.Attr.Value + "'", "Configuration");
        }

        private static void serializer_UnknownNode(object sender,
                                        XmlNodeEventArgs e)
        {
            MessageBox.Show("Unknown node " + e.Name + " " +
            e.Text, "Configuration");
        }
    }
}
