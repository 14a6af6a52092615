using System;
using System.Data;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// One vehicle on an insurance policy: its share of the premium and the mileage allowed.
    /// </summary>
    internal class VehiclePolicy : BusinessObject
    {
        Props.VehiclePolicy MyProps
        {
            get { return (Props.VehiclePolicy)BaseProps; }
            set { BaseProps = value; }
        }

        private InsurancePolicy mobj_ParentPolicy;

        public VehiclePolicy()
        {
            objDC = new DC.VehiclePolicy();
            MyProps = new Props.VehiclePolicy();
        }

        public int PolicyID
        {
            get { return MyProps.PolicyID; }
            set { SetValue(ref MyProps.PolicyID, value); }
        }

        public int CarID
        {
            get { return MyProps.CarID; }
            set { SetValue(ref MyProps.CarID, value); }
        }

        /// <summary>
        /// The distance the policy allows for this vehicle (0 for no limit).
        /// </summary>
        public int Mileage
        {
            get { return MyProps.Mileage; }
            set { SetValue(ref MyProps.Mileage, value); }
        }

        public InsurancePolicy ParentPolicy
        {
            get
            {
                if (mobj_ParentPolicy == null)
                    mobj_ParentPolicy = new InsurancePolicy(PolicyID);
                return mobj_ParentPolicy;
            }
            set { mobj_ParentPolicy = value; }
        }

        public DateTime PolicyStartDate { get { return ParentPolicy.StartDate; } }
        public DateTime PolicyEndDate { get { return ParentPolicy.Expires; } }

        /// <summary>
        /// This vehicle's share of the premium.
        /// </summary>
        public decimal CalculatedPremium
        {
            get { return ParentPolicy.PremiumPerCar; }
        }

        /// <summary>
        /// The share of the premium over a whole year, for a policy of another length.
        /// </summary>
        public decimal ProjectedPremium
        {
            get
            {
                int i_Days = (PolicyEndDate.Date - PolicyStartDate.Date).Days;
                if (i_Days <= 0 || Math.Abs(i_Days - 365) <= 1) return CalculatedPremium;
                return Math.Round(CalculatedPremium * 365 / i_Days, 2);
            }
        }

        public RO.Vehicle ROVehicle
        {
            get { return General.CacheData.Instance.get_ROVehicle(CarID); }
        }

        /// <summary>
        /// The allowed mileage less what was driven since the policy started, as far as the
        /// vehicle's fuel records tell the odometer at the start.
        /// </summary>
        public int MilesLeft
        {
            get
            {
                Fuels o_Fuels = new Fuels();
                o_Fuels.Load(CarID);
                Fuel o_First = o_Fuels.Find(_F => _F.DateStamp >= PolicyStartDate);
                int i_AtStart = o_First == null ? ROVehicle.CurrentMilage : o_First.Milage;
                return Mileage - Math.Max(0, ROVehicle.CurrentMilage - i_AtStart);
            }
        }

        public override void Load(int i_Index)
        {
            Load(objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            DeleteOnSave = true;
            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["ID"]);
                PolicyID = DBFunctions.GetField_Int32(oRow["PolicyID"]);
                CarID = DBFunctions.GetField_Int32(oRow["CarID"]);
                Mileage = DBFunctions.GetField_Int32(oRow["Mileage"]);
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                BeginEdit();
            }
        }
    }
}
