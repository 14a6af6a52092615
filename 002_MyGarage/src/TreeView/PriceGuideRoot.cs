/*
 * Tree node that stands at the root of the price guides. It returns fixed text, image index and
 * node type, reports no parent type and an ID of 0, and turns on the add-price-source menu option.
 */
using System;
using System.Windows.Forms;

using MyGarage.BO;

namespace MyGarage.TreeView
{
    class PriceGuideRoot : BaseTreeObject
    {
        public override string Text
        {
            get
            {
                return "Price Guides";
            }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.PRICEGUIDEROOT; }
        }

        public override int ImageIndex
        {
            get
            {
                return 19;
            }
        }

        public override PARENT_TYPES ParentType
        {
            get
            {
                // No parent type, so this node sits at the top level rather than under another
                // object.
                return PARENT_TYPES.NONE;
            }
        }

        public override int ID
        {
            get
            {
                // A constant 0, the same for every instance of this node.
                return 0;
            }
        }

        public override bool MenuOption_AddPriceSource
        {
            get
            {
                return true;
            }
        }
    }
}
