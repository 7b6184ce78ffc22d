using System;
using System.IO;

namespace ValleVo
{
	/// <summary>
	/// Appends time-stamped lines to a log file.
	/// </summary>
	public class DO_StatusLog
	{
		private readonly string LogFileName;
		private StreamWriter Writer;

		public DO_StatusLog(string FileName)
		{
			LogFileName = FileName;
		}

		/// <summary>
		/// Opens the file for appending, creating it if needed. Each line is flushed at once.
		/// </summary>
		public void Open()
		{
			Writer = new StreamWriter(LogFileName, true);
			Writer.AutoFlush = true;
		}

		public void WriteAMessage(string Message)
		{
			Writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + Message);
		}

		public void close()
		{
			Writer.Close();
		}
	}
}
