/*
 * Shows a printer's WLAN settings in a tree node's panel, and sends the user's edits back to the
 * printer as one configuration command. The constructor keeps only the common WIFI field numbers
 * that the shared printer object's WIFI dictionary reports, adds the WIFI user control to the
 * panel and sets up its grids. populateData fills the general grid, radio status, authentication
 * choice, WEP and WPA grids, key sizes and stored credentials. updateData refreshes the general
 * grid and the grid of the checked authentication type. BuildConfigurationCmd joins general fields
 * with either WPA/WPA2 or WEP fields into a framed command. The background send handler sends that
 * command, reports a status text with credentials masked, waits for the reply and parses the
 * returned values into the shared printer object.
 */
namespace BellaNia
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using ValleVo;

    using System.IO;
    using System.ComponentModel;

    #endregion // Using Directives
    /// <summary>
    /// Reads from two sources: the global BRIBERIO.MainForm.g_DPL_PrinterObject and the DLP_printer
    /// argument passed to populateData and updateData. Credential fields and field 65 are written
    /// back only to the global object.
    /// </summary>
    class BRIBERIOPrinterWLANSettingTreeNode : BRIBERIOGenericConfigurePrinterTreeNode
    {
        #region Private_Data_For_WIFI
        /// <summary>
        /// Public and created with the node. The constructor also stores it in the base field
        /// m_BasedUserControl, so both fields refer to the same control.
        /// </summary>
        public BRIBERIO_WIFISettingUserControl m_UserControl = new BRIBERIO_WIFISettingUserControl();
        /// <summary>
        /// Candidate field numbers as strings. The constructor uses them only to build
        /// m_CommonWIFIFieldNumbersTable.
        /// </summary>
        private List<string> m_CommonWIFIFieldNumbersStr = new List<string>();
        /// <summary>
        /// Maps a field number string to its entry from the printer's WIFI dictionary, holding only
        /// the candidates the printer reports. 63 is only the initial capacity.
        /// </summary>
        private Hashtable m_CommonWIFIFieldNumbersTable = new Hashtable(63);
        #endregion End_Of_Private_Data_For_WIFI
        /// <summary>
        /// Order matters here: the field table is filled first, then the control is attached, then
        /// InitUIComponent runs. The grids therefore exist before populateData or updateData pass
        /// them to the base helpers.
        /// </summary>
        public BRIBERIOPrinterWLANSettingTreeNode(string NodeName, Panel obj)
            : base(NodeName, obj)
        {
            // Populate Common WIFI
            m_CommonWIFIFieldNumbersStr.Add("40");
            m_CommonWIFIFieldNumbersStr.Add("41");
            m_CommonWIFIFieldNumbersStr.Add("55");
            m_CommonWIFIFieldNumbersStr.Add("56");
            m_CommonWIFIFieldNumbersStr.Add("59");
            m_CommonWIFIFieldNumbersStr.Add("60");
            m_CommonWIFIFieldNumbersStr.Add("61");
            m_CommonWIFIFieldNumbersStr.Add("62");
            m_CommonWIFIFieldNumbersStr.Add("63");
            m_CommonWIFIFieldNumbersStr.Add("66");
            m_CommonWIFIFieldNumbersStr.Add("68");
            m_CommonWIFIFieldNumbersStr.Add("72");
            m_CommonWIFIFieldNumbersStr.Add("73");
            m_CommonWIFIFieldNumbersStr.Add("74");

            // A field the printer does not report gets no entry, so it gets no row in the general
            // grid. Hashtable.Add throws on a duplicate key, and the list above holds no
            // duplicates.
            foreach (string TestKey in m_CommonWIFIFieldNumbersStr)
            {
                // Check if Current Printer support which LAN setting fields
                // Check m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary is present
                if (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains(TestKey))
                {
                    this.m_CommonWIFIFieldNumbersTable.Add(
                        TestKey,
                        BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[TestKey]);
                }
            }

            // The user control must be in the panel before its grids are set up and shown.
            this.DataUIPanel.Controls.Add(m_UserControl);
            m_BasedUserControl = (BRIBERIO_BasedGenericUserControl)m_UserControl;

            // Runs after the control is attached and the field table is complete.
            InitUIComponent();
        }

        /// <summary>
        /// Called from the constructor. It returns without work if no user control exists,
        /// otherwise it puts the standard column headers on all three grids.
        /// </summary>
        public override void InitUIComponent()
        {
            if (m_UserControl == null)
                return;
            #region Populate for General WIFI Grid View

            this.InitUserControl(m_UserControl);

            this.CreateDataGridViewStandardColumnHeaders(this.m_UserControl.GeneralWIFIDataGridView);
            #endregion // End_Of_Populate for General WIFI Grid View

            #region Populate for WEP Authentication Setting

            this.CreateDataGridViewStandardColumnHeaders(this.m_UserControl.SpecificWEPAuthenticationSettingDataGridView);
            #endregion // End_Of_Populate for WIFI_WEP Setting

            #region Populate for WPA Authentication Setting
            this.CreateDataGridViewStandardColumnHeaders(this.m_UserControl.SpecificWPA_WPA2AuthenticationSettingDataGridView);
            #endregion // End_Of_Populate for WIFI_WPA Setting
        }

        /// <summary>
        /// Sets a WEP key size combo box from the stored value of FieldNumberStr in the global WIFI
        /// dictionary. For example, a value of "13" for field "52" selects the third item of
        /// WEPKey2SizeComboBox. The key must be present and its value must be a CommandAttribute.
        /// </summary>
        private void SetWEPKeySize(ComboBox WEPKeySize, string FieldNumberStr)
        {
            int WEPKeySizeIdx = -1;
            CommandAttribute attr;

            attr = BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[FieldNumberStr] as CommandAttribute;

            // A null Value matches no case and falls to default, just like any unlisted value such
            // as "10".
            switch (attr.Value)
            {
                case "0":
                    WEPKeySizeIdx = 0 ;
                    break;
                case "5":
                    WEPKeySizeIdx = 1;
                    break;
                case "13":
                    WEPKeySizeIdx = 2;
                    break;
                default:
                    WEPKeySizeIdx = -1; // Not selected
                    break;
            }
            // SelectedIndex -1 leaves the combo box with no selection.
            WEPKeySize.SelectedIndex = WEPKeySizeIdx;
        }
        /// <summary>
        /// Fills the whole page from the printer data. It runs base first, then the general grid,
        /// radio status, authentication radio buttons, the WEP grid and key sizes, the WPA grid,
        /// the UI mode for the authentication type, and finally the stored credentials.
        /// </summary>
        public override void populateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.populateData(DLP_printer);
            
            #region Populate for General WIFI Grid View
            
            // Uses the table built in the constructor, so only fields this printer reported can
            // appear.
            this.PopulateDataForCommonGridView(this.m_UserControl.GeneralWIFIDataGridView,
                this.m_CommonWIFIFieldNumbersTable, // ALL possible fields
                true, true);
            #endregion // End_Of_Populate for General WIFI Grid View
            
            #region Populate Radio Status
            string ShowResult;
            // Radio status is read from the global printer object, while signal strength comes
            // from the DLP_printer argument.
            if (BRIBERIO.MainForm.g_DPL_PrinterObject.GetRadioStatus())
            {
               this.m_UserControl.RadioOnOffPictureBox.Image = Properties.Resources.wifi_on;

               ShowResult = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_STATUS_ON");
               // Replace removes every apostrophe, not just the outer ones. For example, "'-52'"
               // becomes "-52" and the label ends with "(Signal Strength or RSSI=-52)".
               ShowResult += " (Signal Strength or RSSI="
                   + DLP_printer.GetRadioSignalStrength().Replace("'", "") //Remove leading and trailing apostrophe
                   + ")"; 
            }
            else
            {
               this.m_UserControl.RadioOnOffPictureBox.Image = Properties.Resources.wifi_off;
               ShowResult = BRIBERIO.GetTextFromResource("BRIBERIO_RADIO_STATUS_OFF");
            }
            this.m_UserControl.RadioStatusLabel.Text = ShowResult;
            #endregion // # Populate Radio Status

            #region Populate for Authentication Setting Network Authentication Type
            CommandAttribute attr;
            // Field 42 holds the network authentication type. The first entry of
            // NetworkAuthenticationTypeStrs checks the WEP button, and any other non-null value
            // checks WPA/WPA2. A missing key or a null value leaves both buttons as they were.
            if (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.ContainsKey("42"))
            {
                attr = BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary["42"] as CommandAttribute;
                if (attr.Value != null)
                {
                    if (attr.Value.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[0]) == 0)
                    {
                        this.m_UserControl.WEPAuthenticationRadioButton.Checked = true;
                    }
                    else
                    {
                        this.m_UserControl.WPA_WPA2_AuthenticationRadioButton.Checked = true;
                    }
                }
            }
            #endregion // End_Of_Populate for Authentication Setting Network Authentication Type

            #region Populate for WEP Authentication Setting
            // WEP fields 48, 49 and 50 go into a temporary table, each only if DLP_printer reports
            // it.
            string[] CommandStrs = { "48", "49", "50" };

            System.Collections.Hashtable TempHashtable = new Hashtable(7);
            foreach (string FieldKey in CommandStrs)
            {
                if (DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains(FieldKey))
                {
                    TempHashtable.Add(FieldKey,
                        DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[FieldKey]);
                }
            }

            PopulateDataForCommonGridView(this.m_UserControl.SpecificWEPAuthenticationSettingDataGridView,
                TempHashtable, true, false);

                // Key sizes for fields 51 to 54 are set whichever authentication button is
                // checked, and they are read from the global dictionary.
                SetWEPKeySize(this.m_UserControl.m_WEPUserControl.WEPKey1SizeComboBox, "51");
                SetWEPKeySize(this.m_UserControl.m_WEPUserControl.WEPKey2SizeComboBox, "52");
                SetWEPKeySize(this.m_UserControl.m_WEPUserControl.WEPKey3SizeComboBox, "53"); 
                SetWEPKeySize(this.m_UserControl.m_WEPUserControl.WEPKey4SizeComboBox, "54"); 
            #endregion // End_Of_Populate for WIFI_WEP Setting

            #region Populate for WPA Authentication Setting
            // Field 42 is placed in the WPA grid on purpose. BuildConfigurationCmd later scans
            // that grid's rows for the field 42 attribute to learn the chosen authentication type.
            string[] WPA_WPA2_FieldStrs = { "42", "57" };

            System.Collections.Hashtable WPA_WPA2_FieldHashtable = new Hashtable(7);
            foreach (string FieldKey in WPA_WPA2_FieldStrs)
            {
                if (DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains(FieldKey))
                {
                    WPA_WPA2_FieldHashtable.Add(FieldKey, DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[FieldKey]);
                }
            }
            PopulateDataForCommonGridView(this.m_UserControl.SpecificWPA_WPA2AuthenticationSettingDataGridView,
                WPA_WPA2_FieldHashtable, true, false);

            // Expects field 42 to be present in DLP_printer's dictionary. Its Value, which may be
            // null, decides how UpdateUIByNetworkAuthenType arranges the control.
            string NetAuthenTypeStr = (DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary["42"] as CommandAttribute).Value;
            #endregion // End_Of_Populate for WIFI_WPA Setting

            // Update UI based on Network Authentication Type
            this.m_UserControl.UpdateUIByNetworkAuthenType(NetAuthenTypeStr);

            // WPA and WPA2 popupulate
            this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.ShowUnMaskTextCheckBox.Enabled = true;
            // The show-unmask box is first enabled. A stored user name is copied in only when it
            // is non-empty, and an empty one leaves the text box as it is.
            if (DLP_printer.m_username.Length > 0)
            {
                this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.UserNameTextBox.Text =
                    DLP_printer.m_username;
            }
            // When a stored password is loaded, show-unmask is unchecked and disabled, so the
            // loaded password cannot be displayed in clear text.
            if (DLP_printer.m_password.Length > 0)
            {
                this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.PasswordTextBox.Text =
                    DLP_printer.m_password;
                this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.ShowUnMaskTextCheckBox.Checked = false;
                this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param.ShowUnMaskTextCheckBox.Enabled = false;
            }

            // WPA_PSK and WPA2_PSK populate
            this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.ShowUnMaskTextCheckBox.Enabled = true;
            // Get Passphrase or Passkey along with Pass Phrase Key Format
            // Command 65,1 or 65,0
            if (DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains("65"))
            {
                // 65,1 (HEX) or 65,0(Passphrase)
                string PassKeyFlag = (DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary["65"] as CommandAttribute).Value;
                // A missing flag value is treated as the first PSK mode, which this code handles
                // as passphrase mode.
                if (PassKeyFlag == null)
                {
                    // Default Case if Printer does NOT give the PassKeyFlag
                    PassKeyFlag = DO_DPL_CommandTypes.WPA_PSK_ModeStrs[0];
                }
                // In passphrase mode the stored passphrase fills the box and the hex box is
                // cleared. In any other mode the stored passkey fills the same box and the hex box
                // is checked. In both cases show-unmask is locked only when a value was loaded.
                if (PassKeyFlag.CompareTo(DO_DPL_CommandTypes.WPA_PSK_ModeStrs[0]) == 0)
                {
                    if (DLP_printer.m_Passphrase.Length > 0)
                    {
                        this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.PassPhraseTextBox.Text =
                            DLP_printer.m_Passphrase;
                        this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.UseHexDecimalCheckBox.Checked = false;
                        this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.ShowUnMaskTextCheckBox.Checked = false;
                        this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.ShowUnMaskTextCheckBox.Enabled = false;
                    }
                }
                else
                {
                    // An empty passkey leaves the text box and both check boxes untouched, so
                    // show-unmask stays enabled.
                    if (DLP_printer.m_Passkey.Length > 0)
                    {
                        this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.PassPhraseTextBox.Text =
                            DLP_printer.m_Passkey;
                        this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.UseHexDecimalCheckBox.Checked = true;
                        this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.ShowUnMaskTextCheckBox.Checked = false;
                        this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param.ShowUnMaskTextCheckBox.Enabled = false;
                    }
                }
            }
            
        }
        /// <summary>
        /// Refreshes the grids from the printer's dictionary. The general grid is always refreshed,
        /// and only the grid of the currently checked authentication type follows. With neither
        /// button checked, only the general grid is refreshed.
        /// </summary>
        public override void updateData(BRIBERIO_DPL_PrinterObject DLP_printer)
        {
            base.updateData(DLP_printer);

            #region Update for General WIFI Grid View
            this.UpdateDataForCommonGridView(this.m_UserControl.GeneralWIFIDataGridView,
                this.m_CommonWIFIFieldNumbersTable);
            #endregion // End_Of_Update for General WIFI Grid View

            #region Update for Authentication Setting
            if (m_UserControl.WPA_WPA2_AuthenticationRadioButton.Checked)
            {
                // The WPA set here also includes 43, 44 and 67, which populateData does not put
                // into the WPA grid. Each is included only if the printer reports it.
                string[] CommandStrs = { "42", "57", "43", "44", "67"};

                System.Collections.Hashtable TempHashtable = new Hashtable(7);
                foreach (string FieldKey in CommandStrs)
                {
                    if (DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains(FieldKey))
                    {
                        TempHashtable.Add(FieldKey,
                            DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[FieldKey]);
                    }
                }

                this.UpdateDataForCommonGridView(this.m_UserControl.SpecificWPA_WPA2AuthenticationSettingDataGridView,
                    TempHashtable);
            }
            else if (m_UserControl.WEPAuthenticationRadioButton.Checked)
            {
                // Same WEP fields as in populateData. The four key size combos are then re-read
                // from the global dictionary.
                string[] CommandStrs = { "48", "49", "50" };

                System.Collections.Hashtable TempHashtable = new Hashtable(7);
                foreach (string FieldKey in CommandStrs)
                {
                    if (DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary.Contains(FieldKey))
                    {
                        TempHashtable.Add(FieldKey,
                            DLP_printer.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[FieldKey]);
                    }
                }

                this.UpdateDataForCommonGridView(this.m_UserControl.SpecificWEPAuthenticationSettingDataGridView,
                    TempHashtable);
                SetWEPKeySize(this.m_UserControl.m_WEPUserControl.WEPKey1SizeComboBox, "51");
                SetWEPKeySize(this.m_UserControl.m_WEPUserControl.WEPKey2SizeComboBox, "52");
                SetWEPKeySize(this.m_UserControl.m_WEPUserControl.WEPKey3SizeComboBox, "53");
                SetWEPKeySize(this.m_UserControl.m_WEPUserControl.WEPKey4SizeComboBox, "54");
            }
            #endregion // End_Of_Update for Authentication Setting
        }
        /// <summary>
        /// Wraps Data in single quotes without escaping anything inside, so "abc" becomes "'abc'".
        /// </summary>
        private string AddLeadingAndTrailingQuote(string Data)
        {
            string NewData;

            NewData = "\'" + Data + "\'"; 

            return NewData;
        }
        /// <summary>
        /// Builds the credential part of the command for the given authentication type string, as a
        /// chain of "field,value:" fragments. Types [1] and [4] take LEAP user name and password.
        /// Types [2] and [5] take a PSK passphrase or hex key. Types [3] and [6] take WPA user name
        /// and password. Any other value yields "". As side effects it stores the raw entered text
        /// in m_username, m_password, m_Passphrase or m_Passkey, and sets field 65 in the global
        /// printer object.
        /// </summary>
        private string BuildSecurityInfoCmdByNetAuthenType(string NetAuthenTypeStr)
        {
            #region Look if there is authentication information and append all into one string
            string AuthenticateCmdStr = "";

            if (NetAuthenTypeStr.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[1]) == 0
                || NetAuthenTypeStr.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[4]) == 0)
            {
                //User Name and Password
                BRIBERIO_LEAP_ParamUserControl param =
                this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_LEAP_Param;
                // A value is sent only when its check box is checked and its text box is
                // non-empty. A checked box with empty text adds nothing.
                if ((param.UserNameCheckBox.Checked)
                    && (param.UserNameTextBox.Text.Length > 0))
                {
                    //Command:
                    //45,<User Name String>:
                    string AddQuotedUserNameTextBoxText = BRIBERIO.MainForm.g_DPL_PrinterObject.AddEscapeCharsAndSingleQuotesToString(param.UserNameTextBox.Text);
                    AuthenticateCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_45;
                    // The user name goes through AddEscapeCharsAndSingleQuotesToString, while
                    // m_username below keeps the unescaped text.
                    AuthenticateCmdStr += "," + AddQuotedUserNameTextBoxText + ":";

                    // Save them for become menmber variables for creating Guide file
                    BRIBERIO.MainForm.g_DPL_PrinterObject.m_username = param.UserNameTextBox.Text;
                }
                // The control's check box property is named PassworkCheckBox, and the code uses
                // that name as it stands.
                if ((param.PassworkCheckBox.Checked) // Checked
                    && (param.PasswordTextBox.Text.Length > 0)) // With Password Text
                {
                    //Command:
                    //46,<Password String>:                    
                    string BuildPasswordStr//Add Escape and leading and trail SingleQuches
                        = BRIBERIO.MainForm.g_DPL_PrinterObject.AddEscapeCharsAndSingleQuotesToString(param.PasswordTextBox.Text);
                    AuthenticateCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_46;
                    AuthenticateCmdStr += "," + BuildPasswordStr + ":";

                    // Save them for become menmber variables for creating Guide file
                    BRIBERIO.MainForm.g_DPL_PrinterObject.m_password = param.PasswordTextBox.Text;
                }
            }
            else if (NetAuthenTypeStr.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[2]) == 0
                || NetAuthenTypeStr.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[5]) == 0)
            {   // WPA-PSK or WPA2-PSK Pass-phrase or PMK
                BRIBERIO_WPA_WPA2_PSK_ParamUserControl param =
                this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2_PSK_Param;

                // The passphrase check box and a non-empty text box are both required. Otherwise
                // this branch adds nothing and leaves field 65 unchanged.
                if ((param.PassPhraseCheckBox.Checked)
                    && (param.PassPhraseTextBox.Text.Length > 0))
                {
                    // Hex mode sends "65,1:" and then field 64 with the text unescaped and
                    // unquoted. Passphrase mode sends "65,0:" and then field 47 with the escaped,
                    // quoted text.
                    if (param.UseHexDecimalCheckBox.Checked)
                    {   // Use Hex Decimal String 
                        AuthenticateCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_65 + ",";
                        AuthenticateCmdStr += "1" + ":";

                        AuthenticateCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_64 + ",";
                        AuthenticateCmdStr += param.PassPhraseTextBox.Text + ":";

                        // Update File 65 to State 1
                        (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[DO_DPL_CommandTypes.STR_ForWIFI_65]
                            as CommandAttribute).Value = "1";
                        // The dictionary entry for 65 is updated above, so a later populateData
                        // shows this key in hex mode. For that, the dictionary must already hold
                        // an entry under STR_ForWIFI_65.
                        BRIBERIO.MainForm.g_DPL_PrinterObject.m_Passkey = param.PassPhraseTextBox.Text;
                    }
                    else
                    {   // Use Passphrase
                        string BuildPassphraseStr//Add Escape and leading and trail SingleQuches
                            = BRIBERIO.MainForm.g_DPL_PrinterObject.AddEscapeCharsAndSingleQuotesToString(param.PassPhraseTextBox.Text);

                        AuthenticateCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_65 + ",";
                        AuthenticateCmdStr += "0" + ":";

                        AuthenticateCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_47 + ",";
                        AuthenticateCmdStr += BuildPassphraseStr + ":";

                        // Update File 65 to State 0
                        (BRIBERIO.MainForm.g_DPL_PrinterObject.m_DPL_KcQQQ_ForWIFI_DO1_WIFI_Dictionary[DO_DPL_CommandTypes.STR_ForWIFI_65]
                            as CommandAttribute).Value = "0";
                        // Stores the unescaped passphrase, which populateData shows when field 65
                        // is in passphrase mode.
                        BRIBERIO.MainForm.g_DPL_PrinterObject.m_Passphrase = param.PassPhraseTextBox.Text;
                    }
                }
            }
            else if (NetAuthenTypeStr.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[3]) == 0
                || NetAuthenTypeStr.CompareTo(DO_DPL_CommandTypes.NetworkAuthenticationTypeStrs[6]) == 0)
            {
                // User Name and Password
                BRIBERIO_WPA_WPA2_ParamUserControl param =
                this.m_UserControl.m_WPA_WPA2_AuthenticateUserControl.m_WPA_WPA2Param;
                if ((param.UserNameCheckBox.Checked)
                    && (param.UserNameTextBox.Text.Length > 0))
                {
                    //Command:
                    //45,<User Name String>:
                    string BuildUserNameStr//Add Escape and leading and trail SingleQuches
                        = BRIBERIO.MainForm.g_DPL_PrinterObject.AddEscapeCharsAndSingleQuotesToString(param.UserNameTextBox.Text);
                    AuthenticateCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_45;
                    AuthenticateCmdStr += "," + BuildUserNameStr + ":";

                    // Save them for become menmber variables for creating Guide file
                    BRIBERIO.MainForm.g_DPL_PrinterObject.m_username = param.UserNameTextBox.Text;
                }
                if ((param.PassworkCheckBox.Checked) // Checked
                    && (param.PasswordTextBox.Text.Length > 0)) // With Password Text
                {
                    //Command:
                    //46,<Password String>:                    
                    string BuildPasswordStr//Add Escape and leading and trail SingleQuches
                        = BRIBERIO.MainForm.g_DPL_PrinterObject.AddEscapeCharsAndSingleQuotesToString(param.PasswordTextBox.Text);
                    AuthenticateCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_46;
                    AuthenticateCmdStr += "," + BuildPasswordStr + ":";

                    // Save them for become menmber variables for creating Guide file
                    BRIBERIO.MainForm.g_DPL_PrinterObject.m_password = param.PasswordTextBox.Text;
                }
            }
            else
            {
                // Includes type [0] and any unmatched or empty string: no credentials are added.
                AuthenticateCmdStr = "";
            }
            #endregion // End_Of_Look if there is authentication information and append all into one string

            return AuthenticateCmdStr; 
        }
        /// <summary>
        /// Builds the full command: STX plus "KcNE[WIFI[DO1[", then the general grid fragments,
        /// then the WPA/WPA2 or WEP part according to the checked button, then "]]];" and the
        /// terminator. If nothing was appended after the prefix, it returns "" instead, and the
        /// send handler treats that as nothing to send.
        /// </summary>
        public override string BuildConfigurationCmd()// Build ConfigreCmdStr
        {
            string ConfigureCmdStr = DO_DPL_CommandTypes.STX_STR
                + "KcNE[WIFI[DO1[";
            // The prefix length is the baseline for deciding later whether any setting was added.
            int PrefixCmdStrLength = ConfigureCmdStr.Length;

            #region Common Group For WIFI
            ConfigureCmdStr += BuildPartialNetworkConfigCmdFrDataGridView(this.m_UserControl.GeneralWIFIDataGridView);
            #endregion // End_Of_Common Group For WIFI

            #region Add specific group based on users select<>

            if (m_UserControl.WPA_WPA2_AuthenticationRadioButton.Checked)//Choose WAP
            {
                #region WPA Authentication Setting
                ConfigureCmdStr += BuildPartialNetworkConfigCmdFrDataGridView(this.m_UserControl.SpecificWPA_WPA2AuthenticationSettingDataGridView);

                #region Look if there is authentication information and append all into one string
                string NetAuthType = "";
                // Every row's Tag must hold a CommandAttribute. The row for field 42 supplies
                // NewValue, the user's chosen type rather than the stored one. If no such row
                // exists, NetAuthType stays empty and is passed on as is.
                foreach (DataGridViewRow Row in m_UserControl.SpecificWPA_WPA2AuthenticationSettingDataGridView.Rows)
                {
                    CommandAttribute attr = Row.Tag as CommandAttribute; // Get CommandAttribute pointer from Tag property

                    if (attr.ConfigureCmdStr.CompareTo(DO_DPL_CommandTypes.STR_ForWIFI_42) == 0)
                    {
                        NetAuthType = attr.NewValue;
                        break;
                    }
                }

                string AuthenticateCmdStr = BuildSecurityInfoCmdByNetAuthenType(NetAuthType);
                if (AuthenticateCmdStr.Length > 0)
                {
                    ConfigureCmdStr += AuthenticateCmdStr;
                }
                #endregion // End_Of_Look if there is authentication information and append all into one string
                #endregion // End_Of_WPA Authentication Setting
            }
            else if (m_UserControl.WEPAuthenticationRadioButton.Checked) //Choose WEP
            {
                #region WEP Authentication Setting
                // Records the length before the WEP part so that field 42 is appended only when
                // some WEP field or key was actually added.
                int PrePacketBufferLength = ConfigureCmdStr.Length;

                ConfigureCmdStr += BuildPartialNetworkConfigCmdFrDataGridView(this.m_UserControl.SpecificWEPAuthenticationSettingDataGridView);

                // WEP keys are appended exactly as typed, with no escaping or quoting. For
                // example, key 1 "ABCDE" adds "51,ABCDE:".
                if (this.m_UserControl.m_WEPUserControl.WEPKey1CheckBox.Checked)
                {   // WEP Key1
                    ConfigureCmdStr += "51";
                    ConfigureCmdStr += "," + this.m_UserControl.m_WEPUserControl.WEPKey1TextBox.Text + ":";
                }

                if (this.m_UserControl.m_WEPUserControl.WEPKey2CheckBox.Checked)
                {   // WEP Key2
                    ConfigureCmdStr += "52";
                    ConfigureCmdStr += "," + this.m_UserControl.m_WEPUserControl.WEPKey2TextBox.Text + ":";
                }
                if (this.m_UserControl.m_WEPUserControl.WEPKey3CheckBox.Checked)
                { // WEP Key3
                    ConfigureCmdStr += "53";
                    ConfigureCmdStr += "," + this.m_UserControl.m_WEPUserControl.WEPKey3TextBox.Text + ":";
                }
                if (this.m_UserControl.m_WEPUserControl.WEPKey4CheckBox.Checked)
                { // WEP Key4
                    ConfigureCmdStr += "54";
                    ConfigureCmdStr += "," + this.m_UserControl.m_WEPUserControl.WEPKey4TextBox.Text + ":";
                }
                // Any WEP content also sets field 42 to the first NetworkAuthenticationTypeValues
                // entry. For example, with only key 1 checked, the tail is "51,ABCDE:" followed by
                // STR_ForWIFI_42, ",", that value and ":".
                if (ConfigureCmdStr.Length > PrePacketBufferLength)
                {
                    ConfigureCmdStr += DO_DPL_CommandTypes.STR_ForWIFI_42;//Network Authentication Type
                    ConfigureCmdStr += ','
                        + DO_DPL_CommandTypes.NetworkAuthenticationTypeValues[0]
                        + ':';
                }
                #endregion // End_Of_WEP Authentication Setting
            }
            #endregion // End_Of_Add specific group based on users select<>

            #region term Command with CRC
            // Growth past the prefix means at least one setting fragment was added.
            if (ConfigureCmdStr.Length > PrefixCmdStrLength)// Means with real information
            {
                ConfigureCmdStr += "]]];"
                    + DO_DPL_CommandTypes.DLP_COMMAND_TERMINATOR;

                // Set only when a real command is built. The flag stays set for other code to
                // read.
                BRIBERIO.MainForm.g_bResetPrinterNotification = true; // Tell PrinterDriver.cs Not check
            }
            else
            {
                // An empty result makes the send handler report that no attribute was selected.
                ConfigureCmdStr = ""; // Clear Command
            }
            #endregion // End_Of_term Command with CRC

            return ConfigureCmdStr;
        }

        /// <summary>
        /// Masks the value after the first occurrence of Key, meaning the text between Key and the
        /// next ':', with the same number of '*'. For example, "45,'bob':46,'pw':" with key "45,"
        /// becomes "45,*****:46,'pw':". String.Replace swaps every occurrence of that value text in
        /// Data, not only the one after Key. If Key is absent, no ':' follows it or the value is
        /// empty, Data comes back unchanged.
        /// </summary>
        private string RemoveDataByKey(string Data, string Key)
        {
            string NewStr = Data;

            if (Data.Contains(Key)) // contains password string, need to prepare for parsing
            {
                int KeyStartIdx = Data.IndexOf(Key); // 45,
                int ValueEndIdx = Data.IndexOf(':', KeyStartIdx + Key.Length); // Found ':' or -1
                if (ValueEndIdx > KeyStartIdx + Key.Length) // An empty value has nothing to mask
                {
                    string KeyValueStr = Data.Substring(KeyStartIdx + Key.Length,
                        ValueEndIdx - (KeyStartIdx + Key.Length));
                    string ReplacedStr = new string('*', KeyValueStr.Length);

                    NewStr = Data.Replace(KeyValueStr, ReplacedStr);
                }
            }
            return NewStr;
        }
        /// <summary>
        /// Masks the values of credential fields 45, 46, 47 and 64 and WEP keys 51 to 54 for
        /// display, one key at a time. For example, "46,'pw':51,ABCDE:" becomes
        /// "46,****:51,*****:", because the quoted password is four characters. Each key masks only
        /// its first occurrence.
        /// </summary>
        private string RemoveSecurityCredentialInformation(string Data)
        {
            string NewStr = Data;
            NewStr = RemoveDataByKey(NewStr, DO_DPL_CommandTypes.STR_ForWIFI_45 + ",");
            NewStr = RemoveDataByKey(NewStr, DO_DPL_CommandTypes.STR_ForWIFI_46 + ",");
            NewStr = RemoveDataByKey(NewStr, DO_DPL_CommandTypes.STR_ForWIFI_47 + ",");
            NewStr = RemoveDataByKey(NewStr, DO_DPL_CommandTypes.STR_ForWIFI_64 + ",");
            NewStr = RemoveDataByKey(NewStr, "51,");
            NewStr = RemoveDataByKey(NewStr, "52,");
            NewStr = RemoveDataByKey(NewStr, "53,");
            NewStr = RemoveDataByKey(NewStr, "54,");
            return NewStr;
        }
        /// <summary>
        /// Runs on the worker thread. It builds the command from the node in e.Argument, opens a
        /// channel, reports a masked copy of the command, sends the unmasked command, waits for the
        /// reply and parses it into the global printer object. Progress messages carry
        /// BRIBERIOUserState objects. Only DO_StatusException is caught here; other exceptions
        /// leave the handler and BackgroundWorker reports them as the completion error. The finally
        /// block closes any channel that was created.
        /// </summary>
        public override void BackGroundWorkderForSendEventHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker workerThread = sender as BackgroundWorker;
            // e.Argument must be a BRIBERIOGenericConfigurePrinterTreeNode. The command is built from
            // that node, not from this instance.
            BRIBERIOGenericConfigurePrinterTreeNode NetConfigureTreeNode = e.Argument as BRIBERIOGenericConfigurePrinterTreeNode;
            string SendingBuffer = "";
            DO_DPL PrinterObject = null;
            string ReceiveResultStr = "";
            string SendingMsg = "";
            int progressPercentage = 0;

            try
            {
                //Build string
                SendingBuffer = NetConfigureTreeNode.BuildConfigurationCmd();

                // BuildConfigurationCmd returns either "" or a framed command, so the length test
                // separates nothing-to-send from a real command.
                if (SendingBuffer.Length > 3)
                {
                    // Display Sending Command to Message Box
                    PrinterObject = BRIBERIO.MainForm.CreateCommunicationChannelObject(ref SendingMsg, false);
                    // CreateCommunicationChannelObject fills SendingMsg by reference, and that
                    // message is reported before the channel is opened.
                    workerThread.ReportProgress(
                        progressPercentage, 
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SendingMsg)));


                    // Open connection
                    SendingMsg = BRIBERIO.GetTextFromResource ("BRIBERIO_OPEN_COMMUNICATION_CHANNEL");
                    workerThread.ReportProgress(
                        progressPercentage,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SendingMsg)));
                    // A failed open throws DO_StatusException. It is reported by the catch below,
                    // and finally still closes the channel object.
                    if (!((DO_Commands)PrinterObject).OpenCommChannel()) // Open Communication Channel
                        throw new DO_StatusException(BRIBERIO.GetTextFromResource ("BRIBERIO_OPEN_COMMUNICATION_CHANNEL_FAILED"));

                    // Send Command 
                    SendingMsg = String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_SEND_CONFIGURE_VALUE_TO_PRINTER"), SendingBuffer);
                    // Only the displayed message is masked. SendingBuffer is still sent with the
                    // credentials in full.
                    SendingMsg = RemoveSecurityCredentialInformation(SendingMsg); // Do not show security crenential information such as password
                    workerThread.ReportProgress(
                        progressPercentage,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SendingMsg)));
                    ((DO_Commands)PrinterObject).SendCmdViaCurrentConnection(SendingBuffer);

                    //---------------------------------------------------------------
                    // Here is code for Waiting for ReceiverResut
                    //---------------------------------------------------------------

                    ReceiveResultStr =
                        BRIBERIOBackgroundWorkerHelper.WaitForConfigurationQueryResultFromSelectedTreeNode(NetConfigureTreeNode, workerThread, e, progressPercentage, PrinterObject);

                    workerThread.ReportProgress(
                        progressPercentage,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(ReceiveResultStr)));

                    // The reply updates only the current values in the global printer object,
                    // which later populateData calls then show.
                    BRIBERIO.MainForm.g_DPL_PrinterObject.ParseCmdTableDO1SubGroupForCurrentValueOnly(ReceiveResultStr); 

                    SendingMsg = BRIBERIO.GetTextFromResource ("BRIBERIO_CONFIGURE_UPDATE_VALUE_DONE");
                    // 100 percent is reported only on this success path. Errors and the
                    // nothing-to-send case keep 0.
                    workerThread.ReportProgress(100, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(SendingMsg)));
                }
                else
                {
                    SendingMsg = BRIBERIO.GetTextFromResource ("BRIBERIO_CONFIGURE_NO_SELECTED_ATTRIBUTE");
                    workerThread.ReportProgress(
                        progressPercentage,
                        new BRIBERIOUserState(BRIBERIO.MainForm.FormatReceivingStatusMsg(SendingMsg)));
                }
                // A return inside try still runs the finally block, so any open channel is closed.
                return; // Show Result in SendingEventHandler
            }
            // Send error msg while getting error frm Read/Write Buffer
            catch (DO_StatusException DOStatusException)
            {
                SendingMsg = DOStatusException.StatusStr;
                workerThread.ReportProgress(
                    progressPercentage,
                    new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(SendingMsg)));
                // The error text comes from the exception's StatusStr and is formatted as an error
                // status.
                return;
            }
            finally
            {
                // PrinterObject stays null when nothing was sent or when creating it failed, so
                // there is nothing to close in those cases.
                if (PrinterObject != null)
                {
                    ((DO_Commands)PrinterObject).CloseCommChannel();
                }
            }
        }
    }
}
