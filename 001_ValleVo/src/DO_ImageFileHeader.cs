/*
 * Reads the fixed-size header at the start of a firmware image file into byte arrays, one field
 * after another. The fields are 4, 4, 8, 24, 12, 12, 4 and 4 bytes long, 72 bytes in all. Only the
 * firmware version field is exposed, as ASCII text.
 */
using System.IO;

namespace ValleVo
{
    public class DO_ImageFileHeader
    {
        private string ImageFileName;
        private byte[] codeJumpVector = new byte[4];
        private byte[] imageStartAddr = new byte[4];
        private byte[] firmwareType = new byte[8];
        private byte[] firmwareVer = new byte[24];
        private byte[] compilationDate = new byte[12];
        private byte[] compilationTime = new byte[12];
        private byte[] boardGeneration = new byte[4];
        private byte[] imageFlags = new byte[4];
        private byte[] spareArea = new byte[56];

        public DO_ImageFileHeader(string ImageFileNameStr)
        {
            FileStream fileStream = null;

            try
            {
                ImageFileName   = ImageFileNameStr;
                fileStream      = File.OpenRead(ImageFileName);
                // Each Read continues where the previous one stopped, so the order of these calls
                // must match the header layout. For example, the version field starts at byte
                // offset 16 (4 + 4 + 8).
                fileStream.Read(codeJumpVector  , 0, 4);
                fileStream.Read(imageStartAddr  , 0, 4);
                fileStream.Read(firmwareType    , 0, 8);
                fileStream.Read(firmwareVer     , 0, 24);
                fileStream.Read(compilationDate , 0, 12);
                fileStream.Read(compilationTime , 0, 12);
                fileStream.Read(boardGeneration , 0, 4);
                fileStream.Read(imageFlags      , 0, 4);
            }
            catch (IOException e)
            {
                // Error occured when working file stream with path given as argument
                string exMsg = e.Message;
                // On an IOException the constructor returns early, and any arrays not yet filled
                // keep their default zero bytes.
                return;
            }
            finally
            {
                if (fileStream != null) fileStream.Close();
            }
        }

        public string GetFirmwareVersion()
        {
            // All 24 bytes are decoded, so any padding bytes in the field appear in the returned
            // string.
            return System.Text.Encoding.ASCII.GetString(firmwareVer);
        }
    }
}
