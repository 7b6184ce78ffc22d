/*
 * Builds two lookup tables that describe the printer's numbered network and Bluetooth settings,
 * one CommandAttribute per parameter, all under the same KcQQQ command. Each method creates an
 * entry and stores it under the same number string it passed as the second constructor argument,
 * so the key and the entry's own parameter number stay in step. An entry carries either a fixed
 * list of choices with matching values, shown as a DropDownList, or no list and a data type for
 * free entry in a DropDown. Both methods use Dictionary.Add, so running one twice on the same
 * filled dictionary throws an ArgumentException on the first repeated key.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;

using ValleVo;

namespace BellaNia
{
    public partial class BRIBERIO_DPL_PrinterObject : BRIBERIOPrinterBaseObject
    {
        ///
        /// General
        private void initNetworkGeneralDictionary()
        {
            // CMD is reused as a scratch variable, but each assignment builds a new object, so no
            // two dictionary entries share an instance.
            CommandAttribute CMD = null;

                // Choice-list entries pass the display strings and their values as two separate
                // arrays from DO_DPL_CommandTypes; the key "1" given to Add must match the "1"
                // given here.
                CMD = new CommandAttribute("KcQQQ", "1", " Primary Interface", DO_DPL_CommandTypes.PrimaryInterfaceStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.PrimaryInterfaceValues);


            // Keys are strings, not ints, so a lookup must use the same text form, such as "10"
            // and not "010".
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("1", CMD);

            // Write-only secrets use a longer overload with two extra boolean flags after the
            // usual pair; keys 32, 42 and 45 follow the same pattern.
            CMD = new CommandAttribute("KcQQQ", "2", "Password for Admin User for Web and TELNET session (WRITE-ONLY)", null,
                    ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("2", CMD);


			// Keys 3 to 9 are on/off switches that all share the OneOrZero label and value arrays,
			// so editing those arrays changes every one of these entries at once.
			CMD = new CommandAttribute("KcQQQ", "3", "SNMP Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("3", CMD);


			CMD = new CommandAttribute("KcQQQ", "4", "Telnet Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("4", CMD);


			CMD = new CommandAttribute("KcQQQ", "5", "FTP Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("5", CMD);


			CMD = new CommandAttribute("KcQQQ", "6", "HTTP Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("6", CMD);


			CMD = new CommandAttribute("KcQQQ", "7", "LPD Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("7", CMD);


			CMD = new CommandAttribute("KcQQQ", "8", "TCP/NetBIOS Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("8", CMD);


			CMD = new CommandAttribute("KcQQQ", "9", "Netcenter Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("9", CMD);


            // Free-entry numeric fields pass null for the choice list and DPL_DT_INT as the type;
            // the 0-100 range in the label is not checked by anything in this method.
            CMD = new CommandAttribute("KcQQQ", "10", "Gratuitous ARP Period ( in minute; 0-100 where 0 = Disabled)", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("10", CMD);

            // Same free-entry integer form as key 10; no port range is given or enforced here.
            CMD = new CommandAttribute("KcQQQ", "11", "Printer TCP Port", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("11", CMD);

            CMD = new CommandAttribute("KcQQQ", "12", "Default MTU for Print Services", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("12", CMD);


            // Server addresses are typed as plain strings, so nothing in this table checks the
            // dotted IP format.
            CMD = new CommandAttribute("KcQQQ", "13", "Static Primay WINS Server IP Address", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("13", CMD);

            CMD = new CommandAttribute("KcQQQ", "14", "Static Secondary WINS Server IP Address", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("14", CMD);

            CMD = new CommandAttribute("KcQQQ", "15", "Static Primay DNS Server IP Address", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("15", CMD);

            CMD = new CommandAttribute("KcQQQ", "16", "Static Secondary DNS Server IP Address", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("16", CMD);

            CMD = new CommandAttribute("KcQQQ", "17", "SNMP TRAP IP Address", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("17", CMD);


            CMD = new CommandAttribute("KcQQQ", "18", "SNMP Server IP Address", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("18", CMD);


            CMD = new CommandAttribute("KcQQQ", "19", "NetBIOS Name", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("19", CMD);


            CMD = new CommandAttribute("KcQQQ", "20", "Domain Name (Not use)", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("20", CMD);

            CMD = new CommandAttribute("KcQQQ", "21", "Email Address (Not use)", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("21", CMD);

            
			// Numbering jumps from 21 to 24, and later to 29 and 40, so a lookup for an absent
			// number such as 22 finds no entry in this dictionary.
			CMD = new CommandAttribute("KcQQQ", "24", "WIFI Type", DO_DPL_CommandTypes.WIFITypeStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.WIFITypeValues);
			// IsHidden is set after construction but before Add, so the entry is still stored in
			// the table, only marked hidden.
			CMD.IsHidden = true;
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("24", CMD);



			// Keys 29 to 33 form the SFTP group, and keys 40 to 43 repeat the same enable, port,
			// username, password and directory layout for FTP.
			CMD = new CommandAttribute("KcQQQ", "29", "SFTP Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, true, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("29", CMD);


            // The port and username use true in the seventh position, as the on/off switches do,
            // while the directory entries at 33 and 43 use false.
            CMD = new CommandAttribute("KcQQQ", "30", "SFTP Server Port", null,
                    ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("30", CMD);

            CMD = new CommandAttribute("KcQQQ", "31", "SFTP Server Username", null,
                    ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("31", CMD);

            CMD = new CommandAttribute("KcQQQ", "32", "SFTP Server Password (WRITE-ONLY)", null,
                    ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("32", CMD);

            CMD = new CommandAttribute("KcQQQ", "33", "SFTP Server Directory (ex: /user/G )", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("33", CMD);



            CMD = new CommandAttribute("KcQQQ", "40", "FTP Server Port", null,
                    ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("40", CMD);

            CMD = new CommandAttribute("KcQQQ", "41", "FTP Server Username", null,
                    ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("41", CMD);

            CMD = new CommandAttribute("KcQQQ", "42", "FTP Server Password (WRITE-ONLY)", null,
                    ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("42", CMD);

            CMD = new CommandAttribute("KcQQQ", "43", "FTP Server Directory (ex: /user/G )", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("43", CMD);

            // The label repeats that of key 17, but because the key differs both entries live side
            // by side in the dictionary.
            CMD = new CommandAttribute("KcQQQ", "44", "SNMP TRAP IP Address", null,
                    ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("44", CMD);


            CMD = new CommandAttribute("KcQQQ", "45", "Password for Regular User for Web and TELNET session (WRITE-ONLY)", null,
                    ComboBoxStyle.DropDown, false, true, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
            m_DPL_KcQQQ_ForNetwork_General_Dictionary.Add("45", CMD);
            

        }  ///End: initNetworkGeneralDictionary
        
        
        ///
        /// Bluetooth
        ///
        private void initBluetoothDictionary()
		{
			// Bluetooth entries go into their own dictionary, so keys 1 to 17 here can reuse
			// numbers from the network table without clashing.
			CommandAttribute CMD = null;

			CMD = new CommandAttribute("KcQQQ", "1", "Bluetooth Device Name (32 chars Max.)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("1", CMD);


			// Entries labelled READ-ONLY, here and at key 11, pass true as the sixth argument, as
			// does the full address at key 13.
			CMD = new CommandAttribute("KcQQQ", "2", "Bluetooth Service Name (READ-ONLY)", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("2", CMD);


			CMD = new CommandAttribute("KcQQQ", "3", "Discoverable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("3", CMD);


			CMD = new CommandAttribute("KcQQQ", "4", "Connectable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("4", CMD);


			CMD = new CommandAttribute("KcQQQ", "5", "Bondable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("5", CMD);


			// Authentication uses its own label and value arrays instead of the shared on/off
			// pair.
			CMD = new CommandAttribute("KcQQQ", "6", "Authentication Required", DO_DPL_CommandTypes.BluetoothAuthenticationStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.BluetoothAuthenticationValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("6", CMD);

			CMD = new CommandAttribute("KcQQQ", "7", "Encryption", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("7", CMD);

			// The passkey uses the short overload with true in the seventh position, not the
			// longer form used by the network passwords.
			CMD = new CommandAttribute("KcQQQ", "8", "PassKey (16 chars Max. WRITE ONLY)", null, ComboBoxStyle.DropDown, false, true, CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("8", CMD);

			// Inactive Disconnect Time (range: 30-300 seconds; 0: Ignore Inactive Disconnect Timeout)
			string[] DPL_BLUETOOTH_INACTIVE_DISCONECT_VALUES = new string[272];
			// Index 0 holds "0", the value that turns the timeout off, so it sits at the top of
			// the list ahead of the 30-300 range.
			DPL_BLUETOOTH_INACTIVE_DISCONECT_VALUES[0] = "0";
			// The array has 272 slots: one for "0" plus 271 values for 30 through 300 inclusive.
			for (int count = 1; count < 272; count++)
			{
				// Shifting the index by 29 maps it onto the range: index 1 gives "30", index 2
				// gives "31" and index 271 gives "300", so the range stays gap-free with no entry
				// for 1 to 29.
				DPL_BLUETOOTH_INACTIVE_DISCONECT_VALUES[count] = (count + 29).ToString();
			}

			// This choice list pairs the generated strings with DPL_DT_INT instead of a separate
			// value array, which is why the array holds plain numbers as text.
			CMD = new CommandAttribute("KcQQQ", "9", "Inactive Disconnect Time (range: 30-300 seconds; 0: Ignore Inactive Disconnect Timeout)", DPL_BLUETOOTH_INACTIVE_DISCONECT_VALUES, ComboBoxStyle.DropDownList, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("9", CMD);



			// Unlike key 9, no list is built for the 0-65535 range, since a dropdown of that size
			// would be impractical; the value is typed freely as an integer.
			CMD = new CommandAttribute("KcQQQ", "10", "Power Down Time (0-65535 seconds)", null, ComboBoxStyle.DropDown, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("10", CMD);

			// The device address uses DPL_DT_BYTES_ARRAY instead of a string, so its value is
			// handled as raw bytes rather than text.
			CMD = new CommandAttribute("KcQQQ", "11", "Bluetooth Device Address (READ-ONLY)", null, ComboBoxStyle.DropDown, true, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("11", CMD);

			// This switch uses the Enabled/Disabled label and value arrays instead of the
			// OneOrZero pair used by the other Bluetooth switches.
			CMD = new CommandAttribute("KcQQQ", "12", " Bluetooth", DO_DPL_CommandTypes.OneZeroEnableDisabledStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneZeroEnabledDisabledValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("12", CMD);


			// Key 13 uses an overload with one extra false flag compared with key 11, although
			// both hold the device address as a byte array.
			CMD = new CommandAttribute("KcQQQ", "13", "Bluetooth Device Address (FULL)", null, ComboBoxStyle.DropDown, true, false, false, CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("13", CMD);


			CMD = new CommandAttribute("KcQQQ", "14", "Simple Secure Pairing Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("14", CMD);


			CMD = new CommandAttribute("KcQQQ", "15", "MFi Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("15", CMD);

			// Key 16 is skipped, so the table ends at 17 after 15, and a lookup for "16" finds
			// nothing.
			CMD = new CommandAttribute("KcQQQ", "17", "Low Energy Enable", DO_DPL_CommandTypes.OneOrZeroStrs, ComboBoxStyle.DropDownList, false, false, DO_DPL_CommandTypes.OneOrZeroValues);
			m_DPL_KcQQQ_ForBluetooth_Dictionary.Add("17", CMD);
		} ///End initBluetoothDictionary    

	}
}
