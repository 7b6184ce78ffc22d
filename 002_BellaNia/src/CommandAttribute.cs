/*
 * Holds one device setting: its query and configure command strings, the value last known (Value)
 * and the edited one (NewValue), flags for include, read-only, write-only, display and hidden, and
 * an optional list of choices. For enumerated settings, a dictionary links each raw value to its
 * choice text. SetKeyValueMap or AddKeyvalueMapToChoices fill it, and the two lookup methods read
 * it in either direction. The constructors differ only in which fields they set; any skipped field
 * keeps its type default, so Value stays null in every constructor except the parameterless one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BellaNia
{
    public class CommandAttribute
    {
        /// <summary>
        /// DPL_DT_STRING is 0 and the rest follow as 1, 2 and 3. The constructors taking a Values
        /// array always pick DPL_DT_ENUM.
        /// </summary>
        public enum DPL_DATA_TYPE
        {
            DPL_DT_STRING = 0,
            DPL_DT_INT,
            DPL_DT_BYTES_ARRAY,
            DPL_DT_ENUM
        };

        private string configureCmdStr;
        private string queryCmdStr;
        private string CommentStr;
        /// <summary>
        /// Maps a raw setting value to its choice text. SetKeyValueMap takes the dictionary's keys
        /// from its Values array and the entries from Keys.
        /// </summary>
        private Dictionary<string, string> keyValueMap;
        private string name;
        /// <summary>
        /// The grid handler sets the include flag exactly when value and newValue differ.
        /// </summary>
        private string value;
        private string newValue;
        /// <summary>
        /// Follows the grid's Include column and is set by Select All, checkbox clicks and combo
        /// edits.
        /// </summary>
        bool binclude;
        bool bReadOnly;
        bool bDisplay;
        bool bHidden;
        public DPL_DATA_TYPE DataType;
        private bool ResetRequired;
        private string order;
        private string[] choices;
        private ComboBoxStyle cbStyle;
        private string AvailableSize;
        private List<string> FileList;

        // ==================
        //| Public Properties |
        //  ==================
        public string ConfigureCmdStr
        {
            get { return configureCmdStr; }
            set { configureCmdStr = value; }
        }

        public string QueryCmdStr
        {
            get { return queryCmdStr; }
            set { queryCmdStr = value; }
        }

        public string Comment
        {
            get { return CommentStr; }
            set { CommentStr = value; }
        }

        public Dictionary<string, string> KeyValueMap
        {
            get { return keyValueMap; }
            set { keyValueMap = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Value
        {
            get { return value; }
            set{ this.value = value; }
        }

        public string NewValue
        {
            get { return newValue; }
            set { newValue = value; }
        }

        public bool Binclude
        {
            get { return binclude; }
            set { binclude = value; }
        }

        public bool BReadOnly
        {
            get { return bReadOnly; }
            set { bReadOnly = value; }
        }

        public bool bWriteOnly { get; set; }

        public bool BDisplay
        {
            get { return bDisplay; }
            set { bDisplay = value; }
        }

        public bool IsHidden
        {
            get { return bHidden; }
            set { bHidden = value; }
        }

        public bool IsResetRequired
        {
            get { return ResetRequired; }
            set { ResetRequired = value; }
        }

        public string OrderStr
        {
            get { return order; }
            set { order = value; }
        }

        public string[] Choices
        {
            get { return choices; }
            set { choices = value; }
        }

        public ComboBoxStyle CbStyle
        {
            get { return cbStyle;}
            set { cbStyle = value;}
        }

        public string AvailSize
        {
            get { return AvailableSize; }
            set { AvailableSize = value; }
        }

        public List<string> fileList
        {
            get { return FileList; }
            set { FileList = value; }
        }

        // ==============================
        //| CommandAttribute Constructors |
        // ==============================

        public CommandAttribute()
        {
            // Name, Value, Comment and OrderStr start empty, while the command strings, NewValue,
            // AvailSize, the file list and the map stay null. The combo style defaults to
            // DropDown.
            Name = "";
            this.choices = null;
            this.cbStyle = ComboBoxStyle.DropDown;
            this.bReadOnly = false;
            this.Value = "";
            this.Binclude = false;
            this.BDisplay = true;
            this.IsHidden = false;
            this.Comment = "";
            this.DataType = DPL_DATA_TYPE.DPL_DT_STRING;
            this.OrderStr = "";
            this.IsResetRequired = false;
            this.bWriteOnly = false;
        }

        public CommandAttribute(string QueryCmdStr, string ModuleName, string AvailSize, List<string> FList, string Comment)
        {
            // Used for a module entry, which is always read-only and excluded and has no configure
            // command. FList is copied into a new list, so later changes to the caller's list do
            // not show here, and a null FList leaves the file list null.
            this.QueryCmdStr = QueryCmdStr;
            this.Name = ModuleName;
            this.AvailSize = AvailSize;
            if (FList != null)
            {
                this.FileList = new List<string>(FList.Count);
                this.FileList.AddRange(FList);
            }
            else
                this.FileList = null;
            this.binclude = false;
            this.BDisplay = true;
            this.bReadOnly = true;
            this.Comment = Comment;
            this.DataType = DPL_DATA_TYPE.DPL_DT_STRING;
        }

        public CommandAttribute(string QueryCmdStr,
                                string ConfigureCmdStr,
                                string Name,
                                string []Choices,
                                ComboBoxStyle CBStyle,
                                bool bReadOnly,
                                bool bDisplay,
                                DPL_DATA_TYPE Type)
        {
            // IsHidden, bWriteOnly, Binclude and IsResetRequired stay false, and KeyValueMap stays
            // null.
            this.Name = Name;
            this.choices = Choices;
            this.cbStyle = CBStyle;
            this.bReadOnly = bReadOnly;
            this.QueryCmdStr = QueryCmdStr;
            this.ConfigureCmdStr = ConfigureCmdStr;
            this.BDisplay = bDisplay;
            this.DataType = Type;
        }
        public CommandAttribute(string QueryCmdStr,
                                string ConfigureCmdStr,
                                string Name,
                                string[] Choices,
                                ComboBoxStyle CBStyle,
                                bool bReadOnly,
                                bool bDisplay,
                                bool bHidden,
                                bool bWriteOnly,
                                DPL_DATA_TYPE Type)
        {
            // Adds hidden and write-only flags to the eight-argument form.
            this.Name = Name;
            this.choices = Choices;
            this.cbStyle = CBStyle;
            this.bReadOnly = bReadOnly;
            this.QueryCmdStr = QueryCmdStr;
            this.ConfigureCmdStr = ConfigureCmdStr;
            this.BDisplay = bDisplay;
            this.IsHidden = bHidden;
            this.DataType = Type;
            this.bWriteOnly= bWriteOnly;
        }

        public CommandAttribute(string QueryCmdStr,
                                string ConfigureCmdStr,
                                string Name,
                                string[] Choices,
                                ComboBoxStyle CBStyle,
                                bool bReadOnly,
                                bool bDisplay,
                                bool bHidden,
                                DPL_DATA_TYPE Type)
        {
            // Like the form above, but without the write-only flag, which stays false.
            this.Name = Name;
            this.choices = Choices;
            this.cbStyle = CBStyle;
            this.bReadOnly = bReadOnly;
            this.QueryCmdStr = QueryCmdStr;
            this.ConfigureCmdStr = ConfigureCmdStr;
            this.BDisplay = bDisplay;
            this.IsHidden = bHidden;
            this.DataType = Type;
        }

        public CommandAttribute(string QueryCmdStr,
                                string ConfigureCmdStr,
                                string Name,
                                string[] Choices,
                                ComboBoxStyle CBStyle,
                                bool bReadOnly,
                                bool bDisplay,
                                bool bHidden,
                                string Order,
                                DPL_DATA_TYPE Type)
        {
            // Also stores an order string in OrderStr.
            this.Name = Name;
            this.choices = Choices;
            this.cbStyle = CBStyle;
            this.bReadOnly = bReadOnly;
            this.QueryCmdStr = QueryCmdStr;
            this.ConfigureCmdStr = ConfigureCmdStr;
            this.BDisplay = bDisplay;
            this.IsHidden = bHidden;
            this.DataType = Type;
            this.OrderStr = Order;
        }

        public CommandAttribute(string QueryCmdStr,
                                string ConfigureCmdStr,
                                string Name,
                                string[] Choices,
                                ComboBoxStyle CBStyle,
                                bool bReadOnly,
                                bool bDisplay,
                                string[] Values)
        {
            // DataType is always DPL_DT_ENUM here, and SetKeyValueMap pairs Choices with Values,
            // assigning Choices the same array again.
            this.Name = Name;
            this.choices = Choices;
            this.cbStyle = CBStyle;
            this.bReadOnly = bReadOnly;
            this.QueryCmdStr = QueryCmdStr;
            this.ConfigureCmdStr = ConfigureCmdStr;
            this.BDisplay = bDisplay;
            this.DataType = DPL_DATA_TYPE.DPL_DT_ENUM;
            SetKeyValueMap(Choices, Values);
        }

        public CommandAttribute(string QueryCmdStr,
                                string ConfigureCmdStr,
                                string Name,
                                string[] Choices,
                                ComboBoxStyle CBStyle,
                                bool bReadOnly,
                                bool bDisplay,
                                string[] Values,
                                bool bResetRequired)
        {
            this.Name = Name;
            this.choices = Choices;
            this.cbStyle = CBStyle;
            this.bReadOnly = bReadOnly;
            this.QueryCmdStr = QueryCmdStr;
            this.ConfigureCmdStr = ConfigureCmdStr;
            this.BDisplay = bDisplay;
            this.DataType = DPL_DATA_TYPE.DPL_DT_ENUM;
            // Same as the form above, but also marks the setting as needing a reset.
            this.IsResetRequired = bResetRequired;
            SetKeyValueMap(Choices, Values);
        }

        // ========================
        //| CommandAttribute Private/Public Methods |
        // ========================
        public void AddKeyvalueMapToChoices(string key, string value)
        {
            // Creates the map on first use and adds a pair only if its key is new, so the first
            // value given for a key wins. Choices is not touched.
            if (KeyValueMap == null)
            {
                KeyValueMap = new Dictionary<string, string>();
            }
            if (!KeyValueMap.ContainsKey(key))
            {
                KeyValueMap[key] = value;
            }
        }

        /// <summary>
        /// Replaces Choices with Keys and rebuilds the map, pairing entries by index up to the
        /// shorter array and stopping at the first null value. A value seen twice keeps the later
        /// key. Example: Keys {"Off","On","Auto"} and Values {"0","1"} give minLen 2 and the map
        /// {"0":"Off","1":"On"}. A null array throws when its Length is read.
        /// </summary>
        public void SetKeyValueMap(string[] Keys, string[] Values)
        {
            Choices = Keys;
            int minLen = Keys.Length < Values.Length ? Keys.Length : Values.Length;
            if (KeyValueMap == null)
            {
                KeyValueMap = new Dictionary<string, string>();
            }
            else
            {
                KeyValueMap.Clear();
            }
            for (int idx = 0; idx < minLen; idx++)
            {
                if (Values[idx] == null)
                    break;
                KeyValueMap[Values[idx]] = Keys[idx];
            }
        }

        /// <summary>
        /// Looks the argument up among the map's keys, which are the raw values, and returns the
        /// matching choice text. It returns the argument itself when there is no map or no match.
        /// With the map above, "1" gives "On" and "7" gives "7".
        /// </summary>
        public string GetValueByKeyFrChoices(string Key)
        {
            string ret = Key;
            if (KeyValueMap != null && KeyValueMap.ContainsKey(Key))
            {
                ret = KeyValueMap[Key];
            }
            return ret;
        }

        /// <summary>
        /// Reverse lookup: returns the key whose entry equals the argument, or the argument itself.
        /// With the map above, "On" gives "1". ContainsValue rules out a miss before the loop runs.
        /// If several keys share the text, the first one in the dictionary's enumeration wins.
        /// </summary>
        public string GetKeyByValueFrChoices(string Value)
        {
            string ret = Value;
            if (KeyValueMap != null && KeyValueMap.ContainsValue(Value))
            {
                foreach (string key in KeyValueMap.Keys)
                {
                    if (KeyValueMap[key].CompareTo(Value) == 0)
                    {
                        ret = key;
                        break;
                    }
                }
            }
            return ret;
        }
    }
}
