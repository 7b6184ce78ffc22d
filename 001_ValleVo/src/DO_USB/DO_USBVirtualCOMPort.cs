using System;
using System.Collections.Generic;
using ValleVo.Common;

namespace ValleVo.DO_USB
{
	/// <summary>
	/// Finds the COM ports of the USB CDC driver (service "usbser") in the WMI list of
	/// DO_ComPorts. Where WMI fails (e.g. under Mono) the failure is logged and none are found.
	/// </summary>
	public static class DO_USBVirtualCOMPort
	{
		public static List<DO_ComPorts> FindUSBVirtualCOMPorts()
		{
			try
			{
				return DO_ComPorts.Get().FindAll( p => p.Service.Equals( "usbser" , StringComparison.OrdinalIgnoreCase ) );
			}
			catch( Exception exc )
			{
				DO_Event Eventlog = new DO_Event();
				Eventlog.WriteEntry( exc.Message );
			}
			return new List<DO_ComPorts>();
		}

		/// <summary>
		/// Returns the name of the first USB virtual COM port, e.g. "COM5", or "" when there is none.
		/// </summary>
		public static String FindUSBVirtualCOMPort()
		{
			List<DO_ComPorts> ports = FindUSBVirtualCOMPorts();
			return ( ports.Count > 0 ) ? ports[ 0 ].PortName : "";
		}
	}
}
