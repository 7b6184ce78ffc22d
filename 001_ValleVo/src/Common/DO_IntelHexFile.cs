using System;
using System.Linq;
using System.IO;
using System.Text;

namespace ValleVo.Common
{
    /// <summary>
    /// Converts an Intel Hex file to an array of bytes.
    /// </summary>
    public class DO_IntelHexFile
    {
        // Convert Hexadecimal string to a byte array
        private static byte[] HexStringToByteArray(string hex)
        {
            // The string is read in pairs at even offsets. "0AFF" gives {0x0A, 0xFF}. An
            // odd-length string throws on the last pair.
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
        }

        //Convert a digital string to a byte array
        private static byte[] StringToByteArray(string str)
        {
            // Each character becomes one byte holding its single hex digit value. "1A" gives {1,
            // 10}.
            return Enumerable.Range(0, str.Length)
                              .Select(ch => Convert.ToByte(str[ch].ToString(), 16))
                              .ToArray();
        }

        /// <summary>
        /// This function reads in an Intel Hex file and converts it to an array of bytes.  It checks for errors in the file
        /// but does not verify the checksum.
        /// </summary>
        /// <param name="IntelHexFileName">The Intel Hex File Name with it's full path and file extension ".hex".</param>
        /// <returns>Returns an array of bytes of the Intel Hex file</returns>
        public static byte[] ConvertIntelHexFileToArrayOfByte(string IntelHexFileName)
        {
            StringBuilder BigBuilder = new StringBuilder();
            using (StreamReader sr = new StreamReader(IntelHexFileName))
            {
                String line;
                while ((line = sr.ReadLine()) != null)
                {
                    // A record is ':', then 2 length chars, 4 address chars, 2 type chars, the
                    // data and 2 checksum chars. That makes 11 characters the shortest possible
                    // line.
                    if (line.Length < 11)
                        throw new DO_StatusException(IntelHexFileName + ": Invalid Intel Hex File format - invalid length for the Line Header.");

                    //Only data records carry image bytes
                    if (line.Substring(7, 2) != "00")
                        continue;

                    // Removing 9 characters drops ":LLAAAATT" and leaves only the data and
                    // checksum.
                    line = line.Substring(9);
                    char[] ch = line.ToCharArray();
                    // A line of just a checksum contributes nothing.
                    if (ch.Length > 2)
                    {
                        //Strip off the checksum bytes
                        String cutting = new String(ch, 0, (ch.Length - 2));
                        BigBuilder.Append(cutting);
                    }
                }
            }
            String pCSV = BigBuilder.ToString();
            // Data records are concatenated in file order. The address fields are not used, so
            // gaps between addresses are not filled.
            byte[] b_Array = HexStringToByteArray(pCSV);

            return b_Array;
        }
    }
}
