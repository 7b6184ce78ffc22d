using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace ValleVo
{
	/// <summary>
	/// Raw parallel port connection: the port (e.g. "LPT1") is opened as a file with CreateFile,
	/// since FileStream does not take device names, and bytes are written and read on it.
	/// </summary>
	public class DO_Parallel : DO_Communication
	{
		[DllImport( "kernel32.dll" , CharSet = CharSet.Unicode , SetLastError = true )]
		private static extern SafeFileHandle CreateFile( String lpFileName , uint dwDesiredAccess , uint dwShareMode , IntPtr lpSecurityAttributes , uint dwCreationDisposition , uint dwFlagsAndAttributes , IntPtr hTemplateFile );

		private const uint GENERIC_READ_WRITE = 0xC0000000;
		private const uint OPEN_EXISTING = 3;

		/// <summary>
		/// A read gives up after this many milliseconds without a byte.
		/// </summary>
		private const int READ_TIMEOUT = 1000;

		private DO_ParallelContext m_Context;
		private FileStream m_Stream = null;

		public DO_Parallel( DO_ParallelContext context )
		{
			m_Context = new DO_ParallelContext( context );
		}

		public override Boolean Open()
		{
			if( m_Stream == null )
			{
				SafeFileHandle handle = CreateFile( m_Context.PortNameStr , GENERIC_READ_WRITE , 0 , IntPtr.Zero , OPEN_EXISTING , 0 , IntPtr.Zero );
				if( handle.IsInvalid )
				{
					throw new DO_StatusException( "Failed to open " + m_Context.PortNameStr + " port." );
				}
				// A buffer size of 1 leaves reads and writes unbuffered.
				m_Stream = new FileStream( handle , FileAccess.ReadWrite , 1 );
			}
			return true;
		}

		public override Boolean Close()
		{
			if( m_Stream != null )
			{
				m_Stream.Close();
				m_Stream = null;
			}
			return true;
		}

		public override Boolean Write( byte[] data , int length )
		{
			try
			{
				m_Stream.Write( data , 0 , length );
			}
			catch( IOException ioe )
			{
				throw new DO_StatusException( ioe.Message );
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
			try
			{
				while( nRead < length && nIdle < READ_TIMEOUT && !( bgw != null && bgw.CancellationPending ) )
				{
					if( m_Stream.Read( buffer , nRead , 1 ) == 0 )
					{
						Thread.Sleep( 10 );
						nIdle += 10;
						continue;
					}
					nIdle = 0;
					if( Terminators != null )
					{
						nTerm = ( buffer[ nRead ] == Terminators[ nTerm ] ) ? nTerm + 1 : 0;
						if( nTerm == Terminators.Length )
						{
							nRead++;
							break;
						}
					}
					nRead++;
				}
			}
			catch( IOException ioe )
			{
				throw new DO_StatusException( ioe.Message );
			}
			return nRead;
		}
	}
}
