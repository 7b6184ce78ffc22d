using System;
using System.IO;
using System.Text;
using ValleVo;

namespace BellaNia
{
    /// <summary>
    /// Block 0 of a brace-protocol download, 68 bytes: image length, entry point and RAM start
    /// address (little-endian uint32), then image type (8), image version (24) and the boot
    /// version the printer reported (24, text of its first braced reply) as NUL-padded ASCII. An
    /// integrity-format file gives its header values and uncompressed length (the loaders send it
    /// decoded); any other image gives the header at its start (entry, RAM start, type at 8,
    /// version at 16) and the file length.
    /// </summary>
    public class BRIBERIO_Download_Header_Block
    {
        private uint ImageLen;
        private uint EntryPoint;
        private uint RAMStartAddr;
        private string[] Texts;

        public BRIBERIO_Download_Header_Block(string bootFileVersion, string fileName)
        {
            DO_BinFileContext BinContext = new DO_BinFileContext(fileName);
            string BootVer = bootFileVersion.Split('}')[0].TrimStart('{');

            if (BinContext.isValidIntegrity10BinaryFile())
            {
                ImageLen = BinContext.UnCompressBinImageLenValue;
                EntryPoint = BinContext.AppHdrEntryPointValue;
                RAMStartAddr = BinContext.AppHdrRAMStartAddrValue;
                Texts = new string[] { BinContext.AppHdrFirmwareTypeValue, BinContext.AppHdrFirmwareVerValue, BootVer };
            }
            else
            {
                byte[] hdr = new byte[40];
                using (FileStream fs = File.OpenRead(fileName))
                {
                    ImageLen = (uint)fs.Length;
                    fs.Read(hdr, 0, hdr.Length);
                }
                EntryPoint = BitConverter.ToUInt32(hdr, 0);
                RAMStartAddr = BitConverter.ToUInt32(hdr, 4);
                Texts = new string[] { Encoding.ASCII.GetString(hdr, 8, 8), Encoding.ASCII.GetString(hdr, 16, 24), BootVer };
            }
        }

        public byte[] GetDownloadHeaderBytes()
        {
            byte[] block = new byte[68];
            int[] sizes = { 8, 24, 24 };
            int pos = 12;

            BitConverter.GetBytes(ImageLen).CopyTo(block, 0);
            BitConverter.GetBytes(EntryPoint).CopyTo(block, 4);
            BitConverter.GetBytes(RAMStartAddr).CopyTo(block, 8);
            for (int i = 0; i < Texts.Length; i++)
            {
                byte[] text = Encoding.ASCII.GetBytes(Texts[i] ?? "");
                Array.Copy(text, 0, block, pos, Math.Min(text.Length, sizes[i]));
                pos += sizes[i];
            }
            return block;
        }
    }
}
