namespace ValleVo
{
    public class DO_MenuLanguageFileContext
    {
        /// <summary>
        /// FileName, bSent flag are used to check if the Menu Language file was transferred to printer while RET STATUS Function operation
        /// </summary>
        private string FileNameStr;
        public string FileName
        {
            get { return FileNameStr; }
            set { FileNameStr = value; }
        }

        private bool bsent;
        public bool bSent
        {
            get { return bsent; }
            set { bsent = value; }
        }

        /// <summary>
        /// A new context always starts with bSent false. Only the setter marks the file as
        /// transferred.
        /// </summary>
        public DO_MenuLanguageFileContext(string FileName)
        {
            this.bSent = false;
            this.FileName = FileName;
        }
    }
}
