/*
 * Represents a costs group node in the navigation tree. Its caption and tooltip depend on the type
 * of the parent node it hangs under, and it offers the option to add a cost.
 */
using System;
using MyGarage.DataChanged;
using MyGarage.Forms;
using MyGarage.Forms.RHS;
using MyGarage.General;

namespace MyGarage.TreeView
{
    class Costs : BaseTreeObject
    {
        public Costs(ViewNode _ParentNode) : base()
        {
            // Keeps the parent node so that the Text and ToolTipText getters can read its
            // ParentType each time they are asked.
            mobj_ParentNode = _ParentNode;

        }

        public override string Text
        {
            get {
                 // Only a vehicle parent changes the caption: under a vehicle it reads "Other
                 // Costs", and under a task, the root or anything else it reads "Costs".
                 switch (mobj_ParentNode.ParentType)
                 {
                     case PARENT_TYPES.PARENT_TYPE_VEHICLE:
                         {
                             return "Other Costs";
                         }
                     default:
                         {
                             return "Costs";
                         }
                 }
            }
        }

        public override int ImageIndex
        {
            get { return (17); }
        }

        public override string ToolTipText
        {
            get {
                // The tooltip says which costs are grouped here. Vehicle, task and root parents
                // each get their own wording, and any other parent type falls back to "Costs".
                switch (mobj_ParentNode.ParentType)
                {
                    case PARENT_TYPES.PARENT_TYPE_VEHICLE:
                        {
                            return "Non Task related Costs";
                        }
                    case PARENT_TYPES.PARENT_TYPE_TASK:
                        {
                            return "Task related Costs";
                        }
                    case PARENT_TYPES.PARENT_TYPE_ROOT:
                        {
                            return "Non Specific Vehicle Costs";
                        }
                    default:
                        {
                            return "Costs";
                        }
                }
            }
        }

        public override ViewNodeTypes Type
        {
            get
            {
                return (ViewNodeTypes.COSTS);
            }
        }

        /// <summary>
        /// Always true, so this node reports that a cost can be added from it.
        /// </summary>
        public override bool MenuOption_AddCost
        {
            get
            {
                return true;
            }
        }
    }
}
