using System.Collections.Generic;
using System.Data;
using MyGarage.DC;

namespace MyGarage.BO
{
    /// <summary>
    /// Holds the VED records for one vehicle. The stored vehicle ID is used by Reload and by
    /// AddRecord.
    /// </summary>
    class VEDRecords : List<VEDRecord>
    {
        int mi_VehicleID;
        
        public void Load()
        {
            //Clear any data from the list
            base.Clear();

            DC.VEDRecord obj_DataClassVEDRecordop = new DC.VEDRecord();

            //Load in the basic list of IDs
            DataTable oTable = obj_DataClassVEDRecordop.FetchIDs(0);

            populateFromData(oTable);

        }//Load

        /// <summary>
        /// Load all VED Records for the selected vehicle - Ignore deleted records
        /// </summary>
        public void Load(int VehicleID)
        {
            // Leaves deleted records out.
            Load(VehicleID, false);
        }//Load

        public void Load(int VehicleID, bool vbln_IncludeDeleted)
        {
            //Clear any data from the list
            base.Clear();

            DC.VEDRecord obj_DataClassVEDRecordop = new DC.VEDRecord();

            //Load in the basic list of IDs
            DataTable oTable = obj_DataClassVEDRecordop.FetchIDs(VehicleID, vbln_IncludeDeleted);

            populateFromData(oTable);

            //Store the vehicle id for future reloads
            this.mi_VehicleID = VehicleID;
        }//Load

        public void Load(Filter.TaxChart _Filter)
        {
            //Clear any data from the list
            base.Clear();

            DC.VEDRecord obj_DataClassVEDRecordop = new DC.VEDRecord();

            //Load in the basic list of IDs
            DataTable oTable = obj_DataClassVEDRecordop.FetchIDs(_Filter);

            populateFromData(oTable);

            //Store the vehicle id for future reloads
            this.mi_VehicleID = _Filter.FilterOwnerID;
        }//Load

        public void Reload()
        {
            // Always reloads without deleted records, even if the last load included them or used
            // a filter.
            this.Load(this.mi_VehicleID);
        }//Reload

        private void populateFromData(DataTable oTable)
        {
            if (oTable != null)
            {
                for (int ctr = 0; ctr < oTable.Rows.Count; ctr++)
                {
                    VEDRecord oRecord = new VEDRecord();

                    // Each row is passed whole to the record, which reads its own fields from it.
                    oRecord.Load(oTable.Rows[ctr]);

                    this.Add(oRecord);
                }//for
            }//if
        }//populateFromData

        /// <summary>
        /// Load a new VED Record for the current vehicle - This method only
        /// adds it to the list - it does not save it to DB - this is done AFTER
        /// the data has been provided
        /// </summary>
        public VEDRecord AddRecord()
        {
            //Create a new BO
            VEDRecord oRecord = new VEDRecord();

            //Assign the Vehicle ID to it
            oRecord.CarID = this.mi_VehicleID;

            //Add it to this collection
            this.Add(oRecord);

            //Return it so it can be defaulted and saved
            return oRecord;
        }//AddRecord

        /// <summary>
        /// Reload an item from the list (after changes)
        /// </summary>
        public void ReloadItem(int i_ID)
        {
            // Only the first record with a matching ID is refreshed. An ID that isn't in the list
            // does nothing.
            foreach (VEDRecord oRecord in this)
            {
                if (oRecord.ID == i_ID)
                {
                    oRecord.Load(i_ID);
                    break;
                }//if
            }//foreach
        }//ReloadItem

        public int VehicleID
        {
            get { return this.mi_VehicleID; }
        }//VehicleID
    }//class VEDRecords
}//namespace
