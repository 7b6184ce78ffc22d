using System.Diagnostics;
using System.Threading;

namespace ValleVo.Common
{
    /// <summary>
    /// This class supports writing a message to the System Error Log
    /// </summary>
    public class DO_Event
    {

        public string EventSource
        {
            get;
            set;
        }

        public string EventLog
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DO_Event()
        {
            EventSource = "Mirovan-O'Neil";
            EventLog = "D-O_Log";

            //Create the System Error Log source for this application
            if (!System.Diagnostics.EventLog.SourceExists(EventSource))
            {
                // CreateEventSource needs administrative rights. A 2 second pause follows the
                // registration before the source is used.
                System.Diagnostics.EventLog.CreateEventSource(EventSource, EventLog);
                Thread.Sleep(2000);
            }

        }

        /// <summary>
        /// Write a message to the System Error Log for this Application
        /// </summary>
        /// <param name="message">Message to be written</param>
        public void WriteEntry(string message)
        {
            // If the source does not exist, the message is dropped instead of raising an
            // exception.
            if (!System.Diagnostics.EventLog.SourceExists(EventSource))
                return;

            System.Diagnostics.EventLog.WriteEntry(EventSource, message);
        }

    }
}
