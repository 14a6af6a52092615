/*
 * Tree node that heads the insurers. It returns fixed text, tooltip, image index and node type,
 * and turns on the add-insurance-policy menu option.
 */
using System;
using System.Windows.Forms;

using MyGarage.BO;

namespace MyGarage.TreeView
{
    class Insurers : BaseTreeObject
    {
        public Insurers()
            : base()
        {
        }

        #region Overridden functions
        public override string Text
        {
            get
            {
                return "Insurers";
            }
        }

        public override int ImageIndex
        {
            get
            {
                return 11;
            }
        }

        public override string ToolTipText
        {
            get
            {
                return "Insurers";
            }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.INSURERS; }
        }

        /// <summary>
        /// Returns true regardless of any state, so every Insurers node offers this option.
        /// </summary>
        public override bool MenuOption_AddInsurancePolicy
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
