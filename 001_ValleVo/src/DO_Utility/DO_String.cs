using System.Text;

namespace ValleVo.DO_Utility
{
	/// <summary>
	/// Byte/string helpers. Text maps one byte to one char (Latin-1), so printer bytes 0-255
	/// survive a round trip.
	/// </summary>
	public static class DO_String
	{
		private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		/// <summary>
		/// ASCII hex digits, two per byte, high nibble first: "0AFF" gives { 0x0A, 0xFF }.
		/// Gives null when the bytes are not all hex digits.
		/// </summary>
		public static byte[] ASCIIHexBytesToByteArray(byte[] HexBytes)
		{
			byte[] Result;
			StringToPrimitives.HexAsciiStringToPrimitive(Latin1.GetString(HexBytes), out Result);
			return Result;
		}

		public static string ASCIIHexBytesToString(byte[] HexBytes)
		{
			return Latin1.GetString(ASCIIHexBytesToByteArray(HexBytes) ?? new byte[0]);
		}

		/// <summary>
		/// The hex text is most significant digit first, so "0000012C" gives 300.
		/// </summary>
		public static uint ASCIIHexBytesToUInt32(byte[] HexBytes)
		{
			uint Result;
			StringToPrimitives.HexAsciiStringToPrimitive(Latin1.GetString(HexBytes), out Result);
			return Result;
		}

		public static string ConvertByteArrayToString(byte[] Data, int Length)
		{
			return Latin1.GetString(Data, 0, Length);
		}

		/// <summary>
		/// One byte per char; chars above 0xFF become '?'.
		/// </summary>
		public static byte[] ConvertStringToByteArray(string S)
		{
			return Latin1.GetBytes(S);
		}

		public static string GetStringFromByteArrayWithLength(byte[] Data, int From, int Size)
		{
			return Latin1.GetString(Data, From, Size);
		}

		/// <summary>
		/// Each two hex digits become one char: "01" gives "\x01", "021b" gives "\x02\x1B".
		/// </summary>
		public static string HexString2Ascii(string Hex)
		{
			return ASCIIHexBytesToString(Latin1.GetBytes(Hex));
		}

		/// <summary>
		/// True for hex digits only; an empty string is accepted too.
		/// </summary>
		public static bool IsHexaDecimal(string S)
		{
			return S.Length == 0 || StringToPrimitives.IsStringHexAscii(S);
		}

		public static bool IsNumeric(string S)
		{
			return StringToPrimitives.IsStringNumericOnly(S);
		}

		/// <summary>
		/// Upper-case hex, two digits per byte, no separator.
		/// </summary>
		public static string ByteArrayToHexString(byte[] Data)
		{
			return PrimitiveToHexAsciiStrings.PrimitiveArrayToHexAsciiString(Data);
		}
	}
}
