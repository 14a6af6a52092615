using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using MyGarage.DC;

namespace MyGarage.BO
{
    class PriceGuides : List<PriceGuide>
    {
        /// <summary>
        /// Empties the list first, so calling Load again replaces the contents instead of appending
        /// to them.
        /// </summary>
        public void Load(int _SourceID)
        {
            //Clear any data from the list
            this.Clear();

            DC.PriceGuide obj_DataClassPriceGuideop = new DC.PriceGuide();

            //Load in the basic list of IDs
            DataTable oTable = obj_DataClassPriceGuideop.FetchIDs(_SourceID);

            if (oTable != null)
            {
                for (int ctr = 0; ctr < oTable.Rows.Count; ctr++)
                {
                    PriceGuide objPriceGuide = new PriceGuide();
                    // The first column of each row holds the ID. It goes through a string so that
                    // Convert.ToInt32 accepts any numeric column type.
                    String s = oTable.Rows[ctr].ItemArray[0].ToString();

                    // Each guide loads its own details by ID, so a source with N guides costs one
                    // query for the IDs plus N further loads.
                    objPriceGuide.Load(Convert.ToInt32(s));

                    this.Add(objPriceGuide);
                }//for
            }//if
        }//Load
    }//class PriceGuides
}
