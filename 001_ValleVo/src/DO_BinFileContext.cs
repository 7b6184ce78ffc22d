using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using ValleVo.DO_Utility;

namespace ValleVo
{
    public class DO_BinFileContext
    {
			//Architecture signature strings must match the strings contained in the
			//Hello command for a particular board architecture.
			//Architecture 1 signature string
			private byte[] ARCH_1_SIGNATURE_BYTES = new byte[]{0x1B,0x25,0x2D,0x40,0x44,0x4F,0x46,0x49}; // '\33%-@DOFI'
			//Architecture 2 signature string
			private byte[] ARCH_2_SIGNATURE_BYTES = new byte[]{0x1B,0x25,0x32,0x40,0x44,0x4F,0x46,0x49}; // '\33%2@DOFI'
			//Architecture 3 signature string
			private byte[] ARCH_3_SIGNATURE_BYTES = new byte[]{0x1B,0x25,0x33,0x40,0x44,0x4F,0x46,0x49}; // '\33%3@DOFI'
			//HON Architecture 1 signature string
			private byte[] HON_FW_SIGNATURE_BYTES = new byte[]{0x1B,0x25,0x2D,0x40,0x48,0x57,0x46,0x49}; // '\33%-@HWFI'

			/// <summary>
			/// Each platform is a single bit of the 24-bit platform id, so the keys are powers of
			/// two from 1 to 1&lt;&lt;23.
			/// </summary>
			private Dictionary<int, string> PlatFormIDictionay = new Dictionary<int,string>{
				{(1<<0),"A"},
				{(1<<1),"B"},
				{(1<<2),"C"},
				{(1<<3),"D"},
				{(1<<4),"E"},
				{(1<<5),"F"},
				{(1<<6),"G"},
				{(1<<7),"H"},
				{(1<<8),"I"},
				{(1<<9),"J"},
				{(1<<10),"K"},
				{(1<<11),"L"},
				{(1<<12),"M"},
				{(1<<13),"N"},
				{(1<<14),"O"},
				{(1<<15),"P"},
				{(1<<16),"Q"},
				{(1<<17),"R"},
				{(1<<18),"S"},
				{(1<<19),"T"},
				{(1<<20),"U"},
				{(1<<21),"V"},
				{(1<<22),"W"},
				{(1<<23),"X"}
			};

			public static uint BIN_COMPRESSION_TYPE_NONE = 0x00000000;
			public static uint BIN_COMPRESSION_TYPE_GZIP = 0x00000001;
			private string BinFileName;
			//Any binary file has a DPL header command, an architecture block and an image section.
			//Header section
			private string DPLHeaderCmd = "";   //ASCII character string, lets printer know to treat
															//following bytes as binary file
			private string ArchSignature = "";  //ASCII character string, identifies which architecture
															//this binary file is targeted at.
			//Image Header section
			private uint FileHeaderLen;					//header length, 4 bytes, stored in 8 bytes
			//A85EncodedImageLen + BinImageLen + CRC length + Signature length
			//is what the buffer would have to be to contain the entire file return could be
			//different based upon alignment
			private uint A85EncodedImageLen;			//Ascii85 encoded image length, 4 bytes, stored in 8 bytes
			private uint BinImageLen;					//binary Compressed image length, 4 bytes, stored in 8 bytes
			private uint UnCompressBinImageLen;			//binary unCompressed image length, 4 bytes, stored in 8 bytes

			//These are used to verify file integrity.  They are CRC values for
			//different forms of the data.
			private uint A85FirmwareImageCRC;			//CRC of the ascii85 encoded data, 4 bytes, stored in 8 bytes
			private uint FirmwareImageCRC;				//CRC of the compressed data, 4 bytes, stored in 8 bytes
			private uint UnCompressedCRC;				//CRC of the uncompressed data, 4 bytes, stored in 8 bytes

			//Specifying a Compression type to 0 is the same as not specifying compression
			private uint CompressionType;				//Compression type, 4 bytes, stored in 8 bytes
			//Specifying a Load point of 0 implies that address to load at will be automatically determined
			private uint LoadPoint;						//The address when writing the image


			//Image Application Header section
			private uint ApplicationHeaderLen;			//Length of the Application Header, 4 bytes, stored in 8 bytes
			//Used to find the image header
			//Actual address = StartOfImgHdr + OffsetToAppHdrFrStartOfImageHdr, if 0 then this field is not used
			private uint OffsetToAppHdrFrStartOfImageHdr;//Useful for finding the Application Header
			//Only valid if the OffsetToHandlingStrFrStartOfImageHdr is non-zero
			private uint HandlingStringLen;				//Length of the Handling Instruction string, 4 bytes, stored in 8 bytes
			//Actual address, HandlingStringLen * 2   
			//(covert to unicode, done by the length being twice as long), 
			//plus   StartOfImgHdr + OffsetToHdlStrFrStrtOfImgHdr
			private uint OffsetToHandlingStrFrStartOfImageHdr;			//Useful for finding Handling instructions
			//Entry point to execute the transfered image (if executable image), 4 bytes, stored in 8 bytes
			private uint AppHdrEntryPoint;
			//Specifies the actual address the image possesses when uploaded
			//this may be different then LoadPoint because the image was compiled to be loaded
			//at an address other than what is actually desired.   However if LoadPoint is zero
			//then this is irrelevant.
			//4 bytes, stored in 8 bytes
			private uint AppHdrRAMStartAddr;
			//stored in 16 bytes of ASCII Hex
			private string AppHdrFirmwareType;
			//stored in 48 bytes of ASCII Hex
			private string AppHdrFirmwareVer;
			//stored in 24 bytes of ASCII Hex
			private string AppHdrCompileDate;
			//stored in 24 bytes of ASCII Hex
			private string AppHdrCompileTime;
			//stored in 8 bytes of ASCII Hex
			//This is variable content.
			protected string AppHdrBoardGen;
			/// <summary>
			/// Static fields are initialized before any instance initializer runs, so
			/// FirmwareArchitectAndPlatFormIDLen is already 4 here even though it is declared
			/// below. Both arrays start as all-zero bytes.
			/// </summary>
			protected byte[] FirmwareArchitectAndPlatFormID = new byte[FirmwareArchitectAndPlatFormIDLen];
			private static int FirmwareArchitectAndPlatFormIDLen = 4;
			private byte[] AppHdrspareArea = new byte[AppHdrSpareAreaLen];
			private static int AppHdrSpareAreaLen = 56;
			private uint AppHdrImageFlags;			//4 bytes, stored in 8 bytes
			//end of application header
			//ALL COMMON IMAGE FILE FORMAT CONTENT IS NOW PRESENT
			//Firmware Image Section

			//Optional Handling String Section
			private string HandlingInstruction = "";
			//ASCII text string describing any handling instructions eg Major Release/Post Release/Full Installation/Migration

			//Optional Image CRC Section
			private uint ImageHdrCRC;					//CRC of the image header, 4 bytes, stored in 8 bytes, 
															//stored as last 8 bytes of the header data
			private bool ValidBinFile;

			public string BinFileNameStr
			{
				get{return(BinFileName);}
				set{BinFileName = value;}
			}
			public string DPLHeaderCmdStr
			{
				get{return(DPLHeaderCmd);}
			}
			public string SignatureStr
			{
				get{return(ArchSignature);}
			}
			public uint FileHeaderLenInt32
			{
				get{return(FileHeaderLen);}
			}
			public uint A85EncodedImageLenValue
			{
				get{return(A85EncodedImageLen);}
			}
			public uint BinImageLenValue
			{
				get{return(BinImageLen);}
			}
			public uint UnCompressBinImageLenValue
			{
				get{return(UnCompressBinImageLen);}
			}
			public uint A85FirmwareImageCRCValue
			{
				get{return(A85FirmwareImageCRC);}
			}
			public uint FirmwareImageCRCValue
			{
				get{return(FirmwareImageCRC);}
			}
			public uint UnCompressedCRCValue
			{
				get{return(UnCompressedCRC);}
			}
			public uint CompressionTypeValue
			{
				get{return(CompressionType);}
			}
			public uint LoadPointValue
			{
				get{return(LoadPoint);}
			}

			public uint ApplicationHeaderLenValue
			{
				get{return(ApplicationHeaderLen);}
			}
			public uint OffsetToAppHdrFrStartOfImageHdrValue
			{
				get{return(OffsetToAppHdrFrStartOfImageHdr);}
			}
			public uint HandlingStringLenValue
			{
				get{return(HandlingStringLen);}
			}
			public uint OffsetToHandlingStrFrStartOfImageHdrValue
			{
				get{return(OffsetToHandlingStrFrStartOfImageHdr);}
			}

			public uint AppHdrEntryPointValue
			{
				get{return(AppHdrEntryPoint);}
				//This is not very useful on the AI architecture so it is provided 
				//as a general setting only
				set{AppHdrEntryPoint = value;}
			}
			public uint AppHdrRAMStartAddrValue
			{
				get{return(AppHdrRAMStartAddr);}
				set{AppHdrRAMStartAddr = value;}
			}
			public string AppHdrFirmwareTypeValue
			{
				get{return(AppHdrFirmwareType);}
				set{AppHdrFirmwareType = value;}
			}
			public string AppHdrFirmwareVerValue
			{
				get{return(AppHdrFirmwareVer);}
				set{AppHdrFirmwareVer = value;}
			}
			public string AppHdrCompileDateValue
			{
				get{return(AppHdrCompileDate);}
				set{AppHdrCompileDate = value;}
			}
			public string AppHdrCompileTimeValue
			{
				get{return(AppHdrCompileTime);}
				set{AppHdrCompileTime = value;}
			}
			public string AppHdrBoardGenValue
			{
				get{return(AppHdrBoardGen);}
				set{AppHdrBoardGen = value;}
			}
			public byte[] FirwareArchitectAndPlatFormIDValue
			{
				get{return(FirmwareArchitectAndPlatFormID);}
				set{FirmwareArchitectAndPlatFormID = value;}
			}
			public uint AppHdrImageFlagsValue
			{
				get{return(AppHdrImageFlags);}
			}
			public byte[] AppHdrspareAreaValue
			{
				get{return(AppHdrspareArea);}
			}

			public string HandlingInstructionValue
			{
				get{return(HandlingInstruction);}
			}
			public uint ImageHdrCRCValue
			{
				get{return(ImageHdrCRC);}
			}
			//default constructor
			public DO_BinFileContext()
			{
			}

			//overloaded constructor
			public DO_BinFileContext(string FileNameStr)
			{
				BinFileName = FileNameStr;
				// The image header is parsed only after a signature is found, because its position
				// depends on DPLHeaderCmd and ArchSignature. Otherwise the string fields such as
				// AppHdrFirmwareType stay null.
				if (GetBinDPLHdrCmdAndSignature())
				{
					GetBinImageFileHeader();
				}
			}
			public bool IsValidBinFile
			{
				get{return(ValidBinFile);}
			}
			/// <summary>
			/// Returns the DPL header command string and the signature string
			/// The DPL header is an ASCII command string that indicates the 
			/// printer should interpret subsequent data as binary
			/// The Signature Format is binary, and it immediately follows the DPL Header Cmd
			/// </summary>
			/// <returns></returns>
			private bool GetBinDPLHdrCmdAndSignature()
			{
				bool RetVal = false;
				FileStream stream = null;
				StringBuilder TmpDPLHeaderCmd = new StringBuilder();
				StringBuilder TmpArchSignature = new StringBuilder();
				try
				{
					int TmpReadByte = -1;
					int iLen = 0;
					int SignatureCount = 0;
					byte TmpByte = 0;
					stream = File.OpenRead(BinFileNameStr);
					do
					{
						TmpReadByte = stream.ReadByte();
						if (TmpReadByte == -1)
						{
							break;
						}
						iLen += 1;
						TmpByte = (byte)TmpReadByte;
						// Each byte is tested against the same position in all four signatures at
						// once. Because positions 0, 1, 3 and 7 are shared, a mix such as byte 2
						// of one signature followed by bytes 4-6 of another is still accepted
						// here. The Is*BinaryFile methods compare whole arrays to tell them apart.
						if ((TmpByte != ARCH_1_SIGNATURE_BYTES[SignatureCount])&&
							(TmpByte != ARCH_2_SIGNATURE_BYTES[SignatureCount])&&
							(TmpByte != ARCH_3_SIGNATURE_BYTES[SignatureCount])&&
							(TmpByte != HON_FW_SIGNATURE_BYTES[SignatureCount]))
						{
							//not part of the binary signature
							//Therefore DPL header

							//is there any Binary signature that was saved so save it to our DPLHeader string
							if (TmpArchSignature.Length > 0)
							{
								// A partial match that breaks off was really header text. It is
								// moved into the header in its original order before the
								// mismatching byte is appended.
								TmpDPLHeaderCmd.Append(TmpArchSignature.ToString());
								//now remove our stored Signature since not a match
								TmpArchSignature.Remove(0,TmpArchSignature.Length);
							}
							// Convert.ToChar maps each byte to the char with the same value. This
							// keeps one char per file byte, which GetBinImageFileHeader relies on
							// when it skips the header and signature by their string lengths.
							TmpDPLHeaderCmd.Append(Convert.ToChar(TmpByte));
							//reset the count for matching the next signature byte
							SignatureCount = 0;
						}
						else
						{
							//this part of the signature !
							TmpArchSignature.Append(Convert.ToChar(TmpByte));
							SignatureCount += 1;
							// All four signatures are 8 bytes long, so ARCH_1's length stands for
							// every signature.
							if (SignatureCount == ARCH_1_SIGNATURE_BYTES.Length)
							{
								//Found the signature, assume that the main architecture signature is last
								//not the DPL header command
								DPLHeaderCmd = TmpDPLHeaderCmd.ToString();
								ArchSignature = TmpArchSignature.ToString();
								//Binary file has valid DPL header command, signature, and architecture block
								RetVal = true;
								break;
							}
							else if (iLen > 1024)
							{
								//The DPLHeaderCmd and architecture block should not exceed 1024 bytes
								break;
							}
						}
					} while (TmpReadByte != -1);
				}
				catch(FileNotFoundException e)
				{
					throw new DO_StatusException(e.Message);
				}
				catch(IOException e)
				{
					throw new DO_StatusException(e.Message);
				}
				catch(ArgumentException e)
				{
					// ArgumentException, which includes ArgumentNullException for a null file
					// name, is shown to the user instead of rethrown. The method then returns
					// false and nothing else is parsed.
					MessageBox.Show(e.Message,Application.ProductName);
				}
				finally
				{
					if (stream != null)
					{
						stream.Close();
					}
				}
				return(RetVal);
			}

			/// <summary>
			/// Extract a new array from the provided bytes starting at the position offset nOffset, and
			/// containing the provided Length.  This simulates the extraction of an MSByte or LSByte string.
			/// </summary>
			/// <param name="Source"></param>
			/// <param name="nOffset"></param>
			/// <param name="nLen"></param>
			/// <returns></returns>
			protected byte[] GetBytes(byte[] Source,int nOffset,int nLen)
			{
				// Writing the test as nOffset > Source.Length - nLen avoids the int overflow that
				// nOffset + nLen could cause. Null, negative or out-of-range requests all throw
				// ArgumentOutOfRangeException.
				if ((Source == null)||(nOffset < 0)||(nLen < 0)||(nOffset > Source.Length - nLen))
				{
					throw new ArgumentOutOfRangeException("nLen",
						string.Format("Cannot extract {0} bytes at offset {1} from the provided data",nLen,nOffset));
				}
				byte[] RetVal = new byte[nLen];
				for (int i=0;i<nLen;i++)
				{
					RetVal[i] = Source[nOffset+i];
				}
				return(RetVal);
			}

			protected string getFirmwareArchitectVerFromFirmwareArchitectByte(byte byteFA)
			{
				//takes an input that is one byte in length.  Input should be retrieved from
				//the Binary of the firmware file.  getCurrentFirmwarArchitectureVer, gets the MSB
				//from the FirwareArchitectAndPlatFormID array and passes it to this function
				//which strips out the Major and Minor values from the MSB.
				//The Major value is 4 Most Significant Bits.
				//The Minor value is the 4 Least Significant Bits.
				//The value returned as a string, which contains the firmware architecture
				//version value.
				return (string.Format("{0}.{1}",((byteFA & 0xF0)>>4),(byteFA & 0x0F)));
			}
			public string getCurrentFirmwarArchitectureVer()
			{
				// Before any HON header is parsed the array is four zero bytes, so this returns
				// "0.0".
				return (getFirmwareArchitectVerFromFirmwareArchitectByte(FirmwareArchitectAndPlatFormID[0]));
			}
			public string getCurrentPlatformID()
			{
				return (getPlatformIDFromPlatformIDBytes(FirmwareArchitectAndPlatFormID));
			}
			protected string getPlatformIDFromPlatformIDBytes(byte[] FirmwArchAndPlatFormID)
			{
				//The Platform ID is the other 3 bytes (24 bits) of the FirwareArchitectAndPlatFormID.
				//FirmwArchAndPlatFormID is assumed to be 4 bytes, One byte containing the firmware architecture
				//version and 3 bytes containing the platform id.
	
				//Don't know the ID return unknown
				string platFormID = "unknown";
				//shift our 3 bytes into an int
				int PlatFormIDBinValue = (FirmwArchAndPlatFormID[1]<<16)
					+(FirmwArchAndPlatFormID[2]<<8)+(FirmwArchAndPlatFormID[3]);
				//look up in the dictionary for the ascii equivalent of the platform
				//Note unknown platformIDs will be returned as "unknown"
				if (PlatFormIDictionay.ContainsKey(PlatFormIDBinValue))
				{
					platFormID = PlatFormIDictionay[PlatFormIDBinValue];
				}
				return(platFormID);
			}

			private bool GetBinImageFileHeader()
			{
				bool RetVal = false;
				FileStream stream = null;
				int LenReadBytes = -1;
				char[] TrimCharArray = new char[1];
				try
				{
					stream = File.OpenRead(BinFileNameStr);
					//assuming that there is no handling instruction string the Image Length
					//will contain where to read from, we can skip padding and Handling String.
					//Skip our DPL Command and the Signature
					byte[] TmpBytes = new byte[DPLHeaderCmd.Length + SignatureStr.Length];
					//read past our DPL Hdr Cmd and Signature
					LenReadBytes = stream.Read(TmpBytes,0,TmpBytes.Length);
					if (LenReadBytes == -1)
					{
						throw new DO_StatusException(
							string.Format("Unable to read DPL Header Command and Signature data from BIN file {0}",BinFileName));
					}
					//All the header lengths are stored as 8 ASCII Hex digits that represent 4 bytes
					TmpBytes = new byte[8];
					LenReadBytes = stream.Read(TmpBytes,0,TmpBytes.Length);
					if (LenReadBytes == -1)
					{
						throw new DO_StatusException(
							string.Format("Unable to read Header Length data (in ASCII Hex format) from BIN file {0}",BinFileName));
					}
					FileHeaderLen = DO_String.ASCIIHexBytesToUInt32(TmpBytes);
					//remaining header length: file header length less the architecture signature,
					//*2 (each byte is stored as two bytes by DPL so it takes twice as many bytes to get here)
					//less the 8 bytes of the header length already read
					long RemainingHdrLen = ((long)FileHeaderLen - (long)ArchSignature.Length)*2L-8L;
					// The bounds check keeps a corrupt length from producing a negative size or a
					// buffer larger than the rest of the file.
					if ((RemainingHdrLen < 0)||(RemainingHdrLen > stream.Length - stream.Position))
					{
						throw new DO_StatusException(
							string.Format("Invalid Header Length {0} for Firmware File Image Header data in BIN file {1}",FileHeaderLen,BinFileName));
					}
					int FileHdrLen = (int)RemainingHdrLen;
					TmpBytes = new byte[FileHdrLen];
					LenReadBytes = stream.Read(TmpBytes,0,TmpBytes.Length);
					if (LenReadBytes == -1)
					{
						throw new DO_StatusException(
							string.Format("Unable to read Firmware File Image Header data (in ASCII Hex format) from BIN file {0}",BinFileName));
					}
					else if (LenReadBytes != FileHdrLen)
					{
						throw new DO_StatusException(
							string.Format("Read {0} of {1} bytes.  Unable to read all data for Firmware File Image Header data (in ASCII Hex format) from BIN file {2}",LenReadBytes,FileHdrLen,BinFileName));
					}
					//use an Offset variable to index through array bytes
					//the ASCIIHexBytesToUInt32 conversion from ASCii Hex Chars to Ints
					//handles the Endian conversion.
					int BytesOffSet = 0;
					// The first 13 fields are 8 hex chars each (4 bytes), so they fill offsets
					// 0-103. The four strings then add 16+48+24+24 chars, which brings the offset
					// to 216.
					int SizedEntries = 8;
					A85EncodedImageLen = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					BinImageLen = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					UnCompressBinImageLen = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					A85FirmwareImageCRC = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					FirmwareImageCRC = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					UnCompressedCRC = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					CompressionType = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					LoadPoint = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					ApplicationHeaderLen = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					OffsetToAppHdrFrStartOfImageHdr = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					HandlingStringLen = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					OffsetToHandlingStrFrStartOfImageHdr = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					AppHdrEntryPoint = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					AppHdrRAMStartAddr = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;

					SizedEntries = 16;
					//these get trailing Null chars.
					AppHdrFirmwareType = DO_String.ASCIIHexBytesToString(GetBytes(TmpBytes,BytesOffSet,SizedEntries)).TrimEnd(TrimCharArray);
					BytesOffSet += SizedEntries;
					SizedEntries = 48;
					AppHdrFirmwareVer = DO_String.ASCIIHexBytesToString(GetBytes(TmpBytes,BytesOffSet,SizedEntries)).TrimEnd(TrimCharArray);
					BytesOffSet += SizedEntries;
					SizedEntries = 24;
					AppHdrCompileDate = DO_String.ASCIIHexBytesToString(GetBytes(TmpBytes,BytesOffSet,SizedEntries)).TrimEnd(TrimCharArray);
					BytesOffSet += SizedEntries;
					SizedEntries = 24;
					AppHdrCompileTime = DO_String.ASCIIHexBytesToString(GetBytes(TmpBytes,BytesOffSet,SizedEntries)).TrimEnd(TrimCharArray);

					byte[] bytesSignatrue;
					// Encoding.ASCII round-trips the signature only because every signature byte
					// is below 0x80.
					bytesSignatrue = System.Text.Encoding.ASCII.GetBytes(ArchSignature);
					BytesOffSet += SizedEntries;
					SizedEntries = 8;

					// For the HON signature, the 8 hex chars decode to 4 bytes: an architecture
					// version byte, then a 3-byte big-endian platform id. Example: 12-00-00-04
					// gives "Ver: 1.2; Platform: C (12-00-00-04)".
					if(bytesSignatrue.SequenceEqual(HON_FW_SIGNATURE_BYTES)){
						FirmwareArchitectAndPlatFormID = DO_String.ASCIIHexBytesToByteArray(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
						string firmArch = getFirmwareArchitectVerFromFirmwareArchitectByte(FirmwareArchitectAndPlatFormID[0]);
						string platFormID =getPlatformIDFromPlatformIDBytes(FirmwareArchitectAndPlatFormID);
						AppHdrBoardGen = string.Format("Ver: {1}; Platform: {2} ({0})", BitConverter.ToString(FirmwareArchitectAndPlatFormID),firmArch,platFormID);
					}else{
						AppHdrBoardGen = DO_String.ASCIIHexBytesToString(GetBytes(TmpBytes,BytesOffSet,SizedEntries)).TrimEnd(TrimCharArray).TrimEnd(TrimCharArray);
					}
					BytesOffSet += SizedEntries;
					SizedEntries = 8;
					AppHdrImageFlags = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					BytesOffSet += SizedEntries;
					SizedEntries = AppHdrSpareAreaLen*2;
					// The spare area is 56 bytes stored as 112 hex chars at offsets 232-343. This
					// is the last fixed field, so the header must hold at least 344 chars.
					AppHdrspareArea = DO_String.ASCIIHexBytesToByteArray(GetBytes(TmpBytes,BytesOffSet,SizedEntries));
					//Grab our Handling String
					if (HandlingStringLen > 0)
					{
						//offset to the end of our Application Header for the Handling String
						BytesOffSet += (SizedEntries+2);
						// The check uses long arithmetic so that a large HandlingStringLen cannot
						// overflow before it is compared with the space left in the buffer.
						if ((long)HandlingStringLen*2L > (long)TmpBytes.Length - (long)BytesOffSet)
						{
							throw new DO_StatusException(
								string.Format("Invalid Handling String Length {0} in BIN file {1}",HandlingStringLen,BinFileName));
						}
						SizedEntries = (int)HandlingStringLen*2;
						HandlingInstruction = DO_String.ASCIIHexBytesToString(GetBytes(TmpBytes,BytesOffSet,SizedEntries)).TrimEnd(TrimCharArray);
					}
					//Get our Image Header CRC
					SizedEntries = 8;
					//the image header CRC is the last 8 bytes of the header data (now stored in TmpBytes)
					ImageHdrCRC = DO_String.ASCIIHexBytesToUInt32(GetBytes(TmpBytes,TmpBytes.Length-SizedEntries,SizedEntries));
					//if we got this far then must be a valid BIN file
					ValidBinFile = true;
				}
				catch (IOException)
				{
				}
				finally
				{
					if (stream != null)
					{
						stream.Close();
					}
				}
				return(RetVal);
			}

			public bool IsFirmwareFile()
			{
				bool RetVal = false;
				// AppHdrFirmwareType must be non-null, which takes a parsed header or the setter.
				// Contains is an ordinal, case-sensitive substring test.
				if ((AppHdrFirmwareType.Length > 0)&&(AppHdrFirmwareType.Contains("App")))
				{
					RetVal = true;
				}
				return(RetVal);
			}
			public bool IsBoot1File()
			{
				bool RetVal = false;
				if ((AppHdrFirmwareType.Length > 0)&&(AppHdrFirmwareType.Contains("BOOT 1")))
				{
					RetVal = true;
				}
				return(RetVal);
			}
			public bool IsBoot2File()
			{
				bool RetVal = false;
				if ((AppHdrFirmwareType.Length > 0)&&(AppHdrFirmwareType.Contains("BOOT 2")))
				{
					RetVal = true;
				}
				return(RetVal);
			}
			public bool isValidIntegrity10BinaryFile()
			{
				bool RetVal = false;
				try
				{

					if (ArchSignature.Length == 0)
					{
						throw new DO_StatusException("No Architecture Signature");
					}
					byte[] tmpBytes;
					tmpBytes = System.Text.Encoding.ASCII.GetBytes(ArchSignature);
					if (tmpBytes.Length != ARCH_1_SIGNATURE_BYTES.Length)
					{
						throw new DO_StatusException("Invalid Architecture Signature Length");
					}
					// The scan in GetBinDPLHdrCmdAndSignature can accept a per-position mix of
					// signatures, so the whole array is compared here against each known
					// signature.
					if(!tmpBytes.SequenceEqual(ARCH_1_SIGNATURE_BYTES) &&
						!tmpBytes.SequenceEqual(ARCH_2_SIGNATURE_BYTES) &&
						!tmpBytes.SequenceEqual(ARCH_3_SIGNATURE_BYTES) &&
						!tmpBytes.SequenceEqual(HON_FW_SIGNATURE_BYTES))
					{
						throw new DO_StatusException("Unknown Architecture Signature");
					}
					RetVal = true;
				}
				catch(Exception)
				{
				}
				return(RetVal);
			}
		
			public bool IsArch2BinaryFile()
			{
				bool RetVal = false;
				try
				{
					if (ArchSignature.Length == 0)
					{
						throw new DO_StatusException("No Architecture Signature");
					}

					byte[] tmpSignatureBytes;
					tmpSignatureBytes = System.Text.Encoding.ASCII.GetBytes(ArchSignature);
					if (tmpSignatureBytes.Length != ARCH_2_SIGNATURE_BYTES.Length)
					{
						throw new DO_StatusException("Invalid Architecture Signature Length");
					}

					// This returns true for the architecture 2 signature, and also for the
					// architecture 1 signature when the handling string is exactly "Migration
					// 2.0". That second case is what IsArch2MigrationBinaryFile reports alone.
					if (tmpSignatureBytes.SequenceEqual(ARCH_2_SIGNATURE_BYTES))
					{
						RetVal = true;
					}
					else if (tmpSignatureBytes.SequenceEqual(ARCH_1_SIGNATURE_BYTES))
					{
						//also, signature 1 and the handling instruction is migration 2.0
						if (HandlingInstruction.Equals("Migration 2.0"))
						{
							RetVal = true;
						}
					}
					else
					{
						RetVal = false;
					}
				}
				catch(Exception)
				{
				}
				return(RetVal);
			}

			public bool IsArch3BinaryFile()
			{
				bool RetVal = false;
				try
				{
					if (ArchSignature.Length == 0)
					{
						throw new DO_StatusException("No Architecture Signature");
					}

					byte[] tmpSignatureBytes;
					tmpSignatureBytes = System.Text.Encoding.ASCII.GetBytes(ArchSignature);
					if (tmpSignatureBytes.Length != ARCH_3_SIGNATURE_BYTES.Length)
					{
						throw new DO_StatusException("Invalid Architecture Signature Length");
					}

					if (tmpSignatureBytes.SequenceEqual(ARCH_3_SIGNATURE_BYTES))
					{
						RetVal = true;	
					}
					else
					{
						RetVal = false;
					}
				}
				catch(Exception)
				{
				}
				return(RetVal);
			}
		
			public bool IsArchC1BinaryFile()
			{
				bool RetVal = false;
				try
				{
					if (ArchSignature.Length == 0)
					{
						throw new DO_StatusException("No Architecture Signature");
					}

					byte[] tmpSignatureBytes;
					tmpSignatureBytes = System.Text.Encoding.ASCII.GetBytes(ArchSignature);
					if (tmpSignatureBytes.Length != HON_FW_SIGNATURE_BYTES.Length)
					{
						throw new DO_StatusException("Invalid Architecture Signature Length");
					}

					if (tmpSignatureBytes.SequenceEqual(HON_FW_SIGNATURE_BYTES))
					{
						RetVal = true;	
					}
					else
					{
						RetVal = false;
					}
				}
				catch(Exception)
				{
				}
				return(RetVal);
			}

			public bool IsArch2MigrationBinaryFile()
			{
				bool RetVal = false;
				try
				{
					if (ArchSignature.Length == 0)
					{
						throw new DO_StatusException("No Architecture Signature");
					}

					byte[] tmpSignatureBytes;
					tmpSignatureBytes = System.Text.Encoding.ASCII.GetBytes(ArchSignature);
					if (tmpSignatureBytes.Length != ARCH_1_SIGNATURE_BYTES.Length)
					{
						throw new DO_StatusException("Invalid Architecture Signature Length");
					}
					//also, signature 1 and the handling instruction is migration 2.0
					if ((tmpSignatureBytes.SequenceEqual(ARCH_1_SIGNATURE_BYTES))&&
						(HandlingInstruction.CompareTo("Migration 2.0") == 0))
					{
						RetVal = true;
					}
				}
				catch(Exception)
				{
				}
				return(RetVal);
			}

		}
}
