using System;
using System.Drawing;

namespace MyGarage.BO
{
    /// <summary>
    /// Something of a vehicle that expires on a date (MOT, tax, insurance): whether it is needed,
    /// whether it has run out or is about to, and how that is shown.
    /// </summary>
    public class ExpireItem
    {
        private string mstr_Description;
        private bool mb_Required = true;
        private DateTime mdt_DateExpires = new DateTime(1900, 1, 1);

        public ExpireItem(string _Description)
        {
            mstr_Description = _Description;
        }

        public string Description
        {
            get { return mstr_Description; }
            set { mstr_Description = value; }
        }

        /// <summary>
        /// Something not required never expires nor warns.
        /// </summary>
        public bool Required
        {
            get { return mb_Required; }
            set { mb_Required = value; }
        }

        public DateTime DateExpires
        {
            get { return mdt_DateExpires; }
            set { mdt_DateExpires = value; }
        }

        /// <summary>
        /// The length of one period (a year), the scale of the progress bars.
        /// </summary>
        public int MaxDays
        {
            get { return 365; }
        }

        /// <summary>
        /// Whole days left until it expires; 0 once expired.
        /// </summary>
        public int DueInDays
        {
            get
            {
                int i_Days = (mdt_DateExpires.Date - DateTime.Now.Date).Days;
                if (i_Days < 0) return 0;
                if (i_Days > MaxDays) return MaxDays;
                return i_Days;
            }
        }

        /// <summary>
        /// It expires at the end of its expiry day; a blank date (1900) counts as expired.
        /// </summary>
        public bool Expired
        {
            get { return mb_Required && mdt_DateExpires.Date < DateTime.Now.Date; }
        }

        /// <summary>
        /// Not expired yet, but within the warning days of the options.
        /// </summary>
        public bool Warning
        {
            get
            {
                return mb_Required && !Expired
                    && mdt_DateExpires.Date <= DateTime.Now.Date.AddDays(Properties.Options.Default.WarningDays);
            }
        }

        public string WarningText
        {
            get { return mstr_Description + " due in " + DueInDays.ToString() + " days (" + ToString() + ")."; }
        }

        public string StatusText
        {
            get
            {
                if (!mb_Required) return "Not required";
                if (mdt_DateExpires.Year == 1900) return "Not set";
                if (Expired) return "Expired " + ToString();
                return DueInDays.ToString() + " days left";
            }
        }

        public Color StatusColour
        {
            get
            {
                if (Expired) return Color.Red;
                if (Warning) return Color.DarkOrange;
                return Color.Black;
            }
        }

        public Color BarColour
        {
            get
            {
                if (Expired) return Color.Red;
                if (Warning) return Color.Orange;
                return Color.Green;
            }
        }

        public Color BarColour2
        {
            get
            {
                if (Expired) return Color.MistyRose;
                if (Warning) return Color.LightYellow;
                return Color.LightGreen;
            }
        }

        public override string ToString()
        {
            if (mdt_DateExpires.Year == 1900) return "";
            return mdt_DateExpires.ToString(Constants.FORMAT_DATE);
        }
    }
}
