/*
 * Records one font to be sent to a printer: its file, type, ID, target module, label and size,
 * plus a sent flag that starts false. The constructor also finds the printer-side type value by
 * looking the type name up in the parallel FontTypeStrs and FontTypeValues arrays.
 */
using System;

using ValleVo;

namespace BellaNia
{
    public class BRIBERIOFontContext
    {
        string FileNameStr;
        string FontTypeStr;
        string FontTypeVal;
        string DestinatorModuleStr;
        string FontLabelStr;
        string FontIDStr;
        string FontSizeStr;
        bool bsent;

        public string FileName
        {
            get { return FileNameStr; }
            set { FileNameStr = value; }
        }

        public string FontType
        {
            get { return FontTypeStr; }
            set { FontTypeStr = value; }
        }

        public string FontTypeValue
        {
            get { return FontTypeVal; }
            set { FontTypeVal = value; }
        }
        
        public string DestinatorModule
        {
            get { return DestinatorModuleStr; }
            set { DestinatorModuleStr = value; }
        }

        public string FontLabel
        {
            get { return FontLabelStr; }
            set { FontLabelStr = value; }
        }

        public string FontID
        {
            get { return FontIDStr; }
            set { FontIDStr = value; }
        }

        public string FontSize
        {
            get { return FontSizeStr; }
            set { FontSizeStr = value; }
        }

        public bool bSent
        {
            get { return bsent; }
            set { bsent = value; }
        }

        private void init()
        {
            bSent = false;
        }

        public BRIBERIOFontContext(string FileName, string Type, string FontID, string DestinatorModule, string Label, string FontSize)
        {
            init();
            this.FileName = FileName;
            this.FontType = Type;
            this.DestinatorModule = DestinatorModule;
            this.FontLabel = Label;
            this.FontID = FontID;
            this.FontSize = FontSize;

            // Linear search over the name array, taking the entry at the same index of
            // FontTypeValues, so the two arrays must stay aligned. The first match wins. When
            // nothing matches, including when Type is null, FontTypeValue stays null.
            int StrSize = DO_DPL_CommandTypes.FontTypeStrs.Length;
            
            for (int index = 0; index < StrSize; index++)
            {
                // CompareTo returns 0 only for equal text and is case-sensitive, so "arial" would
                // not match "Arial".
                if (DO_DPL_CommandTypes.FontTypeStrs[index].CompareTo(this.FontType) == 0)
                {
                    this.FontTypeVal = DO_DPL_CommandTypes.FontTypeValues[index];
                    break;
                }
            }
        
        }

    }
}
