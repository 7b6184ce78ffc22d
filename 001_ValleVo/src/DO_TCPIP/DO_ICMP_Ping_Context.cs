/*
 * Holds the settings for one ICMP ping session: the target address, the payload size in bytes, how
 * many pings to send, and the pause after each successful reply.
 */
namespace ValleVo.DO_TCPIP
{
    public class DO_ICMP_Ping_Context
    {
        #region Members

        private string m_IPAddress;
        private int m_Size;
        private int m_NumPing;
        private int m_PingInterval;

        #endregion

        #region Properties

        public string IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; }
        }

        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public int NumPing
        {
            get { return m_NumPing; }
            set { m_NumPing = value; }
        }

        public int PingInterval
        {
            get { return m_PingInterval; }
            set { m_PingInterval = value; }
        }

        #endregion

        /// <summary>
        /// The defaults are a 32-byte payload, three pings and a 500 ms pause, and each of these is
        /// an entry in the ping form's drop-down lists.
        /// </summary>
        public DO_ICMP_Ping_Context()
        {
            m_IPAddress = "192.168.1.1";
            m_Size = 32;
            m_NumPing = 3;
            m_PingInterval = 500;
        }

    }
}
