/*
 * Describes one image file to be sent, holding its type, destination module and label as strings
 * plus a sent flag. The main constructor resets the flag through init and stores its arguments. It
 * then maps the type name to a value through the parallel arrays DO_DPL_CommandTypes.ImageTypeStrs
 * and ImageTypeValues. The copy constructor takes the five strings of another instance.
 */
namespace ValleVo
{
    public class DO_ImageContext
    {
        string FileNameStr;
        string ImageTypeStr;
        string ImageTypeValueStr;
        string DestinatorModuleStr;
        string ImageLabelStr;
        bool bSentStatus;

        public string FileName
        {
            set
            {
                FileNameStr = value;
            }
            get
            {
                return FileNameStr;
            }
        }

        public string ImageType
        {
            set
            {
                ImageTypeStr = value;
            }
            get
            {
                return ImageTypeStr;
            }
        }

        public string ImageTypeValue
        {
            set
            {
                ImageTypeValueStr = value;
            }
            get
            {
                return ImageTypeValueStr;
            }
        }

        public string DestinatorModule
        {
            set
            {
                DestinatorModuleStr = value;
            }
            get
            {
                return DestinatorModuleStr;
            }
        }

        public string ImageLabel
        {
            set
            {
                ImageLabelStr = value;
            }
            get
            {
                return ImageLabelStr;
            }
        }

        public bool bSent
        {
            set
            {
                bSentStatus = value;
            }
            get
            {
                return bSentStatus;
            }
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override in a derived class runs before
        /// that class's own constructor body.
        /// </summary>
        public virtual void init()
        {
            bSent = false;
        }

        /// <summary>
        /// The sent flag is not copied, so the copy starts with bSent false; a null ic throws
        /// NullReferenceException.
        /// </summary>
        public DO_ImageContext(DO_ImageContext ic)
        {
            FileNameStr = ic.FileName;
            ImageTypeStr = ic.ImageTypeStr;
            ImageTypeValueStr = ic.ImageTypeValue;
            DestinatorModuleStr = ic.DestinatorModule;
            ImageLabelStr = ic.ImageLabel;
        }

        public DO_ImageContext(string FileName, string ImageType, string DestinatorModule, string ImageLabel)
        {
            init();

            FileNameStr = FileName;
            ImageTypeStr = ImageType;
            DestinatorModuleStr = DestinatorModule;
            ImageLabelStr = ImageLabel;

            // Culture-sensitive CompareTo, and the first match wins. With no match, ImageTypeValue
            // stays null, as in DO_FontContext.
            for (int i = 0; i < DO_DPL_CommandTypes.ImageTypeStrs.Length; i++)
            {
                if (DO_DPL_CommandTypes.ImageTypeStrs[i].CompareTo(ImageTypeStr) == 0)
                {
                    ImageTypeValueStr = DO_DPL_CommandTypes.ImageTypeValues[i];
                    break;
                }
            }
        }
    }
}
