using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Xml;

namespace ValleVo.Certificate.Forms
{
    /// <summary>
    /// This Form facilitates the Viewing of a .cer Certificate file and Displays the Field, Values 
    /// from the .cer file.
    /// 
    /// The display provides the ability to see field, values that are computed for the Certificate but are
    /// not stored in the Certificate file.
    /// </summary>
    public partial class DO_CertificateViewerForm : Form
    {
        /// <summary>
        /// Programmer Selected Certificate File to be Displayed.
        /// </summary>
        public string CertificateFileName
        { 
            get;
            set; 
        }

        /// <summary>
        /// Constructor
        /// 
        /// Sets the Certificate File Name to be Displayed.
        /// </summary>
        /// <param name="FileName">Path + File Name of the file to be Displayed</param>
        public DO_CertificateViewerForm(string FileName)
        {
            InitializeComponent();
            CertificateFileName = FileName;
        }


        /// <summary>
        /// This functions displays the Certified file's specified field and values in the Certified Viewer DataGridCell
        /// </summary>
        /// <param name="FileName"></param>
        private void DisplayCertificateProperty(string FileName)
        {
            try
            {
                X509Certificate2 cert = new X509Certificate2(File.ReadAllBytes(FileName));
                int Index = CertificateDataGridView.Rows.Add("Version", cert.Version);
                Index = CertificateDataGridView.Rows.Add("Serial number", cert.SerialNumber);
                Index = CertificateDataGridView.Rows.Add("Signature algorithm", cert.SignatureAlgorithm.FriendlyName);
                Index = CertificateDataGridView.Rows.Add("Signature algorithm value", cert.SignatureAlgorithm.Value);
                Index = CertificateDataGridView.Rows.Add("Issuer", cert.Issuer);

                CertificateDataGridView.Rows[Index].Tag = new ParsingDataDelegate(ParseDataStringToListOfString);

                Index = CertificateDataGridView.Rows.Add("Subject", cert.Subject);
                CertificateDataGridView.Rows[Index].Tag = new ParsingDataDelegate(ParseDataStringToListOfString);

                Index = CertificateDataGridView.Rows.Add("Valid from", cert.NotBefore);
                Index = CertificateDataGridView.Rows.Add("Valid to", cert.NotAfter);
                Index = CertificateDataGridView.Rows.Add("Public Key length", cert.PublicKey.EncodedKeyValue.RawData.Length.ToString ());
                Index = CertificateDataGridView.Rows.Add("Public Key", cert.PublicKey.EncodedKeyValue.Format(true).ToUpper());
                Index = CertificateDataGridView.Rows.Add("Public Key exchange algorithm", cert.PublicKey.Key.KeyExchangeAlgorithm );
                Index = CertificateDataGridView.Rows.Add("Public Key Size", cert.PublicKey.Key.KeySize + " Bits");
                Index = CertificateDataGridView.Rows.Add("Public Key Signature Algorithm", cert.PublicKey.Key.SignatureAlgorithm);
                Index = CertificateDataGridView.Rows.Add("Public Key Object Identify (Oid) Name", cert.PublicKey.Oid.FriendlyName);
                Index = CertificateDataGridView.Rows.Add("Public Key Object Identify (Oid) Value", cert.PublicKey.Oid.Value);
                Index = CertificateDataGridView.Rows.Add("Thumbprint", cert.Thumbprint);
                Index = CertificateDataGridView.Rows.Add("Raw Data Length", cert.RawData.Length.ToString());
                Index = CertificateDataGridView.Rows.Add("Certificate to XML String", cert.PublicKey.Key.ToXmlString(false));
                CertificateDataGridView.Rows[Index].Tag = new ParsingDataDelegate(ParseXMLDataStringToListOfString);
            }
            catch (System.Security.Cryptography.CryptographicException Error)
            {
                MessageBox.Show(Error.Message, Application.ProductName);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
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
            catch (System.NotSupportedException Error)
            {
                MessageBox.Show(Error.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// This is a delegate that can be placed in a tag in the Certificate Datagrid.  This enables the ability to
        /// determine the number of entries needed in the data detail window. This function is called when the
        /// user selects a field, value item in the datagrid and populates the datagrid's textbox.
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public delegate List<string> ParsingDataDelegate(string Data);

        /// <summary>
        /// Programmer Selectd File that will be displayed on Screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DO_CertificateViewerForm_Load(object sender, EventArgs e)
        {
            DisplayCertificateProperty(CertificateFileName);
        }

        /// <summary>
        /// Exit the Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This function determines if there is a delegate in the Certificate Datagrid's tag.
        /// If there is, it calls it to determine the exact number of lines needed and shows them
        /// in the detail window, otherwise the value is shown as it is.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CertificateDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string Value = CertificateDataGridView.Rows[e.RowIndex].Cells["Value"].Value.ToString(); ;
            List<string> Detail;

            //Determine if there is a way to parse the returned string for that Field in the .cer file
            if (CertificateDataGridView.Rows[e.RowIndex].Tag != null)
            {
                Detail = new List<string>();

                //Execute the functions referenced in the delegate
                Detail = (CertificateDataGridView.Rows[e.RowIndex].Tag as ParsingDataDelegate)(Value);

                //clear the display window
                FieldDetailRichTextBox.Clear();

                foreach (String Item in Detail)
                {
                    FieldDetailRichTextBox.AppendText(Item.Trim() + Environment.NewLine);
                }
            }
            else
                FieldDetailRichTextBox.Text = Value;
        }


        /// <summary>
        /// This delegate parses the Field, Value pair in the Certificate file and splits that string
        /// by commas into a list which is returned to the programmer. 
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private List<string> ParseDataStringToListOfString(string Data)
        {
            List<string> Lines = new List<string>();

            string[] Set = Data.Split(',');
            StringBuilder Builder = new StringBuilder();
            bool OutPutAvailable = false;
            foreach (string Item in Set)
            {
                //A quoted value may contain a comma, e.g. O = "Company, Inc."
                //using the quotation as a marker, the two parts are joined back
                //into a single Certificate string.
                if (Item.Contains('"'))
                {   
                    //second part of it.  Display it.
                    if (OutPutAvailable)
                    {
                        Builder.Append(", ");
                        Builder.Append(Item);
                        Lines.Add(Builder.ToString());
                        Builder.Remove(0, Builder.Length);
                        OutPutAvailable = false;
                    }
                    else
                    {
                        //First part of it.  Save it until we find the second part.
                        Builder.Append(Item);
                        OutPutAvailable = true;
                    }
                }
                else
                {
                    if (OutPutAvailable)
                    {
                        Lines.Add(Builder.ToString());
                        OutPutAvailable = false;
                        Builder.Remove(0, Builder.Length);
                    }

                    Lines.Add(Item);
                }
            }

            return Lines ;
        }

        /// <summary>
        /// This function reads the XML string in the Certificate Field, Value Pair
        /// and returns each start tag, end tag and value on a line of its own.
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private List<string> ParseXMLDataStringToListOfString(string Data)
        {
            List<string> Lines = new List<string>();

            using (XmlReader reader = XmlReader.Create(new StringReader(Data)))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            Lines.Add("<" + reader.Name + ">");
                            break;
                        case XmlNodeType.EndElement:
                            Lines.Add("</" + reader.Name + ">");
                            break;
                        default:
                            Lines.Add(reader.Value);
                            break;
                    }
                }
            }

            return Lines;
        }
    }
}
