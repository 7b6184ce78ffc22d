/*
 * Holds what the program knows about one image: file name, type, label, destination module and
 * whether it has been sent to the printer. The four-argument constructor derives the image type
 * value by looking the type name up in the command type tables, while the copy constructor takes
 * that value from the source as is.
 */
using System;

namespace BellaNia
{
    public class BRIBERIOImageContext
    {
        private string FileNameStr;             // Store the Image File Name
        private string ImageTypeStr;            // Store the Image Type
        private string ImageTypeValueStr;       // Store the Image Type Value
        private string DestinatorModuleStr;     // Store the destinator module name (currently, it is either Cutter or Stripper
        private string ImageLabelStr;           // Store the Image Label
        private bool bSentStatus;               // Is the image sent to printer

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

        public string ImageType
        {
            get
            {
                return ImageTypeStr;
            }

            set
            {
                ImageTypeStr = value;
            }
        }

        public string ImageTypeValue
        {
            get
            {
                return ImageTypeValueStr;
            }

            set
            {
                ImageTypeValueStr = value;
            }
        }

        public string DestinatorModule
        {
            get
            {
                return DestinatorModuleStr;
            }

            set
            {
                DestinatorModuleStr = value;
            }
        }

        public string ImageLabel
        {
            get
            {
                return ImageLabelStr;
            }

            set
            {
                ImageLabelStr = value;
            }
        }
        public bool bSent
        {
            get
            {
                return bSentStatus;
            }

            set
            {
                bSentStatus = value;
            }
        }
        /// <summary>
        /// Virtual, and called by the four-argument constructor before any field is assigned, so it
        /// only resets the sent flag.
        /// </summary>
        public virtual void init()
        {
            this.bSent = false;    // Mark the image as not sent to printer yet (either in the RAM or in the flash)
        }

        /// <summary>
        /// Copies the five strings but not bSent, and does not call init, so the copy starts with
        /// bSent false, the bool default. ImageTypeValue is copied rather than looked up again.
        /// </summary>
        public BRIBERIOImageContext(BRIBERIOImageContext ic)
        {
            this.FileNameStr = ic.FileName ;
            this.ImageTypeStr = ic.ImageTypeStr ;
            this.ImageTypeValueStr = ic.ImageTypeValue ;
            this.DestinatorModuleStr = ic.DestinatorModule ;
            this.ImageLabelStr = ic.ImageLabel;
        }
        /// <summary>
        /// ImageTypeValue is not a parameter; it is derived from ImageType by the loop below.
        /// </summary>
        public BRIBERIOImageContext(string FileName, string ImageType, string DestinatorModule, string ImageLabel)
        {
            init();

            this.FileNameStr = FileName;
            this.ImageTypeStr = ImageType;
            this.DestinatorModuleStr = DestinatorModule;
            this.ImageLabelStr = ImageLabel;

            // The loop reads the entry at the same index i of ImageTypeValues, and the first match
            // wins. For example, if ImageType equals ImageTypeStrs[2], the value becomes
            // ImageTypeValues[2]. CompareTo uses the current culture, and if nothing matches,
            // ImageTypeValueStr stays null.
            for (int i = 0, Count = ValleVo.DO_DPL_CommandTypes.ImageTypeStrs.Length; i < Count; i++)
            {
                if (ValleVo.DO_DPL_CommandTypes.ImageTypeStrs[i].CompareTo(ImageType) == 0)
                {
                    ImageTypeValueStr = ValleVo.DO_DPL_CommandTypes.ImageTypeValues[i];
                    break;
                }
            }

        }

    }
}
