using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace ValleVo.DO_RS232
{
	/// <summary>
	/// Edits the port name, baud rate, parity, data bits, stop bits and handshake of the given
	/// SerialPort. OK writes them to the port; the caller saves them.
	/// </summary>
	public partial class DO_RS232ConfigForm : Form
	{
		private SerialPort g_Port = null;

		/// <summary>
		/// The port list is what the system reports (SerialPort.GetPortNames); a name not listed,
		/// e.g. /dev/pts/3, can be typed in.
		/// </summary>
		public DO_RS232ConfigForm( ref SerialPort port )
		{
			InitializeComponent();
			g_Port = port;

			Fill( PortNameComboBox , SerialPort.GetPortNames() , port.PortName );
			Fill( BaudRateComboBox , new int[] { 1200 , 2400 , 4800 , 9600 , 19200 , 38400 , 57600 , 115200 } , port.BaudRate );
			Fill( ParityComboBox , Enum.GetValues( typeof( Parity ) ) , port.Parity );
			Fill( DataBitsComboBox , new int[] { 5 , 6 , 7 , 8 } , port.DataBits );
			Fill( StopBitsComboBox , new StopBits[] { StopBits.One , StopBits.OnePointFive , StopBits.Two } , port.StopBits );
			Fill( HandshakeComboBox , DO_RS232Comm.Handshakes , DO_RS232Comm.HandshakesMappingStr[ port.Handshake.ToString() ] );
		}

		/// <summary>
		/// Lists the items and selects current, adding it when it is not among them.
		/// </summary>
		private static void Fill( ComboBox box , IEnumerable items , object current )
		{
			foreach( object item in items )
			{
				box.Items.Add( item );
			}
			if( !box.Items.Contains( current ) )
			{
				box.Items.Add( current );
			}
			box.SelectedItem = current;
		}

		private void OKButton_Click( object sender , EventArgs e )
		{
			try
			{
				// PortName cannot be set while the port is open, even to the same name.
				if( g_Port.PortName != PortNameComboBox.Text.Trim() )
				{
					g_Port.PortName = PortNameComboBox.Text.Trim();
				}
				g_Port.BaudRate = (int)BaudRateComboBox.SelectedItem;
				g_Port.Parity = (Parity)ParityComboBox.SelectedItem;
				g_Port.DataBits = (int)DataBitsComboBox.SelectedItem;
				g_Port.StopBits = (StopBits)StopBitsComboBox.SelectedItem;
				foreach( KeyValuePair< String , String > h in DO_RS232Comm.HandshakesMappingStr )
				{
					if( h.Value.Equals( HandshakeComboBox.SelectedItem ) )
					{
						g_Port.Handshake = (Handshake)Enum.Parse( typeof( Handshake ) , h.Key );
					}
				}
			}
			catch( ArgumentException ae )
			{
				MessageBox.Show( ae.Message , Application.ProductName );
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
