/*
 * Turns a semicolon-separated query reply into a portable printer model name. Each segment is
 * split on ':', and the value of the first segment keyed "T" is used as an index into a fixed name
 * table. A reply with no "T" segment returns an empty string.
 */
using System;
using ValleVo;

namespace ValleVo
{
    public class DO_EZ : DO_Commands
    {
        public DO_EZ(DO_Communication CommObj)
            : base(CommObj)
        {

        }

        #region implement virtual function
        public override string GetModelStringForPrinter(string QueryRespStr)
        {
            bool bExit = false;
            string rStr = "";
            // Index 0 is "None", and the highest valid index is 7. An index of 8 or more gives the
            // unknown-type text instead.
            string[] strArray = new string[] { "None", "MF2", "LP3", "MF4", "OC2", "OC3", "OC4", "4\" PrintPad" };
            foreach (string s in QueryRespStr.Split(';'))
            {
                string[] StringArray = s.Split(':');
                string token = StringArray[0];
                switch (token)
                {
                    case "T":
                        int Type = Convert.ToInt32(StringArray[1]);
                        if (Type >= strArray.Length)
                        {
                            rStr = "Unknown Portable Printer Type";
                        }
                        else
                        {
                            // Example: for the reply "V:3;T:2;X:1", the "T" key is found in the
                            // second segment and index 2 gives "LP3". The loop then stops, so the
                            // third segment is never read.
                            rStr = strArray[Type];
                        }
                        bExit = true;
                        break;
                    default:
                        break;
                }

                if (bExit)
                {
                    break;
                }
            }
            return rStr;
        }
        #endregion  implement virtual function
    }
}
