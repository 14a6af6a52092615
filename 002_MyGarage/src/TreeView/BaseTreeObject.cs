/*
 * Base for the objects shown in the tree view: every member returns a default that subclasses
 * override to give a node its text, icon, kind and enabled context-menu commands. Parent type and
 * ID come from the attached parent node when one is set, and fall back to NONE and 0 otherwise.
 * Every menu-option flag returns false here, so a node offers a command only where a subclass
 * overrides that flag to true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.TreeView
{
    public class BaseTreeObject
    {
        /// <summary>
        /// Set by subclasses that sit under another node; while it stays null, ParentType and ID
        /// return their fallback values.
        /// </summary>
        internal ViewNode mobj_ParentNode;

        public virtual string Text
        {
            get
            {
                return "Treeview";
            }
        }

        /// <summary>
        /// Defaults to Text, so a subclass that overrides only Text gets a matching tooltip.
        /// </summary>
        public virtual string ToolTipText
        {
            get
            {
                return this.Text;
            }
        }

        public virtual int ImageIndex
        {
            get
            {
                return 0;
            }
        }

        public virtual ViewNodeTypes Type
        {
            get
            {
                return ViewNodeTypes.HOME;
            }
        }

        /// <summary>
        /// Forwards to the parent node's own ParentType; a subclass can override this to report a
        /// fixed type instead.
        /// </summary>
        public virtual PARENT_TYPES ParentType
        {
            get
            {
                if (mobj_ParentNode != null)
                    return mobj_ParentNode.ParentType;
                return PARENT_TYPES.NONE;
            }
        }

        public virtual int ID
        {
            get
            {
                if (mobj_ParentNode != null)
                    return mobj_ParentNode.ID;
                return 0;
            }
        }

        /// <summary>
        /// Does nothing here; a subclass that wraps a business object overrides it to reload that
        /// object.
        /// </summary>
        public virtual void ReLoad()
        {

        }

        public virtual bool ObjectDeleted
        {
            get
            {
                return false;
            }
        }

        public virtual Color ForeColor
        {
            get
            {
                return Color.Black;
            }
        }

        #region Menu Options
        /// <summary>
        /// Each flag below defaults to false; subclasses override single flags to true, as the
        /// insurer and owners nodes do.
        /// </summary>
        public virtual bool MenuOption_Properties
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddTask
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddGallery
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddFuel
        {
            get
            {
                return false;
            }
        }


        public virtual bool MenuOption_AddCost
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddReminder
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddInsurancePolicy
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddPriceGuide
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddPriceSource
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddCar
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_Refresh
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddPriceGuideValue
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_GroupByYear
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddVEDRecord
        {
            get
            {
                return false;
            }
        }

        public virtual bool MenuOption_AddOwner
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
