using System;
using System.Text;
using ValleVo.DO_USB;

namespace ValleVo.DPL_PrinterHelper
{
	/// <summary>
	/// Reads back what a printer installed with a Windows driver has sent on its port.
	/// </summary>
	public static class RawPrinterHelper
	{
		/// <summary>
		/// Returns the bytes read as ASCII text ("" when nothing came back), or the error text
		/// when the printer cannot be opened.
		/// </summary>
		public static String ReadFromPrinterUSBVirtualPort( DO_USBPrinterClassContext context )
		{
			DO_USBPrinterClass printer = new DO_USBPrinterClass( context );
			byte[] buffer = new byte[ 1024 ];
			try
			{
				printer.Open();
				return Encoding.ASCII.GetString( buffer , 0 , printer.Read( buffer , buffer.Length ) );
			}
			catch( DO_StatusException dose )
			{
				return dose.StatusStr;
			}
			finally
			{
				printer.Close();
			}
		}
	}
}
