using System;
using System.Linq;
using System.Text;

namespace ValleVo.Proprietary
{
    /// <summary>
    /// RC4 encryption, plus helpers that map characters to bytes one to one.
    /// </summary>
    public static class DOCrypt
    {
        /// <summary>
        /// This Cryptographic Key and Seed are used to build the standard key that
        /// Decrypts, Encrypts user passwords and the security serial numbers on the printer.
        /// </summary>
        private static readonly byte[] DOSecretKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 
                                                                0x00, 0x00, 0x00, 0x00, 0x00, 
                                                                0x00, 0x00, 0x00, 0x00, 0x00, 
                                                                0x00 };

        private static readonly byte[] DOSecretSeed = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// The standard key is DOSecretKey run through RC4 with DOSecretSeed as the key. The same
        /// inputs give the same bytes on every call.
        /// </summary>
        public static byte[] GetDOStandardKey()
        {
            return Crypt(DOSecretKey, DOSecretSeed);
        }

        /// <summary>
        /// This function provides the RC4 encryption/decryption algorithm.  RC4 performs both
        /// encryption and decryption with this one function.  So, to encrypt the input you pass
        /// in the plaintext byte array and return a cypertext byte array for output.  Conversly,
        /// to decrypt, pass in a cypertext byte[] array and the return will be a plaintext byte[] array.
        /// </summary>
        /// <param name="ToCrypt">Input Array to be Crypted or Decrypted</param>
        /// <param name="Key">The Key Value used to either Crypt or Decrypt</param>
        /// <returns></returns>
        public static byte[] Crypt(byte[] ToCrypt, byte[] Key)
        {

            // With no key, a copy of the input is returned, or null for null input. The result is
            // never the caller's own array.
            if ((null == Key) || (Key.Length == 0))
            {
                //Encrpyt and Decrypt are using the same code.  This is intented as not to break existing code.
                //no key was passed in.  So, just return the ToCypt Array
                if (null == ToCrypt)
                    return null;

                byte[] Plaintext = new byte[ToCrypt.Length];
                Array.Copy(ToCrypt, Plaintext, ToCrypt.Length);
                return Plaintext; ;
            }

            int[] s = new int[256];
            int[] k = new int[256];
            // When a key is given, ToCrypt must not be null.
            byte[] Cyphertext = new byte[ToCrypt.Length];
            int i, j;
            int n;

            for (n =0; n < s.Length; n++)
                s[n] = n;

            //"Shuffle" the Seed Array
            i = 0;
            // k is the key repeated until it fills 256 entries. With a 5-byte key, k[5] is Key[0]
            // again.
            for (int Key_n =0; Key_n < k.Length; Key_n++)
            {                                                      
                if (i >= Key.Length)
                    i = 0;

                k[Key_n] = Key[i];

                i++;
            }

            //"Shuffle" s[] Random Array          
            int tempi;
            j = 0;
            for (int i_n = 0; i_n < s.Length; i_n++)
            {
                // This is the key scheduling: s is permuted by the key, and j wraps modulo 256.
                j = (j + s[i_n] + k[i_n]) % 256;
                tempi = s[i_n];
                s[i_n] = s[j];
                s[j] = tempi;
            }

            //Do the encryption or decryption
            i = j = 0;
            int t;

            for (n = 0; n < ToCrypt.Length; n++)
            {
                // s is rebuilt on every call, so each call starts a fresh keystream.
                // Crypt(Crypt(x, K), K) gives back x.
                i = (i + 1) % 256;
                j = (j + s[i]) % 256;;
                tempi = s[i];
                s[i] = s[j];
                s[j] = tempi;
                // The keystream byte is s[(s[i] + s[j]) % 256], XORed with the input byte.
                t = (s[i] + s[j]) % 256;
                int tempj = s[t];
                tempi = ToCrypt[n] ^ tempj;
                Cyphertext[n] = (byte)tempi;
            }

            return Cyphertext;
        }

        /// <summary>
        /// Converts a C# char array to a C# byte[] array
        /// 
        /// <example>
        ///  char[] SGC = new char[6] { 'A', 'B', 'C', 'D', 'E', '\0' };
        ///  byte[] ConvertThisByteArray = DOCrypt.ToByteArray(SGC);
        /// </example>
        /// </summary>
        /// <param name="TheChars"></param>
        /// <returns></returns>
        public static byte[] ToByteArray(char[] TheChars)
        {
            // Null or empty input returns null, not an empty array.
            if ((TheChars == null) || (TheChars.Length == 0))
                return null;

            byte[] XLat = new byte[TheChars.Length];

            for (int n = 0; n < TheChars.Length; n++)
                XLat[n] = (byte)TheChars[n];

            return XLat;
        }

        /// <summary>
        /// Converts a C# string to a C# byte[] array
        /// <example>
        /// string SGC = "ABCDE";
        ///  byte[] ConvertThisByteArray = DOCrypt.ToByteArray(SGC);
        /// </example>
        /// </summary>
        /// <param name="S"></param>
        /// <returns></returns>
        public static byte[] ToByteArray(string S)
        {
            if ((S == null) || (S.Length == 0))
                return null;

            // Null or empty input returns null. As above, each char keeps only its low 8 bits.
            byte[] Buf = new byte[S.Length];

            for (int n = 0; n < S.Length; n++)
                Buf[n] = (byte)S[n];

            return Buf;
        }


        /// <summary>
        /// Converts a C# byte array into a C# char array
        /// 
        /// <example>
        ///  byte[] TheBytes = { 65, 66, 67, 68, 69, 0 };
        ///  char[] ConvertThisChar = DOCrypt.ToCharArray(TheBytes);
        /// </example>
        /// </summary>
        /// <param name="TheBytes"></param>
        /// <returns></returns>

        public static char[] ToCharArray(byte[] TheBytes)
        {
            if ((TheBytes == null) || (TheBytes.Length == 0))
                return null;

            // Each byte becomes the char with the same code, 0 to 255. A round trip through
            // ToByteArray holds only for chars up to 0xFF.
            char[] XLat = new char[TheBytes.Length];

            for (int n = 0; n < TheBytes.Length; n++)
                XLat[n] = (char)TheBytes[n];

            return XLat;
        }

        /// <summary>
        /// Converts a byte array into a string
        /// 
        /// <example>
        ///  byte[] TheBytes = { 65, 66, 67, 68, 69, 0 };
        ///  string ConvertToString = DOCrypt.ToAString(TheBytes);
        /// </example>
        /// </summary>
        /// <param name="TheBytes"></param>
        /// <returns></returns>
        public static string ToAString(byte[] TheBytes)
        {
            if ((null == TheBytes) || (TheBytes.Length == 0))
                return null;

            StringBuilder XLat = new StringBuilder();

            for (int n = 0; n < TheBytes.Length; n++)
            {
                // Zero bytes are kept as '\0' characters and do not end the string. {65, 66, 0}
                // gives a 3-character string.
                XLat.Append((char)TheBytes[n]);
            }

            return XLat.ToString();
        }




    }
}
