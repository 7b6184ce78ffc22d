using System;

namespace ValleVo
{
	/// <summary>
	/// Names one raw parallel port, e.g. "LPT1".
	/// </summary>
	public class DO_ParallelContext
	{
		public String PortNameStr { get; set; }

		public DO_ParallelContext() : this( "" )
		{
		}

		public DO_ParallelContext( DO_ParallelContext context ) : this( context.PortNameStr )
		{
		}

		public DO_ParallelContext( String portName )
		{
			PortNameStr = portName;
		}
	}
}
