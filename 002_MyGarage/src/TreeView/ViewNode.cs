using System;
using System.Windows.Forms;

namespace MyGarage.TreeView
{
    /// <summary>
    /// A node of the navigation tree, showing one BaseTreeObject (its text, icon, tooltip and
    /// colour) and answering for its parent type and ID.
    /// </summary>
    public class ViewNode : TreeNode
    {
        private BaseTreeObject mobj_TreeObject;
        private bool mb_ChildrenLoaded;

        public ViewNode(BaseTreeObject _TreeObject)
        {
            mobj_TreeObject = _TreeObject;
            RefreshFromObject();
        }

        public BaseTreeObject TreeObject
        {
            get { return mobj_TreeObject; }
        }

        public PARENT_TYPES ParentType
        {
            get { return mobj_TreeObject.ParentType; }
        }

        public int ID
        {
            get { return mobj_TreeObject.ID; }
        }

        public ViewNodeTypes Type
        {
            get { return mobj_TreeObject.Type; }
        }

        /// <summary>
        /// Set once the node's children have been put in the tree.
        /// </summary>
        public bool ChildrenLoaded
        {
            get { return mb_ChildrenLoaded; }
            set { mb_ChildrenLoaded = value; }
        }

        /// <summary>
        /// Takes the text, icon, tooltip and colour from the object again (after it changed).
        /// </summary>
        public void RefreshFromObject()
        {
            Text = mobj_TreeObject.Text;
            ToolTipText = mobj_TreeObject.ToolTipText;
            ImageIndex = mobj_TreeObject.ImageIndex;
            SelectedImageIndex = mobj_TreeObject.ImageIndex;
            ForeColor = mobj_TreeObject.ForeColor;
        }
    }
}
