/*
 * Carries the settings for a binary file download: which of the boot1, boot2 and firmware images
 * to send, their file names, a block size, a delay and the loader mode. It only stores these
 * values; nothing here reads the files or checks the settings.
 */
namespace BellaNia
{
    public class BRIBERIOBinaryFileLoaderParam
    {
        /// <summary>
        /// The explicit values 0, 1 and 2 are what a cast between this enum and int produces.
        /// </summary>
        public enum BinaryFileLoader_Mode
        {
            BFL_BOOT1_MODE = 0,
            BLF_BOOT2_MODE = 1,
            BFL_APPLICATION_MODE = 2
        }

        private BinaryFileLoader_Mode BinaryFileLoaderMode;

        private string Boot1FileStr;
        private bool DownloadBoot1;
        private string Boot2FileStr;
        private bool DownloadBoot2;
        private string FirmwareFileStr;
        private bool DownloadFirmware;

        
        /// <summary>
        /// Stored exactly as given, zero and negative values included; nothing here sets their
        /// units.
        /// </summary>
        private int nBlockSize;
        private int nDelayTime;

        public BinaryFileLoader_Mode BinFileLoaderMode
        {
            get { return BinaryFileLoaderMode; }
            set { BinaryFileLoaderMode = value; }
        }

        public string Boot1FileName
        {
            get { return Boot1FileStr; }
            set { Boot1FileStr = value; }
        }

        public bool bDownloadBoot1
        {
            get { return DownloadBoot1; }
            set { DownloadBoot1 = value; }
        }

        public string Boot2FileName
        {
            get { return Boot2FileStr; }
            set { Boot2FileStr = value; }
        }
        
        public bool bDownloadBoot2
        {
            get { return DownloadBoot2; }
            set { DownloadBoot2 = value; }
        }

        public string FirmwareFileName
        {
            get { return FirmwareFileStr; }
            set { FirmwareFileStr = value; }
        }

        public bool bDownloadFirmware
        {
            get { return DownloadFirmware; }
            set { DownloadFirmware = value; }
        }

        public int BlockSize
        {
            get { return nBlockSize; }
            set { nBlockSize = value; }
        }

        public int DelayTime
        {
            get { return nDelayTime; }
            set { nDelayTime = value; }
        }

        /// <summary>
        /// Stores every argument unchanged, with no validation, so null file names stay null. The
        /// parameters nBlockSize and nDelayTime hide the fields of the same name, so they are
        /// stored through the BlockSize and DelayTime properties; writing nBlockSize = nBlockSize
        /// would only assign the parameter to itself.
        /// </summary>
        public BRIBERIOBinaryFileLoaderParam(bool LoadBoot1, string Boot1File, bool LoadBoot2, string Boot2File,
                                         bool LoadFirmware, string FirmwareFile, int nBlockSize, int nDelayTime,
                                         BinaryFileLoader_Mode mode)
        {
            DownloadBoot1 = LoadBoot1;
            Boot1FileName = Boot1File;
            DownloadBoot2 = LoadBoot2;
            Boot2FileName = Boot2File;
            DownloadFirmware = LoadFirmware;
            FirmwareFileName = FirmwareFile;
            BlockSize = nBlockSize;
            DelayTime = nDelayTime;
            BinFileLoaderMode =  mode;
        }
    }
    
}
