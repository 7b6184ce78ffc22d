/*
 * Holds four text values naming a module, a file in it, that file's size and its type, and can be
 * built from those values or copied from another instance.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using ValleVo;



namespace BellaNia
{
    /// <summary>
    /// Describes a file stored in a printer module
    /// </summary>
    public class BRIBERIOFileAttribute
    {

        /// <summary>
        /// These back the four properties and are never validated, so null or empty strings are
        /// kept as given.
        /// </summary>
        private string ModuleNameStr;
        private string FileNameStr;
        /// <summary>
        /// The size stays text exactly as supplied and is never parsed here, so callers comparing
        /// sizes must convert it themselves.
        /// </summary>
        private string FileSizeStr;
        private string FileTypeStr;

        public string ModuleName

        {

            get
            {
                return ModuleNameStr;
            }

            set
            {
                ModuleNameStr = value;
            }

        }

        public string FileName

        {

            get
            {
                return FileNameStr;
            }

            set
            {
                FileNameStr = value;
            }

        }

        public string FileSize

        {

            get
            {
                return FileSizeStr;
            }

            set
            {
                FileSizeStr = value;
            }

        }

        public string FileType

        {

            get
            {
                return FileTypeStr;
            }

            set
            {
                FileTypeStr = value;
            }

        }

        /// <summary>
        /// Arguments are stored in the order module, name, size, type; because all four are
        /// strings, swapping two still compiles.
        /// </summary>
        public BRIBERIOFileAttribute(string ModuleName, string FileName, string FileSize, string FileType)
        {
            ModuleNameStr = ModuleName;
            FileNameStr = FileName;
            FileSizeStr = FileSize;
            FileTypeStr = FileType;
        }

        /// <summary>
        /// Reads the four values through the source's getters, so later changes to either instance
        /// leave the other unchanged; a null fa throws NullReferenceException.
        /// </summary>
        public BRIBERIOFileAttribute(BRIBERIOFileAttribute fa)
        {
            ModuleNameStr = fa.ModuleName;
            FileNameStr = fa.FileName;
            FileSizeStr = fa.FileSize;
            FileTypeStr = fa.FileType;
        }

    }
}
