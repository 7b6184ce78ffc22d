/*
 * Holds five descriptive strings for a stored format (a version, two names, a date and a
 * description), each behind a get/set property over a private field. The default constructor fills
 * in placeholder text, the copy constructor takes another instance's fields, and the third
 * constructor stores its five arguments as given.
 */
namespace ValleVo
{
    public class DO_EZ_StoredFormatContext
    {
        string Version;
        string Name5;
        string Name1;
        string Date;
        string Description;

        public string versionStr
        {
            set
            {
                Version = value;
            }
            get
            {
                return Version;
            }
        }

        public string name5Str
        {
            set
            {
                Name5 = value;
            }
            get
            {
                return Name5;
            }
        }

        public string name1Str
        {
            set
            {
                Name1 = value;
            }
            get
            {
                return Name1;
            }
        }

        public string dateStr
        {
            set
            {
                Date = value;
            }
            get
            {
                return Date;
            }
        }

        public string descriptionStr
        {
            set
            {
                Description = value;
            }
            get
            {
                return Description;
            }
        }

        public DO_EZ_StoredFormatContext()
        {
            // The version goes through its property and the rest go straight to fields; the
            // setters only assign, so the result is the same.
            versionStr = "1.0";
            Name5 = "DANKY";
            Name1 = "D";
            // A literal placeholder pattern, not a parsed date.
            Date = "MM/DD/YYYY";
            Description = "<Enter Description>";
        }

        /// <summary>
        /// Reads sc's private fields directly, which a class may do for its own instances; a null
        /// sc throws NullReferenceException.
        /// </summary>
        public DO_EZ_StoredFormatContext(DO_EZ_StoredFormatContext sc)
        {
            versionStr = sc.Version;
            Name5 = sc.Name5;
            Name1 = sc.Name1;
            Date = sc.Date;
            Description = sc.Description;
        }

        public DO_EZ_StoredFormatContext(string ver, string n5, string n1, string date, string description)
        {
            versionStr = ver;
            Name5 = n5;
            Name1 = n1;
            Date = date;
            Description = description;
        }
    }
}
