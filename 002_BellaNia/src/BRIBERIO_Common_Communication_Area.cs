using System;

namespace BellaNia
{
    /// <summary>
    /// The area Boot1 shares with the loader in printer RAM. GetBytes gives little-endian 32-bit
    /// words; the loader writes them one word at a time.
    /// </summary>
    public class BRIBERIO_Common_Communication_Area
    {
        public class COMMON_COMM_AREA
        {
            private uint Marker;

            public COMMON_COMM_AREA(uint marker)
            {
                Marker = marker;
            }

            public byte[] GetBytes()
            {
                return BitConverter.GetBytes(Marker);
            }
        }

        public class COMMON_COMM_AREA_MESSAGE
        {
            private uint[] Words;

            /// <summary>
            /// The byte takes a whole word, as in a 4-byte aligned structure, so no part of the
            /// message is lost when the area is written word by word.
            /// </summary>
            public COMMON_COMM_AREA_MESSAGE(uint nWord0, uint nWord1, uint nWord2, uint nWord3, byte bFlag)
            {
                Words = new uint[] { nWord0, nWord1, nWord2, nWord3, bFlag };
            }

            public byte[] GetBytes()
            {
                byte[] bytes = new byte[Words.Length * 4];
                for (int i = 0; i < Words.Length; i++)
                {
                    BitConverter.GetBytes(Words[i]).CopyTo(bytes, i * 4);
                }
                return bytes;
            }
        }
    }
}
