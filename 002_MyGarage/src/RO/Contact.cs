/*
 * Lightweight contact view. Load fills the ID, list name and categories from a lite database
 * fetch, and the object can show itself as a grid row or as list text. The full business contact
 * is loaded only when first requested, using the same ID.
 */
using MyGarage.DC;
using System.Data;
using MyGarage.BO;
using System.Windows.Forms;

#pragma warning disable 1591

namespace MyGarage.RO
{
    class Contact
    {
        int mi_ID;
        string mstr_ListName;
        string mstr_Categories;
        MyGarage.BO.Contact mobj_BOContact;

        public int ID
        {
            get { return mi_ID; }
            set { mi_ID = value; }
        }

        public string ListName
        {
            get { return mstr_ListName; }
            set { mstr_ListName = value; }
        }

        public string Categories
        {
            get { return mstr_Categories; }
            set { mstr_Categories = value; }
        }

        /// <summary>
        /// When Fetch_Lite returns null the properties keep their current values, so a new instance
        /// stays at ID 0.
        /// </summary>
        public void Load(int _ID)
        {
            MyGarage.DC.Contact dc = new MyGarage.DC.Contact();
            DataRow dr = dc.Fetch_Lite(_ID);

            if (dr != null)
            {
                this.ID = MyGCore.DBFunctions.GetField_Int32(dr["ContactID"]);
                this.ListName = MyGCore.DBFunctions.GetField_String(dr["ListName"]);
                this.Categories = MyGCore.DBFunctions.GetField_String(dr["Categories"]);
            }
        }

        /// <summary>
        /// List controls show the contact's list name as its text.
        /// </summary>
        public override string ToString()
        {
            return ListName;
        }

        /// <summary>
        /// Cells are built from the given grid's template, and the values go in column order: ID,
        /// list name, categories.
        /// </summary>
        public DataGridViewRow DataGridViewRow(DataGridView dGrid)
        {
            DataGridViewRow dataGridView = new DataGridViewRow();
            dataGridView.CreateCells(dGrid); //pass in your DataGridView for the cell template
            dataGridView.SetValues(
                this.ID,
                this.ListName,
                this.Categories);
            return dataGridView;
        }

        /// <summary>
        /// Loaded once and cached; changing ID afterwards does not reload it.
        /// </summary>
        public MyGarage.BO.Contact BOContact
        {
            get
            {
                if (mobj_BOContact == null)
                {
                    mobj_BOContact = new MyGarage.BO.Contact();
                    mobj_BOContact.Load(this.ID);
                }
                return (mobj_BOContact);
            }
        }


    }
}
