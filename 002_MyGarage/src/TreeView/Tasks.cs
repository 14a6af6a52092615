/*
 * Represents a fixed tasks group node in the navigation tree under the parent node passed in. Its
 * caption, tooltip, icon index and node type never change, and it allows adding a task.
 */
using System;
using MyGarage.Forms;
using MyGarage.Forms.RHS;
using MyGarage.General;
using MyGarage.DataChanged;

namespace MyGarage.TreeView
{
    class Tasks : BaseTreeObject
    {
        public Tasks(ViewNode _ParentNode) : base()
        {
            mobj_ParentNode = _ParentNode;
        }

        public override string Text
        {
            get { return ("Tasks"); }
        }

        public override int ImageIndex
        {
            get { return (6); }
        }

        public override string ToolTipText
        {
            get { return ("Tasks"); }
        }

        public override ViewNodeTypes Type
        {
            get
            {
                return (ViewNodeTypes.TASKS);
            }
        }

        /// <summary>
        /// Overrides the base option so that this node answers true.
        /// </summary>
        public override bool MenuOption_AddTask
        {
            get
            {
                return (true);
            }
        }
    }
}
