/*
 * Drives a printer's boot ROM over the current connection and runs the background job that
 * downloads the M-Boot, Boot1 and Boot2 images, each only when its checkbox is ticked. The read
 * and write helpers patch an address, an access width and a length big-endian into shared command
 * arrays. Each one sends its command, waits 100 ms and expects a fixed acknowledge pattern,
 * throwing DO_StatusException on any send, read or acknowledge failure. BootZeroWriteFile follows
 * its header with the payload in blocks of at most 1024 bytes, and the DCD, DDR2 test, IRAM and
 * end-of-image helpers are built on it and on BootZeroWriteMemory. Status text goes through the
 * BackgroundWorker passed in, and the two static checks look for a six-character mark at a fixed
 * file offset.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Threading;

namespace BellaNia
{
  public partial class BRIBERIOBoot1Boot2LoaderForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Writes one value at addr on the target. The address goes big-endian into bytes 2 to 5 of
    /// writeMemoryCmd, the width in bits into byte 6 and the value big-endian into bytes 11 to 14,
    /// so addr 0x12345678 becomes 12 34 56 78. Bytes not set here keep whatever the shared array
    /// already holds. Every failure throws DO_StatusException, so the method only ever returns
    /// true.
    /// </summary>
    private bool BootZeroWriteMemory(UInt32 addr, UInt32 buff, UInt32 nAccessSizeInBits, ValleVo.DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
    {
      string MsgToDisplay;
      byte[] ackmsg = new byte[8];

      this.writeMemoryCmd[2] = (byte)((addr & 0xFF000000) >> 24);
      this.writeMemoryCmd[3] = (byte)((addr & 0x00FF0000) >> 16);
      this.writeMemoryCmd[4] = (byte)((addr & 0x0000FF00) >> 8);
      this.writeMemoryCmd[5] = (byte)((addr & 0x000000FF));
      // Only the low byte of the width is stored; 8, 16 and 32 all fit in it.
      this.writeMemoryCmd[6] = (byte)(nAccessSizeInBits);
      this.writeMemoryCmd[11] = (byte)((buff & 0xFF000000) >> 24);
      this.writeMemoryCmd[12] = (byte)((buff & 0x00FF0000) >> 16);
      this.writeMemoryCmd[13] = (byte)((buff & 0x0000FF00) >> 8);
      this.writeMemoryCmd[14] = (byte)((buff & 0x000000FF));

      if (!DLPCmds.SendCmdViaCurrentConnection(this.writeMemoryCmd, this.writeMemoryCmd.Length))
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_SEND_WRITE_MEMORY_CMD_FAILED");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }
      // The 100 ms pause comes before the fixed-length acknowledge read, giving the target time to
      // answer.
      Thread.Sleep(100);
      if (DLPCmds.ReadViaCurrentConnection(ackmsg, 8) != 8)
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_SEND_WRITE_MEMORY_CMD_FAILED_TO_READ_RESPONSE1");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }

      // The write acknowledge is two four-byte patterns back to back. Any other eight bytes make
      // the method throw.
      if (    ((ackmsg[0] == 0x56) && (ackmsg[1] == 0x78) && (ackmsg[2] == 0x78) && (ackmsg[3] == 0x56))
           && ((ackmsg[4] == 0x12) && (ackmsg[5] == 0x8a) && (ackmsg[6] == 0x8a) && (ackmsg[7] == 0x12))
         )
      {
        // The buffers are cleared only after a good acknowledge, before the status line is
        // reported.
        DLPCmds.ClearCommmunicationBuffers();
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_SEND_WRITE_MEMORY_CMD_ACKNOWLEDGED");
        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));
      }
      else
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_SEND_WRITE_MEMORY_CMD_FAILED_ACKNOWLEDGED");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }

      return true;
    }

    /// <summary>
    /// Reads nDataElement items of nAccessSizeInBits bits starting at addr. The command carries
    /// opcode bytes 0 and 1, the address big-endian in bytes 2 to 5, the width in byte 6 and the
    /// byte count big-endian in bytes 7 to 10. The target must answer with a four-byte acknowledge
    /// followed by the data, and the first four data bytes are decoded into nReadData in the host's
    /// byte order.
    /// </summary>
    private bool BootZeroReadMemory(UInt32 addr, ref UInt32 nReadData, UInt32 nDataElement, UInt32 nAccessSizeInBits, ValleVo.DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
    {
      string MsgToDisplay;
      byte[] ackmsg = new byte[4];

      // The byte count is elements times bytes per element. One 32-bit element gives 1 * (32 >> 3)
      // = 4 bytes.
      UInt32 nBytesToRead = nDataElement * (nAccessSizeInBits >> 3);
      this.readMemoryCmd[0] = 0x01;
      this.readMemoryCmd[1] = 0x01;
      this.readMemoryCmd[2] = (byte)((addr & 0xFF000000) >> 24);
      this.readMemoryCmd[3] = (byte)((addr & 0x00FF0000) >> 16);
      this.readMemoryCmd[4] = (byte)((addr & 0x0000FF00) >> 8);
      this.readMemoryCmd[5] = (byte)((addr & 0x000000FF));
      this.readMemoryCmd[6] = (byte)(nAccessSizeInBits);
      this.readMemoryCmd[7] = (byte)((nBytesToRead & 0xFF000000) >> 24);
      this.readMemoryCmd[8] = (byte)((nBytesToRead & 0x00FF0000) >> 16);
      this.readMemoryCmd[9] = (byte)((nBytesToRead & 0x0000FF00) >> 8);
      this.readMemoryCmd[10] = (byte)((nBytesToRead & 0x000000FF));

      if (!DLPCmds.SendCmdViaCurrentConnection(this.readMemoryCmd, this.readMemoryCmd.Length))
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_MEMORY_CMD_FAILED");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }
      Thread.Sleep(100);
      if (DLPCmds.ReadViaCurrentConnection(ackmsg, 4) != 4)
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_MEMORY_CMD_FAILED_TO_READ_RESPONSE");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }

      // Only the first half of the write acknowledge pattern is expected for a read.
      if (((ackmsg[0] == 0x56) && (ackmsg[1] == 0x78) && (ackmsg[2] == 0x78) && (ackmsg[3] == 0x56)))
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_SEND_WRITE_MEMORY_CMD_ACKNOWLEDGED");
        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));
      }
      else
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_SEND_WRITE_MEMORY_CMD_FAILED_ACKNOWLEDGED");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }

      byte[] readdata = new byte[nBytesToRead];

      if (DLPCmds.ReadViaCurrentConnection(readdata, (int)nBytesToRead) != 4)
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_MEMORY_CMD_FAILED_TO_READ_RESPONSE");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }
      // BitConverter needs at least four bytes in readdata. With one 32-bit element the buffer is
      // exactly four bytes long.
      nReadData = BitConverter.ToUInt32(readdata, 0);
      return true;
    }

    /// <summary>
    /// Sends a write-file header, waits for the four-byte acknowledge, and then streams the payload
    /// from data with a 10 ms pause after each full block. The header holds the address big-endian
    /// in bytes 2 to 5, the total byte count big-endian in bytes 7 to 10, and the low byte of nType
    /// in byte 15. data must hold at least nDataElements times the element width in bytes, or
    /// Array.ConstrainedCopy throws. All failures throw DO_StatusException.
    /// </summary>
    private bool BootZeroWriteFile(UInt32 addr,
                                   byte[] data,
                                   UInt32 nDataElements,
                                   UInt32 nAccessSizeInBits,
                                   UInt32 nType,
                                   ValleVo.DO_DPL DLPCmds, 
                                   BackgroundWorker bgw, int nPercentProgress)
    {
      string MsgToDisplay;
      int   nAckMsgSize=4;
      byte[] ackmsg = new byte[nAckMsgSize];

      this.writeFileCmd[0] = 0x04;
      this.writeFileCmd[1] = 0x04;
      this.writeFileCmd[2] = (byte)((addr & 0xFF000000) >> 24);
      this.writeFileCmd[3] = (byte)((addr & 0x00FF0000) >> 16);
      this.writeFileCmd[4] = (byte)((addr & 0x0000FF00) >> 8);
      this.writeFileCmd[5] = (byte)((addr & 0x000000FF));
      // This is the total payload size in bytes. For example, 3000 elements of 8 bits give 3000 *
      // (8 >> 3) = 3000.
      UInt32 nBytesToWritePerFragment = nDataElements * (nAccessSizeInBits >> 3);
      this.writeFileCmd[7] = (byte)((nBytesToWritePerFragment & 0xFF000000) >> 24);
      this.writeFileCmd[8] = (byte)((nBytesToWritePerFragment & 0x00FF0000) >> 16);
      this.writeFileCmd[9] = (byte)((nBytesToWritePerFragment & 0x0000FF00) >> 8);
      this.writeFileCmd[10] = (byte)((nBytesToWritePerFragment & 0x000000FF));

      this.writeFileCmd[15] = (byte)((UInt32)(nType & 0x000000FF));

      if (!DLPCmds.SendCmdViaCurrentConnection(this.writeFileCmd, this.writeFileCmd.Length))
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_WRITE_FILE_CMD_FAILED");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }
      Thread.Sleep(100);
      if (DLPCmds.ReadViaCurrentConnection(ackmsg, nAckMsgSize) != nAckMsgSize)
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_WRITE_FILE_CMD_FAILED_TO_READ_RESPONSE");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }

      if (    ((ackmsg[0] == 0x56) && (ackmsg[1] == 0x78) && (ackmsg[2] == 0x78) && (ackmsg[3] == 0x56)))
      {
        DLPCmds.ClearCommmunicationBuffers();
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_SEND_WRITE_MEMORY_CMD_ACKNOWLEDGED");
        bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));
      }
      else
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_WRITE_FILE_CMD_FAILED_ACKNOWLEDGED");
        throw new ValleVo.DO_StatusException(MsgToDisplay);
      }

      UInt32 nBytesSentPerDataBlock = 0x400;           // 1024 Bytes
      const UInt32 MAX_BYTES_TO_SEND_PER_BLOCK = 0x400;// 1024 Bytes
      // One buffer is reused for every block. Each pass copies the next slice into its start and
      // sends only the bytes just copied.
      byte[] dataBlock = new byte[MAX_BYTES_TO_SEND_PER_BLOCK];
      int nBytesSeekPos = 0;
      UInt32 nPercentComplete=0;
      UInt32 nPercentCompleteLastReported = 0;

      do
      {         
        // The remaining count is computed as long, so mixing the unsigned total with the int
        // position cannot wrap. A 2500-byte payload goes out as blocks of 1024, 1024 and 452
        // bytes.
        if(((long)nBytesToWritePerFragment-nBytesSeekPos)>MAX_BYTES_TO_SEND_PER_BLOCK)
          nBytesSentPerDataBlock = MAX_BYTES_TO_SEND_PER_BLOCK;
        else
          nBytesSentPerDataBlock = (UInt32)((long)nBytesToWritePerFragment - nBytesSeekPos);

        Array.ConstrainedCopy(data, nBytesSeekPos, dataBlock, 0, (int)nBytesSentPerDataBlock);
        if (!DLPCmds.SendCmdViaCurrentConnection(dataBlock, (int)nBytesSentPerDataBlock))
        {
          MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_WRITE_FILE_CMD_FAILED");
          throw new ValleVo.DO_StatusException(MsgToDisplay);
        }
        nBytesSeekPos += (int)nBytesSentPerDataBlock;

        // A short block means the payload is used up, so the loop ends before the progress step. A
        // zero-byte payload, as from the end-of-image call, copies nothing, sends an empty block
        // and stops here.
        if (nBytesSentPerDataBlock < MAX_BYTES_TO_SEND_PER_BLOCK)
          break;

        // Percent uses integer division. After 1024 of 2500 bytes it is 102400 / 2500 = 40, and
        // after 2048 bytes it is 81.
        nPercentComplete = ((UInt32)(nBytesSeekPos * 100) / (nBytesToWritePerFragment));
        if (nPercentComplete > 100)
        {
          nPercentComplete = 100;
        }

        // A line is reported only once the percentage is at least ten points above the last
        // report, so both 40 and 81 are shown in the example.
        if (nPercentComplete >= (nPercentCompleteLastReported + 10))
        {
          MsgToDisplay = string.Format("Percent Completed: {0}%", nPercentComplete);
          bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));
          nPercentCompleteLastReported = nPercentComplete;
        }

        // A payload that is an exact multiple of 1024 ends at the loop condition instead, once the
        // position equals the total.
        Thread.Sleep(10);

      } 
      while (nBytesSeekPos < nBytesToWritePerFragment);

      return true;
    }

    /// <summary>
    /// Sends a whole image as byte elements through BootZeroWriteFile, so the payload size equals
    /// MBootImage.Length.
    /// </summary>
    private bool BootFwDownloadImagePart(UInt32 addr, byte[] MBootImage,  ValleVo.DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
    {
      UInt32 nAccessSizeInBits=8;     // Array of Byte
      UInt32 nDataElements = (UInt32)MBootImage.Length;
      UInt32 nType = 0;               // BRIBERIO_CURRENT_BOOT_CODE
      return BootZeroWriteFile(addr, MBootImage, nDataElements, nAccessSizeInBits, nType, DLPCmds, bgw, nPercentProgress);
    }

    /// <summary>
    /// Sends getStatusCmd up to three times, stopping at the first successful send and pausing 500
    /// ms after each failed one. It then waits 4000 ms whatever the outcome, reads no reply, and
    /// returns whether any send succeeded.
    /// </summary>
    private bool BootZeroExecuteBootCode(ValleVo.DO_DPL DLPCmds, BackgroundWorker bgw)
    {
      bool bSuccess = false;
      string MsgToDisplay;

      MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_TRANSFER_TO_BOOT_CODE");
      bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));

      for (int nRetryCount = 0; nRetryCount < 3; nRetryCount++)
      {
        bSuccess = DLPCmds.SendCmdViaCurrentConnection(this.getStatusCmd, this.getStatusCmd.Length);

        if (bSuccess == true)
          break;
        Thread.Sleep(500);
      }

      MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_BOOTZERO_TRANSFER_TO_BOOT_CODE_DONE");
      bgw.ReportProgress(0, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));

      Thread.Sleep(4000);

      return bSuccess;
    }

    /// <summary>
    /// Ends the image transfer with a write-file header of zero bytes and type
    /// BOOT0_DATA_TYPE_TERMINATE. Because the byte count is zero, nothing from the ten-byte phony
    /// buffer is sent.
    /// </summary>
    private bool BootFwSignalEndOfImagePart(ValleVo.DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
    {
      UInt32 addr;
      byte[] phony = new byte[10];

      // When g_isDCDAt0x400 is set, the address is 0x400 past g_nImageStartAddr, so a start of
      // 0x1000 gives 0x1400.
      if (this.g_isDCDAt0x400)
        addr = this.g_nImageStartAddr + 0x400;
      else
        addr = this.g_nImageStartAddr;
      
      return BootZeroWriteFile(addr, phony, 0, 8, BOOT0_DATA_TYPE_TERMINATE, DLPCmds, bgw, nPercentProgress);
    }

    /// <summary>
    /// Replays the image's DCD table as single register writes through BootZeroWriteMemory. Each
    /// entry's type, address and data are read as three consecutive UInt32 values in host byte
    /// order. The method stops at the first write reported as failed and returns that result. With
    /// g_nDCDEntryCount at zero it sends nothing and returns true.
    /// </summary>
    private bool BootZeroSendDCD(byte[] MBootImage, ValleVo.DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
    {
      bool bSucess = true;
      string MsgToDisplay;
      DCD_TYPE_ADDR_DATA_T hdr = new DCD_TYPE_ADDR_DATA_T();
      UInt32 nAccessSizeInBits;

      // The start index counts 32-bit words, and shifting left by 2 turns it into a byte offset,
      // so index 10 is byte 40.
      UInt32 BytesSeekPos= (this.g_StartIndexOfDCDEntries << 2);
      UInt32 DeltaBytesSeekPos = 0;

      MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_START_PROCESS_DCD_ENTRY");
      bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));

      for (UInt32 nDcdEntry = 0; nDcdEntry < this.g_nDCDEntryCount; nDcdEntry++)
      {
        // Entries are spaced by Marshal.SizeOf(DCD_TYPE_ADDR_DATA_T). If that size is 12, entry 2
        // from index 10 starts at byte 40 + 24 = 64.
        DeltaBytesSeekPos = (UInt32)(((UInt32)nDcdEntry) * Marshal.SizeOf(typeof(DCD_TYPE_ADDR_DATA_T)));
        BytesSeekPos = (this.g_StartIndexOfDCDEntries << 2) + DeltaBytesSeekPos;
        hdr.type = BitConverter.ToUInt32(MBootImage, (int)BytesSeekPos);
        hdr.addr = BitConverter.ToUInt32(MBootImage, ((int)BytesSeekPos) + 4);
        hdr.data = BitConverter.ToUInt32(MBootImage, ((int)BytesSeekPos) + 8);

        // Entries that target 0x53F80008 are reported as skipped and are never written.
        if (hdr.addr == 0x53F80008)
        {
          MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_SKIP_DCD_ENTRY");
          MsgToDisplay = string.Format(MsgToDisplay, nDcdEntry);
          bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));
        }
        else
        {
          // The entry type is multiplied by 8 to give the access width in bits, so type 4 gives 32
          // and type 1 gives 8.
          nAccessSizeInBits = (UInt32)(hdr.type << 3);
          MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_PROCESSING_DCD_ENTRY");
          MsgToDisplay = string.Format(MsgToDisplay, nDcdEntry, hdr.type, hdr.addr, hdr.data);
          bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));

          bSucess = BootZeroWriteMemory(hdr.addr, hdr.data, nAccessSizeInBits, DLPCmds, bgw, nPercentProgress);
          if (bSucess == false)
          {
            MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_FAILED_PROCESS_DCD_ENTRY");
            MsgToDisplay = string.Format(MsgToDisplay,nDcdEntry);
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgToDisplay)));
            break;
          }
        }
      }

      return bSucess;
    }

    /// <summary>
    /// Writes 0x55AA01FE as one 32-bit value at 0x80000000 and reads one 32-bit value back from the
    /// same address. It reports each step and returns true only when both steps complete and the
    /// values match. Exceptions from the helpers pass straight through.
    /// </summary>
    private bool BootZeroTestDDR2Mem(ValleVo.DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
    {
      bool bSuccess = true;
      string MsgToDisplay;
      UInt32 nDDR2TestAddr = 0x80000000;
      UInt32 nValueToWrite = 0x55AA01FE;
      UInt32 nAccessSizeInBits = 32;      // UInt32
      UInt32 nReadData = 0;
      UInt32 nDataElement = 1;

      MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_WRITE_TEST_VALUE_TO_DDR2");
      MsgToDisplay = string.Format(MsgToDisplay, nValueToWrite, nDDR2TestAddr);
      bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));

      bSuccess = BootZeroWriteMemory(nDDR2TestAddr, nValueToWrite, nAccessSizeInBits, DLPCmds, bgw, nPercentProgress);
      if (bSuccess == false)
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_WRITE_TEST_VALUE_TO_DDR2_FAILED");
        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgToDisplay)));
      }
      else
      {
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_READ_TEST_VALUE_FR_DDR2");
        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));

        // Reading one 32-bit element asks the target for exactly 4 bytes, which BootZeroReadMemory
        // decodes into nReadData.
        bSuccess = BootZeroReadMemory(nDDR2TestAddr, ref nReadData, nDataElement, nAccessSizeInBits, DLPCmds, bgw, nPercentProgress);
        if (bSuccess == false)
        {
          MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_READ_TEST_VALUE_FR_DDR2_FAILED");
          bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgToDisplay)));
        }
        else
        {
          MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_READ_TEST_VALUE_FR_ADDR_ON_DDR2");
          MsgToDisplay = string.Format(MsgToDisplay, nReadData, nDDR2TestAddr);
          bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));
          // A mismatch is reported as a status line and makes the test return false.
          if (nValueToWrite != nReadData)
          {
            MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_TEST_DDR2_MEMORY_NO_MATCH");
            bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));
            bSuccess = false;
          }
          else
          {
            bSuccess = true;
          }
        }
      }

      return bSuccess;
    }

    /// <summary>
    /// Writes the three 32-bit constants in dictInternalConstants to consecutive words starting at
    /// 0x78004000, one BootZeroWriteMemory call each, in the dictionary's enumeration order. The
    /// status line shows each value in hex next to its key. The method stops at the first write
    /// reported as failed and returns that result.
    /// </summary>
    private bool BootZeroIramInsertCmdDelayFsOperations(ValleVo.DO_DPL DLPCmds, BackgroundWorker bgw, int nPercentProgress)
    {
      bool bSuccess = true;
      Dictionary<string, UInt32> dictInternalConstants = new Dictionary<string, UInt32>();
      dictInternalConstants.Add("cmdD", 0x44646D43);
      dictInternalConstants.Add("elay", 0x79616c65);
      dictInternalConstants.Add("Fs()", 0x29287346);
      UInt32 nAccessSizeInBits = 32;
      UInt32 nIramAddrForCmdDelayFsFunction;
      string MsgToDisplay;
      string strPrintVal;

      nIramAddrForCmdDelayFsFunction = 0x78004000;

      foreach(KeyValuePair<string,UInt32> kvPair in dictInternalConstants )
      {
        strPrintVal = string.Format("0x{0:X} or \"{1}\"", kvPair.Value, kvPair.Key);
        MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_WRITE_TEST_VALUE_TO_DDR2");
        MsgToDisplay = string.Format(MsgToDisplay, strPrintVal, nIramAddrForCmdDelayFsFunction);
        bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(MsgToDisplay)));

        bSuccess = BootZeroWriteMemory(nIramAddrForCmdDelayFsFunction, kvPair.Value, nAccessSizeInBits, DLPCmds, bgw, nPercentProgress);
        if (bSuccess == false)
        {
          MsgToDisplay = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_WRITE_TEST_VALUE_TO_DDR2_FAILED");
          bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(MsgToDisplay)));
          break;
        }
        // Each word is 4 bytes, so the writes land at 0x78004000, 0x78004004 and 0x78004008.
        nIramAddrForCmdDelayFsFunction += 4;
      }

      return bSuccess;
    }

    /// <summary>
    /// Runs on the background worker and performs each ticked step in order: M-Boot, then Boot1
    /// (which can repeat), then Boot2 or the partition erase. Failures throw DO_StatusException
    /// with a localized message. A printer that stays silent after the M-Boot load instead ends the
    /// job with an error line and no exception. param is cast to BRIBERIOBoot2LoaderParam with as,
    /// and the toggle option can change its Boot1FileName.
    /// </summary>
    private void DownloadBootCodes(object sender, DoWorkEventArgs e, ref ValleVo.DO_DPL DLPCmds, object param)
    {
      string sep = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
      string statusMsg;
      int perc = 0;
      ValleVo.DO_StopWatch sw = new ValleVo.DO_StopWatch();
      DateTime stamp;
      BRIBERIOBoot2LoaderParam p = param as BRIBERIOBoot2LoaderParam;

      // Cancellation is checked here, before any transfer, and again between Boot1 repeats. Each
      // check sets e.Cancel and throws, which ends the job.
      if (BootFileLoaderBackgroundWorker.CancellationPending == true)
      {
        e.Cancel = true;
        throw new ValleVo.DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
      }

      if (this.MBootCheckBox.Checked == true)
      {
        statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_LOADER_DOWNLOADING");
        statusMsg = String.Format(statusMsg, p.MBootFileName);
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
        sw.Start();

        stamp = sw.GetStartDateTime();
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sw.GetDateTimeStampString(stamp))));

        // The file is parsed two ways. The simple M-Boot layout is tried first and the full BIN
        // layout second, each accepted when its firmware-type text contains BOOT-M or M-BOOT.
        ValleVo.DO_MBootBinFileContext mBootCODE = new ValleVo.DO_MBootBinFileContext(p.MBootFileName);

        ValleVo.DO_BinFileContext BinFile = new ValleVo.DO_BinFileContext(p.MBootFileName);

        bool bSucess = false;

        if ((mBootCODE.AppHdrFirmwareTypeValue.Contains("BOOT-M") == true) ||
                (mBootCODE.AppHdrFirmwareTypeValue.Contains("M-BOOT") == true))  // Simple M-Boot code file converted from DXP Printer
        {
          bSucess = SendMBootFileToPrinter(p, DLPCmds, BootFileLoaderBackgroundWorker, e, ref perc, true);
        }
        else if ((BinFile.AppHdrFirmwareTypeValue.Contains("BOOT-M") == true) ||
                 (BinFile.AppHdrFirmwareTypeValue.Contains("M-BOOT") == true))  // Full hex parse BIN code file
        {
          bSucess = SendMBootFileToPrinterEx(p, DLPCmds, BootFileLoaderBackgroundWorker, e, ref perc, true);
        }
        else
        {
          // Neither parser found a known type, so nothing is sent and the job stops.
          statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_UNKNOWN_FILE_FORMAT");
          statusMsg = String.Format(statusMsg, p.MBootFileName);
          throw new ValleVo.DO_StatusException(statusMsg);
        }

        if (bSucess == false)
        {
          statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_LOADER_FAILED_SENDFILE");
          statusMsg = String.Format(statusMsg, p.MBootFileName);
          throw new ValleVo.DO_StatusException(statusMsg);
        }

        // The loop waits twice for the printer to send data, each time for up to the configured
        // reset delay in milliseconds; the messages give it in seconds.
        int nCount = 2;
        // For example, a setting of 30000 waits up to 30 s per pass and prints 30. Convert.ToInt32
        // throws if the setting is not a number.
        int nWaitTimeSec = Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr);

        do
        {
          statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_WAIT_UNTIL_EXPIRATION"); 
          statusMsg = string.Format(statusMsg, nWaitTimeSec / 1000);
          BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
          
          // A zero result means no data arrived in time. The method then returns without throwing,
          // so the Boot1 and Boot2 steps are skipped.
          if (WorkerThreadHelper.WaitForDataOnCurrentConnection(DLPCmds, nWaitTimeSec, BootFileLoaderBackgroundWorker, e)==0)
          {
            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_PRINTER_NOT_ONLINE_AFTER_WAIT_TIME");
            statusMsg = string.Format(statusMsg, nWaitTimeSec / 1000);
            BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingErrorStatusMsg(statusMsg)));
            return;
          }

          DLPCmds.ReadViaCurrentConnection(10, (byte)0);
          
          nCount--;

        } while (nCount > 0);

        statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_MBOOT_LOADER_DOWNLOADING_DONE");
        statusMsg = String.Format(statusMsg, p.MBootFileName, p.BlockSize);
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

        sw.Stop();
        stamp = sw.GetStopDateTime();
        statusMsg = sw.GetDateTimeStampString(stamp) + " (" + sw.ElapseInSeconds().ToString() + " seconds)";

        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sep)));
      }

      // bRespondDone records that a Boot1 download ran. If no Boot2 step follows, it decides
      // whether the link is reopened.
      bool bRespondDone = false;
      int  nCountAttempt = 0;
      string BackupBoot1FileName="";
      string szCurrentBoot1FileName = p.Boot1FileName;
 
      if (this.DownloadBoot1FileCheckBox.Checked == true)
      {                            
        // A backup image with a fixed name in the Boot1 file's directory is used for toggling. If
        // that file does not exist, the backup is the current file, so toggling keeps sending the
        // same image.
        BackupBoot1FileName = Path.GetDirectoryName(szCurrentBoot1FileName) + "\\boot1_ver1_07.bin" ;
        if(!File.Exists(BackupBoot1FileName))
        {
          BackupBoot1FileName = szCurrentBoot1FileName;
        }

        // The body always runs once. With RepeatOnCheckBox ticked it repeats, pausing 2 s between
        // rounds, until the box is cleared or the user cancels.
        do
        {
          statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_LOADER_DOWNLOADING");
          statusMsg = String.Format(statusMsg, p.Boot1FileName);
          BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
          sw.Start();
          stamp = sw.GetStartDateTime();
          BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sw.GetDateTimeStampString(stamp))));

          if (SendBoot1FileToPrinter(p, DLPCmds, BootFileLoaderBackgroundWorker, e, ref perc, true) == false)
          {
            statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_FAILED_SENDFILE");
            statusMsg = String.Format(statusMsg, p.Boot1FileName);
            throw new ValleVo.DO_StatusException(statusMsg);
          }

          statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_LOADER_DOWNLOADING_DONE");
          statusMsg = String.Format(statusMsg, p.Boot1FileName);
          BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

          sw.Stop();
          stamp = sw.GetStopDateTime();
          statusMsg = sw.GetDateTimeStampString(stamp) + " (" + sw.ElapseInSeconds().ToString() + " seconds)";
          BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
          BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sep)));

          if (this.RepeatOnCheckBox.Checked == true)
          {
            if (BootFileLoaderBackgroundWorker.CancellationPending == true)
            {
              e.Cancel = true;
              throw new ValleVo.DO_StatusException(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"));
            }
            BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sep)));
            BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sep)));
            // nCountAttempt numbers the repeats from 1.
            statusMsg = (++nCountAttempt).ToString() + ":REPEAT DOWNLOAD BOOT1 IN 2 SECONDS";
            BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
            BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sep)));
            BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sep)));
            Thread.Sleep(2000);
            // Each repeat flips p.Boot1FileName between the original and backup names. The param
            // object keeps whichever name was chosen last.
            if (this.ToggleBoot1FileCheckBox.Checked == true)
            {
              if(p.Boot1FileName.CompareTo(szCurrentBoot1FileName)==0)   // Current is BootA
              {
                p.Boot1FileName = BackupBoot1FileName;     // Change to BootZero
              }
              else
              {
                p.Boot1FileName = szCurrentBoot1FileName;     // Change to BootA
              }
            }
          }
        } while (this.RepeatOnCheckBox.Checked == true);
        bRespondDone = true;
      }

      // Both the Boot2 download and the system/user partition erase go through
      // SendBoot2FileToPrinter.
      if ((this.DownloadBoot2FileCheckBox.Checked == true) || (this.EraseSysUserPartionCheckBox.Checked == true))
      {
        statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2_LOADER_DOWNLOADING");
        statusMsg = String.Format(statusMsg, p.Boot2FileName, p.BlockSize);
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
        sw.Start();
        stamp = sw.GetStartDateTime();
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sw.GetDateTimeStampString(stamp))));
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sep)));

        if (SendBoot2FileToPrinter(p, DLPCmds, BootFileLoaderBackgroundWorker, e, ref perc) == false)
        {
          statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2_FAILED_SENDFILE");
          statusMsg = String.Format(statusMsg, p.Boot2FileName);
          throw new ValleVo.DO_StatusException(statusMsg);
        }

        statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT2_LOADER_DOWNLOADING_DONE");
        statusMsg = String.Format(statusMsg, p.Boot2FileName, p.BlockSize);
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

        sw.Stop();
        stamp = sw.GetStopDateTime();
        statusMsg = sw.GetDateTimeStampString(stamp) + " (" + sw.ElapseInSeconds().ToString() + " seconds)";
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
        BootFileLoaderBackgroundWorker.ReportProgress(perc, new BRIBERIOUserState(BRIBERIO.MainForm.FormatSendingStatusMsg(sep)));
      }
      else
      {
        // When only Boot1 was sent, the link is closed, left idle for 2 s, set to 115200 baud on
        // the main form's serial port and reopened before the {Q} command is sent.
        if (bRespondDone == true)
        {
          DLPCmds.CloseCommChannel();
          System.Threading.Thread.Sleep(2000);
          BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = (int)115200;
          DLPCmds.OpenCommChannel();

          DLPCmds.SendCmdViaCurrentConnection("{Q}");
        }
      }
    }

    /// <summary>
    /// Hands the job to WorkerThreadHelper, with DownloadBootCodes as the thread function and the
    /// worker's argument as its param.
    /// </summary>
    private void Boot2LoaderBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {

      this.WorkerThreadHelper.DoWork(sender, e,
        new BRIBERIOBackgroundWorkerHelper.DoWorkThreadFunct(this.DownloadBootCodes),
        e.Argument);
    }

    /// <summary>
    /// Passes progress to WorkerThreadHelper under the Boot2 in-progress resource key.
    /// </summary>
    private void Boot2LoaderBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {

      this.WorkerThreadHelper.ProgressChanged(sender, e, "BRIBERIO_BOOT2_LOADER_IN_PROGRESS");
    }

    /// <summary>
    /// Completes the job through WorkerThreadHelper and then clears both download-active flags on
    /// the main form, whatever the outcome. In auto-run mode the form then closes itself.
    /// </summary>
    private void Boot2LoaderBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {

      this.WorkerThreadHelper.RunWorkerCompleted(sender, e, "BRIBERIO_BOOT1_AND_OR_2_LOADER_DONE");

      BRIBERIO.MainForm.g_Boot1Download_Active=false;
      BRIBERIO.MainForm.g_Boot2Download_Active=false;
      if (this.m_bAutoRun == true)
      {
        // Mono closes no disabled form.
        this.Enabled = true;
        this.Close();
      }
    }

    /// <summary>
    /// A non-numeric delay entry cancels validation and shows an error. A numeric entry sets an
    /// empty message, which clears any earlier error.
    /// </summary>
    private void DelayTimeComboBox_Validating(object sender, CancelEventArgs e)
    {
      string errorMsg = "";

      
      if (!ValleVo.DO_Utility.DO_String.IsNumeric((sender as ComboBox).Text))
      {
        errorMsg = "Enter digit only!";
        e.Cancel = true;
      }

      this.BOOT2ErrorProvider.SetError((sender as ComboBox), errorMsg);
    }

    /// <summary>
    /// Reads the first 16 bytes and checks that bytes 8 to 13 hold the six characters of "BOOT 2",
    /// comparing each byte with a char code. A mismatch gives false. A file shorter than 14 bytes
    /// leaves zeros in the buffer and so also fails.
    /// </summary>
    public static bool IsValidBoot2File(string Boot2File)
    {
      bool valid = true;
      FileStream file = null;
      string boot2_mark = "BOOT 2";
      const int MARK_OFFSET = 8;
      try
      {
        file = File.OpenRead(Boot2File);
        byte[] b=new byte[32];
        file.Read(b, 0, 0x10);
        int mark_offset = MARK_OFFSET;
        for (int i=0; i<boot2_mark.Length;i++)
        {
          if (b[mark_offset + i] != boot2_mark[i])
          {
            valid = false; 
            break;
          }
        }
      }
      catch (IOException)
      {
      }
      finally
      {
        if (null != file)
        {
          file.Close();
        }
      }
      return valid;
    }

    /// <summary>
    /// Makes the same check as IsValidBoot2File for "BOOT 1", but after a 0x428-byte header. The
    /// mark starts at 0x428 + 8 = 0x430 (byte 1072), and 0x438 bytes are read. An
    /// ArgumentException, such as File.OpenRead raises for an empty path, gives false.
    /// </summary>
    public static bool IsValidBoot1File(string Boot1File)
    {
      bool valid = true;
      int offsetForHeaderLength = 0x428;
      FileStream file = null;
      string boot1_mark = "BOOT 1";
      try
      {
        file = File.OpenRead(Boot1File);
        byte[] b = new byte[offsetForHeaderLength + 32];
        file.Read(b, 0, offsetForHeaderLength + 0x10);
        int mark_offset = offsetForHeaderLength + 8;
        for (int i = 0; i < boot1_mark.Length; i++)
        {
          if (b[mark_offset + i] != boot1_mark[i])
          {
            valid = false;
            break;
          }
        }
      }
      catch (ArgumentException)
      {
        valid = false;      // If there is exception, we assume that the file might not valid Boot1
      }
      catch (IOException)
      {
      }
      finally
      {
        if (null != file)
        {
          file.Close();
        }
      }
      return valid;
    }

    private void Boot2FileComboBox_Validating(object sender, CancelEventArgs e)
    {
    }
  }
}
