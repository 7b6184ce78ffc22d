/*
 * Shows the header fields of a .bin image file in a read-only properties dialog. The file-name
 * constructor builds a DO_BinFileContext from the path and checks IsValidBinFile. It then copies
 * each parsed value into the designer-created controls. Lengths are formatted with en-US group
 * separators and no decimals, while CRCs, addresses and flags are shown in hex. For an invalid
 * file it shows a message box, sets DialogResult to Cancel and returns before any field is filled.
 * InitializeComponent has to run first in both constructors, because the controls it creates are
 * the ones the constructor writes to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace ValleVo
{
    /// <summary>
    /// Dialog whose controls are filled once, in the constructor; nothing in this class updates
    /// them later.
    /// </summary>
    public class DO_BinFilePropertyForm : Form
    {
        /// <summary>
        /// constructor
        /// </summary>
        public DO_BinFilePropertyForm()
        {
            // Without a file name every control keeps the placeholder text set in
            // InitializeComponent, such as "<bytes>" and "( CRC:)".
            InitializeComponent();
        }

        /// <summary>
        /// constructor with file name as argument, this constructior is only called when we are
        /// processing .bin file
        /// </summary>
        /// <param name="FileName"></param>
        public DO_BinFilePropertyForm(string FileName)
        {
            InitializeComponent();
            // A fresh en-US culture with user overrides off keeps grouping fixed whatever the
            // machine settings are. With NumberDecimalDigits set to 0, the "N" format prints
            // 1048576 as "1,048,576" rather than "1,048,576.00".
            NumberFormatInfo ni = new CultureInfo("en-US", false).NumberFormat;
            ni.NumberDecimalDigits = 0;

            this.StartPosition = FormStartPosition.CenterParent;
            FileNameTextBox.Text = FileName;
            // Every value shown below is read from this one context object.
            DO_BinFileContext BinFileHandle = new DO_BinFileContext(FileName);
            // The early return leaves all other fields at their designer placeholders and adds no
            // items to the compression combo box.
            if (BinFileHandle.IsValidBinFile == false)
            {
                MessageBox.Show(string.Format("Unknown File Format!\nUnable to get the information from {0} file!", FileName),
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            DPLHeaderCmdTxtBox.Text = BinFileHandle.DPLHeaderCmdStr;
            // The count is the string's character length, which the label reports as bytes.
            CmdLenLabel.Text = "(" + BinFileHandle.DPLHeaderCmdStr.Length + " bytes)";
            FileSignatureTextBox.Text = BinFileHandle.SignatureStr;
            SignatureLenLabel.Text = "(" + BinFileHandle.SignatureStr.Length + " bytes)";
            ImageFileHeaderLenTextBox.Text = BinFileHandle.FileHeaderLenInt32.ToString("N", ni);
            A85EncodedFirmwareLenTextBox.Text = BinFileHandle.A85EncodedImageLenValue.ToString("N", ni);
            // "X" without a width gives unpadded hex, so a CRC of 2748 shows as "( CRC:0xABC )".
            A85EncodedFirmwareCRCLabel.Text = string.Format("( CRC:0x{0:X} )", BinFileHandle.A85FirmwareImageCRCValue);
            FirmwareLenTextBox.Text = BinFileHandle.BinImageLenValue.ToString("N", ni);
            FirmwareCRCLabelWNoA85.Text = string.Format("( CRC:0x{0:X} )", BinFileHandle.FirmwareImageCRCValue);
            FirmwareLenWithNoCompressionTextBox.Text = BinFileHandle.UnCompressBinImageLenValue.ToString("N", ni);
            FirmwareCRCWithNoCompressionLabel.Text = string.Format("( CRC:0x{0:X} )", BinFileHandle.UnCompressedCRCValue);

            // Add throws on a duplicate key. This is safe here because each form has its own
            // dictionary and this constructor runs once per instance.
            DO_BIN_CompressionType.Add(0u, "None");
            DO_BIN_CompressionType.Add(1u, "gzip");
            CompressionTypeComboBox.Items.AddRange(DO_BIN_CompressionType.Values.ToArray());
            // The combo box is a DropDownList, so its Text can only select an existing item. A
            // compression code other than 0 or 1 falls back to showing "None".
            if (DO_BIN_CompressionType.Keys.Contains(BinFileHandle.CompressionTypeValue) == true)
            {
                CompressionTypeComboBox.Text = DO_BIN_CompressionType [BinFileHandle.CompressionTypeValue];
            }
            else
            {
                CompressionTypeComboBox.Text = DO_BIN_CompressionType [0u];
            }
            // Addresses are shown as unpadded hex with a 0x prefix, the same style as the CRC
            // labels.
            LoadPointTextBox.Text = string.Format("0x{0:X}", BinFileHandle.LoadPointValue);
            AppHeaderLenTextBox.Text = BinFileHandle.ApplicationHeaderLenValue.ToString("N", ni);
            OffSetToAppHeaderTextBox.Text = BinFileHandle.OffsetToAppHdrFrStartOfImageHdrValue.ToString("N", ni);
            HandlingInstructionLenTextBox.Text = BinFileHandle.HandlingStringLenValue.ToString("N", ni);
            OffsetHandlingInstructionTextBox.Text = BinFileHandle.OffsetToHandlingStrFrStartOfImageHdrValue.ToString("N", ni);
            ApplicationEntryPointAddressTextBox.Text = string.Format("0x{0:X}", BinFileHandle.AppHdrEntryPointValue);
            ApplicationLocationAddressTextBox.Text = string.Format("0x{0:X}", BinFileHandle.AppHdrRAMStartAddrValue);
            AppFileTypeTextBox.Text = BinFileHandle.AppHdrFirmwareTypeValue;
            AppVersionInfoTextBox.Text = BinFileHandle.AppHdrFirmwareVerValue;
            AppBuiltDateTextBox.Text = BinFileHandle.AppHdrCompileDateValue;
            AppBuiltTimeTextBox.Text = BinFileHandle.AppHdrCompileTimeValue;
            AppBoardGenTextBox.Text = BinFileHandle.AppHdrBoardGenValue;
            // Unlike the other hex fields, the flags are zero-padded to eight digits, so 5 shows
            // as "0x00000005".
            AppFlagsTextBox.Text = string.Format("0x{0:X8}", BinFileHandle.AppHdrImageFlagsValue);
            // BitConverter.ToString writes each byte as two hex digits joined by hyphens, so bytes
            // 0x01, 0xAB become "01-AB". The label below gives the byte count.
            ExtraDataTextBox.Text = BitConverter.ToString(BinFileHandle.AppHdrspareAreaValue);
            ExtraDataLabel.Text = string.Format("( {0} bytes)", BinFileHandle.AppHdrspareAreaValue.Length);
            HandlingInstructionDataTextBox.Text = BinFileHandle.HandlingInstructionValue;
            ImageFileHeaderCRCTextBox.Text = string.Format("0x{0:X}", BinFileHandle.ImageHdrCRCValue);
        }
        /* finalize the component disposal */
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when disposing explicitly, then lets the
            // base Form release its controls and handle.
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /* this dictionary stores compression type used by DPL format */
        Dictionary<UInt32, string> DO_BIN_CompressionType = new Dictionary<UInt32, string>();

        #region --- Windows Designer defined member variables ---
        private System.ComponentModel.IContainer components;
        private Label label1;
        protected TextBox FileNameTextBox;
        private Button PropertyCloseButton;
        private GroupBox groupBox1;
        private TextBox FileSignatureTextBox;
        private Label label3;
        private TextBox DPLHeaderCmdTxtBox;
        private Label label2;
        private Label SignatureLenLabel;
        private Label CmdLenLabel;
        private TextBox ImageFileHeaderLenTextBox;
        private Label label4;
        private TextBox A85EncodedFirmwareLenTextBox;
        private Label label5;
        private TextBox FirmwareLenTextBox;
        private Label label6;
        private TextBox FirmwareLenWithNoCompressionTextBox;
        private Label label7;
        private Label A85EncodedFirmwareCRCLabel;
        private Label FirmwareCRCLabelWNoA85;
        private Label FirmwareCRCWithNoCompressionLabel;
        private Label label8;
        private ComboBox CompressionTypeComboBox;
        private TextBox LoadPointTextBox;
        private Label label9;
        private TextBox AppHeaderLenTextBox;
        private Label label10;
        private TextBox OffSetToAppHeaderTextBox;
        private Label label11;
        private TextBox OffsetHandlingInstructionTextBox;
        private Label OffsetHandlingInstructionLabel;
        private TextBox HandlingInstructionLenTextBox;
        private Label label13;
        private TextBox ImageFileHeaderCRCTextBox;
        private Label label14;
        private TextBox HandlingInstructionDataTextBox;
        private Label HandlingInstructionDataLabel;
        private GroupBox groupBox2;
        protected TextBox ApplicationEntryPointAddressTextBox;
        private Label label12;
        protected TextBox ApplicationLocationAddressTextBox;
        private Label ApplicationLocationAddressLabel;
        protected TextBox AppVersionInfoTextBox;
        private Label label15;
        protected TextBox AppFileTypeTextBox;
        private Label label16;
        protected TextBox AppBuiltTimeTextBox;
        private Label label17;
        protected TextBox AppBuiltDateTextBox;
        private Label label18;
        protected TextBox AppFlagsTextBox;
        private Label AppFlagsLabel;
        protected TextBox AppBoardGenTextBox;
        private Label label20;
        private Label ExtraLabel;
        protected TextBox ExtraDataTextBox;
        #endregion
        protected Label ExtraDataLabel;
        /// <summary>
        /// Builds and positions every control. SuspendLayout and ResumeLayout batch the layout
        /// work, and groupBox2 sits inside groupBox1. The Close button is set as both AcceptButton
        /// and CancelButton with DialogResult.Cancel, so Enter, Escape and a click all close the
        /// dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DO_BinFilePropertyForm));
            this.label1 = new System.Windows.Forms.Label();
            this.FileNameTextBox = new System.Windows.Forms.TextBox();
            this.PropertyCloseButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ExtraDataLabel = new System.Windows.Forms.Label();
            this.ExtraDataTextBox = new System.Windows.Forms.TextBox();
            this.ExtraLabel = new System.Windows.Forms.Label();
            this.AppFlagsTextBox = new System.Windows.Forms.TextBox();
            this.AppFlagsLabel = new System.Windows.Forms.Label();
            this.AppBoardGenTextBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.AppBuiltTimeTextBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.AppBuiltDateTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.AppVersionInfoTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.AppFileTypeTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ApplicationLocationAddressTextBox = new System.Windows.Forms.TextBox();
            this.ApplicationLocationAddressLabel = new System.Windows.Forms.Label();
            this.ApplicationEntryPointAddressTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.HandlingInstructionDataTextBox = new System.Windows.Forms.TextBox();
            this.HandlingInstructionDataLabel = new System.Windows.Forms.Label();
            this.ImageFileHeaderCRCTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.OffsetHandlingInstructionTextBox = new System.Windows.Forms.TextBox();
            this.OffsetHandlingInstructionLabel = new System.Windows.Forms.Label();
            this.HandlingInstructionLenTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.OffSetToAppHeaderTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.AppHeaderLenTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.LoadPointTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CompressionTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.FirmwareCRCWithNoCompressionLabel = new System.Windows.Forms.Label();
            this.FirmwareCRCLabelWNoA85 = new System.Windows.Forms.Label();
            this.A85EncodedFirmwareCRCLabel = new System.Windows.Forms.Label();
            this.FirmwareLenWithNoCompressionTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.FirmwareLenTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.A85EncodedFirmwareLenTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ImageFileHeaderLenTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SignatureLenLabel = new System.Windows.Forms.Label();
            this.CmdLenLabel = new System.Windows.Forms.Label();
            this.FileSignatureTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DPLHeaderCmdTxtBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "File Name:";
            // 
            // FileNameTextBox
            // 
            this.FileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileNameTextBox.Location = new System.Drawing.Point(69, 10);
            this.FileNameTextBox.Name = "FileNameTextBox";
            this.FileNameTextBox.ReadOnly = true;
            this.FileNameTextBox.Size = new System.Drawing.Size(555, 20);
            this.FileNameTextBox.TabIndex = 1;
            // 
            // PropertyCloseButton
            // 
            this.PropertyCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PropertyCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.PropertyCloseButton.Image = global::ValleVo.Properties.Resources.accept;
            this.PropertyCloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PropertyCloseButton.Location = new System.Drawing.Point(601, 588);
            this.PropertyCloseButton.Name = "PropertyCloseButton";
            this.PropertyCloseButton.Size = new System.Drawing.Size(75, 23);
            this.PropertyCloseButton.TabIndex = 2;
            this.PropertyCloseButton.Text = "Close";
            this.PropertyCloseButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.HandlingInstructionDataTextBox);
            this.groupBox1.Controls.Add(this.HandlingInstructionDataLabel);
            this.groupBox1.Controls.Add(this.ImageFileHeaderCRCTextBox);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.OffsetHandlingInstructionTextBox);
            this.groupBox1.Controls.Add(this.OffsetHandlingInstructionLabel);
            this.groupBox1.Controls.Add(this.HandlingInstructionLenTextBox);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.OffSetToAppHeaderTextBox);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.AppHeaderLenTextBox);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.LoadPointTextBox);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.CompressionTypeComboBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.FirmwareCRCWithNoCompressionLabel);
            this.groupBox1.Controls.Add(this.FirmwareCRCLabelWNoA85);
            this.groupBox1.Controls.Add(this.A85EncodedFirmwareCRCLabel);
            this.groupBox1.Controls.Add(this.FirmwareLenWithNoCompressionTextBox);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.FirmwareLenTextBox);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.A85EncodedFirmwareLenTextBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ImageFileHeaderLenTextBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.SignatureLenLabel);
            this.groupBox1.Controls.Add(this.CmdLenLabel);
            this.groupBox1.Controls.Add(this.FileSignatureTextBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.DPLHeaderCmdTxtBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(16, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 535);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Image File Information";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.ExtraDataLabel);
            this.groupBox2.Controls.Add(this.ExtraDataTextBox);
            this.groupBox2.Controls.Add(this.ExtraLabel);
            this.groupBox2.Controls.Add(this.AppFlagsTextBox);
            this.groupBox2.Controls.Add(this.AppFlagsLabel);
            this.groupBox2.Controls.Add(this.AppBoardGenTextBox);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.AppBuiltTimeTextBox);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.AppBuiltDateTextBox);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.AppVersionInfoTextBox);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.AppFileTypeTextBox);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.ApplicationLocationAddressTextBox);
            this.groupBox2.Controls.Add(this.ApplicationLocationAddressLabel);
            this.groupBox2.Controls.Add(this.ApplicationEntryPointAddressTextBox);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(12, 261);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(600, 207);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Firmware/Boot Code File Information";
            // 
            // ExtraDataLabel
            // 
            this.ExtraDataLabel.AutoSize = true;
            this.ExtraDataLabel.Location = new System.Drawing.Point(499, 188);
            this.ExtraDataLabel.Name = "ExtraDataLabel";
            this.ExtraDataLabel.Size = new System.Drawing.Size(49, 13);
            this.ExtraDataLabel.TabIndex = 39;
            this.ExtraDataLabel.Text = "(X Bytes)";
            // 
            // ExtraDataTextBox
            // 
            this.ExtraDataTextBox.Location = new System.Drawing.Point(146, 132);
            this.ExtraDataTextBox.Multiline = true;
            this.ExtraDataTextBox.Name = "ExtraDataTextBox";
            this.ExtraDataTextBox.Size = new System.Drawing.Size(443, 53);
            this.ExtraDataTextBox.TabIndex = 38;
            // 
            // ExtraLabel
            // 
            this.ExtraLabel.AutoSize = true;
            this.ExtraLabel.Location = new System.Drawing.Point(86, 132);
            this.ExtraLabel.Name = "ExtraLabel";
            this.ExtraLabel.Size = new System.Drawing.Size(60, 13);
            this.ExtraLabel.TabIndex = 37;
            this.ExtraLabel.Text = "Extra Data:";
            // 
            // AppFlagsTextBox
            // 
            this.AppFlagsTextBox.Location = new System.Drawing.Point(432, 103);
            this.AppFlagsTextBox.Name = "AppFlagsTextBox";
            this.AppFlagsTextBox.ReadOnly = true;
            this.AppFlagsTextBox.Size = new System.Drawing.Size(157, 20);
            this.AppFlagsTextBox.TabIndex = 36;
            // 
            // AppFlagsLabel
            // 
            this.AppFlagsLabel.AutoSize = true;
            this.AppFlagsLabel.Location = new System.Drawing.Point(368, 107);
            this.AppFlagsLabel.Name = "AppFlagsLabel";
            this.AppFlagsLabel.Size = new System.Drawing.Size(67, 13);
            this.AppFlagsLabel.TabIndex = 35;
            this.AppFlagsLabel.Text = "Image Flags:";
            // 
            // AppBoardGenTextBox
            // 
            this.AppBoardGenTextBox.Location = new System.Drawing.Point(146, 103);
            this.AppBoardGenTextBox.Name = "AppBoardGenTextBox";
            this.AppBoardGenTextBox.ReadOnly = true;
            this.AppBoardGenTextBox.Size = new System.Drawing.Size(157, 20);
            this.AppBoardGenTextBox.TabIndex = 34;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(53, 107);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 13);
            this.label20.TabIndex = 33;
            this.label20.Text = "Board Generation:";
            // 
            // AppBuiltTimeTextBox
            // 
            this.AppBuiltTimeTextBox.Location = new System.Drawing.Point(432, 77);
            this.AppBuiltTimeTextBox.Name = "AppBuiltTimeTextBox";
            this.AppBuiltTimeTextBox.ReadOnly = true;
            this.AppBuiltTimeTextBox.Size = new System.Drawing.Size(157, 20);
            this.AppBuiltTimeTextBox.TabIndex = 32;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(379, 81);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 13);
            this.label17.TabIndex = 31;
            this.label17.Text = "Built Time:";
            // 
            // AppBuiltDateTextBox
            // 
            this.AppBuiltDateTextBox.Location = new System.Drawing.Point(146, 77);
            this.AppBuiltDateTextBox.Name = "AppBuiltDateTextBox";
            this.AppBuiltDateTextBox.ReadOnly = true;
            this.AppBuiltDateTextBox.Size = new System.Drawing.Size(157, 20);
            this.AppBuiltDateTextBox.TabIndex = 30;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(90, 81);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 29;
            this.label18.Text = "Built Date:";
            // 
            // AppVersionInfoTextBox
            // 
            this.AppVersionInfoTextBox.Location = new System.Drawing.Point(432, 51);
            this.AppVersionInfoTextBox.Name = "AppVersionInfoTextBox";
            this.AppVersionInfoTextBox.ReadOnly = true;
            this.AppVersionInfoTextBox.Size = new System.Drawing.Size(157, 20);
            this.AppVersionInfoTextBox.TabIndex = 28;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(335, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 13);
            this.label15.TabIndex = 27;
            this.label15.Text = "Version Information:";
            // 
            // AppFileTypeTextBox
            // 
            this.AppFileTypeTextBox.Location = new System.Drawing.Point(146, 51);
            this.AppFileTypeTextBox.Name = "AppFileTypeTextBox";
            this.AppFileTypeTextBox.ReadOnly = true;
            this.AppFileTypeTextBox.Size = new System.Drawing.Size(157, 20);
            this.AppFileTypeTextBox.TabIndex = 26;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(38, 55);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(108, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Application File Type:";
            // 
            // ApplicationLocationAddressTextBox
            // 
            this.ApplicationLocationAddressTextBox.Location = new System.Drawing.Point(432, 27);
            this.ApplicationLocationAddressTextBox.Name = "ApplicationLocationAddressTextBox";
            this.ApplicationLocationAddressTextBox.ReadOnly = true;
            this.ApplicationLocationAddressTextBox.Size = new System.Drawing.Size(157, 20);
            this.ApplicationLocationAddressTextBox.TabIndex = 24;
            // 
            // ApplicationLocationAddressLabel
            // 
            this.ApplicationLocationAddressLabel.AutoSize = true;
            this.ApplicationLocationAddressLabel.Location = new System.Drawing.Point(334, 31);
            this.ApplicationLocationAddressLabel.Name = "ApplicationLocationAddressLabel";
            this.ApplicationLocationAddressLabel.Size = new System.Drawing.Size(101, 13);
            this.ApplicationLocationAddressLabel.TabIndex = 23;
            this.ApplicationLocationAddressLabel.Text = "App. Start Location:";
            // 
            // ApplicationEntryPointAddressTextBox
            // 
            this.ApplicationEntryPointAddressTextBox.Location = new System.Drawing.Point(146, 27);
            this.ApplicationEntryPointAddressTextBox.Name = "ApplicationEntryPointAddressTextBox";
            this.ApplicationEntryPointAddressTextBox.ReadOnly = true;
            this.ApplicationEntryPointAddressTextBox.Size = new System.Drawing.Size(157, 20);
            this.ApplicationEntryPointAddressTextBox.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(44, 31);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(102, 13);
            this.label12.TabIndex = 21;
            this.label12.Text = "Entry Point Address:";
            // 
            // HandlingInstructionDataTextBox
            // 
            this.HandlingInstructionDataTextBox.Location = new System.Drawing.Point(162, 478);
            this.HandlingInstructionDataTextBox.Name = "HandlingInstructionDataTextBox";
            this.HandlingInstructionDataTextBox.ReadOnly = true;
            this.HandlingInstructionDataTextBox.Size = new System.Drawing.Size(439, 20);
            this.HandlingInstructionDataTextBox.TabIndex = 32;
            // 
            // HandlingInstructionDataLabel
            // 
            this.HandlingInstructionDataLabel.AutoSize = true;
            this.HandlingInstructionDataLabel.Location = new System.Drawing.Point(31, 481);
            this.HandlingInstructionDataLabel.Name = "HandlingInstructionDataLabel";
            this.HandlingInstructionDataLabel.Size = new System.Drawing.Size(130, 13);
            this.HandlingInstructionDataLabel.TabIndex = 31;
            this.HandlingInstructionDataLabel.Text = "Handling Instruction Data:";
            // 
            // ImageFileHeaderCRCTextBox
            // 
            this.ImageFileHeaderCRCTextBox.Location = new System.Drawing.Point(162, 505);
            this.ImageFileHeaderCRCTextBox.Name = "ImageFileHeaderCRCTextBox";
            this.ImageFileHeaderCRCTextBox.ReadOnly = true;
            this.ImageFileHeaderCRCTextBox.Size = new System.Drawing.Size(142, 20);
            this.ImageFileHeaderCRCTextBox.TabIndex = 30;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(40, 508);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(121, 13);
            this.label14.TabIndex = 29;
            this.label14.Text = "Image File Header CRC:";
            // 
            // OffsetHandlingInstructionTextBox
            // 
            this.OffsetHandlingInstructionTextBox.Location = new System.Drawing.Point(444, 233);
            this.OffsetHandlingInstructionTextBox.Name = "OffsetHandlingInstructionTextBox";
            this.OffsetHandlingInstructionTextBox.ReadOnly = true;
            this.OffsetHandlingInstructionTextBox.Size = new System.Drawing.Size(157, 20);
            this.OffsetHandlingInstructionTextBox.TabIndex = 28;
            // 
            // OffsetHandlingInstructionLabel
            // 
            this.OffsetHandlingInstructionLabel.AutoSize = true;
            this.OffsetHandlingInstructionLabel.Location = new System.Drawing.Point(327, 236);
            this.OffsetHandlingInstructionLabel.Name = "OffsetHandlingInstructionLabel";
            this.OffsetHandlingInstructionLabel.Size = new System.Drawing.Size(118, 13);
            this.OffsetHandlingInstructionLabel.TabIndex = 27;
            this.OffsetHandlingInstructionLabel.Text = "Offset to Handling Inst.:";
            // 
            // HandlingInstructionLenTextBox
            // 
            this.HandlingInstructionLenTextBox.Location = new System.Drawing.Point(158, 233);
            this.HandlingInstructionLenTextBox.Name = "HandlingInstructionLenTextBox";
            this.HandlingInstructionLenTextBox.ReadOnly = true;
            this.HandlingInstructionLenTextBox.Size = new System.Drawing.Size(157, 20);
            this.HandlingInstructionLenTextBox.TabIndex = 26;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(36, 236);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(125, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "Handling Instruction Len:";
            // 
            // OffSetToAppHeaderTextBox
            // 
            this.OffSetToAppHeaderTextBox.Location = new System.Drawing.Point(444, 209);
            this.OffSetToAppHeaderTextBox.Name = "OffSetToAppHeaderTextBox";
            this.OffSetToAppHeaderTextBox.ReadOnly = true;
            this.OffSetToAppHeaderTextBox.Size = new System.Drawing.Size(157, 20);
            this.OffSetToAppHeaderTextBox.TabIndex = 24;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(338, 212);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(107, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Offset to File Header:";
            // 
            // AppHeaderLenTextBox
            // 
            this.AppHeaderLenTextBox.Location = new System.Drawing.Point(158, 209);
            this.AppHeaderLenTextBox.Name = "AppHeaderLenTextBox";
            this.AppHeaderLenTextBox.ReadOnly = true;
            this.AppHeaderLenTextBox.Size = new System.Drawing.Size(157, 20);
            this.AppHeaderLenTextBox.TabIndex = 22;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 212);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(138, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Firmware/Boot Header Len:";
            // 
            // LoadPointTextBox
            // 
            this.LoadPointTextBox.Location = new System.Drawing.Point(158, 182);
            this.LoadPointTextBox.Name = "LoadPointTextBox";
            this.LoadPointTextBox.ReadOnly = true;
            this.LoadPointTextBox.Size = new System.Drawing.Size(157, 20);
            this.LoadPointTextBox.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 186);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Load Point (Phy.Mem. Addr):";
            // 
            // CompressionTypeComboBox
            // 
            this.CompressionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompressionTypeComboBox.FormattingEnabled = true;
            this.CompressionTypeComboBox.Location = new System.Drawing.Point(158, 155);
            this.CompressionTypeComboBox.Name = "CompressionTypeComboBox";
            this.CompressionTypeComboBox.Size = new System.Drawing.Size(157, 21);
            this.CompressionTypeComboBox.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(64, 159);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Compression Type:";
            // 
            // FirmwareCRCWithNoCompressionLabel
            // 
            this.FirmwareCRCWithNoCompressionLabel.AutoSize = true;
            this.FirmwareCRCWithNoCompressionLabel.Location = new System.Drawing.Point(315, 134);
            this.FirmwareCRCWithNoCompressionLabel.Name = "FirmwareCRCWithNoCompressionLabel";
            this.FirmwareCRCWithNoCompressionLabel.Size = new System.Drawing.Size(41, 13);
            this.FirmwareCRCWithNoCompressionLabel.TabIndex = 16;
            this.FirmwareCRCWithNoCompressionLabel.Text = "( CRC:)";
            // 
            // FirmwareCRCLabelWNoA85
            // 
            this.FirmwareCRCLabelWNoA85.AutoSize = true;
            this.FirmwareCRCLabelWNoA85.Location = new System.Drawing.Point(315, 110);
            this.FirmwareCRCLabelWNoA85.Name = "FirmwareCRCLabelWNoA85";
            this.FirmwareCRCLabelWNoA85.Size = new System.Drawing.Size(41, 13);
            this.FirmwareCRCLabelWNoA85.TabIndex = 15;
            this.FirmwareCRCLabelWNoA85.Text = "( CRC:)";
            // 
            // A85EncodedFirmwareCRCLabel
            // 
            this.A85EncodedFirmwareCRCLabel.AutoSize = true;
            this.A85EncodedFirmwareCRCLabel.Location = new System.Drawing.Point(315, 81);
            this.A85EncodedFirmwareCRCLabel.Name = "A85EncodedFirmwareCRCLabel";
            this.A85EncodedFirmwareCRCLabel.Size = new System.Drawing.Size(41, 13);
            this.A85EncodedFirmwareCRCLabel.TabIndex = 14;
            this.A85EncodedFirmwareCRCLabel.Text = "( CRC:)";
            // 
            // FirmwareLenWithNoCompressionTextBox
            // 
            this.FirmwareLenWithNoCompressionTextBox.Location = new System.Drawing.Point(158, 131);
            this.FirmwareLenWithNoCompressionTextBox.Name = "FirmwareLenWithNoCompressionTextBox";
            this.FirmwareLenWithNoCompressionTextBox.ReadOnly = true;
            this.FirmwareLenWithNoCompressionTextBox.Size = new System.Drawing.Size(157, 20);
            this.FirmwareLenWithNoCompressionTextBox.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "F/W Len W/Out Compression:";
            // 
            // FirmwareLenTextBox
            // 
            this.FirmwareLenTextBox.Location = new System.Drawing.Point(158, 105);
            this.FirmwareLenTextBox.Name = "FirmwareLenTextBox";
            this.FirmwareLenTextBox.ReadOnly = true;
            this.FirmwareLenTextBox.Size = new System.Drawing.Size(157, 20);
            this.FirmwareLenTextBox.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(159, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "F/W Len W/Out A85 Encoding:";
            // 
            // A85EncodedFirmwareLenTextBox
            // 
            this.A85EncodedFirmwareLenTextBox.Location = new System.Drawing.Point(158, 78);
            this.A85EncodedFirmwareLenTextBox.Name = "A85EncodedFirmwareLenTextBox";
            this.A85EncodedFirmwareLenTextBox.ReadOnly = true;
            this.A85EncodedFirmwareLenTextBox.Size = new System.Drawing.Size(157, 20);
            this.A85EncodedFirmwareLenTextBox.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "A85 Encoded F/W Len:";
            // 
            // ImageFileHeaderLenTextBox
            // 
            this.ImageFileHeaderLenTextBox.Location = new System.Drawing.Point(158, 50);
            this.ImageFileHeaderLenTextBox.Name = "ImageFileHeaderLenTextBox";
            this.ImageFileHeaderLenTextBox.ReadOnly = true;
            this.ImageFileHeaderLenTextBox.Size = new System.Drawing.Size(157, 20);
            this.ImageFileHeaderLenTextBox.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Image File Header Len:";
            // 
            // SignatureLenLabel
            // 
            this.SignatureLenLabel.AutoSize = true;
            this.SignatureLenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignatureLenLabel.Location = new System.Drawing.Point(608, 21);
            this.SignatureLenLabel.Name = "SignatureLenLabel";
            this.SignatureLenLabel.Size = new System.Drawing.Size(44, 13);
            this.SignatureLenLabel.TabIndex = 5;
            this.SignatureLenLabel.Text = "<bytes>";
            // 
            // CmdLenLabel
            // 
            this.CmdLenLabel.AutoSize = true;
            this.CmdLenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdLenLabel.Location = new System.Drawing.Point(315, 20);
            this.CmdLenLabel.Name = "CmdLenLabel";
            this.CmdLenLabel.Size = new System.Drawing.Size(44, 13);
            this.CmdLenLabel.TabIndex = 4;
            this.CmdLenLabel.Text = "<bytes>";
            // 
            // FileSignatureTextBox
            // 
            this.FileSignatureTextBox.Location = new System.Drawing.Point(451, 17);
            this.FileSignatureTextBox.Name = "FileSignatureTextBox";
            this.FileSignatureTextBox.ReadOnly = true;
            this.FileSignatureTextBox.Size = new System.Drawing.Size(157, 20);
            this.FileSignatureTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "File Signature:";
            // 
            // DPLHeaderCmdTxtBox
            // 
            this.DPLHeaderCmdTxtBox.Location = new System.Drawing.Point(158, 17);
            this.DPLHeaderCmdTxtBox.Name = "DPLHeaderCmdTxtBox";
            this.DPLHeaderCmdTxtBox.ReadOnly = true;
            this.DPLHeaderCmdTxtBox.Size = new System.Drawing.Size(157, 20);
            this.DPLHeaderCmdTxtBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "DPL Header Command:";
            // 
            // DO_BinFilePropertyForm
            // 
            this.AcceptButton = this.PropertyCloseButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.PropertyCloseButton;
            this.ClientSize = new System.Drawing.Size(704, 621);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PropertyCloseButton);
            this.Controls.Add(this.FileNameTextBox);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DO_BinFilePropertyForm";
            this.Text = "Properties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
