/*
 * Reads the application header from a firmware binary as soon as the object is built, and fills
 * the header properties inherited from DO_BinFileContext. Only the first 2 KB of the file are
 * loaded. The fields are then taken one after another, starting at offset nIndexStartOfFileHeader.
 * An I/O failure leaves the properties at their defaults, while any other exception during parsing
 * is rethrown as DO_StatusException.
 */
using System;
using System.IO;


namespace ValleVo
{
    public class DO_MBootBinFileContext : DO_BinFileContext
    {
        #region Data Member
        /// <summary>
        /// 0x578 is 1400, so the fields sit at 1400 (entry point), 1404 (RAM start), 1408 (8-byte
        /// type), 1416 (24-byte version), 1440 and 1452 (12-byte date and time) and 1464 (4
        /// platform bytes). They end at 1468, inside the 2048-byte buffer. The offset is read only
        /// during construction.
        /// </summary>
        public int nIndexStartOfFileHeader = 0x578;
        #endregion Data Member

        #region Method
        public DO_MBootBinFileContext(string FileNameStr):base()
        {
            BinFileNameStr = FileNameStr;
            GetBinImageFileHeader();
        }

        bool GetBinImageFileHeader()
        {
            bool retBool = false;

            FileStream fs = null;
            try
            {
                int total = 2*1024;
                // A new buffer is zero-filled, so for a file shorter than the header the missing
                // bytes read as zero instead of throwing.
                byte[] rec = new byte[total];

                fs = File.OpenRead(BinFileNameStr);
                fs.Read(rec, 0, total);

                // parse header
                int GetFrom = nIndexStartOfFileHeader;
                int GetSize = 4;
                // BitConverter reads the four bytes in the machine's byte order.
                AppHdrEntryPointValue = BitConverter.ToUInt32(rec, GetFrom);

                GetFrom += GetSize;
                GetSize = 4;
                AppHdrRAMStartAddrValue = BitConverter.ToUInt32(rec, GetFrom);

                GetFrom += GetSize;
                GetSize = 8;
                AppHdrFirmwareTypeValue = DO_Utility.DO_String.GetStringFromByteArrayWithLength(rec, GetFrom, GetSize).Trim('\0');

                GetFrom += GetSize;
                GetSize = 24;
                AppHdrFirmwareVerValue = DO_Utility.DO_String.GetStringFromByteArrayWithLength(rec, GetFrom, GetSize).Trim('\0');

                GetFrom += GetSize;
                GetSize = 12;
                AppHdrCompileDateValue = DO_Utility.DO_String.GetStringFromByteArrayWithLength(rec, GetFrom, GetSize).Trim('\0');

                GetFrom += GetSize;
                GetSize = 12;
                AppHdrCompileTimeValue = DO_Utility.DO_String.GetStringFromByteArrayWithLength(rec, GetFrom, GetSize).Trim('\0');

                GetFrom += GetSize;
                GetSize = 4;
                FirwareArchitectAndPlatFormIDValue = GetBytes(rec, GetFrom, GetSize);
                string ArchitectVer = getFirmwareArchitectVerFromFirmwareArchitectByte(FirmwareArchitectAndPlatFormID[0]);
                string PlatformID = getPlatformIDFromPlatformIDBytes(FirmwareArchitectAndPlatFormID);
                // {0} is the four raw bytes in dashed hex, such as "01-02-0A-FF", and goes in
                // parentheses after the decoded version and platform.
                AppHdrBoardGen = string.Format("Ver: {1}; Platform: {2} ({0})", 
                                    BitConverter.ToString(FirmwareArchitectAndPlatFormID), ArchitectVer, PlatformID);

                retBool = true;

            }
            catch(IOException)
            {
            }
            catch(Exception e)
            {
                throw new DO_StatusException(e.Message);
            }
            finally
            {
                if(fs != null)fs.Close();
            }

            return retBool;
        }
        #endregion Method
    }
}
