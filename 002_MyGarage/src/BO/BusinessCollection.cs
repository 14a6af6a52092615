/*
 * Holds business objects in an untyped list that callers fill through Items, and Save saves every
 * entry in list order.
 */
using System.Collections;

namespace MyGarage.BO
{
    class BusinessCollection
    {
        public int Count
        {
            get
            {
                return this._Items.Count;
            }
        }

        public void Save()
        {
            for (int i = 0; i < this.Count; i++)
            {
                // An entry that is not a BusinessObject throws InvalidCastException here, which
                // ends the loop after the earlier entries have been saved.
                BusinessObject item = (BusinessObject)this._Items[i];
                item.Save();
            }
        }

        public System.Collections.ArrayList Items
        {
            get
            {
                return this._Items;
            }
        }

        protected System.Collections.ArrayList _Items = new System.Collections.ArrayList();
    }
}
