using System;
using System.Security.Cryptography;
using System.Text;
using ValleVo.Proprietary;

namespace ValleVo.DO_Crypto_Symmetric
{
	/// <summary>
	/// AES-256-CBC for the credentials kept in a saved configuration file. The key is the SHA-256
	/// of the application's standard key. The text out is Base64 of a random IV followed by the
	/// cipher text, so it has no line breaks.
	/// </summary>
	public class DO_Crypto
	{
		private static readonly byte[] Key = SHA256.Create().ComputeHash(DOCrypt.GetDOStandardKey());

		public string EncryptData(string PlainText)
		{
			using (Aes TheAes = Aes.Create())
			{
				byte[] Plain = Encoding.UTF8.GetBytes(PlainText);
				byte[] Cipher = TheAes.CreateEncryptor(Key, TheAes.IV).TransformFinalBlock(Plain, 0, Plain.Length);
				byte[] Result = new byte[TheAes.IV.Length + Cipher.Length];
				TheAes.IV.CopyTo(Result, 0);
				Cipher.CopyTo(Result, TheAes.IV.Length);
				return Convert.ToBase64String(Result);
			}
		}

		/// <summary>
		/// Reverses EncryptData. An empty text stays empty.
		/// </summary>
		public string DecryptData(string CipherText)
		{
			if (CipherText.Length == 0)
			{
				return CipherText;
			}
			byte[] Data = Convert.FromBase64String(CipherText);
			using (Aes TheAes = Aes.Create())
			{
				byte[] IV = new byte[TheAes.BlockSize / 8];
				Array.Copy(Data, IV, IV.Length);
				byte[] Plain = TheAes.CreateDecryptor(Key, IV).TransformFinalBlock(Data, IV.Length, Data.Length - IV.Length);
				return Encoding.UTF8.GetString(Plain);
			}
		}
	}
}
