/*
 * Wraps a business-layer price guide source record as a tree view node. The base tree object's
 * text, type, icon, parent type and ID are all answered from that one record. Its menu flags allow
 * opening properties and adding a price guide beneath it, while the option to add a price source
 * is switched off here.
 */
#region

using System.Windows.Forms;

#endregion

namespace MyGarage.TreeView
{
    /// <summary>
    ///     Summary description for PriceGuideSource.
    /// </summary>
    internal class PriceGuideSource : BaseTreeObject
    {
        #region Private Variables

        /// <summary>
        /// Held for the node's lifetime; the constructor stores it without a null check and each
        /// override reads through it.
        /// </summary>
        private BO.PriceGuideSource mobj_PriceGuideSource;

        #endregion Private Variables

        #region Constructors

        /// <summary>
        ///     Public constructor for the tree view object.
        /// </summary>
        public PriceGuideSource(BO.PriceGuideSource _PriceGuideSource) : base()
        {
            mobj_PriceGuideSource = _PriceGuideSource;
        }

        #endregion Constructors

        #region BaseTreeObject Properties

        public override string Text
        {
            get { return mobj_PriceGuideSource.ToString(); }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.PRICEGUIDESOURCE; }
        }

        public override int ImageIndex
        {
            // The icon index is fixed, so a deleted source shows the same icon as a live one; only
            // ObjectDeleted reports the deletion.
            get { return (int) TreeIcon_Indexes.PriceGuideSource; }
        }

        public override MyGarage.PARENT_TYPES ParentType
        {
            get { return PARENT_TYPES.PARENT_TYPE_PRICEGUIDESOURCE; }
        }

        public override int ID
        {
            get { return mobj_PriceGuideSource.ID; }
        }

        public override void ReLoad()
        {
            // Re-reads the record by its own ID in place, so later reads of Text and ObjectDeleted
            // reflect the reloaded data.
            mobj_PriceGuideSource.Load(mobj_PriceGuideSource.ID);
        }

        public override bool ObjectDeleted
        {
            get { return mobj_PriceGuideSource.IsDeleted; }
        }

        #endregion BaseTreeObject Properties

        #region MenuOptions

        public override bool MenuOption_Properties
        {
            get { return true; }
        }

        public override bool MenuOption_AddPriceGuide
        {
            get { return true; }
        }

        /// <summary>
        /// Explicitly false, so this node does not offer an option to add a price source.
        /// </summary>
        public override bool MenuOption_AddPriceSource
        {
            get { return false; }
        }

        #endregion MenuOptions
    }
}
