/*
 * Adapts one business-layer Owner record into a tree view node. Each override of the base tree
 * object reads from that record on every call rather than caching a value. As a result, the text,
 * ID, icon and deleted state follow changes to the record, including changes brought in by ReLoad.
 */
#region

using System.Windows.Forms;

#endregion

namespace MyGarage.TreeView
{
    /// <summary>
    ///     Summary description for Owner.
    /// </summary>
    internal class Owner : BaseTreeObject
    {
        #region Private Variables

        /// <summary>
        /// The constructor stores this record without a null check, and every override below
        /// dereferences it.
        /// </summary>
        private BO.Owner mobj_Owner;

        #endregion Private Variables

        #region Constructors

        /// <summary>
        ///     Public constructor for the tree view object.
        /// </summary>
        public Owner(BO.Owner _Owner) : base()
        {
            mobj_Owner = _Owner;
        }

        #endregion Constructors

        #region BaseTreeObject Properties

        public override string Text
        {
            get { return mobj_Owner.ToString(); }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.OWNER; }
        }

        public override int ImageIndex
        {
            get
            {
                // A deleted owner gets a distinct icon index; any other owner gets the normal
                // owner icon.
                if (mobj_Owner.IsDeleted)
                    return (int) TreeIcon_Indexes.Deleted_Owner;
                else
                    return (int) TreeIcon_Indexes.Owner;
            }
        }

        public override MyGarage.PARENT_TYPES ParentType
        {
            get { return PARENT_TYPES.PARENT_TYPE_OWNER; }
        }

        public override int ID
        {
            get { return mobj_Owner.ID; }
        }

        public override void ReLoad()
        {
            // Reloads the record in place using its own current ID, so the node keeps its identity
            // while later reads of Text and ImageIndex pick up the fresh data.
            mobj_Owner.Load(mobj_Owner.ID);
        }

        #endregion BaseTreeObject Properties

        #region MenuOptions

        public override bool MenuOption_Properties
        {
            get { return true; }
        }

        public override bool ObjectDeleted
        {
            get { return mobj_Owner.IsDeleted; }
        }

        #endregion MenuOptions
    }
}
