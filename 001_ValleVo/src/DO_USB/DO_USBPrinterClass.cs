using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace ValleVo.DO_USB
{
	/// <summary>
	/// Connection to a printer installed with a Windows driver (USB printer class, or a parallel
	/// port through its driver). Each Write is sent through the spooler as one RAW job; reads use
	/// ReadPrinter, which needs a bidirectional port.
	/// </summary>
	public class DO_USBPrinterClass : DO_Communication
	{
		[StructLayout( LayoutKind.Sequential , CharSet = CharSet.Unicode )]
		private class DOC_INFO_1
		{
			public String pDocName;
			public String pOutputFile;
			public String pDatatype;
		}

		[DllImport( "winspool.drv" , CharSet = CharSet.Unicode , SetLastError = true )]
		private static extern bool OpenPrinter( String pPrinterName , out IntPtr phPrinter , IntPtr pDefault );
		[DllImport( "winspool.drv" , SetLastError = true )]
		private static extern bool ClosePrinter( IntPtr hPrinter );
		[DllImport( "winspool.drv" , CharSet = CharSet.Unicode , SetLastError = true )]
		private static extern int StartDocPrinter( IntPtr hPrinter , int Level , [In] DOC_INFO_1 pDocInfo );
		[DllImport( "winspool.drv" , SetLastError = true )]
		private static extern bool EndDocPrinter( IntPtr hPrinter );
		[DllImport( "winspool.drv" , SetLastError = true )]
		private static extern bool StartPagePrinter( IntPtr hPrinter );
		[DllImport( "winspool.drv" , SetLastError = true )]
		private static extern bool EndPagePrinter( IntPtr hPrinter );
		[DllImport( "winspool.drv" , SetLastError = true )]
		private static extern bool WritePrinter( IntPtr hPrinter , byte[] pBuf , int cbBuf , out int pcWritten );
		[DllImport( "winspool.drv" , SetLastError = true )]
		private static extern bool ReadPrinter( IntPtr hPrinter , byte[] pBuf , int cbBuf , out int pNoBytesRead );

		/// <summary>
		/// A read gives up after this many milliseconds without a byte.
		/// </summary>
		private const int READ_TIMEOUT = 1000;

		private DO_USBPrinterClassContext m_Context;
		private IntPtr m_hPrinter = IntPtr.Zero;

		public DO_USBPrinterClass( DO_USBPrinterClassContext context )
		{
			m_Context = new DO_USBPrinterClassContext( context );
		}

		public override Boolean Open()
		{
			try
			{
				if( m_hPrinter == IntPtr.Zero && !OpenPrinter( m_Context.PrinterNameStr , out m_hPrinter , IntPtr.Zero ) )
				{
					throw new DO_StatusException( "Failed to open printer " + m_Context.PrinterNameStr + " on " + m_Context.USBPortStr + "." );
				}
			}
			catch( DllNotFoundException )
			{
				// Mono has no Windows print spooler, so no driver-installed printer can be reached.
				throw new DO_StatusException( "Failed to open printer " + m_Context.PrinterNameStr + " on " + m_Context.USBPortStr + ": no Windows print spooler." );
			}
			return true;
		}

		public override Boolean Close()
		{
			if( m_hPrinter != IntPtr.Zero )
			{
				ClosePrinter( m_hPrinter );
				m_hPrinter = IntPtr.Zero;
			}
			return true;
		}

		public override Boolean Write( byte[] data , int length )
		{
			int nWritten = 0;
			if( StartDocPrinter( m_hPrinter , 1 , new DOC_INFO_1() { pDocName = "RAW" , pDatatype = "RAW" } ) != 0 )
			{
				if( StartPagePrinter( m_hPrinter ) )
				{
					WritePrinter( m_hPrinter , data , length , out nWritten );
					EndPagePrinter( m_hPrinter );
				}
				EndDocPrinter( m_hPrinter );
			}
			if( nWritten != length )
			{
				throw new DO_StatusException( "Failed to write to printer " + m_Context.PrinterNameStr + "." );
			}
			return true;
		}

		public override int Read( byte[] buffer , int length )
		{
			return ReadBytes( null , buffer , length , null );
		}

		public override int Read( BackgroundWorker bgw , byte[] buffer , int length )
		{
			return ReadBytes( bgw , buffer , length , null );
		}

		public override int Read( byte[] buffer , int length , byte Terminator )
		{
			return ReadBytes( null , buffer , length , new byte[] { Terminator } );
		}

		public override int Read( byte[] buffer , int length , byte[] Terminators )
		{
			return ReadBytes( null , buffer , length , Terminators );
		}

		/// <summary>
		/// Reads byte by byte until length bytes, the Terminators sequence (kept in the buffer),
		/// a cancel of bgw, or READ_TIMEOUT ms without data; returns the count read.
		/// </summary>
		private int ReadBytes( BackgroundWorker bgw , byte[] buffer , int length , byte[] Terminators )
		{
			int nRead = 0;
			int nTerm = 0;
			int nIdle = 0;
			int nGot;
			byte[] b = new byte[ 1 ];
			while( nRead < length && nIdle < READ_TIMEOUT && !( bgw != null && bgw.CancellationPending ) )
			{
				if( !ReadPrinter( m_hPrinter , b , 1 , out nGot ) || nGot == 0 )
				{
					Thread.Sleep( 10 );
					nIdle += 10;
					continue;
				}
				nIdle = 0;
				buffer[ nRead++ ] = b[ 0 ];
				if( Terminators != null )
				{
					nTerm = ( b[ 0 ] == Terminators[ nTerm ] ) ? nTerm + 1 : 0;
					if( nTerm == Terminators.Length )
					{
						break;
					}
				}
			}
			return nRead;
		}
	}
}
