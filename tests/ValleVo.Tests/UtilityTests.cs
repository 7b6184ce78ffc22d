/*
 * Checks that DO_Crypto round-trips a string, and that the CRC-16 and CRC-32 routines return fixed
 * expected values for the ASCII bytes of "123456789".
 */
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
            // Without this check, an EncryptData that returned its input unchanged would still
            // pass the round trip.
            Assert.NotEqual("my pass phrase", cipher);
            Assert.Equal("my pass phrase", crypto.DecryptData(cipher));
        }

        [Fact]
        public void CrcsOf123456789AreTheStandardCheckValues()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal((ushort)0x31C3, DO_CRC16.CRC16Block(0, data, data.Length));
            // Both CRC-32 overloads start from the same seed, one by ref and one by value, so they
            // must agree.
            uint crc = 0xFFFFFFFF;
            Assert.Equal(0xCBF43926u, DO_CRC32.crc_Calc(data, data.Length, ref crc));
            Assert.Equal(0xCBF43926u, DO_CRC32.crc_Calc(data, data.Length, 0xFFFFFFFF));
        }
    }
}
