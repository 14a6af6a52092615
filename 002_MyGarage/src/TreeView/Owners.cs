/*
 * Grouping node labelled "Owners" that keeps the node it sits under, so its ID comes from that
 * parent through the base class, while its parent type is fixed to owner and only the add-owner
 * command is enabled.
 */
using System;

namespace MyGarage.TreeView
{
    class Owners : BaseTreeObject
    {
        /// <summary>
        /// The stored parent node supplies the value that the inherited ID property returns.
        /// </summary>
        public Owners(ViewNode _ParentNode)
        {
            mobj_ParentNode = _ParentNode;
        }

        public override string Text
        {
            get
            {
                return "Owners";
            }
        }

        public override int ImageIndex
        {
            get
            {
                return 24;
            }
        }

        public override string ToolTipText
        {
            get
            {
                return "Owners";
            }
        }

        public override PARENT_TYPES ParentType
        {
            get
            {
                return PARENT_TYPES.PARENT_TYPE_OWNER;
            }
        }


        public override ViewNodeTypes Type
        {
            get
            {
                return ViewNodeTypes.OWNERS;
            }
        }

        public override bool MenuOption_AddOwner
        {
            get
            {
                return true;
            }
        }
    }
}
