using System.Collections.Generic;
using System.Data;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// Every contact that is not deleted, as full business objects, by name.
    /// </summary>
    class Contacts : List<Contact>
    {
        public void Load()
        {
            Clear();
            DataTable oTable = new DC.Contact().FetchIDs(false);
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Contact oContact = new Contact();
                oContact.Load(DBFunctions.GetField_Int32(oRow["ContactID"]));
                Add(oContact);
            }
        }
    }
}
