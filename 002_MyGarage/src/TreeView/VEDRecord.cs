/*
 * Wraps a BO.VEDRecord as a tree node. Text, ID, the deleted flag and the icon are all read from
 * the wrapped record each time they are asked for, so they follow it after ReLoad.
 */
using System;

namespace MyGarage.TreeView
{
    class VEDRecord : BaseTreeObject
    {
        private BO.VEDRecord mobj_VED;

        public VEDRecord(BO.VEDRecord _VED)
        {
            this.mobj_VED = _VED;
        }//constructor

        public override string Text
        {
            get { return this.mobj_VED.ToString(); }
        }//Text

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.VEDRECORD; }
        }//Type

        public override int ImageIndex
        {
            get 
            {
                // Deleted is tested before SORN, so a deleted SORN record shows the deleted icon.
                // Only records that are neither deleted nor SORN get the green disc.
                if (mobj_VED.IsDeleted)
                    return (int)TreeIcon_Indexes.Deleted_Tax;
                else if (this.mobj_VED.IsSORN)
                    return (int)TreeIcon_Indexes.TaxDisc_Red;
                else
                    return (int)TreeIcon_Indexes.TaxDisc_Green;
            }//get
        }//ImageIndex

        public override PARENT_TYPES ParentType
        {
            get { return PARENT_TYPES.PARENT_TYPE_VED; }
        }//ParentType

        public override int ID
        {
            get { return this.mobj_VED.ID; }
        }//ID

        public override void ReLoad()
        {
            // Reloads the wrapped object in place by its own ID, so the node stays the same and
            // only its data changes.
            this.mobj_VED.Load(this.mobj_VED.ID);
        }//Reload

        public override bool MenuOption_Properties
        {
            get { return true; }
        }//MenuOption_Properties

        public override bool ObjectDeleted
        {
            get { return mobj_VED.IsDeleted; }
        }//ObjectDeleted
    }//class ved
}//namespace
