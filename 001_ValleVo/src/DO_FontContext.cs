/*
 * Describes one font file to be sent, holding its type, ID, destination module, label and size as
 * strings plus a sent flag. The constructor clears the flag, stores its arguments, then finds the
 * type name in DO_DPL_CommandTypes.FontTypeStrs and takes the entry at the same index of
 * FontTypeValues. The two arrays must therefore line up position by position.
 */
namespace ValleVo
{
    public class DO_FontContext
    {
        string FileNameStr;
        string FontTypeStr;
        /// <summary>
        /// Set by the constructor's lookup or by the FontTypeValue setter; it stays null when the
        /// type name matches nothing.
        /// </summary>
        string FontTypeVal;
        string DestinatorModuleStr;
        string FontLabelStr;
        string FontIDStr;
        string FontSizeStr;
        bool bsent;

        public string FileName
        {
            set
            {
                FileNameStr = value;
            }
            get
            {
                return FileNameStr;
            }
        }

        public string FontType
        {
            set
            {
                FontTypeStr = value;
            }
            get
            {
                return FontTypeStr;
            }
        }

        public string FontTypeValue
        {
            set
            {
                FontTypeVal = value;
            }
            get
            {
                return FontTypeVal;
            }
        }

        public string DestinatorModule
        {
            set
            {
                DestinatorModuleStr = value;
            }
            get
            {
                return DestinatorModuleStr;
            }
        }

        public string FontLabel
        {
            set
            {
                FontLabelStr = value;
            }
            get
            {
                return FontLabelStr;
            }
        }

        public string FontID
        {
            set
            {
                FontIDStr = value;
            }
            get
            {
                return FontIDStr;
            }
        }

        public string FontSize
        {
            set
            {
                FontSizeStr = value;
            }
            get
            {
                return FontSizeStr;
            }
        }

        public bool bSent
        {
            set
            {
                bsent = value;
            }
            get
            {
                return bsent;
            }
        }

        void init()
        {
            // Only the flag is reset here; the constructor sets the other fields afterwards.
            bSent = false;
        }

        public DO_FontContext(string FileName, string Type, string FontID, string DestinatorModule, string Label, string FontSize)
        {
            init();

            this.FileName = FileName;
            this.FontType = Type;
            this.DestinatorModule = DestinatorModule;
            this.FontLabel = Label;
            this.FontID = FontID;
            this.FontSize = FontSize;

            // string.CompareTo uses current-culture comparison, and the first match wins. A null
            // Type compares unequal to every non-null entry, so it leaves FontTypeValue null
            // rather than throwing.
            for (int i = 0; i < DO_DPL_CommandTypes.FontTypeStrs.Length; i++)
            {
                if (DO_DPL_CommandTypes.FontTypeStrs[i].CompareTo(FontType) == 0)
                {
                    FontTypeVal = DO_DPL_CommandTypes.FontTypeValues[i];
                    break;
                }
            }
        }
    }
}
