/*
 * Wraps one stored vehicle: the stored properties read and write fields of the Props.Vehicle
 * object kept in the base class's BaseProps, and the DC.Vehicle object set in the constructor does
 * the fetching. Load(int) fetches a row and passes it to Load(DataRow), which copies every column
 * through the property setters, restores the deleted flag and calls BeginEdit last. The read-only
 * figures further down are worked out again on every read: ownership span, age, distance driven,
 * fuel left and range, and weights in the user's units. Throughout those figures, a date whose
 * year is 1900 or earlier counts as not set.
 */
using System;
using System.Data;
using System.Drawing;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// A vehicle with everything stored about it; RO.Vehicle is its light, read-only view.
    /// </summary>
    public class Vehicle : BusinessObject
    {
        /// <summary>
        /// Typed view of BaseProps. The cast throws InvalidCastException if BaseProps holds
        /// anything other than a Props.Vehicle, so only a Props.Vehicle may be assigned here.
        /// </summary>
        internal Props.Vehicle MyProps
        {
            get { return (Props.Vehicle)BaseProps; }
            set { BaseProps = value; }
        }

        /// <summary>
        /// Cache behind MainImage. Null means the picture is rebuilt on the next read, and
        /// Load(DataRow) sets it back to null so a reloaded vehicle doesn't keep the previous
        /// record's picture.
        /// </summary>
        private Picture mobj_MainImage;

        public Vehicle()
        {
            // ThumbnailBytes casts objDC back to DC.Vehicle, and that cast holds because objDC is
            // set to one here.
            objDC = new DC.Vehicle();
            MyProps = new Props.Vehicle();
            // A new vehicle starts in the distance unit chosen in the user's options;
            // Load(DataRow) replaces this with the stored DistanceType column.
            MyProps.DistanceType = (Enums.DISTANCE_TYPES)Properties.Options.Default.DefaultDistanceType;
        }

        public string Make
        {
            get { return MyProps.Make; }
            // The stored properties pass a reference to the Props field to SetValue, so the base
            // class writes the field itself.
            set { SetValue(ref MyProps.Make, value); }
        }

        public string Model
        {
            get { return MyProps.Model; }
            set { SetValue(ref MyProps.Model, value); }
        }

        public string Registration
        {
            get { return MyProps.Registration; }
            set { SetValue(ref MyProps.Registration, value); }
        }

        public bool Sold
        {
            get { return MyProps.Sold; }
            set { SetValue(ref MyProps.Sold, value); }
        }

        public DateTime DateSold
        {
            get { return MyProps.DateSold; }
            set { SetValue(ref MyProps.DateSold, value); }
        }

        public DateTime MilageDate
        {
            get { return MyProps.MilageDate; }
            set { SetValue(ref MyProps.MilageDate, value); }
        }

        public int NumberPlateStyle
        {
            get { return MyProps.NumberPlateStyle; }
            set { SetValue(ref MyProps.NumberPlateStyle, value); }
        }

        public DateTime DatePurchased
        {
            get { return MyProps.DatePurchased; }
            set { SetValue(ref MyProps.DatePurchased, value); }
        }

        public DateTime DateBuilt
        {
            get { return MyProps.DateBuilt; }
            set { SetValue(ref MyProps.DateBuilt, value); }
        }

        public DateTime RegistrationDate
        {
            get { return MyProps.RegistrationDate; }
            set { SetValue(ref MyProps.RegistrationDate, value); }
        }

        public int CurrentMilage
        {
            get { return MyProps.CurrentMilage; }
            set { SetValue(ref MyProps.CurrentMilage, value); }
        }

        public string Categories
        {
            get { return MyProps.Categories; }
            set { SetValue(ref MyProps.Categories, value); }
        }

        public DateTime DateScrapped
        {
            get { return MyProps.DateScrapped; }
            set { SetValue(ref MyProps.DateScrapped, value); }
        }

        public string Alias
        {
            get { return MyProps.Alias; }
            set { SetValue(ref MyProps.Alias, value); }
        }

        public bool ExcludeMonitor
        {
            get { return MyProps.ExcludeMonitor; }
            set { SetValue(ref MyProps.ExcludeMonitor, value); }
        }

        public decimal AmountPaid
        {
            get { return MyProps.AmountPaid; }
            set { SetValue(ref MyProps.AmountPaid, value); }
        }

        public int MilageAtPurchase
        {
            get { return MyProps.MilageAtPurchase; }
            set { SetValue(ref MyProps.MilageAtPurchase, value); }
        }

        public int MilageAtSale
        {
            get { return MyProps.MilageAtSale; }
            set { SetValue(ref MyProps.MilageAtSale, value); }
        }

        public decimal SoldFor
        {
            get { return MyProps.SoldFor; }
            set { SetValue(ref MyProps.SoldFor, value); }
        }

        public string PurchasedFrom
        {
            get { return MyProps.PurchasedFrom; }
            set { SetValue(ref MyProps.PurchasedFrom, value); }
        }

        public string SoldTo
        {
            get { return MyProps.SoldTo; }
            set { SetValue(ref MyProps.SoldTo, value); }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

        public string VIN
        {
            get { return MyProps.VIN; }
            set { SetValue(ref MyProps.VIN, value); }
        }

        public string EngineNumber
        {
            get { return MyProps.EngineNumber; }
            set { SetValue(ref MyProps.EngineNumber, value); }
        }

        public int FuelType
        {
            get { return MyProps.FuelType; }
            set { SetValue(ref MyProps.FuelType, value); }
        }

        public string Colour
        {
            get { return MyProps.Colour; }
            set { SetValue(ref MyProps.Colour, value); }
        }

        public int EngineSize
        {
            get { return MyProps.EngineSize; }
            set { SetValue(ref MyProps.EngineSize, value); }
        }

        public float BHP
        {
            get { return MyProps.BHP; }
            set { SetValue(ref MyProps.BHP, value); }
        }

        public decimal CurrentValue
        {
            get { return MyProps.CurrentValue; }
            set { SetValue(ref MyProps.CurrentValue, value); }
        }

        public string Trim
        {
            get { return MyProps.Trim; }
            set { SetValue(ref MyProps.Trim, value); }
        }

        public int NumberDoors
        {
            get { return MyProps.NumberDoors; }
            set { SetValue(ref MyProps.NumberDoors, value); }
        }

        public int NumPreviousOwners
        {
            get { return MyProps.NumPreviousOwners; }
            set { SetValue(ref MyProps.NumPreviousOwners, value); }
        }

        public DateTime ValueDate
        {
            get { return MyProps.ValueDate; }
            set { SetValue(ref MyProps.ValueDate, value); }
        }

        public int PictureID
        {
            get { return MyProps.PictureID; }
            set { SetValue(ref MyProps.PictureID, value); }
        }

        public int PriceGuideID
        {
            get { return MyProps.PriceGuideID; }
            set { SetValue(ref MyProps.PriceGuideID, value); }
        }

        public string TyreSize
        {
            get { return MyProps.TyreSize; }
            set { SetValue(ref MyProps.TyreSize, value); }
        }

        public string TyrePressure
        {
            get { return MyProps.TyrePressure; }
            set { SetValue(ref MyProps.TyrePressure, value); }
        }

        public string BodyStyle
        {
            get { return MyProps.BodyStyle; }
            set { SetValue(ref MyProps.BodyStyle, value); }
        }

        public int PriceGuideCondition
        {
            get { return MyProps.PriceGuideCondition; }
            set { SetValue(ref MyProps.PriceGuideCondition, value); }
        }

        public int InsurancePolicyID
        {
            get { return MyProps.InsurancePolicyID; }
            set { SetValue(ref MyProps.InsurancePolicyID, value); }
        }

        public string CurrentMilageComment
        {
            get { return MyProps.CurrentMilageComment; }
            set { SetValue(ref MyProps.CurrentMilageComment, value); }
        }

        public string Location
        {
            get { return MyProps.Location; }
            set { SetValue(ref MyProps.Location, value); }
        }

        public float FuelTankCapacity
        {
            get { return MyProps.FuelTankCapacity; }
            set { SetValue(ref MyProps.FuelTankCapacity, value); }
        }

        public int OwnerContactID
        {
            get { return MyProps.OwnerContactID; }
            set { SetValue(ref MyProps.OwnerContactID, value); }
        }

        public int KerbWeight
        {
            get { return MyProps.KerbWeight; }
            set { SetValue(ref MyProps.KerbWeight, value); }
        }

        public int GrossWeight
        {
            get { return MyProps.GrossWeight; }
            set { SetValue(ref MyProps.GrossWeight, value); }
        }

        public string BodyNumber
        {
            get { return MyProps.BodyNumber; }
            set { SetValue(ref MyProps.BodyNumber, value); }
        }

        public int Emmissions
        {
            get { return MyProps.Emmissions; }
            set { SetValue(ref MyProps.Emmissions, value); }
        }

        public int TaxationClass
        {
            get { return MyProps.TaxationClass; }
            set { SetValue(ref MyProps.TaxationClass, value); }
        }

        public string HistoryNotes
        {
            get { return MyProps.HistoryNotes; }
            set { SetValue(ref MyProps.HistoryNotes, value); }
        }

        public string PurchaseNotes
        {
            get { return MyProps.PurchaseNotes; }
            set { SetValue(ref MyProps.PurchaseNotes, value); }
        }

        public string SaleNotes
        {
            get { return MyProps.SaleNotes; }
            set { SetValue(ref MyProps.SaleNotes, value); }
        }

        public int VEDRecordID
        {
            get { return MyProps.VEDRecordID; }
            set { SetValue(ref MyProps.VEDRecordID, value); }
        }

        public string Description
        {
            get { return MyProps.Description; }
            // Unlike the properties above, this setter and the next five assign the field directly
            // and call MakeDirty themselves rather than going through SetValue.
            set { MyProps.Description = value; MakeDirty(); }
        }

        public bool SORN
        {
            get { return MyProps.SORN; }
            set { MyProps.SORN = value; MakeDirty(); }
        }

        public Enums.DISTANCE_TYPES DistanceType
        {
            get { return MyProps.DistanceType; }
            set { MyProps.DistanceType = value; MakeDirty(); }
        }

        public DateTime MOTDue
        {
            get { return MyProps.MOT.DateExpires; }
            // MOTDue, TaxDue and InsuranceDue are shortcuts to the DateExpires of the MOT, TAX and
            // Insurance items exposed below.
            set { MyProps.MOT.DateExpires = value; MakeDirty(); }
        }

        public DateTime TaxDue
        {
            get { return MyProps.TAX.DateExpires; }
            set { MyProps.TAX.DateExpires = value; MakeDirty(); }
        }

        public DateTime InsuranceDue
        {
            get { return MyProps.Insurance.DateExpires; }
            set { MyProps.Insurance.DateExpires = value; MakeDirty(); }
        }

        public ExpireItem MOT { get { return MyProps.MOT; } }
        public ExpireItem TAX { get { return MyProps.TAX; } }
        public ExpireItem Insurance { get { return MyProps.Insurance; } }
        /// <summary>
        /// IsLegal and MakeModel come straight from the props object; nothing in this class sets
        /// them.
        /// </summary>
        public bool IsLegal { get { return MyProps.IsLegal; } }
        public string MakeModel { get { return MyProps.MakeModel; } }

        public string DistanceText
        {
            get { return TypeText.DistanceTypeText(DistanceType); }
        }

        /// <summary>
        /// The vehicle's picture (a new, empty one when it has none).
        /// </summary>
        public Picture MainImage
        {
            get
            {
                // The picture is built on first read from the vehicle's ID at that moment, and the
                // stored image is loaded only when PictureID is positive. Later changes to ID or
                // PictureID don't rebuild it; only Load clears the cache.
                if (mobj_MainImage == null)
                {
                    mobj_MainImage = new Picture(ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
                    if (PictureID > 0)
                        mobj_MainImage.Load(PictureID);
                }
                return mobj_MainImage;
            }
            // Replacing the picture here leaves PictureID unchanged.
            set { mobj_MainImage = value; }
        }

        public byte[] ThumbnailBytes
        {
            get
            {
                // Fetched from the data layer on every read and never cached. The result is null
                // when no image comes back; otherwise the base data object converts the image to
                // bytes.
                Image o_Thumb = ((DC.Vehicle)objDC).FetchCarThumbnail(ID);
                return o_Thumb == null ? null : objDC.imageToByteArray(o_Thumb);
            }
        }

        /// <summary>
        /// The distance driven while owned: from the purchase reading to the sale reading, or to
        /// the current one.
        /// </summary>
        public int MilesDriven
        {
            get
            {
                // The sale reading counts only when the vehicle is sold and the reading is
                // positive. Example: bought at 40000 and sold at 52500 gives 12500; sold with
                // MilageAtSale 0 falls back to CurrentMilage. An end reading below the purchase
                // mileage gives 0, not a negative number.
                int i_End = (Sold && MilageAtSale > 0) ? MilageAtSale : CurrentMilage;
                return Math.Max(0, i_End - MilageAtPurchase);
            }
        }

        public TimeSpan OwnedFor
        {
            get
            {
                // No purchase date gives a zero span. The end is the sale date when the vehicle is
                // sold and that date is set, else the scrap date when set, else now. So a sold
                // vehicle with no sale date but a scrap date ends at scrapping.
                if (DatePurchased.Year <= 1900) return TimeSpan.Zero;
                DateTime dt_End = DateTime.Now;
                if (Sold && DateSold.Year > 1900) dt_End = DateSold;
                else if (DateScrapped.Year > 1900) dt_End = DateScrapped;
                return dt_End - DatePurchased;
            }
        }

        public string OwnedForText
        {
            get
            {
                if (DatePurchased.Year <= 1900) return "";
                // The end date is rebuilt as purchase date plus OwnedFor, so the interval ends at
                // the same sale, scrap or current date that OwnedFor chose.
                return "Owned for " + new General.TimeInterval(DatePurchased, DatePurchased + OwnedFor).ToString();
            }
        }

        /// <summary>
        /// Age since first registration (or since built, when not registered).
        /// </summary>
        public string AgeString
        {
            get
            {
                // DateBuilt is used only when RegistrationDate is unset. When neither date is set,
                // the text is empty rather than an interval from year one.
                DateTime dt_Start = RegistrationDate.Year > 1900 ? RegistrationDate : DateBuilt;
                if (dt_Start.Year <= 1900) return "";
                return new General.TimeInterval(dt_Start, DateTime.Now).ToString();
            }
        }

        public string AgeAtPurchaseString
        {
            get
            {
                // Uses the same start date as AgeString but measures to the purchase date instead
                // of today. The text is empty unless both the start date and the purchase date are
                // set.
                DateTime dt_Start = RegistrationDate.Year > 1900 ? RegistrationDate : DateBuilt;
                if (dt_Start.Year <= 1900 || DatePurchased.Year <= 1900) return "";
                return new General.TimeInterval(dt_Start, DatePurchased).ToString();
            }
        }

        public string FuelTypeText
        {
            get
            {
                // Looks the code up in the shared fuel-type cache. A negative index means no match
                // and gives an empty string.
                FuelTypes o_Types = General.CacheData.Instance.FuelTypes;
                int i_Index = o_Types.IndexOf(FuelType);
                return i_Index < 0 ? "" : o_Types[i_Index].Description;
            }
        }

        /// <summary>
        /// Litres estimated in the tank: a full tank at the last fill-up of the last 10 purchases,
        /// plus what was bought since, less what the distance since took at the average
        /// efficiency. 0 when there was no fill-up.
        /// </summary>
        public float HowMuchFuelLeft
        {
            get
            {
                Fuels o_Fuels = new Fuels();
                // Reads the recent fuel records for this vehicle afresh on each call; nothing is
                // cached between reads.
                o_Fuels.LoadLast10(ID);
                int i_Last = o_Fuels.LastFullIndex;
                // With no full fill-up among the loaded records, or no tank size, there is nothing
                // to start from, so the estimate is 0.
                if (i_Last < 0 || FuelTankCapacity <= 0) return 0;
                float f_Litres = FuelTankCapacity + o_Fuels.LitresSinceLastFull;
                // The rate starts from the totals the list already holds. When that ratio is 0,
                // MPG is run once to fill MPG_Miles and MPG_Litres and the ratio is tried again;
                // it stays 0 if there is still no distance.
                float f_LitresPerMile = o_Fuels.MPG_Miles > 0 ? o_Fuels.MPG_Litres / o_Fuels.MPG_Miles : 0;
                if (f_LitresPerMile == 0)
                {
                    o_Fuels.MPG(Enums.FuelEfficiencyUnits.MPG);
                    f_LitresPerMile = o_Fuels.MPG_Miles > 0 ? o_Fuels.MPG_Litres / o_Fuels.MPG_Miles : 0;
                }
                // Distance since the odometer reading of the list's last entry, floored at 0 when
                // the current mileage is below it. It is passed with the vehicle's distance unit
                // to DistanceInMiles so it matches the litres-per-mile rate.
                long l_Since = FuelEfficiency.DistanceInMiles(Math.Max(0, CurrentMilage - o_Fuels[o_Fuels.Count - 1].Milage), DistanceType);
                // Worked example: a 50-litre tank plus 10 litres bought since gives 60; at 0.1
                // litres per mile, 200 miles since uses 20, leaving 40.
                f_Litres -= l_Since * f_LitresPerMile;
                // With no distance since, that same 60 would be capped to the 50-litre tank here.
                // A burn larger than the fuel put in is clamped to 0 on the next line.
                if (f_Litres > FuelTankCapacity) f_Litres = FuelTankCapacity;
                return Math.Max(0, f_Litres);
            }
        }

        /// <summary>
        /// How far the fuel left goes at the average efficiency, in the vehicle's distance units.
        /// </summary>
        public float EstimatedRange
        {
            get
            {
                // Loads its own copy of the recent records and runs MPG on it; HowMuchFuelLeft,
                // read below, loads them again separately.
                Fuels o_Fuels = new Fuels();
                o_Fuels.LoadLast10(ID);
                o_Fuels.MPG(Enums.FuelEfficiencyUnits.MPG);
                // No litres in the efficiency totals means there is no rate, so the range is 0.
                if (o_Fuels.MPG_Litres <= 0) return 0;
                // Litres left times miles per litre. Example: 40 litres left, with 500 miles over
                // 50 litres, gives 400 miles, which is converted to kilometres only when the
                // vehicle records distance in KMS.
                float f_Miles = HowMuchFuelLeft * o_Fuels.MPG_Miles / o_Fuels.MPG_Litres;
                return DistanceType == Enums.DISTANCE_TYPES.KMS ? Conversions.MilesToKm(f_Miles) : f_Miles;
            }
        }

        /// <summary>
        /// Weights are kept in kilograms and shown in the options' weight units.
        /// </summary>
        public float ReportedKerbWeight
        {
            get { return ReportedWeight(KerbWeight); }
        }

        public float ReportedGrossWeight
        {
            get { return ReportedWeight(GrossWeight); }
        }

        public string ReportedWeightUnits
        {
            get { return TypeText.WeightUnitsTypeText((Enums.WeightUnits)Properties.Options.Default.DefaultWeightUnits); }
        }

        private static float ReportedWeight(int i_Kgs)
        {
            // Reads the weight-unit option on every call. Pounds are converted from the kilogram
            // value; any other unit returns the kilograms unchanged as a float.
            if ((Enums.WeightUnits)Properties.Options.Default.DefaultWeightUnits == Enums.WeightUnits.LBS)
                return Conversions.KgsToLbs(i_Kgs);
            return i_Kgs;
        }

        public override string ToString()
        {
            // The text form is the Description field alone, not Make or Model.
            return Description;
        }

        public override void Load(int i_Index)
        {
            // The argument goes to the data object's Fetch as the key, and the returned row, which
            // may be null, goes to Load(DataRow).
            Load(objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            // Set before the null check. A null row therefore leaves this flag set and the cached
            // picture cleared, and keeps every other field as it was.
            DeleteOnSave = true;
            mobj_MainImage = null;
            if (oRow != null)
            {
                // Not every column name matches its property: CarID fills ID, Fuel fills FuelType
                // and ImageID fills PictureID.
                ID = DBFunctions.GetField_Int32(oRow["CarID"]);
                // Every value goes through its property setter, so SetValue or MakeDirty runs for
                // each field during the load.
                Make = DBFunctions.GetField_String(oRow["Make"]);
                Model = DBFunctions.GetField_String(oRow["Model"]);
                Registration = DBFunctions.GetField_String(oRow["Registration"]);
                Sold = DBFunctions.GetField_Bool(oRow["Sold"]);
                DateSold = DBFunctions.GetField_DateTime(oRow["DateSold"]);
                MilageDate = DBFunctions.GetField_DateTime(oRow["MilageDate"]);
                NumberPlateStyle = DBFunctions.GetField_Int32(oRow["NumberPlateStyle"]);
                DatePurchased = DBFunctions.GetField_DateTime(oRow["DatePurchased"]);
                DateBuilt = DBFunctions.GetField_DateTime(oRow["DateBuilt"]);
                RegistrationDate = DBFunctions.GetField_DateTime(oRow["RegistrationDate"]);
                CurrentMilage = DBFunctions.GetField_Int32(oRow["CurrentMilage"]);
                Categories = DBFunctions.GetField_String(oRow["Categories"]);
                DateScrapped = DBFunctions.GetField_DateTime(oRow["DateScrapped"]);
                Alias = DBFunctions.GetField_String(oRow["Alias"]);
                ExcludeMonitor = DBFunctions.GetField_Bool(oRow["ExcludeMonitor"]);
                AmountPaid = DBFunctions.GetField_Decimal(oRow["AmountPaid"]);
                MilageAtPurchase = DBFunctions.GetField_Int32(oRow["MilageAtPurchase"]);
                MilageAtSale = DBFunctions.GetField_Int32(oRow["MilageAtSale"]);
                SoldFor = DBFunctions.GetField_Decimal(oRow["SoldFor"]);
                PurchasedFrom = DBFunctions.GetField_String(oRow["PurchasedFrom"]);
                SoldTo = DBFunctions.GetField_String(oRow["SoldTo"]);
                Notes = DBFunctions.GetField_String(oRow["Notes"]);
                VIN = DBFunctions.GetField_String(oRow["VIN"]);
                EngineNumber = DBFunctions.GetField_String(oRow["EngineNumber"]);
                FuelType = DBFunctions.GetField_Int32(oRow["Fuel"]);
                Colour = DBFunctions.GetField_String(oRow["Colour"]);
                EngineSize = DBFunctions.GetField_Int32(oRow["EngineSize"]);
                BHP = DBFunctions.GetField_Single(oRow["BHP"]);
                CurrentValue = DBFunctions.GetField_Decimal(oRow["CurrentValue"]);
                Trim = DBFunctions.GetField_String(oRow["Trim"]);
                NumberDoors = DBFunctions.GetField_Int32(oRow["NumberDoors"]);
                NumPreviousOwners = DBFunctions.GetField_Int32(oRow["NumPreviousOwners"]);
                ValueDate = DBFunctions.GetField_DateTime(oRow["ValueDate"]);
                PictureID = DBFunctions.GetField_Int32(oRow["ImageID"]);
                PriceGuideID = DBFunctions.GetField_Int32(oRow["PriceGuideID"]);
                TyreSize = DBFunctions.GetField_String(oRow["TyreSize"]);
                TyrePressure = DBFunctions.GetField_String(oRow["TyrePressure"]);
                BodyStyle = DBFunctions.GetField_String(oRow["BodyStyle"]);
                PriceGuideCondition = DBFunctions.GetField_Int32(oRow["PriceGuideCondition"]);
                InsurancePolicyID = DBFunctions.GetField_Int32(oRow["InsurancePolicyID"]);
                CurrentMilageComment = DBFunctions.GetField_String(oRow["CurrentMilageComment"]);
                Location = DBFunctions.GetField_String(oRow["Location"]);
                FuelTankCapacity = DBFunctions.GetField_Single(oRow["FuelTankCapacity"]);
                OwnerContactID = DBFunctions.GetField_Int32(oRow["OwnerContactID"]);
                KerbWeight = DBFunctions.GetField_Int32(oRow["KerbWeight"]);
                GrossWeight = DBFunctions.GetField_Int32(oRow["GrossWeight"]);
                BodyNumber = DBFunctions.GetField_String(oRow["BodyNumber"]);
                Emmissions = DBFunctions.GetField_Int32(oRow["Emmissions"]);
                TaxationClass = DBFunctions.GetField_Int32(oRow["TaxationClass"]);
                HistoryNotes = DBFunctions.GetField_String(oRow["HistoryNotes"]);
                PurchaseNotes = DBFunctions.GetField_String(oRow["PurchaseNotes"]);
                SaleNotes = DBFunctions.GetField_String(oRow["SaleNotes"]);
                VEDRecordID = DBFunctions.GetField_Int32(oRow["VEDRecordID"]);
                Description = DBFunctions.GetField_String(oRow["Description"]);
                SORN = DBFunctions.GetField_Bool(oRow["SORN"]);
                // Overwrites the option-based default unit that the constructor set.
                DistanceType = (Enums.DISTANCE_TYPES)DBFunctions.GetField_Int32(oRow["DistanceType"]);
                MOTDue = DBFunctions.GetField_DateTime(oRow["MOTDue"]);
                TaxDue = DBFunctions.GetField_DateTime(oRow["TaxDue"]);
                InsuranceDue = DBFunctions.GetField_DateTime(oRow["InsuranceDue"]);
                // The stored Deleted flag replaces the true set at the start. It is written to the
                // base field directly rather than through the DeleteOnSave property.
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                // Runs only once every field and the deleted flag hold the loaded values.
                BeginEdit();
            }
        }
    }
}
