/*
 * Represents a year grouping node in the garage tree, placed under a parent node. It shows and
 * identifies itself by the year number and borrows the parent's icon. It enables the add-fuel,
 * add-task or add-cost menu options according to the parent's node type.
 */
using System;
using MyGarage.DataChanged;
using MyGarage.Forms;
using MyGarage.General;
using MyGarage.Forms.RHS;

namespace MyGarage.TreeView
{
    class Year : BaseTreeObject
    {
        private int mi_Year = 0;

        public Year(ViewNode _ParentNode, int i_Year) : base()
        {
            // The icon and menu-option properties all read this parent, so a null parent makes
            // them throw.
            mobj_ParentNode = _ParentNode;
            mi_Year = i_Year;
        }

        public override string Text
        {
            get { return mi_Year.ToString(); }
        }

        public override int ImageIndex
        {
            get { return mobj_ParentNode.ImageIndex; }
        }

        public override string ToolTipText
        {
            get { return mi_Year.ToString(); }
        }

        public override ViewNodeTypes Type
        {
            get
            {
                return (ViewNodeTypes.YEAR);
                 
            }
        }

        public override int ID
        {
            get
            {
                // The year itself is used as the ID; a node for 2015 reports ID 2015.
                return mi_Year;
            }
        }

        public override bool MenuOption_AddFuel
        {
            get
            {
                return mobj_ParentNode.Type == ViewNodeTypes.FUELS;
            }
        }

        public override bool MenuOption_AddTask
        {
            get
            {
                return mobj_ParentNode.Type == ViewNodeTypes.TASKS;
            }
        }

        public override bool MenuOption_AddCost
        {
            get
            {
                // A TASKS parent enables both add-task and add-cost, while a FUELS parent enables
                // only add-fuel.
                switch (mobj_ParentNode.Type)
                {
                    case ViewNodeTypes.CAR:
                    case ViewNodeTypes.TASKS:
                    case ViewNodeTypes.COSTS:
                        return (true);
                    default:
                        return (false);
                }
            }
        }

    }
}
