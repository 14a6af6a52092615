/*
 * Represents one ownership period of a vehicle as a business object. The constructor pairs it with
 * an Owner data-access object and an empty property bag held in the base class's BaseProps. Load
 * fetches a row through that data-access object and copies each column in through the property
 * setters, so SetValue and the rule checks run, then calls BeginEdit. For the current owner of an
 * unsold car, the end mileage and end date are read live from the lazily loaded Vehicle instead of
 * the stored values. The distance, per-year and duration figures are computed from those effective
 * values.
 */
using System;
using System.Text;
using System.Data;

using MyGCore;

using MyGarage.Props;
using MyGarage.DC;
using MyGarage.General;

namespace MyGarage.BO
{
    class Owner : BusinessObject
    {
        /// <summary>
        /// Cache for the Car property; stays null until Car is first read.
        /// </summary>
        private RO.Vehicle mobj_Car;
        
        /// <summary>
        /// Typed view over BaseProps; the cast assumes BaseProps holds a MyGarage.Props.Owner,
        /// which the constructor sets up.
        /// </summary>
        private MyGarage.Props.Owner MyProps
        {
            get { return (MyGarage.Props.Owner)BaseProps; }
            set { BaseProps = value; }
        }

        public Owner()
        {
            this.objDC = new MyGarage.DC.Owner();

            this.MyProps = new MyGarage.Props.Owner();

            // Going through the setter with 0 flags the "must have a car" rule as broken straight
            // away, so a new record starts invalid until a car is assigned.
            this.CarID = 0;
        }

        /// <summary>
        /// True only when ID is negative; every other ID, including 0, counts as not current.
        /// </summary>
        public bool IsCurrentOwner
        {
            get 
            {
                if (ID < 0)
                {
                    return true;
                }
                
                return false;
            }
        }

        public int CarID
        {
            get { return MyProps.CarID; }
            set
            {
                SetValue(ref MyProps.CarID, value);
                // The rule is re-evaluated on every assignment, so setting any non-zero car clears
                // it and setting 0 breaks it again.
                this.RuleBroken("Owner record must have a car", (MyProps.CarID == 0));
            }
        }

        public int ContactID
        {
            get { return MyProps.ContactID; }
            set
            {
                SetValue(ref MyProps.ContactID, value);
            }
        }

        public int OwnerNumber
        {
            get { return MyProps.OwnerNumber; }
            set
            {
                SetValue(ref MyProps.OwnerNumber, value);
            }
        }

        public int DistanceFrom
        {
            get { return MyProps.MileageFrom; }
            set
            {
                SetValue(ref MyProps.MileageFrom, value);
            }
        }

        public int DistanceTo
        {
            get 
            {
                // For the current owner of an unsold car the stored MileageTo is ignored and the
                // car's current reading is returned, which loads the car on first use.
                if ((IsCurrentOwner) && (!Car.Sold))
                {
                    return Car.CurrentMilage;   
                }
                
                return MyProps.MileageTo; 
            }
            set
            {
                SetValue(ref MyProps.MileageTo, value);
            }
        }

        /// <summary>
        /// Never negative: if the end reading is at or below the start, 0 is returned, e.g. from
        /// 5000 to 4800 gives 0.
        /// </summary>
        public int DistanceDriven
        {
            get
            {
                if (this.DistanceTo > this.DistanceFrom)
                {
                    return this.DistanceTo - this.DistanceFrom;
                }
                return 0;
            }
        }

        public DateTime DateFrom
        {
            get { return MyProps.DateFrom; }
            set
            {
                SetValue(ref MyProps.DateFrom, value);
                CheckDateRules();
            }
        }

        public string ContactName
        {
            get { return MyProps.ContactName; }
        }

        /// <summary>
        /// The comparison only happens when both stored years are after 1900, so a blank date on
        /// either side leaves the rule unbroken; the end side is read through the DateTo property,
        /// which may substitute DateTime.Now.
        /// </summary>
        private void CheckDateRules()
        {
            bool b_Broken = false;

            if ((MyProps.DateFrom.Year > 1900) &&
                (MyProps.DateTo.Year > 1900))
            {
                // Broken only when the start is strictly later than the end; equal dates pass.
                b_Broken = (MyProps.DateFrom.Ticks > this.DateTo.Ticks);
            }

            RuleBroken("Date From must be before Date To", b_Broken);
        }

        public DateTime DateTo
        {
            get 
            {
                if ((IsCurrentOwner) && (!Car.Sold))
                {
                    return DateTime.Now;
                }

                // Reached only when the current-owner branch did not return, i.e. the car is sold;
                // an unset stored end date for a negative ID still reads as now.
                if ((MyProps.DateTo.Year <= 1900) && (ID < 0))
                {
                    return DateTime.Now;
                }

                return MyProps.DateTo; 
            }
            set
            {
                SetValue(ref MyProps.DateTo, value);
                CheckDateRules();
            }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set
            {
                SetValue(ref MyProps.Notes, value);
            }
        }

        public int DistanceDifference
        {
            get
            {
                if (this.DistanceTo > this.DistanceFrom)
                {
                    return this.DistanceTo - this.DistanceFrom;

                }
                return 0;
            }
        }

        /// <summary>
        /// Integer arithmetic before conversion to float: 12000 units over 730 days gives 12000 *
        /// 365 / 730 = 6000; blank dates or a span under one whole day give 0.
        /// </summary>
        public float DistancePerYear
        {
            get
            {
                if ((!Common.IsBlankDate(this.DateTo) && (!Common.IsBlankDate(this.DateFrom))))
                {
                    TimeSpan oT = new TimeSpan(this.DateTo.Ticks - this.DateFrom.Ticks);
                    if (oT.Days > 0)
                    {
                        return this.DistanceDifference * 365 / oT.Days;
                    }
                }
                return 0;
            }
        }

        public string Duration
        {
            get
            {
                // Year 1900 is treated as the unset-date marker here; otherwise the text comes
                // from a TimeInterval over the two effective dates.
                if (this.DateFrom.Year == 1900)
                {
                    return "Date from not specified";
                }
                
                if (this.DateTo.Year == 1900)
                {
                    return "Date to not specified";
                }

                TimeInterval oT = new TimeInterval(this.DateFrom, this.DateTo);

                return oT.ToString();
            }
        }

        public int Distance
        {
            get
            {
                return 999;
            }
        }

        /// <summary>
        /// Loaded once on first read using CarID at that moment; a later change to CarID does not
        /// reload it unless a Vehicle is assigned through the setter.
        /// </summary>
        public RO.Vehicle Car
        {
            get
            {
                if (this.mobj_Car == null)
                {
                    this.mobj_Car = new RO.Vehicle();
                    this.mobj_Car.Load(this.CarID);
                }

                return this.mobj_Car;
            }
            set { this.mobj_Car = value; }
        }

        public override string ToString()
        {
            // Builds "name: start date" followed by " (Current)" for the current owner or " to end
            // date" when an end date is set; with an empty contact name the ": " separator is left
            // out.
            StringBuilder sbText = new StringBuilder(this.ContactName);

            if (sbText.Length >0)
            {
                sbText.Append(": ");
            }

            if (!Common.IsBlankDate(this.DateFrom))
            {
                sbText.Append(this.DateFrom.ToShortDateString());
            }

            if (this.IsCurrentOwner)
            {
                sbText.Append(" (Current)");
            }
            else
            {
                if (!Common.IsBlankDate(this.DateTo))
                {
                    sbText.Append(" to " + this.DateTo.ToShortDateString());
                }
            }

            return sbText.ToString();
        }

        /// <summary>
        /// Fetches the row for i_Index through the data-access object and hands it to the DataRow
        /// overload.
        /// </summary>
        public override void Load(int i_Index)
        {
            this.Load(this.objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            // DeleteOnSave starts true, so a null row leaves the object marked for deletion; a
            // real row overwrites it from the Deleted column.
            this.DeleteOnSave = true;

            if (oRow != null)
            {
                this.ID = DBFunctions.GetField_Int32(oRow["OwnerID"]);

                this.CarID = DBFunctions.GetField_Int32(oRow["CarID"]);

                this.ContactID = DBFunctions.GetField_Int32(oRow["ContactID"]);

                // DateFrom is set before DateTo, so on a freshly constructed object its rule check
                // sees the default DateTo, skips the comparison, and the real check runs when
                // DateTo is assigned next.
                this.DateFrom = DBFunctions.GetField_DateTime(oRow["DateFrom"]);
                this.DateTo = DBFunctions.GetField_DateTime(oRow["DateTo"]);
                this.OwnerNumber = DBFunctions.GetField_Int32(oRow["OwnerNumber"]);

                this.DistanceFrom = DBFunctions.GetField_Int32(oRow["MileageFrom"]);
                this.DistanceTo = DBFunctions.GetField_Int32(oRow["MileageTo"]);

                this.Notes = DBFunctions.GetField_String(oRow["Notes"]);

                this.DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);

                // Written straight to the property bag because ContactName has no setter; the name
                // comes from the row's ListName column.
                this.MyProps.ContactName = DBFunctions.GetField_String(oRow["ListName"]);
            }

            // Runs after all columns are copied in, whether or not a row was found.
            this.BeginEdit();

        }

        /// <summary>
        /// Only finished ownerships qualify: both dates must have a year after 1900 and the owner
        /// must not be current.
        /// </summary>
        public bool IncludeInTimeLine
        {
            get
            {
                if (this.DateFrom.Year > 1900)
                {
                    return ((!this.IsCurrentOwner) & (this.DateTo.Year > 1900));
                }

                return false;
            }
        }

        public string DistanceString
        {
            // The unit label follows the car's distance type, so reading it loads the car if it is
            // not loaded yet.
            get { return TypeText.DistanceTypeText(this.Car.DistanceType); }
        }
    }
}
