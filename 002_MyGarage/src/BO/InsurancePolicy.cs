/*
 * Wraps one insurance policy around a Props.InsurancePolicy record, with its insurer and its
 * vehicle links loaded lazily and cached in two fields. Status and IsActive are worked out from
 * StartDate and Expires against today's date on every read. PremiumPerCar divides the premium by
 * the number of linked vehicles. Save writes the policy before its vehicle links, so the links of
 * a new policy are stamped with the ID the base save leaves in ID. Load clears both caches before
 * copying a row, so they refill for the policy just loaded.
 */
using System;
using System.Data;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// An insurance policy with an insurer, covering one or more vehicles (CarPolicies).
    /// </summary>
    internal class InsurancePolicy : BusinessObject
    {
        Props.InsurancePolicy MyProps
        {
            get { return (Props.InsurancePolicy)BaseProps; }
            set { BaseProps = value; }
        }

        /// <summary>
        /// Null until CarPolicies is first read; Save writes links only once this has been filled.
        /// </summary>
        private VehiclePolicies mobj_CarPolicies;
        /// <summary>
        /// A cached insurer. For an InsurerID of 0 or less, Insurer still gives an empty, unloaded
        /// object rather than null.
        /// </summary>
        private Insurer mobj_Insurer;

        public InsurancePolicy()
        {
            objDC = new DC.InsurancePolicy();
            MyProps = new Props.InsurancePolicy();
        }

        /// <summary>
        /// The policy with this ID; 0 gives a new policy.
        /// </summary>
        public InsurancePolicy(int i_ID) : this()
        {
            if (i_ID != 0)
                Load(i_ID);
        }

        public int InsurerID
        {
            get { return MyProps.InsurerID; }
            // Dropping the cache makes the next read of Insurer load the newly chosen insurer.
            set { SetValue(ref MyProps.InsurerID, value); mobj_Insurer = null; }
        }

        public string PolicyNumber
        {
            get { return MyProps.PolicyNumber; }
            set { SetValue(ref MyProps.PolicyNumber, value); }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

        public string CustomerRef
        {
            get { return MyProps.CustomerRef; }
            set { SetValue(ref MyProps.CustomerRef, value); }
        }

        public string PolicyHolder
        {
            get { return MyProps.PolicyHolder; }
            set { SetValue(ref MyProps.PolicyHolder, value); }
        }

        public DateTime StartDate
        {
            get { return MyProps.StartDate; }
            set { SetValue(ref MyProps.StartDate, value); }
        }

        public DateTime Expires
        {
            get { return MyProps.Expires; }
            set { SetValue(ref MyProps.Expires, value); }
        }

        public decimal Premium
        {
            get { return MyProps.Premium; }
            set { SetValue(ref MyProps.Premium, value); }
        }

        /// <summary>
        /// From the policy's dates: on risk between its start and its expiry, expired after, none
        /// before it starts.
        /// </summary>
        public Enums.INSURANCE_STATUS Status
        {
            get
            {
                // Only dates are compared and times are dropped, so a policy that expires today is
                // still on risk today.
                DateTime dt_Today = DateTime.Now.Date;
                // Expiry is tested first, so a policy with both dates in the past reads as
                // expired, not as on risk.
                if (Expires.Date < dt_Today) return Enums.INSURANCE_STATUS.EXPIRED;
                // A policy that starts tomorrow reads NONE; from its start day through its expiry
                // day it reads ONRISK.
                if (StartDate.Date <= dt_Today) return Enums.INSURANCE_STATUS.ONRISK;
                return Enums.INSURANCE_STATUS.NONE;
            }
        }

        /// <summary>
        /// The policy is on risk today.
        /// </summary>
        public bool IsActive
        {
            get { return Status == Enums.INSURANCE_STATUS.ONRISK; }
        }

        public string StatusText
        {
            get { return TypeText.InsuranceStatusText(Status); }
        }

        public Insurer Insurer
        {
            get
            {
                if (mobj_Insurer == null)
                {
                    // Created even when there is no insurer, so ToString never meets null here; it
                    // is loaded only for a positive ID.
                    mobj_Insurer = new Insurer();
                    if (InsurerID > 0) mobj_Insurer.Load(InsurerID);
                }
                return mobj_Insurer;
            }
        }

        public VehiclePolicies CarPolicies
        {
            get
            {
                if (mobj_CarPolicies == null)
                {
                    // The links get this policy as their owner; for a policy with ID 0 the list
                    // starts empty.
                    mobj_CarPolicies = new VehiclePolicies(this);
                    if (ID > 0) mobj_CarPolicies.Load(ID);
                }
                return mobj_CarPolicies;
            }
        }

        public bool MultiCar
        {
            // Reading this loads the vehicle links if they are not cached yet.
            get { return CarPolicies.Count > 1; }
        }

        /// <summary>
        /// The premium shared evenly between the vehicles on the policy.
        /// </summary>
        public decimal PremiumPerCar
        {
            // Each share is rounded to two places, so the shares need not add back to the premium:
            // 100 over 3 cars gives 33.33 each, 99.99 in all.
            get { return CarPolicies.Count > 1 ? Math.Round(Premium / CarPolicies.Count, 2) : Premium; }
        }

        public bool HasGallery
        {
            get
            {
                // Runs a gallery ID query on every read; any row means at least one gallery
                // belongs to this policy.
                DataTable o_Table = new DC.Gallery().FetchIDs(ID, PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY);
                return o_Table != null && o_Table.Rows.Count > 0;
            }
        }

        /// <summary>
        /// Saves the policy, then its vehicles with the policy's key.
        /// </summary>
        public override void Save()
        {
            // The base save runs first, so ID holds the policy's key before the links are stamped
            // with it.
            base.Save();
            // Links are left alone when CarPolicies was never read, or when ID is still 0 after
            // the save.
            if (ID > 0 && mobj_CarPolicies != null)
            {
                foreach (VehiclePolicy o_Car in mobj_CarPolicies)
                {
                    // Every link is given the current ID, but only new or changed links are
                    // written.
                    o_Car.PolicyID = ID;
                    if (o_Car.IsNew || o_Car.IsDirty) o_Car.Save();
                }
            }
        }

        public override string ToString()
        {
            // Reading Insurer here loads it from the database on the first call.
            return Insurer.ListName + " " + PolicyNumber;
        }

        public override void Load(int i_Index)
        {
            Load(objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            DeleteOnSave = true;
            // Both caches are cleared before the row check, so they refill for whatever is loaded.
            mobj_CarPolicies = null;
            mobj_Insurer = null;
            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["PolicyID"]);
                // Going through the InsurerID setter clears the insurer cache once more.
                InsurerID = DBFunctions.GetField_Int32(oRow["InsurerID"]);
                PolicyNumber = DBFunctions.GetField_String(oRow["PolicyNumber"]);
                Notes = DBFunctions.GetField_String(oRow["Notes"]);
                CustomerRef = DBFunctions.GetField_String(oRow["CustomerRef"]);
                PolicyHolder = DBFunctions.GetField_String(oRow["PolicyHolder"]);
                StartDate = DBFunctions.GetField_DateTime(oRow["StartDate"]);
                Expires = DBFunctions.GetField_DateTime(oRow["Expires"]);
                Premium = DBFunctions.GetField_Decimal(oRow["Premium"]);
                // These fields go straight into the record without SetValue and have no property
                // in this class. Status works from the dates, not from this stored
                // InsuranceStatus.
                MyProps.InsuranceStatus = (Enums.INSURANCE_STATUS)DBFunctions.GetField_Int32(oRow["InsuranceStatus"]);
                MyProps.PremiumSplitType = (INSURANCE_SPLIT_TYPES)DBFunctions.GetField_Int32(oRow["PremiumSplitType"]);
                MyProps.PurchaseDate = DBFunctions.GetField_DateTime(oRow["PurchaseDate"]);
                MyProps.MadeClaim = DBFunctions.GetField_Bool(oRow["MadeClaim"]);
                MyProps.ClaimDetails = DBFunctions.GetField_String(oRow["ClaimDetails"]);
                MyProps.YearsNCD = DBFunctions.GetField_Int32(oRow["YearsNCD"]);
                MyProps.ProtectedNCD = DBFunctions.GetField_Bool(oRow["ProtectedNCD"]);
                MyProps.RenewedPolicyID = DBFunctions.GetField_Int32(oRow["RenewedPolicyID"]);
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                // Called only when a row was found, after every field has been set.
                BeginEdit();
            }
        }
    }
}
