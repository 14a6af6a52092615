using System.Collections.Generic;
using System.Data;
using MyGarage.BO.Filter;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// A list of insurance policies: current ones, an insurer's, one policy, a vehicle's, or what
    /// the saved filter lets through.
    /// </summary>
    internal class InsurancePolicies : List<InsurancePolicy>
    {
        private Filter.Filter mobj_Filter = new Filter.Filter(FILTER_TYPES.INSURANCE);
        private DataTable mo_LastIDs;

        public Filter.Filter Filter
        {
            get { return mobj_Filter; }
            set { mobj_Filter = value; }
        }

        public void Load()
        {
            Populate(new DC.InsurancePolicy().FetchIDs(mobj_Filter));
            mobj_Filter.ResultCount = Count;
        }

        public void Load(INSURANCE_POLICY_FILTER _Filter, int i_ID)
        {
            Populate(new DC.InsurancePolicy().FetchIDs(_Filter, i_ID));
        }

        /// <summary>
        /// An insurer's policies (0 for any insurer) that cover a vehicle (0 for any vehicle).
        /// </summary>
        public void Load(int i_InsurerID, int i_CarID)
        {
            Populate(new DC.InsurancePolicy().FetchIDs(i_InsurerID, i_CarID));
        }

        /// <summary>
        /// Loads the same policies again, with their current data.
        /// </summary>
        public void ReLoad()
        {
            Populate(mo_LastIDs);
        }

        private void Populate(DataTable oTable)
        {
            Clear();
            mo_LastIDs = oTable;
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
                Add(new InsurancePolicy(DBFunctions.GetField_Int32(oRow["PolicyID"])));
        }
    }
}
