using System;
using System.Diagnostics;

namespace ValleVo
{
	/// <summary>
	/// Times one interval and notes the clock time at its start and stop.
	/// </summary>
	public class DO_StopWatch
	{
		private readonly Stopwatch TheStopwatch = new Stopwatch();
		private DateTime StartDateTime;
		private DateTime StopDateTime;

		/// <summary>
		/// Starts a new interval from zero.
		/// </summary>
		public void Start()
		{
			StartDateTime = DateTime.Now;
			TheStopwatch.Restart();
		}

		public void Stop()
		{
			TheStopwatch.Stop();
			StopDateTime = DateTime.Now;
		}

		public long ElapseInMilliseconds()
		{
			return TheStopwatch.ElapsedMilliseconds;
		}

		public double ElapseInSeconds()
		{
			return TheStopwatch.Elapsed.TotalSeconds;
		}

		public DateTime GetStartDateTime()
		{
			return StartDateTime;
		}

		public DateTime GetStopDateTime()
		{
			return StopDateTime;
		}

		public string GetDateTimeStampString(DateTime TheDateTime)
		{
			return TheDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
		}
	}
}
