namespace ValleVo
{
	/// <summary>
	/// CRC-16/XMODEM: polynomial 0x1021, most significant bit first, no final XOR. The caller
	/// gives the seed (0), and a result can seed the next block to continue the same CRC.
	/// </summary>
	public static class DO_CRC16
	{
		public static ushort CRC16Byte(ushort Crc, int TheByte)
		{
			Crc ^= (ushort)(TheByte << 8);
			for (int Bit = 0; Bit < 8; Bit++)
			{
				Crc = (ushort)((Crc & 0x8000) != 0 ? (Crc << 1) ^ 0x1021 : Crc << 1);
			}
			return Crc;
		}

		public static ushort CRC16Block(ushort Crc, byte[] Data, int Length)
		{
			for (int Index = 0; Index < Length; Index++)
			{
				Crc = CRC16Byte(Crc, Data[Index]);
			}
			return Crc;
		}
	}
}
