using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ValleVo.Certificate.Forms
{
    /// <summary>
    /// This Form allows the viewing of a Java Certificate Private Key file that ends in .key.
    /// 
    /// The location of this file is supplied through the constructor.
    /// 
    /// Additionally, the RichTextBox containing the text can be copied to the clipboard for pasting
    /// into the Java Certificate Public Key Viewer.
    /// </summary>
    public partial class DO_ClientPrivateKeyViewerForm : Form
    {
        /// <summary>
        /// Private Key Certificate file ending in .key.  The Programmer must supply this at construction time.
        /// </summary>
        public string ClientPrivateKeyFile
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor.  The Programmer must supply the Private Key file ending in .key through the constructor.
        /// </summary>
        /// <param name="fileName"></param>
        public DO_ClientPrivateKeyViewerForm(string fileName)
        {
            InitializeComponent();

            ClientPrivateKeyFile = fileName;
        }

        /// <summary>
        /// This function, only called by the Form's Load Event, opens the programmer supplied private key
        /// file ending in .key and reads from it and dispalys the content to the screen.
        /// </summary>
        /// <param name="FileName"></param>
        private void DisplayClientPrivateKey(string FileName)
        {
           try
            {
                // ReadAllLines drops the line endings, and the loop below adds its own.
                string[] Lines = File.ReadAllLines(FileName);
                StringBuilder Builder = new StringBuilder(); 

                foreach (string Line in Lines)
                {
                    // The "{0}{1}{0}" format puts a newline before and after every line. Lines "A"
                    // and "B" become NewLine+"A"+NewLine+NewLine+"B"+NewLine, so lines appear
                    // separated by a blank line.
                    Builder.Append( string.Format ("{0}{1}{0}", Environment.NewLine , Line));
                }

                // Text is assigned once, after the whole file has been read. A read error
                // therefore leaves the box as it was.
                ClientPrivateKeyRichTextBox.Text = Builder.ToString();
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                // DirectoryNotFoundException derives from IOException, so this handler has to stay
                // ahead of the IOException handler below.
                MessageBox.Show("Error: The directory specified could not be found.", Application.ProductName);
            }
            catch (System.ArgumentException Error)
            {
                MessageBox.Show(Error.Message, Application.ProductName);
            }
            catch (System.NullReferenceException)
            {
                MessageBox.Show("Error: File must be a .cer file.  Program does not have access to that type of file.", Application.ProductName);
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("Error: A file in the directory could not be accessed.", Application.ProductName);
            }
            catch (System.UnauthorizedAccessException)
            {
                MessageBox.Show("Error: Permission to read the file was denied.", Application.ProductName);
            }
        }

        /// <summary>
        /// This function is called when the form opens and it in turn calls the programmer supplied .key pirvate key file
        /// contained in the propertyies of the DO_ClientPrivateKeyViewerForm class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DO_ClientPrivateKeyViewerForm_Load(object sender, EventArgs e)
        {
            // This runs once, when the form is first shown, using the file name given to the
            // constructor.
            DisplayClientPrivateKey(ClientPrivateKeyFile);
        }

        /// <summary>
        /// This function closes the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoneButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
