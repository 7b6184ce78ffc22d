using System;

namespace ValleVo.DO_USB
{
	/// <summary>
	/// A printer installed with a Windows driver: its printer name and the port it prints to,
	/// e.g. "USB001" or "LPT1:".
	/// </summary>
	public class DO_USBPrinterClassContext
	{
		public String PrinterNameStr { get; set; }

		public String USBPortStr { get; set; }

		public DO_USBPrinterClassContext() : this( "" , "" )
		{
		}

		public DO_USBPrinterClassContext( DO_USBPrinterClassContext context ) : this( context.PrinterNameStr , context.USBPortStr )
		{
		}

		public DO_USBPrinterClassContext( String printerName , String portName )
		{
			PrinterNameStr = printerName;
			USBPortStr = portName;
		}
	}
}
