/*
 * Holds the VehiclePolicy entries of one insurance policy, each linked back to the InsurancePolicy
 * passed to the constructor.
 */
using System.Collections.Generic;
using System.Data;

namespace MyGarage.BO
{
    /// <summary>
    /// The vehicles on one insurance policy.
    /// </summary>
    internal class VehiclePolicies : List<VehiclePolicy>
    {
        private InsurancePolicy mobj_Policy;

        public VehiclePolicies(InsurancePolicy _Policy)
        {
            mobj_Policy = _Policy;
        }

        public void Load(int i_PolicyID)
        {
            Clear();
            DataTable oTable = new DC.VehiclePolicy().FetchIDs(i_PolicyID);
            // A null table leaves the list empty, because Clear has already run.
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                VehiclePolicy o_Car = new VehiclePolicy();
                o_Car.Load(oRow);
                // Handing over the shared policy stops ParentPolicy from building a separate
                // InsurancePolicy from PolicyID.
                o_Car.ParentPolicy = mobj_Policy;
                Add(o_Car);
            }
        }

        /// <summary>
        /// Adds a vehicle to the policy (saved with the policy).
        /// </summary>
        public VehiclePolicy NewCarPolicy(int i_CarID)
        {
            VehiclePolicy o_Car = new VehiclePolicy();
            // Only CarID and the parent are set before the entry joins this list.
            o_Car.CarID = i_CarID;
            o_Car.ParentPolicy = mobj_Policy;
            Add(o_Car);
            return o_Car;
        }
    }
}
