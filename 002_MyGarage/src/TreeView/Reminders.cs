using System;
using MyGarage.Forms;
using MyGarage.Forms.RHS;
using MyGarage.General;
using MyGarage.DataChanged;

namespace MyGarage.TreeView
{
    /// <summary>
    /// Tree node grouping the reminders of its parent node.
    /// </summary>
    class Reminders : BaseTreeObject
    {
        public Reminders(ViewNode _ParentNode) : base()
        {
            mobj_ParentNode = _ParentNode;
        }

        public override string Text
        {
            get { return ("Reminders"); }
        }

        public override int ImageIndex
        {
            // Index into the tree's shared image list; it must match that list's order.
            get { return ((int)TreeIcon_Indexes.Reminder); }
        }

        public override string ToolTipText
        {
            get { return ("Reminders"); }
        }

        public override ViewNodeTypes Type
        {
            get
            {
                return (ViewNodeTypes.REMINDERS);
            }
        }

        /// <summary>
        /// Adding a reminder is always allowed from this node.
        /// </summary>
        public override bool MenuOption_AddReminder
        {
            get
            {
                return (true);
            }
        }
    }
}
