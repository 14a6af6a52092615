/*
 * Holds a vehicle's identity, key dates and three ExpireItem trackers for MOT, tax and insurance,
 * and derives road-status information from them. The constructor sets each tracker's caption from
 * LabelText and its Required flag from RegionalSettings, so both must be initialised before any
 * vehicle is created. HasMOT, HasTAX and HasInsurance combine Sold, SORN and expiry. IsLegal
 * checks them against the regional requirements, and StatusText and StatusIcon turn the result,
 * together with ExcludeMonitor and the trackers' warnings, into a message and a traffic-light
 * image. Dates default to 1 January 1900.
 */
using System;
using System.Drawing;
using MyGarage.BO;
using MyGCore;

namespace MyGarage.Props
{
    class ROVehicle : BaseProps
    {
        public string Make = "";
        public string Model = "";
        public string Registration = "";
        public bool Sold = false;
        public DateTime DateSold = new DateTime(1900,1,1);
        public DateTime MilageDate = new DateTime(1900, 1, 1);
        public int NumberPlateStyle = 0;
        public DateTime DatePurchased = new DateTime(1900, 1, 1);
        public DateTime DateBuilt = new DateTime(1900, 1, 1);
        public DateTime RegistrationDate = new DateTime(1900, 1, 1);
        public int CurrentMilage = 0;
        public string Categories = "";
        public DateTime DateScrapped = new DateTime(1900, 1,1);
        /// <summary>
        /// Switching SORN on relabels the tax tracker and makes it not required; switching it off
        /// restores the tax caption and the regional requirement, which is the same state the
        /// constructor sets up.
        /// </summary>
        public bool SORN
        {
            get { return mb_SORN; }
            set
            {
                mb_SORN = value;
                if (value)
                {
                    this.TAX.Description = LabelText.SORN;
                    this.TAX.Required = false;
                }
                else
                {
                    this.TAX.Description = LabelText.Tax;
                    this.TAX.Required = RegionalSettings.Instance.VEDRequired;
                }
            }
        }
        /// <summary>
        /// An empty stored description falls back to a generated one, e.g. Make "Ford", Model
        /// "Focus", Registration "AB12" gives "Ford Focus (AB12)"; assigning "" brings the fallback
        /// back.
        /// </summary>
        public string Description
        {
            get
            {
            if (mstr_Description.Length==0)
                {
                return this.Make + " " + this.Model + " ("+ this.Registration + ")";
                }
            else
            {
                return mstr_Description;
            }
            }
            set { mstr_Description = value; }
        }

        public string MakeModel
        {
            get
            {
                // With Alias "Daily" this gives "Ford Focus (Daily)"; with an empty alias, just
                // "Ford Focus".
                if( Alias.Length> 0)
                {
                    return Make + " " + Model + " (" + Alias + ")";
                }
                else
                {
                    return Make + " " + Model;
                }
            }
        }
        public ExpireItem MOT;
        public ExpireItem TAX;
        public ExpireItem Insurance;

        public bool HasMOT
        {
            get
            {
                if (this.Sold == true)
                {
                    return false;
                }
                else
                {
                    return (!MOT.Expired);
                }
            }
        }
        public bool HasTAX
        {
            get
            {
                if (Sold == true)
                {
                    return false;
                }
                // A SORN vehicle counts as untaxed even if its tax item has not expired.
                if (this.SORN==true)
                {
                    return false;
                }
                return (!TAX.Expired);
            }
        }
        public bool HasInsurance
        {
            get
            {
                if (Sold == true)
                {
                    return false;
                }
                else
                {
                    return (!Insurance.Expired);
                }
            }
        }
        /// <summary>
        /// Each check applies only when the region requires that item, so a sold vehicle (all Has*
        /// false) is still legal if nothing is required.
        /// </summary>
        public bool IsLegal
        {
            get
            {
                if (RegionalSettings.Instance.MOT_Required && !HasMOT)
                { return false; }

                if (RegionalSettings.Instance.VEDRequired && !HasTAX)
                { return false; }

                if (RegionalSettings.Instance.Insurance_Required && !HasInsurance)
                    { return false; }

                return true;
            }
        }
        /// <summary>
        /// Unlike the Has* properties, this does not look at Sold or SORN.
        /// </summary>
        public bool HasWarnings
        {
            get
            {
                return (TAX.Warning || MOT.Warning || Insurance.Warning);
            }
        }

        public string StatusText
        {
            get
            {
                // Unmonitored vehicles get only this message, ahead of every other check.
                if (ExcludeMonitor)
                {
                    return "This car is not being monitoried.";
                }

                System.Text.StringBuilder str = new System.Text.StringBuilder();
                if (HasWarnings)
                {
                    if (MOT.Warning)   {str.AppendLine(MOT.WarningText);}
                    if (TAX.Warning)   {str.AppendLine(TAX.WarningText);}
                    if (Insurance.Warning) { str.AppendLine(Insurance.WarningText); }
                }
                // A sold vehicle returns only its sale date, and any warning lines collected above
                // are not included.
                if(Sold)  {  return "Sold on "+ this.DateSold.ToShortDateString();}
                if (IsLegal)  { str.AppendLine("Legal to use on the road."); }
                if (SORN)  { str.AppendLine("SORN until " + TAX.ToString()); }

                // Lines are joined with AppendLine, so a non-empty result ends with a line break.
                return str.ToString();
            }
        }
        public Image StatusIcon
        {
            get
            {
                // The icon checks Sold before ExcludeMonitor, the reverse of StatusText, so a sold
                // unmonitored vehicle shows the sold icon. Otherwise an illegal vehicle shows red,
                // and a legal one shows yellow with warnings or green without.
                if(Sold) { return MyGarage.Properties.Resources.money2; }
                if (ExcludeMonitor) { return MyGarage.Properties.Resources.trafficlight_off; }
                if (IsLegal)
                {
                    if (HasWarnings)
                    {
                        return MyGarage.Properties.Resources.trafficlight_yellow;
                    }
                    else
                    {
                        return MyGarage.Properties.Resources.trafficlight_green;
                    }
                }
                else
                {
                    return MyGarage.Properties.Resources.trafficlight_red;
                }
            }
        }
        private bool mb_SORN;
        private string mstr_Description = "";
        public string Alias = "";
        public bool ExcludeMonitor=false;
        public Enums.DISTANCE_TYPES DistanceType = Enums.DISTANCE_TYPES.MILES;

        public ROVehicle()
		{
            MOT = new ExpireItem(LabelText.MOT);
            MOT.Required = RegionalSettings.Instance.MOT_Required;
            TAX = new ExpireItem(LabelText.Tax);
            TAX.Required = RegionalSettings.Instance.VEDRequired;
            Insurance = new ExpireItem(LabelText.Insurance);
            Insurance.Required = RegionalSettings.Instance.Insurance_Required;
        }

   }
}
