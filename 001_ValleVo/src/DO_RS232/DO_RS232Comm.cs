/**
 * @file   		DO_RS232Comm.cs
 * @brief  		Concrete implementation that allows one to use a pc com port to communicate to DPL printers
 * @date   		1/1/13
 **/
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using System.Threading;

using System.ComponentModel;

using System.IO.Ports;

using ValleVo.DO_USB;
using ValleVo.Common;

namespace ValleVo.DO_RS232
{	
	/// <summary>
	/// Wraps one caller-supplied SerialPort. Each Read loop polls BytesToRead and sleeps while
	/// nothing has arrived, so SerialPort never blocks here. The port's ReadTimeout is used as the
	/// longest idle gap allowed between two bytes. Depending on the method, errors are rethrown as
	/// DO_StatusException, swallowed, or shown in a message box.
	/// </summary>
	public class DO_RS232Comm : DO_Communication, IDisposable
	{
		#region Data
		/// <summary>
		/// Index 0 is built from Handshake.None, so it reads "none". HandshakesMappingStr reads
		/// indexes 1 to 3 by position, so this order must not change.
		/// </summary>
		public static String[] Handshakes = new String[]	{
																Handshake.None.ToString().ToLower(),
																"hardware",
																"software",
																"both"
														    };
		
		/// <summary>
		/// Maps each Handshake enum name, such as "RequestToSend", to its entry in Handshakes.
		/// Static initializers run in text order, so Handshakes must stay declared above this
		/// dictionary.
		/// </summary>
		public static Dictionary< String , String > HandshakesMappingStr = new Dictionary< String , String >()
							{
								{ Handshake.None.ToString(),					"none" },
								{ Handshake.RequestToSend.ToString(),			Handshakes[1] },
								{ Handshake.XOnXOff.ToString(),					Handshakes[2] },
								{ Handshake.RequestToSendXOnXOff.ToString(),	Handshakes[3] }
							};
		
		private SerialPort g_Port = null;
		#endregion

		
		#region IDisposable Implementation
		public void Dispose() 
		{
		    // Dispose() calls Dispose(true)
		    Dispose(true);
		    // tell the GC that the Finalize process no longer needs
		    // to be run for this object.
		    GC.SuppressFinalize(this);
		}
				
		private bool isDisposed = false;
		
	    /// <summary>
	    /// The disposing argument is not consulted. The port is closed if it is open, but the
	    /// SerialPort object itself is not disposed here.
	    /// </summary>
	    protected virtual void Dispose(bool disposing) 
	    {
	        if (!isDisposed) 
	        {
	            // The flag is raised before Close, so a second Dispose call does nothing even if
	            // the first Close threw.
	            isDisposed = true;
	            if( g_Port.IsOpen )
	            {
	            	g_Port.Close();
	            }
	        }
	    }
		#endregion		
		
	    /// <summary>
	    /// The port is stored as given, with the caller's name, baud rate and timeouts. It is not
	    /// opened here, so Open must run before any read or write.
	    /// </summary>
	    public DO_RS232Comm( SerialPort port )
	    {
	    	g_Port = port;
	    }
	    
		/// <summary>
		/// SerialPort's Discard methods throw on a closed port, so they run only while it is open.
		/// They drop both unread input and unsent output.
		/// </summary>
		public override void ClearInOutBuffers() 
		{		
			if( g_Port.IsOpen )
			{
				g_Port.DiscardInBuffer();
				g_Port.DiscardOutBuffer();				
			}
		}
		
		/// <summary>
		/// Returns true when the port was already open and when it opens now. Each caught failure
		/// is rethrown as DO_StatusException, so no path returns false; other exception types pass
		/// through unchanged.
		/// </summary>
		public override Boolean Open()
		{				
			Boolean bResult = false;
			if( !g_Port.IsOpen )
			{
				try
				{									
				    g_Port.Open() ;
				    bResult = true;
				}
				catch( UnauthorizedAccessException e )
				{
					throw new DO_StatusException( e.Message );
				}
				catch( ArgumentException e )
				{
					throw new DO_StatusException( e.Message );
				}
				catch( System.IO.IOException e )
				{
					throw new DO_StatusException( e.Message + ". Failed to open " + g_Port.PortName + " port.  Check " + g_Port.PortName + " port for correct support of baudrate, parity bit, etc..." );
				}
			}
			else
			{
				bResult = true;
			}
			return bResult;
		}
		public override Boolean Close()
		{			
			if( g_Port.IsOpen )
			{
				try
				{	
					if( DO_WindowsVersion.GetCurrentWindowsVersion() == DO_WindowsVersion.WindowsVersions.Win8_1  ||
						DO_WindowsVersion.GetCurrentWindowsVersion() == DO_WindowsVersion.WindowsVersions.Win8_1 )
					{
					    Thread.Sleep(1000);
					}
					g_Port.Close();
				}
				catch( System.IO.IOException )
				{
				}
			}
			return true;
		}
		
		/// <summary>
		/// Reads up to length bytes into buffer from index 0, so buffer must hold at least length
		/// bytes. An empty poll sleeps 100 ms and adds that to the idle count, and each received
		/// byte resets it. Example with ReadTimeout 500: five empty polls take the count from 100
		/// to 600, and 600 &gt; 500 ends the read. A ReadTimeout of -1 waits forever.
		/// </summary>
		public override int Read( byte[] buffer , int length )
		{
	        int iReadAmount = 0;
	        byte data = 0;
			int waitPeriod = 100;
			int totalTimeout = waitPeriod;
			try
			{
				while ( length-- > 0 )
				{	
					// check for timeout.. We can be here forever...
					if( g_Port.ReadTimeout != -1	&&
						totalTimeout > g_Port.ReadTimeout)
					{												
						// Caught just below, so a timeout ends the loop quietly and the caller
						// gets the bytes read so far, possibly 0.
						throw ( new System.TimeoutException( "failed to read data!" ) );								
					}
					
					if( g_Port.BytesToRead == 0 )
					{
						// nothing to read yet, wait without using up a byte
						Thread.Sleep( waitPeriod );				
						totalTimeout += waitPeriod;
						// Undoes the decrement in the loop test, so an empty poll does not use up
						// one of the requested bytes.
						++length;
						continue;
					}			
					
					data = (byte)g_Port.ReadByte();		
					
					buffer[ iReadAmount++ ] = data;
						
					totalTimeout = waitPeriod;
				}		
			}
			catch ( InvalidOperationException ioe )
			{
				// SerialPort raises InvalidOperationException when the port is not open; the
				// caller receives it as DO_StatusException.
				throw ( new DO_StatusException( ioe.Message ) );
			}						
			catch( System.TimeoutException )
			{
			}			
			return iReadAmount;
		}
		
		/// <summary>
		/// Same polling read in 10 ms steps. CancellationPending is checked on every pass, empty
		/// polls included, so a cancel stops the read within about one step. With ReadTimeout 100,
		/// ten empty polls raise the count from 10 to 110 and end the read.
		/// </summary>
		public override int Read( System.ComponentModel.BackgroundWorker bgw , byte[] buffer , int length )
		{
	        int iReadAmount = 0;
	        byte data = 0;
			int waitPeriod = 10;
			int totalTimeout = waitPeriod;
			try
			{								
				while ( length-- > 0 )
				{	
					// check for timeout.. We can be here forever...
					if( g_Port.ReadTimeout != -1	&&
						totalTimeout > g_Port.ReadTimeout)
					{												
						throw ( new System.TimeoutException( "failed to read data!" ) );								
					}
						
					// Cancel worker?
					if( bgw.CancellationPending )
					{						
						// A cancel returns the bytes already stored rather than raising an error.
						break;
					}
					
					if( g_Port.BytesToRead == 0 )
					{
						// nothing to read yet, wait without using up a byte
						Thread.Sleep( waitPeriod );				
						totalTimeout += waitPeriod;
						++length;
						continue;
					}			
					
					data = (byte)g_Port.ReadByte();		
					
					buffer[ iReadAmount++ ] = data;
						
					totalTimeout = waitPeriod;					
				}										
			}
			catch ( InvalidOperationException ioe )
			{
				throw ( new DO_StatusException( ioe.Message ) );
			}						
			catch( System.TimeoutException )
			{
			}			
			return iReadAmount;
		}
		
		/// <summary>
		/// Polls in 50 ms steps and stops right after storing the first byte equal to Terminator.
		/// Port errors and IOException are shown in a message box instead of thrown, and the count
		/// read before the error is still returned.
		/// </summary>
		public override int Read( byte[] buffer , int length , byte Terminator )
		{
	        int iReadAmount = 0;
	        byte data = 0;
			int waitPeriod = 50;
			int totalTimeout = waitPeriod;
			try
			{
				while ( length-- > 0 )
				{	
					// check for timeout.. We can be here forever...
					if( g_Port.ReadTimeout != -1	&&
						totalTimeout > g_Port.ReadTimeout)
					{												
						throw ( new System.TimeoutException( "failed to read data!" ) );								
					}
					
					if( g_Port.BytesToRead == 0 )
					{
						// nothing to read yet, wait without using up a byte
						Thread.Sleep( waitPeriod );				
						totalTimeout += waitPeriod;
						++length;
						continue;
					}						
					
					data = (byte)g_Port.ReadByte();
					
					buffer[ iReadAmount++ ] = data;
				
					totalTimeout = waitPeriod;
					
					// Checked after storing, so the terminator is the last byte in the buffer and
					// is included in the count.
					if( data == Terminator )
					{
						break;
					}
				}		
			}
			catch ( InvalidOperationException ioe )
			{							
				MessageBox.Show(  ioe.Message , 
				           		ioe.Source , 
				           		MessageBoxButtons.OK , 
				           		MessageBoxIcon.Error , 
				           		MessageBoxDefaultButton.Button1 , 
				           		MessageBoxOptions.ServiceNotification );				
			}
			catch ( System.IO.IOException ioe )
			{							
				MessageBox.Show(  ioe.Message , 
				           		ioe.Source , 
				           		MessageBoxButtons.OK , 
				           		MessageBoxIcon.Error , 
				           		MessageBoxDefaultButton.Button1 , 
				           		MessageBoxOptions.ServiceNotification );				
			}			
			catch( System.TimeoutException )
			{
			}
			
			return iReadAmount;
		}				
		
		/// <summary>
		/// Stops after a run of bytes that matches Terminators in order; iTermIndex counts the
		/// matches so far. Example with {0x0D, 0x0A}: receiving 0x41, 0x0D, 0x0A moves the index 0,
		/// 1, 2, and the read returns 3 with both terminators included.
		/// </summary>
		public override int Read( byte[] buffer , int length , byte[] Terminators )
		{
	        int iReadAmount = 0;
	        byte data = 0;
			int waitPeriod = 10;
			int totalTimeout = waitPeriod;
			int iTermIndex = 0;
			
			try
			{
				while ( length-- > 0 )
				{	
					// check for timeout.. We can be here forever...
					if( g_Port.ReadTimeout != -1	&&
						totalTimeout > g_Port.ReadTimeout)
					{												
						throw ( new System.TimeoutException( "failed to read data!" ) );								
					}
					
					if( g_Port.BytesToRead == 0 )
					{
						// nothing to read yet, wait without using up a byte
						Thread.Sleep( waitPeriod );				
						totalTimeout += waitPeriod;
						++length;
						continue;
					}						
					
					data = (byte)g_Port.ReadByte();
					
					buffer[ iReadAmount++ ] = data;
				
					totalTimeout = waitPeriod;
					
					if( data == Terminators[ iTermIndex ] )
					{
						++iTermIndex;
						
						if(iTermIndex == Terminators.Length )
						{
							break;
						}
					}
					else
					{
						// A mismatch restarts the match, and the mismatching byte is not compared
						// again with Terminators[0].
						iTermIndex = 0;
					}
				}		
			}
			catch ( InvalidOperationException ioe )
			{							
				MessageBox.Show(  ioe.Message , 
				           		ioe.Source , 
				           		MessageBoxButtons.OK , 
				           		MessageBoxIcon.Error , 
				           		MessageBoxDefaultButton.Button1 , 
				           		MessageBoxOptions.ServiceNotification );				
			}
			catch ( System.IO.IOException ioe )
			{							
				MessageBox.Show(  ioe.Message , 
				           		ioe.Source , 
				           		MessageBoxButtons.OK , 
				           		MessageBoxIcon.Error , 
				           		MessageBoxDefaultButton.Button1 , 
				           		MessageBoxOptions.ServiceNotification );				
			}			
			catch( System.TimeoutException )
			{
			}
			
			return iReadAmount;
		}
		
		/// <summary>
		/// Writes the first length bytes of data, blocking as long as SerialPort's WriteTimeout
		/// allows. Each failure is thrown as DO_StatusException, and a timeout carries
		/// DO_SE_WRITE_TIMEOUT so callers can tell it apart.
		/// </summary>
		public override Boolean Write( byte[] data , int length )
		{
			Boolean bResult = false;
			try
			{
				g_Port.Write( data , 0 , length );
				bResult = true;
			}			
			catch ( InvalidOperationException ioe )
			{							
				throw ( new DO_StatusException( ioe.Message ) );
			}
			catch( System.TimeoutException timeout )
			{
				throw ( new DO_StatusException( timeout.Message , DO_StatusException.DO_StatusException_Code.DO_SE_WRITE_TIMEOUT ) );			
			}			
			catch( System.IO.IOException ioe )
			{		
				bResult = false;			
				throw ( new DO_StatusException( ioe.Message ) );
			}						
			return bResult;			
		}
		
		/// <summary>
		/// obj must be a string of ';'-separated segments. Only the first code found in a segment
		/// is applied, tested in this fixed order, and Contains is case-sensitive, so "SPAP" and
		/// "SPAp" are different codes. A value missing from its DPL list leaves that setting
		/// unchanged. Each code needs as many characters after it as are taken, or Substring
		/// throws.
		/// </summary>
		public override Boolean ChangeConnectionSetting( object obj )
		{
			System.String [] settings = ( obj as System.String ).Split( new char[] { ';' } );
			
			foreach( System.String setting in settings )
			{			
				if( setting.Contains( "SPAB" ) )																				// baud rate?
				{
					// The two characters after the code form the lookup key; for example, "SPAB12"
					// gives "12".
					System.String baud = setting.Substring( setting.IndexOf( "SPAB" ) + 4 , 2 );
					// Only a key found in the DPL baud table is applied, and the table's mapped
					// value, not the key, becomes the baud rate.
					if( DO_DPL.RS232_BaudRate_Dict.Contains( baud ) )
					{
						this.g_Port.BaudRate = Convert.ToInt32( DO_DPL.RS232_BaudRate_Dict[ baud ] );
					}					
				}
				else if( setting.Contains( "SPAP" ) )																			// handshake?
				{					
					System.String handshake = setting.Substring( setting.IndexOf( "SPAP" ) + 4 , 1 );					
					// The letter must appear in one of the DPL handshaking entries. The switch
					// then maps N, B, S and H; any other listed letter changes nothing.
					foreach( System.String h in DO_DPL_CommandTypes.RS232_HandshakingValues )
					{
						if( h.Contains( handshake ) )
						{
							switch( handshake )
							{
								case "N":
									this.g_Port.Handshake = System.IO.Ports.Handshake.None;
									break;
								case "B":
									this.g_Port.Handshake = System.IO.Ports.Handshake.RequestToSendXOnXOff;
									break;
								case "S":
									this.g_Port.Handshake = System.IO.Ports.Handshake.XOnXOff;
									break;
								case "H":
									this.g_Port.Handshake = System.IO.Ports.Handshake.RequestToSend;
									break;								
							}
							// Stops at the first entry that contains the letter, so the port is
							// set at most once per segment.
							break;
						}
					}
				}
				else if( setting.Contains( "SPAp" ) )																			// data parity?
				{					
					System.String par = setting.Substring( setting.IndexOf( "SPAp" ) + 4 , 1 );					
					// Parity follows the same pattern: N, E and O are mapped, and any other listed
					// letter leaves parity as it was.
					foreach( System.String p in DO_DPL_CommandTypes.RS232_ParityValues )
					{
						if( p.Contains( par ) )
						{
							switch( par )
							{
								case "N":
									this.g_Port.Parity = System.IO.Ports.Parity.None;
									break;
								case "E":
									this.g_Port.Parity = System.IO.Ports.Parity.Even;
									break;
								case "O":
									this.g_Port.Parity = System.IO.Ports.Parity.Odd;
									break;																
							}
							break;
						}
					}										
				}				
				else if( setting.Contains( "SPAD" ) )																			// data length?
				{					
					System.String datalen = setting.Substring( setting.IndexOf( "SPAD" ) + 4 , 1 );					
					if( DO_DPL_CommandTypes.RS232_DataLengthValues.Contains( datalen ) )
					{
						// The single character after SPAD becomes the data bit count when it is
						// listed; for example, "SPAD8" gives 8.
						this.g_Port.DataBits = Convert.ToInt32( datalen );
					}					
				}
				else if( setting.Contains( "SPAS" ) )																			// stop bits?
				{					
					System.String stopBits = setting.Substring( setting.IndexOf( "SPAS" ) + 4 , 1 );					
					if( DO_DPL_CommandTypes.RS232_StopBitsValues.Contains( stopBits ) )
					{						
						switch( stopBits )
						{
							case "1":
								this.g_Port.StopBits = System.IO.Ports.StopBits.One;
								break;
							case "2":
								this.g_Port.StopBits = System.IO.Ports.StopBits.Two;
								break;								
						}
					}					
				}				
			}

			return true;
		}				
		
		/// <summary>
		/// Returns 0 instead of throwing when no port was supplied.
		/// </summary>
		public override int BytesToRead()
		{			
			if( g_Port != null )
			{
		        return g_Port.BytesToRead;
			}
			return 0;			
		}				
				
		/// <summary>
		/// True only when the port name returned by FindUSBVirtualCOMPort equals this port's name
		/// exactly. An empty name gives false. A DO_StatusException is shown to the user and also
		/// gives false.
		/// </summary>
		public override Boolean IsConnectionTypeVirtual()
		{
			String SPortName = "";
			Boolean bResult = false;
			try
			{						
				SPortName = DO_USBVirtualCOMPort.FindUSBVirtualCOMPort();	
				if( SPortName.Length > 0 )
				{							
					if( SPortName == this.g_Port.PortName )
					{
						bResult = true;
					}
				}
			}		
			catch( DO_StatusException dose )
			{
				System.Windows.Forms.MessageBox.Show( dose.StatusStr , System.Windows.Forms.Application.ProductName );
			}			
			
			return bResult;
		}
		
		/// <summary>
		/// In milliseconds. The Read loops here compare their idle time against this value, and -1
		/// disables that limit.
		/// </summary>
		public override void SetReadTimeOut( int nMiliSeconds )
		{
			g_Port.ReadTimeout = nMiliSeconds;
		}
		
		public override int GetReadTimeOut()
		{
			return g_Port.ReadTimeout;
		}

	}
}
