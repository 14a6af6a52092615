/*
 * Wraps a gallery business object as a tree node. The node's label, kind, icon, parent category,
 * ID and deleted state are read from the wrapped object each time they are asked for. ReLoad
 * reloads that same object by its own ID, so later reads reflect stored data.
 */
using System;
using MyGarage.BO;
using MyGarage.General;

namespace MyGarage.TreeView
{
    class Gallery : BaseTreeObject
    {
        private MyGarage.BO.Gallery mobj_Gallery;

        public Gallery(MyGarage.BO.Gallery _Gallery)
        {
            mobj_Gallery = _Gallery;

        }

        public override string Text
        {
            get
            {
                return mobj_Gallery.ToString();
            }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.GALLERY; }
        }

        public override int ImageIndex
        {
            get
            {
                // A deleted gallery gets its own icon index; any other gallery uses the normal
                // one.
                if (mobj_Gallery.IsDeleted) 
                    return 33;
                return 1;
            }
        }

        public override MyGarage.PARENT_TYPES ParentType
        {
            get { return MyGarage.PARENT_TYPES.PARENT_TYPE_GALLERY; }
        }

        public override int ID
        {
            get { return mobj_Gallery.ID; }
        }

        public override void ReLoad()
        {
            mobj_Gallery.Load(mobj_Gallery.ID);
        }

        public override bool MenuOption_Properties
        {
            get
            {
                return true;
            }
        }

        public override bool ObjectDeleted
        {
            get { return mobj_Gallery.IsDeleted; }
        }

    }
}
