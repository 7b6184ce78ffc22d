namespace ValleVo
{
	/// <summary>
	/// The printer a remote launch asks the application to open. The address and port are used
	/// only when CommMethod is TCP/IP.
	/// </summary>
	public class DO_RemoteLaunchContext
	{
		public DO_Global.DO_COMMUNCATION_METHOD CommMethod;
		public string IPAddressStr;
		public uint TCPIPPortNumber;
		public string NameStr;
	}
}
