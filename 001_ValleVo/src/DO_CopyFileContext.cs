/*
 * Holds the description of one file to copy: its name, a destination location, an optional
 * subfolder and a file type kept both as a name string and as a numeric string. Objects can only
 * be built through the two public constructors, so a file name and location are always passed. The
 * short form fills in the Generic type and leaves the subfolder null. The long form stores every
 * value as given and does not check it against the enum.
 */
namespace ValleVo
{
    public class DO_CopyFileContext
    {
        #region Data Member
        private string CopyFileTypeValue;
        private string CopyFileTypeStr;
        private string FileNameStr;
        private string DestinatorLocationStr;
        private string TargetSubFolderStr;

        /// <summary>
        /// The members are numbered from Generic = 0, so DBCSV is 1 and DOXAVRFILE is 6; the
        /// constructors keep the type only as text.
        /// </summary>
        public enum CopyFileTypes
        {
            Generic = 0,
            DBCSV,
            DOLUASCRIPT,
            DOCONFIGFILE,
            DOMENUFILE,
            DOWEBPAGEFILE,
            DOXAVRFILE
        };
        #endregion Data Member

        #region Method
        public string CopyFileTypeValueStr
        {
            get { return CopyFileTypeValue; }
            set { CopyFileTypeValue = value; }
        }

        public string CopyFileType
        {
            get
            {
                return CopyFileTypeStr;
            }

            set
            {
                CopyFileTypeStr = value;
            }
        }

        public string FileName
        {
            get { return FileNameStr; }

            set { FileNameStr = value; }
        }

        public string DestinatorLocation
        {
            get { return DestinatorLocationStr; }

            set { DestinatorLocationStr = value; }
        }

        public string TargetSubFolder
        {
            get { return TargetSubFolderStr; }

            set { TargetSubFolderStr = value; }
        }

        private DO_CopyFileContext()
        {
        }
       
        public DO_CopyFileContext(string Filename, string TargetLocation)
        {
            FileNameStr = Filename;
            DestinatorLocationStr = TargetLocation;
            CopyFileTypeStr = CopyFileTypes.Generic.ToString();
            // An int-based enum's hash code equals its underlying value, so this stores "0" next
            // to the name "Generic".
            CopyFileTypeValue = CopyFileTypes.Generic.GetHashCode().ToString();
        }

        public DO_CopyFileContext(string Filename, string TargetLocation,  string SubFolder,
                                      string FileType, string FileTypeValue)
        {
            FileNameStr = Filename;
            DestinatorLocationStr = TargetLocation;
            CopyFileTypeStr = FileType;
            TargetSubFolder = SubFolder;
            CopyFileTypeValue = FileTypeValue;
        }
        #endregion Method
    }
}
