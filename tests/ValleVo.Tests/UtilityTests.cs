using System.IO;
using System.Linq;
using System.Text;
using ValleVo.DO_Crypto_Symmetric;
using Xunit;

namespace ValleVo.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void PassPhraseComesBackAfterEncryptThenDecrypt()
        {
            DO_Crypto crypto = new DO_Crypto();
            string cipher = crypto.EncryptData("my pass phrase");
            Assert.NotEqual("my pass phrase", cipher);
            Assert.Equal("my pass phrase", crypto.DecryptData(cipher));
        }

        [Fact]
        public void CrcsOf123456789AreTheStandardCheckValues()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal((ushort)0x31C3, DO_CRC16.CRC16Block(0, data, data.Length));
            uint crc = 0xFFFFFFFF;
            Assert.Equal(0xCBF43926u, DO_CRC32.crc_Calc(data, data.Length, ref crc));
            Assert.Equal(0xCBF43926u, DO_CRC32.crc_Calc(data, data.Length, 0xFFFFFFFF));
        }

        [Fact]
        public void EzStoredLabelContextGivesTheBytesTheDownloadSends()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "label.txt");
            File.WriteAllText(file, "{PRINTFORMAT,LBL01}\r\n");
            try
            {
                DO_StoredFormatContext context = new DO_StoredFormatContext(file, "E", "label.txt", DO_Global.StoredLabelTypeStrs.ElementAt(1));
                DO_EZ_StoredFormatContext ez = context.DO_EZContext;
                ez.versionStr = "1.0";
                ez.name5Str = "LBL01";
                ez.name1Str = "D";
                ez.dateStr = "01/02/2024";
                ez.descriptionStr = "Test";

                // Built as BRIBERIOStoredLabelTreeNode.SendAnEZStoredFormat does.
                byte[] header = new byte[42];
                Encoding.ASCII.GetBytes(ez.versionStr, 0, ez.versionStr.Length, header, 0);
                Encoding.ASCII.GetBytes(ez.name5Str, 0, 5, header, 4);
                Encoding.ASCII.GetBytes(ez.name1Str, 0, 1, header, 10);
                Encoding.ASCII.GetBytes(ez.dateStr, 0, 10, header, 11);
                Encoding.ASCII.GetBytes(ez.descriptionStr, 0, ez.descriptionStr.Length, header, 22);
                byte[] data = File.ReadAllBytes(context.FileName);
                ushort crc = DO_CRC16.CRC16Block(DO_CRC16.CRC16Block(0, header, header.Length), data, data.Length);
                string cmd = "~SF:" + context.DestinatorModule + ":Z:" + ez.name5Str + ":"
                             + (header.Length + data.Length) + ":" + crc.ToString("X4") + ";\r";

                Assert.Equal("~SF:E:Z:LBL01:63:AF45;\r", cmd);
                Assert.False(context.bSent);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
