///*********************************************************************
namespace BellaNia
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Security.Cryptography;
	using System.IO;
	using System.IO.Ports;
	using ValleVo;
	using System.Threading;
	using System.Text;
	using System.Management;


///*********************************************************************

public partial class BRIBERIOBoot1Boot2LoaderForm : System.Windows.Forms.Form
{
	/// <summary>
	/// 
	/// SendBoot1FileToPrinter will send Boot1 image to the printer
	///  
	/// 1. From Boot1 image data, determine the payload data 
	/// 
	/// 2. Calculate byteCount in bytes.
	/// 
	/// 3. Build the command sequence: writeMemoryCmd and writeFileCmd and Boot1 image data
	/// 	 
	/// 4. Send writeMemoryCmd command
	/// 
	/// 5. Copy boot1 image to RAM of the printer.
	/// 
	/// 6. Send writeFileCmd command
	/// 
	///
	///  Note that and upgrade boot1 image to a new printer, functions 1 to 6 above are performed similar to
	///  FDL program (Firmware download program).  In order to ensure that the new Boot1 image is present,
	///  see function bCopyBoot1FromRAMToFlash for moving Boot1 image from RAM to the printer's internal CF.
	///  
	///*****************************************************************************************
	///  
	///  For debugging propose see following screen shot from reading the source of rb1_106_1_2_92_01_141_01_09_10_2011.bin
	///    
	///  00013965  00013966  00013967  2F 41 68 0D 16 00 00 00   /Ah.....
	///  C0 00 11 DC 52 30 0A 00   À.ÜR0..
	///  
	///  0x16 (Write Memory Command) - To see how source code get the byteCount
	///  
	
	/// **********************************************************
	public bool SendBoot1FileToPrinter( BRIBERIOBoot2LoaderParam Param,
		                                    DO_DPL DLPCmds, 
									        BackgroundWorker bgw,
									        DoWorkEventArgs e,
									        ref int nPercentProgress,
									        bool bNeedToPutPrinterIntoDarkMode )
	{
		// Only FileNotFoundException and IOException are caught and reported here; after the first
		// the method returns the current bResult, after the second it returns false. Any other exception leaves the method once the
		// finally block has restored the port's baud rate and handshake.
		string statusMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SEPARATOR_LINE");
		bool bResult = false;

		int nRecommendedTimeOutMilliSeconds = Param.BlockSize;
		int nByteCount = 0;

		FileStream fs = null;
				
		string theMsg;
		byte[] response_data = new byte[4];

		BRIBERIOCommonLoader.PRINTER_STATE printerStage = BRIBERIOCommonLoader.PRINTER_STATE.PS_DARK;

		// The finally block puts the port back to these cached values. When the printer is put
		// into dark mode, nCacheSerialPortBaudRate is replaced by the rate
		// AdjustDownloadSpeedForBoot1 returns, so that returned rate is the one restored.
		int nCacheSerialPortBaudRate = BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate;
		Handshake oldHandshake = BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake;
			
		// RS232 flow control needs to be turned off
		//
		theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_RS232_HANDSHAKED_NONE");
		bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));
			
		// Handshaking is turned off for the whole exchange. The finally block restores the cached
		// mode even on failure.
		BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake = Handshake.None;
			
		try
		{
			// Make sure that at least one of the two Files is valid,
			// before proceed further
			//
			DO_BinFileContext binContext = new DO_BinFileContext(Param.Boot1FileName);
			
			bool isValidBinaryFileIntegrity10Format = binContext.isValidIntegrity10BinaryFile();
			
			// The file is accepted if it is in Integrity10 format or passes IsValidBoot1File. Only
			// an Integrity10 file must also carry the Boot1 firmware type.
			if (   !isValidBinaryFileIntegrity10Format 
					&& !IsValidBoot1File( Param.Boot1FileName))
			{
				theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_INVALID_FILE");
				throw new DO_StatusException(theMsg);
			}	

			if (   isValidBinaryFileIntegrity10Format 
				&& !binContext.IsBoot1File())
			{
				theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_INVALID_FILE_TYPE");
				theMsg = String.Format(theMsg, binContext.AppHdrFirmwareTypeValue, 
					                                Param.Boot2FileName);

				throw new DO_StatusException(theMsg);
			}
			// ****************************************************************************				
			//
			{
				// When dark mode is not requested, the printer's state is not changed here. The
				// loop below still refuses to continue unless bIsPrinterReadyForBoot1Download
				// succeeds.
				if ( bNeedToPutPrinterIntoDarkMode )
                {
					bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));

					// adjust Download Speed
					//
					nCacheSerialPortBaudRate = LoaderHelper.AdjustDownloadSpeedForBoot1( BRIBERIO.MainForm.BRIBERIOSerialPort,
																	(DO_DPL)DLPCmds, 
																	bgw,
																	e);
					printerStage = LoaderHelper.DetectPrinterStage((DO_DPL)DLPCmds, bgw, 
						                                                e,
						                                                ref nPercentProgress);

					theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_CURRENT_PRINTER_STAGE");
					theMsg = String.Format(theMsg, printerStage.ToString(),
														BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate);
					
					bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatReceivingStatusMsg(theMsg)));
			
					// Each known stage ends with the printer put into the dark stage. Any other
					// detected stage, including PS_DARK, is left as it is and passed on to the
					// readiness check.
					if (printerStage == BRIBERIOCommonLoader.PRINTER_STATE.PS_BOOT1)
					{
						ValidateDownloadScenarioForBoot1( (DO_DPL)DLPCmds, bgw, e,
																ref nPercentProgress,
																binContext );

						PutPrinterInDarkPrinterStage((DO_DPL)DLPCmds, bgw, e, ref nPercentProgress);
					}
					else if (printerStage == BRIBERIOCommonLoader.PRINTER_STATE.PS_BOOT2)
					{
						// Switch from Boot 2 to Boot 1, issue {=}
						//
						theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_BOOT2_TO_BOOT1");
						bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

						if (!LoaderHelper.SendAProtectedCommandWithOutAcknowlegment("{=}",
										(DO_DPL)DLPCmds, 
										bgw,
										e ))
						{
							theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_BOOT2_TO_BOOT1_FAILED");
							throw new DO_StatusException(theMsg);
						}
					
						theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_BOOT2_TO_BOOT1_DONE");
						bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

						
						// The sleeps around the buffer clear give the printer time to switch.
						// Output produced during the switch is then discarded rather than read as
						// a reply.
						Thread.Sleep(2000);
						((DO_DPL)DLPCmds).ClearCommmunicationBuffers();
						Thread.Sleep(2000);
					
						ValidateDownloadScenarioForBoot1( (DO_DPL)DLPCmds, bgw, e,
																ref nPercentProgress,
																binContext );

						PutPrinterInDarkPrinterStage((DO_DPL)DLPCmds, bgw, e, ref nPercentProgress);
					}
					else if (printerStage == BRIBERIOCommonLoader.PRINTER_STATE.PS_APPLICATION)
					{
						// Switch from Application Mode to BC1 Mode (BC1), issue <KgRB1>
						//
						theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_BOOT1");
						bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

						if (!((DO_DPL)DLPCmds).SendCmdViaCurrentConnection(
											DO_DPL_CommandTypes.STX_KgRB1_Command_Str ))
						{
							theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_BOOT1_FAILED");
							throw new DO_StatusException(theMsg);
						}
						
						theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_SWITCH_APP_TO_BOOT1_DONE");
						bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

						// Allow printer to feed out media use the current set of speed
						Thread.Sleep(2000);

						((DO_DPL)DLPCmds).ClearCommmunicationBuffers();

						// Allow printer to switch state
						Thread.Sleep(2000);
									
						// Need to switch Speed
						((DO_DPL)DLPCmds).CloseCommChannel();
						// The channel is closed before the rate changes and reopened 2 s later at
						// 115200.
						BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = 115200;

						Thread.Sleep(2000);
						((DO_DPL)DLPCmds).OpenCommChannel();

						// Any reply within the PrinterResetDelayStr timeout counts as the printer
						// being back at the new speed. A non-numeric setting makes Convert.ToInt32
						// throw FormatException, which the catch blocks do not handle.
						if ( WorkerThreadHelper.
											WaitForDataOnCurrentConnection( 
												(DO_DPL)DLPCmds, 
										        Convert.ToInt32(BRIBERIO.MainForm.AppsSettings.PrinterResetDelayStr),
										        bgw, 
										        e ) == 0 )
						{
							theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BEACON_NONE");						
							throw new DO_StatusException(theMsg);
						}
						
						ValidateDownloadScenarioForBoot1( (DO_DPL)DLPCmds, bgw, e,
																ref nPercentProgress,
																binContext );

						PutPrinterInDarkPrinterStage((DO_DPL)DLPCmds, bgw, e, ref nPercentProgress);
					}
				}
			} // validate scenario

			// The loop ends only through the break after a successful flash copy, or through an
			// exception. Each retry checks readiness again, rereads and restamps the image, and
			// resends every command from the start.
			while (true)
			{
				//
				// Always check the printer state when it comes to the process of Boot 1 download
				//
				// Check the runtime condition to allow proper Boot1 is downloaded to the printer
		        // (ie. we don't want to compromise printer just because the user changes
				// value for the printer on the fly without realizing it
				//
				if ( !bIsPrinterReadyForBoot1Download((DO_DPL)DLPCmds, bgw, e, ref nPercentProgress) )
				{
					// Printer is in wrong download context
					//
					theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_PRINTER_NOT_READY");
					throw new DO_StatusException(theMsg);				
					
				}

				byte[] dataToSend; 

				if ( isValidBinaryFileIntegrity10Format )
				{
					theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_GET_MONOLITHIC_DATA_FR_BOOT1_IMAGE");
					theMsg = String.Format(theMsg, Param.Boot1FileName);
					
					bgw.ReportProgress(0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

					// The payload starts after the DPL header string, the signature string, and
					// the rest of the file header counted at two bytes per header unit. For
					// example, a 10-character header string, a 4-character signature and a header
					// length of 64 give 10 + 4 + (64 - 4) * 2 = 134.
					int nPayLoadOffset = (int)(binContext.DPLHeaderCmdStr.Length
											 + binContext.SignatureStr.Length
											 + (( binContext.FileHeaderLenInt32
											 - binContext.SignatureStr.Length)*2) );

					dataToSend = GetBinPayloadInMonolithFormat(
												Param.Boot1FileName, 
												nPayLoadOffset,
												(int)binContext.CompressionTypeValue,
												binContext.UnCompressedCRCValue);
					
					nByteCount = dataToSend.Length;
				}
				else
				{
					// Reading the binary content of boot 1 file
					//
					theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_READ_BOOT1_IMAGE");
					theMsg = String.Format(theMsg, Param.Boot1FileName);

					bgw.ReportProgress(0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

					fs = File.OpenRead(Param.Boot1FileName);

					dataToSend = new byte[fs.Length];

					// nByteCount is the count Read actually returned, and it is this count that
					// writeFileCmd announces. dataToSend stays sized to the full file length.
					nByteCount = fs.Read(dataToSend, 0, (int)(fs.Length));

					fs.Close();
					fs = null;
				}

				///***********************************************************
				// Stamp Boot1 Application image with current time stamp
				int nTimeStampOffset = 1132;

				// The stamp is 17 characters: MM/DD/YYYY, two NUL bytes, then HH:MM. Each
				// character is cast to one byte and written over bytes 1132 to 1148 of the image,
				// so the image must be at least 1149 bytes long. A shorter image throws
				// IndexOutOfRangeException, which the catch blocks here do not handle. The stamp
				// is reapplied on every pass, after the image is read again.
				String strDateTimeValue =    String.Format("{0:d2}/{1:d2}/{2:d4}" + "\0\0" + "{3:d2}:{4:d2}",
					                                        DateTime.Now.Month,  
						                                    DateTime.Now.Day,
					                                        DateTime.Now.Year, 
						                                    DateTime.Now.Hour,
					                                        DateTime.Now.Minute);

				for (int nIndex = 0; nIndex < strDateTimeValue.Length; nIndex++)
				{
					dataToSend[nTimeStampOffset + nIndex] = (byte)strDateTimeValue[nIndex];
				}

				// Show Boot1 image header text
				theMsg = System.Text.Encoding.ASCII.GetString( dataToSend, 
															g_BasedOffsetForBoot1FileHeader + 8, 128);
				// Remove all embedded NULL strings
				theMsg = theMsg.Replace('\0', ' ') ;
				// The 128 bytes shown start 8 bytes past g_BasedOffsetForBoot1FileHeader, so the
				// image must reach that far. NULs are replaced so the whole text appears in one
				// status line.
				theMsg = String.Format("From Boot 1 image: {0}", theMsg); 

				bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

				// ************************************************
				//
				// Set up WriteMemoryCmd
				//
				// ************************************************
				// Send WriteMemoryCmd command sequence, then we are
				// ready to send Boot1 data
				//

				// Construct the byte sequence to change starting address used by writeMemoryCmd
				// based on the base address host memory and size-field of writeMemoryCmd
				// 
				BRIBERIO_Common_Communication_Area.COMMON_COMM_AREA aCommonPayLoadField = 
					new BRIBERIO_Common_Communication_Area.COMMON_COMM_AREA((uint)0xAA55AA55);
				
				byte[] bytesPayLoadField = aCommonPayLoadField.GetBytes();

				BRIBERIO_Common_Communication_Area.COMMON_COMM_AREA_MESSAGE aCommMessageField =
					new BRIBERIO_Common_Communication_Area.COMMON_COMM_AREA_MESSAGE(
								(uint)0x00000004, 
								(uint)0x00000008, 
								(uint)0x00000001, 
								(uint)0x00000000, 
								(byte)(0x01));
				
				byte[] bytesCommMessageField = aCommMessageField.GetBytes();

				byte[] bytesWriteMemory = 
					new byte[bytesPayLoadField.Length + bytesCommMessageField.Length];
				
				bytesPayLoadField.CopyTo(bytesWriteMemory, 0);
				bytesCommMessageField.CopyTo(bytesWriteMemory, bytesPayLoadField.Length);
			
				// The area is sent as whole 32-bit words, so any bytes beyond the last multiple of
				// 4 are not sent. For example, 20 bytes give 5 writeMemoryCmd round trips.
				int lenWriteMemory = bytesWriteMemory.Length / 4; 

				uint nRAMStartAddr = 0x7801FC00;
				
				for (int nDivisor = 0; nDivisor < lenWriteMemory; nDivisor++)
				{
					// Word i goes to 0x7801FC00 + 4 * i; word 2, for example, lands at 0x7801FC08.
					// The address fills bytes 2 to 5 most significant first. The four data bytes
					// b0 b1 b2 b3 fill bytes 11 to 14 reversed, as b3 b2 b1 b0.
					uint abseFlashAddr = (uint)(nRAMStartAddr + nDivisor*4);

					writeMemoryCmd[2] = (byte)((abseFlashAddr & 0xFF000000) >> 24);
					writeMemoryCmd[3] = (byte)((abseFlashAddr & 0x00FF0000) >> 16);
					writeMemoryCmd[4] = (byte)((abseFlashAddr & 0x0000FF00) >> 8);
					writeMemoryCmd[5] = (byte)(abseFlashAddr & 0x000000FF);

					// little endian format
					writeMemoryCmd[11] = (byte)bytesWriteMemory[3 + nDivisor * 4];
					writeMemoryCmd[12] = (byte)bytesWriteMemory[2 + nDivisor * 4];
					writeMemoryCmd[13] = (byte)bytesWriteMemory[1 + nDivisor * 4];
					writeMemoryCmd[14] = (byte)bytesWriteMemory[0 + nDivisor * 4];

					if (!((DO_DPL)DLPCmds).SendCmdViaCurrentConnection(writeMemoryCmd, writeMemoryCmd.Length))
					{
						theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_MEMORY_CMD_FAILED");
						throw new DO_StatusException(theMsg);						
					}
					else
					{
						// Give printer some time to response the command handshake
		                //
						Thread.Sleep(100);			

						// A reply is valid only if exactly 4 bytes are read and they match the
						// same VxxV acknowledgement checked for writeFileCmd. After a good reply
						// the buffers are cleared, so any extra bytes are not read as the next
						// word's reply.
						if (((DO_DPL)DLPCmds).ReadViaCurrentConnection(response_data, 4) != 4)
						{
							theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_MEMORY_CMD_FAILED_TO_READ_RESPONSE");
							throw new DO_StatusException(theMsg);						
						}
						else if (    (response_data[0] == 0x56) && (response_data[1] == 0x78)
								  && (response_data[2] == 0x78) && (response_data[3] == 0x56)  )
						{
							((DO_DPL)DLPCmds).ClearCommmunicationBuffers();

							theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_MEMORY_CMD_ACKNOWLEDGED");
							theMsg = String.Format(theMsg, nDivisor + 1);

							bgw.ReportProgress( 0, 
											new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg))); 
						}
						else
						{
							theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_MEMORY_CMD_ACKNOWLEDGED_INCORRECTLY");
							theMsg = String.Format(theMsg, nDivisor + 1);

							throw new DO_StatusException(theMsg);						
						}
					}
				} // end of for (int nDivisor = 0; nDivisor < lenWriteMemory; nDivisor++)


				/// *******************************************************
				// Set up WriteFileCmd
				//
				/// *******************************************************
				// Let's send WriteFileCmd command sequence, then
				// prepare ready to send Boot1 data
				//
				writeFileCmd[7] = (byte)((nByteCount & 0xFF000000) >> 24);
				writeFileCmd[8] = (byte)((nByteCount & 0x00FF0000) >> 16);
				writeFileCmd[9] = (byte)((nByteCount & 0x0000FF00) >> 8);
				writeFileCmd[10] = (byte)(nByteCount & 0x000000FF);

				// Bytes 7 to 10 now hold nByteCount, most significant first. For example, 70000
				// (0x00011170) is sent as 00 01 11 70.
				if (!((DO_DPL)DLPCmds).SendCmdViaCurrentConnection(writeFileCmd, writeFileCmd.Length))
				{
					theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_FILE_CMD_FAILED");
					throw new DO_StatusException(theMsg);					
				}
				else
				{
					// Give printer some time to response the command handshake
                    //
					Thread.Sleep(100);						
				
					// Make sure we got back "VxxV"
					if (((DO_DPL)DLPCmds).ReadViaCurrentConnection(response_data, 4) != 4)
					{
						theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_FILE_CMD_FAILED_TO_READ_RESPONSE");
                        throw new DO_StatusException(theMsg);					
					}
					else if (    (response_data[0] == 0x56) && (response_data[1] == 0x78)
							  && (response_data[2] == 0x78) && (response_data[3] == 0x56)  )
					{
						theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_FILE_CMD_ACKNOWLEDGED");
					}
					else
					{
						theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_SEND_WRITE_FILE_CMD_ACKNOWLEDGED_INCORRECTLY");
											
						throw new DO_StatusException(theMsg);						
					}

					bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));
				}

				theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_WRITE_BOOT1_IMAGE");
				theMsg = String.Format(theMsg, nByteCount);
				
				bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

				// The whole image goes out in one call, and no acknowledgement is read for it. The
				// printer is then given 100 ms before control is transferred.
				if (!((DO_DPL)DLPCmds).SendCmdViaCurrentConnection(dataToSend, dataToSend.Length))
				{
					theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_WRITE_BOOT1_IMAGE_FAILED");					
					throw new DO_StatusException(theMsg);					
				}

				theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_WRITE_BOOT1_IMAGE_DONE");
				theMsg = String.Format(theMsg, nByteCount);

				bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

				// Allow printer to process the downloaded Boot1 file
				//
				Thread.Sleep(100);


				// Transfer control to Downloaded Boot1 image
				// 1. Send getStatus command to Boot1 (current application), Boot1 code will be
				// executed by this round of command, be careful, you may get unpredictable
				// response to the user, with en exclamation mark
				//
				// show a message before sending a command to the printer
                //
				theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_TRANSFER_CONTROL_TO_BOOT1_CODE");
				bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

				// Transfer control to downloaded Boot1 image
				//
				int nTryCounter = 0;

				while (nTryCounter < 3)
				{
					// Up to three send attempts are made, 500 ms apart. bResult is the method's
					// return value and is set only here. If every attempt fails, the flow still
					// goes on to the flash copy.
					bResult = ((DO_DPL)DLPCmds).SendCmdViaCurrentConnection(getStatusCmd, getStatusCmd.Length);
						
					if (bResult == true)
					{
						break;
					}
					else
					{
		   				// Need to wait for a while before trying again
       					Thread.Sleep(500);
					}

					nTryCounter++;
				} // of while

				// message after sending command to the printer
                //
				theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_TRANSFER_CONTROL_TO_BOOT1_CODE_DONE");
				bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

				// Allow printer to change work in Dark Mode with Boot1 code
				//
				Thread.Sleep(4000);

				// 'The printer's service menu' should be blocked when boot1 is updated
				// because the printer's service menu will hang the printer
				// and don't allow it to save the downloaded boot1 file
				//
				/// *******************************************************
				//
				if ( LoaderHelper.bCopyBoot1FromRAMToFlash((DO_DPL)DLPCmds, bgw, e) )
				{
					break; // while true
				}
				else
				{
					// Copying Boot1 from RAM to CF file failed
					//
					theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_COPY_FROM_RAM_TO_FLASH_FAILED");

					//Asking the user if want to retry
					DialogResult response =  MessageBox.Show(String.Format(BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_DOWNLOADING_INCOMPLETE"),
						                                                    "\n", "\t"),
						System.Windows.Forms.Application.ProductName,
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1,
						MessageBoxOptions.ServiceNotification);
								
					// Cancel ends the retry loop by throwing. OK closes, clears and reopens the
					// channel, and the loop then starts over from the readiness check.
					if (response == DialogResult.Cancel)
					{
						// Throwing exception from here will terminate retry loop as well
						//
						throw new DO_StatusException(theMsg);						
					}
					else
					{
						bgw.ReportProgress( 0, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingErrorStatusMsg(theMsg)));

						theMsg = "Retrying downloading boot1 code...";
						
						bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
						bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

						DLPCmds.CloseCommChannel();
						DLPCmds.ClearCommmunicationBuffers();
						Thread.Sleep(2000);
						DLPCmds.OpenCommChannel();
		
					}
				}

			} // End of While

			/// *******************************************************
			//
			// Issue beacon mode command after flash writing process
			// is complete.
			//
			{  // show a message before sending a command to the printer
				theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_FLAG_STAY_BEACON_MODE_AFTER_RESET");				
				bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

				// Just exit Boot 1 dark mode and prepare to restart printer 
				//
				if( ! LoaderHelper.bSendCommandToPrinter("{P}", (DO_DPL)DLPCmds, bgw))
				{
					theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_BOOT1_FLAG_STAY_BEACON_MODE_AFTER_RESET_FAILED");					
					throw new DO_StatusException(theMsg);
				}
		
				// The reset follows {P}, and the channel is closed, given 2 s, and reopened so the
				// restarted printer can be reached.
				LoaderHelper.ResetPrinterInBootCodeContext((DO_DPL)DLPCmds, bgw);

				bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(statusMsg)));
		
				// Close serial channel
				// 
				DLPCmds.CloseCommChannel();

				// Allow printer to restart
				Thread.Sleep(2000);
	
				// Open serial channel
				// 
				DLPCmds.OpenCommChannel();
			} // End of issueing additional get status command
			
		} // End of try statement
		catch (FileNotFoundException e1)
		{
			theMsg = e1.Message;
			bgw.ReportProgress( nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingErrorStatusMsg(theMsg)));							
		}
		catch (System.IO.IOException ioException)
		{
			bResult = false;
			theMsg = ioException.Message;
			bgw.ReportProgress( nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingErrorStatusMsg(theMsg)));							
		}
		finally
		{
			// restore original value
			if (nCacheSerialPortBaudRate != BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate )
			{
				BRIBERIO.MainForm.BRIBERIOSerialPort.BaudRate = nCacheSerialPortBaudRate;
			}

			if(oldHandshake != BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake)
			{
				theMsg = BRIBERIO.GetTextFromResource("BRIBERIO_RS232_RESTORE_HANDSHAKED");
				theMsg = String.Format(theMsg, oldHandshake.ToString());
				bgw.ReportProgress(nPercentProgress, new BRIBERIOUserState( BRIBERIO.MainForm.FormatSendingStatusMsg(theMsg)));

				BRIBERIO.MainForm.BRIBERIOSerialPort.Handshake = oldHandshake;
			}

			// Please make sure that all the file objects are closed
			//
			if (null != fs)
			{
				// fs is non-null here only when an exception struck between OpenRead and Close.
				// The normal path nulls fs after closing it, so it is never closed twice.
				fs.Close();
			}
		}

		return bResult;
	}
	
	/// ********************
	/// Check Download Scenario, so that portect printer from damaging automatically
	///
	private void ValidateDownloadScenarioForBoot2( DO_DPL DLPCmds, 
														BackgroundWorker bgw, 
														DoWorkEventArgs e,
														ref int nPercentProgress,
														DO_BinFileContext BinContext )
	{
		// Each detected architecture requires a matching file flag. PA_1 rejects a file that
		// IsArch2BinaryFile accepts, while PA_2 and PA_2_MIGRATION require it. PA_3 requires
		// IsArch3BinaryFile, and PA_C1 requires IsArchC1BinaryFile and then has its architecture
		// and platform ID validated.
		BRIBERIOCommonLoader.PRINTER_ARCHITECTURE printerArchitecture = 
			BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1;

		String ErrMsg;
		
		bool bFileIsArch1 = BinContext.IsArch2BinaryFile();
		bool bFileIsArch2 = BinContext.IsArch3BinaryFile();
		bool bFileIsArchC1 = BinContext.IsArchC1BinaryFile();
		
		printerArchitecture = LoaderHelper.DetectPrinterArchitecture( DLPCmds, bgw, 
																e,
																ref nPercentProgress);

		if (printerArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_1)
		{
			// ARCH1 download
			//
			if (bFileIsArch1)
			{
				ErrMsg = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_BOOT1_ARCH1_ERROR");
				ErrMsg = String.Format(ErrMsg, "\n");

				LoaderHelper.AbortForInvalidDownloadScenario( e, ErrMsg);
			}
		}
		else if (printerArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2)
		{
			// ARCH2 download
			//
			if (!bFileIsArch1)
			{
				ErrMsg = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_BOOT1_ARCH2_ERROR");
				ErrMsg = String.Format(ErrMsg, "\n");

    			LoaderHelper.AbortForInvalidDownloadScenario(e, ErrMsg);
			}
		}
		else if (printerArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_2_MIGRATION)
		{
			// ARCH2 download
			//
			if (!bFileIsArch1)
			{
				ErrMsg = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_BOOT1_ARCH2_ERROR");
				ErrMsg = String.Format(ErrMsg, "\n");

    			LoaderHelper.AbortForInvalidDownloadScenario(e, ErrMsg);
			}
		}
		else if (printerArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_3) 
		{
			// ARCH3 download
			//
			if (!bFileIsArch2)
			{
				ErrMsg = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_BOOT1_ARCH3_ERROR");
    			LoaderHelper.AbortForInvalidDownloadScenario(e, ErrMsg);
			}
		}
		else if (printerArchitecture == BRIBERIOCommonLoader.PRINTER_ARCHITECTURE.PA_C1) 
		{
			// ARCH C1 download
			//
			if (!bFileIsArchC1)
			{
				ErrMsg = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_BOOT2_ARCH_C1_ERROR");
				LoaderHelper.AbortForInvalidDownloadScenario(e, ErrMsg);
			}
	
			LoaderHelper.ValidateFirmwareArchitectAndPlatformID(DLPCmds, bgw, e, BinContext);
		}
		else
		{
			// An architecture not listed above is always rejected.
			ErrMsg = BRIBERIO.GetTextFromResource("BRIBERIO_UPDATE_ARCH_UNKNOWN");
			LoaderHelper.AbortForInvalidDownloadScenario(e, ErrMsg);
		}
	}
}
///*********************************************************************
}
