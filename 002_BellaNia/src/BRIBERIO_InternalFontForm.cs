/*
 * Copies a fixed two-column table into a read-only grid once, at construction, in table order;
 * nothing changes it afterwards.
 */
using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Lists the DPL resident fonts with the ID used as the type-face field of a label record.
    /// </summary>
    public partial class BRIBERIO_InternalFontForm : Form
    {
        /// <summary>
        /// Each row is ID then description, matching the grid's column order. IDs are strings
        /// because some, such as "S00", are not numeric.
        /// </summary>
        private static readonly string[,] InternalFonts =
        {
            { "0", "96-character alphanumeric, upper and lower case" },
            { "1", "145-character alphanumeric, upper and lower case" },
            { "2", "138-character alphanumeric, upper and lower case" },
            { "3", "62-character alphanumeric, upper case" },
            { "4", "62-character alphanumeric, upper case" },
            { "5", "62-character alphanumeric, upper case" },
            { "6", "62-character alphanumeric, upper case" },
            { "7", "OCR-A" },
            { "8", "OCR-B" },
            { "9", "CG Triumvirate smooth font (size given as Axx)" },
            { "S00", "CG Triumvirate Bold Condensed, scalable" },
            { "S01", "CG Triumvirate, scalable" },
        };

        public BRIBERIO_InternalFontForm()
        {
            // Must run first: it creates the grid and its two columns, which Rows.Add fills by
            // position.
            InitializeComponent();
            // GetLength(0) counts rows, 12 here, so new table rows show up without other changes.
            for (int i = 0; i < InternalFonts.GetLength(0); i++)
            {
                InternalFontDataGridView.Rows.Add(InternalFonts[i, 0], InternalFonts[i, 1]);
            }
        }
    }
}
