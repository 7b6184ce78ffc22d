namespace ValleVo
{
	/// <summary>
	/// A label file to store on the printer. For the EZ-Print type, the dialog fills DO_EZContext
	/// with the header fields that are sent in front of the file.
	/// </summary>
	public class DO_StoredFormatContext
	{
		public string FileName;
		public string DestinatorModule;
		public string StoredFormatLabel;
		public string TypeStr;
		public bool bSent;
		public DO_EZ_StoredFormatContext DO_EZContext = new DO_EZ_StoredFormatContext();

		public DO_StoredFormatContext(string FileName, string MemoryModule, string NameOnPrinter, string TypeStr)
		{
			this.FileName = FileName;
			DestinatorModule = MemoryModule;
			StoredFormatLabel = NameOnPrinter;
			this.TypeStr = TypeStr;
		}
	}
}
