
/*
 * Tree node for the galleries group: it keeps the parent view node passed at construction and
 * returns fixed text, icon, tooltip and node type, with the add-gallery menu option switched on.
 */
namespace MyGarage.TreeView
{
	/// <summary>
	/// Tree node for the galleries.
	/// </summary>
	public class Galleries : BaseTreeObject
	{
        /// <summary>
        /// Stores the parent in a field inherited from the base class; this node holds no other
        /// state.
        /// </summary>
        public Galleries(ViewNode _ParentNode)
        {
            mobj_ParentNode = _ParentNode;
        }

        public override string Text
        {
            get { return "Galleries"; }
        }

        public override int ImageIndex
        {
            get { return (int)TreeIcon_Indexes.Gallery; }
        }

        public override string ToolTipText
        {
            get { return "Other Galleries"; }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.GALLERIES; }
        }

		#region Properties - Menu Options
        /// <summary>
        /// Menu Option - AddGallery
        /// </summary>
		public override bool MenuOption_AddGallery
		{
			get
			{
				// Always enabled, whatever the parent node.
				return true;
			}
		}
		#endregion
    }
}
