/*
 * Shows one price guide for editing, with its source picked from a list of every price guide
 * source. ShowDialog(int) loads the guide or starts a new one, and ShowDialog(BO.PriceGuide)
 * builds the rows. On Save, WriteFields copies the make and model, the chosen source's ID and the
 * notes back before Saved reports the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a price guide: the make and model it values, its source and notes.
    /// </summary>
    class PriceGuideDetails : PropsForm
    {
        private TextBox txt_MakeModel;
        private ComboBox cmb_Source;
        private TextBox txt_Notes;

        private BO.PriceGuide mobj_Guide
        {
            get { return (BO.PriceGuide)mobj_BO; }
            set { BO_Object = value; }
        }

        public PriceGuideDetails()
        {
            Text = "Price Guide";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.PriceGuide oGuide = new BO.PriceGuide();
            if (i_ID > 0) oGuide.Load(i_ID);
            return ShowDialog(oGuide);
        }

        internal DialogResult ShowDialog(BO.PriceGuide _Guide)
        {
            mobj_Guide = _Guide;
            txt_MakeModel = AddText("Make / Model", _Guide.MakeModel);
            List<Controls.Combos.ComboItem> o_Sources = new List<Controls.Combos.ComboItem>();
            // FetchIDs gives only IDs, so the first column of each row is loaded as a full source
            // to get its name. A null table leaves the list empty.
            DataTable oTable = new DC.PriceGuideSource().FetchIDs();
            if (oTable != null)
            {
                foreach (DataRow oRow in oTable.Rows)
                {
                    BO.PriceGuideSource oSource = new BO.PriceGuideSource();
                    oSource.Load(MyGCore.DBFunctions.GetField_Int32(oRow[0]));
                    o_Sources.Add(new Controls.Combos.ComboItem(oSource.Name, oSource.ID, oSource));
                }
            }
            // A guide whose source is not in the list opens with the first source chosen. With no
            // sources at all, nothing is chosen and ComboID writes 0.
            cmb_Source = AddCombo("Source", o_Sources, _Guide.PriceGuideSourceID);
            txt_Notes = AddNotes("Notes", _Guide.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Guide.MakeModel = txt_MakeModel.Text;
            mobj_Guide.PriceGuideSourceID = ComboID(cmb_Source);
            mobj_Guide.Notes = txt_Notes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.PriceGuide, mobj_Guide.ID, mobj_Guide, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.PriceGuide, mobj_Guide.ID, mobj_Guide, IsNew, true));
        }
    }
}
