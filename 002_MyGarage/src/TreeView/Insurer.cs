/*
 * Tree node for one insurer: it wraps the business object and takes its display text and ID from
 * that object rather than from a parent node, reports a contact parent type, and enables the
 * properties and add-insurance-policy commands.
 */
using System;

namespace MyGarage.TreeView
{
    class Insurer : BaseTreeObject
    {
        MyGarage.BO.Insurer mobj_Insurer;

        public Insurer(MyGarage.BO.Insurer _Insurer)
        {
            mobj_Insurer = _Insurer;
        }

        public override string Text
        {
            get
            {
                return mobj_Insurer.ToString();
            }
        }

        public override ViewNodeTypes Type
        {
            get
            {
                return ViewNodeTypes.INSURER;
            }
        }

        public override int ImageIndex
        {
            get
            {
                return 11;
            }
        }

        /// <summary>
        /// Fixed to the contact type whatever the parent node is.
        /// </summary>
        public override PARENT_TYPES ParentType
        {
            get
            {
                return PARENT_TYPES.PARENT_TYPE_CONTACT;
            }
        }

        public override int ID
        {
            get
            {
                return mobj_Insurer.ID;
            }
        }

        public override void ReLoad()
        {
            // Reloads the wrapped insurer using its own current ID, so Text reflects the stored
            // record afterwards.
            mobj_Insurer.Load(mobj_Insurer.ID);
        }

        public override bool MenuOption_Properties
        {
            get
            {
                return true;
            }
        }

        public override bool MenuOption_AddInsurancePolicy
        {
            get
            {
                return true;
            }
        }
    }
}
