/*
 * Holds the parameters for a firmware download. It reuses the boot-loader parameter base and adds
 * a firmware file name and a flag for downloading within the application context.
 */
namespace BellaNia
{
    public class BRIBERIOFirmwareLoaderParam : BRIBERIOBoot2LoaderParam
    {
        string FirmwareFileStr;
        bool DownloadWithinApplicationContext;

        

        public string FirmwareFileName
        {
            get { return FirmwareFileStr; }
            set { FirmwareFileStr = value; }
        }

        public bool IsDownloadWithinApplicationContext
        {
            get { return DownloadWithinApplicationContext; }
            set { DownloadWithinApplicationContext = value; }
        }

        
        
        
        public BRIBERIOFirmwareLoaderParam()
            : base(null, null, 0)
        {
        }

        public BRIBERIOFirmwareLoaderParam(string Filename, int BlockSize)
            : base(Filename, null, BlockSize)
        {

        }

        
        /// <summary>
        /// Passes the base only the block size and the delay, with its other three arguments null,
        /// and keeps the file name in this class's own field. So this overload sets
        /// FirmwareFileName, while the two-argument overload hands the file name to the base and
        /// leaves FirmwareFileName null.
        /// </summary>
        public BRIBERIOFirmwareLoaderParam(string Filename, int BlockSize, int nDelay, bool isUsingApplicationContext)
            : base(null, null, null, BlockSize, nDelay)
        {
            this.FirmwareFileName = Filename;
            this.IsDownloadWithinApplicationContext = isUsingApplicationContext;
        }

    }

}
