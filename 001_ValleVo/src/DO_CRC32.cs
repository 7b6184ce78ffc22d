namespace ValleVo
{
	/// <summary>
	/// CRC-32 (IEEE 802.3): reflected polynomial 0xEDB88320. The caller seeds the register with
	/// 0xFFFFFFFF; the return value is the register XOR 0xFFFFFFFF, the standard CRC.
	/// </summary>
	public static class DO_CRC32
	{
		/// <summary>
		/// Crc carries the running register, so it can be passed on to continue with more data.
		/// </summary>
		public static uint crc_Calc(byte[] Data, int Length, ref uint Crc)
		{
			for (int Index = 0; Index < Length; Index++)
			{
				Crc ^= Data[Index];
				for (int Bit = 0; Bit < 8; Bit++)
				{
					Crc = (Crc & 1) != 0 ? (Crc >> 1) ^ 0xEDB88320 : Crc >> 1;
				}
			}
			return ~Crc;
		}

		public static uint crc_Calc(byte[] Data, int Length, uint Crc) { return crc_Calc(Data, Length, ref Crc); }
	}
}
