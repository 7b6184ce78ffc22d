using System;
using System.Windows.Forms;
using System.Collections.Specialized;


namespace BellaNia
{
    public partial class BRIBERIOBoot1Boot2LoaderForm : System.Windows.Forms.Form
    {
        public struct DCD_TYPE_ADDR_DATA_T
        {
            public System.UInt32 type;
            public System.UInt32 addr;
            public System.UInt32 data;
        }
    }


    /// <summary>
    /// The setters do no range checks, so a block size or delay of zero or below is stored as
    /// given.
    /// </summary>
    public class BRIBERIOBoot2LoaderParam
    {
        private string MBootFileStr;
        private string Boot1FileStr;
        private string Boot2FileStr;
        private int nBlockSize;
        private int nDelayTime;


        /// <summary>
        /// The constructors write a literal 0, not these constants, so changing a constant does not
        /// change the default start block.
        /// </summary>
        public const int DOWNLOAD_FIRMWARE_STARTING_BLOCK_NUMBER  = 0;
        public const int DOWNLOAD_BOOT2_STARTING_BLOCK_NUMBER  = 0;
        private int nStartBlockNumber;


        public string MBootFileName
        {
            get
            {
                return MBootFileStr;
            }
            set
            {
                MBootFileStr = value;
            }
        }

        public string Boot1FileName
        {
            get
            {
                return Boot1FileStr;
            }
            set
            {
                Boot1FileStr = value;
            }
        }

        public string Boot2FileName
        {
            get
            {
                return Boot2FileStr;
            }
            set
            {
                Boot2FileStr = value;
            }
        }

        public int BlockSize
        {
            get
            {
                return nBlockSize;
            }
            set
            {
                nBlockSize = value;
            }
        }

        public int DelayTime
        {
            get
            {
                return nDelayTime;
            }
            set
            {
                nDelayTime = value;
            }
        }

        public int StartBlockNumber
        {
            get
            {
                return nStartBlockNumber;
            }
            set
            {
                nStartBlockNumber = value;
            }
        }

        public BRIBERIOBoot2LoaderParam(string Boot1File, string Boot2File, int BlockSize)
        {
            Boot1FileStr =  Boot1File;
            Boot2FileStr = Boot2File;
            nBlockSize = BlockSize;
            // This constructor fixes the delay at 500 and leaves the MBoot file name null.
            nDelayTime = 500;
            // Set default block number
            nStartBlockNumber = 0;
        }

        public BRIBERIOBoot2LoaderParam(string MBootFile, string Boot1File, string Boot2File, int BlockSize, int nDelay)
        {
            Boot1FileStr = Boot1File;
            Boot2FileStr = Boot2File;
            MBootFileStr = MBootFile;
            nBlockSize = BlockSize;
            nDelayTime = nDelay;

            // Set default block number
            nStartBlockNumber = 0;
            
        }

      }

        
        
    // Class used for Drag and Drop to common to BRIBERIOServerManager and DataHandler
    class BRIBERIOCommonDragDropFile
    {// Called from Drag Mouse event

        
        // Used for drag Enter or MouseEvent
        public static void Mouse_DragEnter_File(
            Object sender,
            DragEventArgs e)
        {

            // The effect is set only for file drops, so other data keeps the effect given by the
            // caller and is not accepted as a copy.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        // Used for dragdrop or MouseEvent
        public static string Mouse_DragDrop_File(
            Object sender,
            DragEventArgs e)
        {

            // Declare a StringCollection to hold the file names.
            System.Collections.Specialized.StringCollection filenames =
                 new System.Collections.Specialized.StringCollection();

            DataObject data = e.Data as DataObject;

                // Determine whether data can be converted to the 
                // specified forme e.FileDrop
              if (!data.ContainsFileDropList())
                 {

                   // A drag without a file list returns an empty string, and the sender's text is
                   // left as it was.
                   return "";
                 }
                 // Retrieve the files that are being dragged and dropped.
                     // A file drop holds a string[]; Mono's GetFileDropList cannot read an X11 drop.
                     filenames.AddRange((string[])data.GetData(DataFormats.FileDrop));

                 // Check that the number of files is one.
                 if (filenames.Count != 1)
                 {
                   // Zero files or more than one both show this message and return an empty
                   // string. Callers must treat an empty string as nothing chosen.
                   System.Windows.Forms.MessageBox.Show("Select 1 file at a time Only!");
                   return "";
                 }
                 // Retrieve the single file from the list and pass it to the caller

                 // Convert to System.String from Object.
                 string textFileName = filenames[0]; ;
              
                    // Show the filename/path in the TextBox.
                 
                    if (sender is ComboBox)
                    {
                      (sender as ComboBox).Text = textFileName;
                    }
                    else if (sender is TextBox)
                    {
                       (sender as TextBox).Text =  textFileName;
                    }

                    // The sender's text is updated only when it is a ComboBox or TextBox. For any
                    // other sender the name is still returned.
                    return textFileName;

        }
  
        public static System.Collections.Specialized.StringCollection Mouse_DragDrop_Files(
            Object sender,
            DragEventArgs e)
        {

            // Declare a StringCollection to hold the file names.
            System.Collections.Specialized.StringCollection filenames =
                 new System.Collections.Specialized.StringCollection();
                // Reset the Collection
                 filenames.Clear();
                DataObject data = e.Data as DataObject;

                // Determine whether data can be converted to the 
                // specified forme e.FileDrop
                if (!data.ContainsFileDropList())
                {

                    // A drag without a file list returns an empty collection, never null.
                    return filenames;
                }
                // Retrieve the files that are being dragged and dropped.
                filenames.AddRange((string[])data.GetData(DataFormats.FileDrop));

                 // Check that the number of files is one or more.
                if (filenames.Count == 0)
                 {
                     // An empty file list shows the message and still returns the empty
                     // collection, so callers should check Count.
                     System.Windows.Forms.MessageBox.Show("No File has been selected.  Select at least 1 file!");
                     return filenames;
                 }

                 // One or more files come back in the order given by the drop list, with no limit
                 // on count.
                 return filenames;

        }

    }
}
