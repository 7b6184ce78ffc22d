using System;
using System.Globalization;
using System.Windows.Forms;

namespace BellaNia.Forms
{
    public partial class BRIBERIO_GetDateTimeForm : Form
    {
        public BRIBERIO_GetDateTimeForm()
        {
            InitializeComponent();
            DateTimePicker.Value = DateTime.Now;
        }

        /// <summary>
        /// The body of the set-date command, in the layout of the printer's date reply: day of week
        /// (1 = Monday .. 7 = Sunday), MMddyyyyHHmm, then the day of the year in 3 digits. For
        /// example Wednesday 01/15/2024 13:05 gives "3011520241305015".
        /// </summary>
        public string DateTimeStr
        {
            get
            {
                DateTime dt = DateTimePicker.Value;
                return String.Format("{0}{1}{2:D3}", ((int)dt.DayOfWeek + 6) % 7 + 1,
                                     dt.ToString("MMddyyyyHHmm", CultureInfo.InvariantCulture), dt.DayOfYear);
            }
        }
    }
}
