/*
 * Presents an insurance policy business object as a tree node whose label, icon and text colour
 * depend on the wrapped policy. The policy status picks one of two icon indices and greys the text
 * for any policy that is not current. The display-for-vehicle flag, set through the second
 * constructor or the property, adds the insurer's list name to the front of the label. ReLoad
 * reloads the same policy by its ID, so these reads reflect stored data.
 */
using System;
using MyGarage.BO;
using MyGarage.General;

namespace MyGarage.TreeView
{
    class InsurancePolicy : BaseTreeObject
    {
        private MyGarage.BO.InsurancePolicy mobj_InsurancePolicy;
        /// <summary>
        /// The single-argument constructor leaves this false, so Text shows only the policy's own
        /// text.
        /// </summary>
        private bool mbln_DisplayForVehicle;

        public InsurancePolicy(MyGarage.BO.InsurancePolicy _InsurancePolicy)
        {
            mobj_InsurancePolicy = _InsurancePolicy;
        }

        public InsurancePolicy(MyGarage.BO.InsurancePolicy _InsurancePolicy, bool b_DisplayForVechicle)
        {
            mobj_InsurancePolicy = _InsurancePolicy;
            mbln_DisplayForVehicle = b_DisplayForVechicle;
        }

        public override string Text
        {
            get
            {
                if (mbln_DisplayForVehicle)
                {
                    // Example: an insurer with list name "Acme" gives "Acme : " followed by the
                    // policy's own ToString text.
                    return string.Format("{0} : {1}",
                        mobj_InsurancePolicy.Insurer.ListName,
                        mobj_InsurancePolicy.ToString());
                }
                return mobj_InsurancePolicy.ToString();
            }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.INSURANCEPOLICY; }
        }

        public override int ImageIndex
        {
            get
            {
                // Only CURRENT gets the current-policy icon index; every other status falls
                // through to the other index.
                if (mobj_InsurancePolicy.Status == MyGCore.Enums.INSURANCE_STATUS.CURRENT)
                {
                    return 13;
                }
                return 12;
            }
        }

        public override MyGarage.PARENT_TYPES ParentType
        {
            get { return MyGarage.PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY; }
        }

        public override int ID
        {
            get { return mobj_InsurancePolicy.ID; }
        }

        public override void ReLoad()
        {
            mobj_InsurancePolicy.Load(mobj_InsurancePolicy.ID);
        }

        public override bool MenuOption_Properties
        {
            get
            {
                return true;
            }
        }

        public override System.Drawing.Color ForeColor
        {
            get
            {
                // This matches the icon choice above: each non-current status is drawn dark grey,
                // and current policies keep the base colour.
                if (mobj_InsurancePolicy.Status != MyGCore.Enums.INSURANCE_STATUS.CURRENT)
                {
                    return System.Drawing.Color.DarkGray;
                }
                return base.ForeColor;
            }
        }

        public bool DisplayForVehicle
        {
            get { return mbln_DisplayForVehicle; }
            // Text is computed on every read, so changing this after construction takes effect on
            // the next repaint of the label.
            set { mbln_DisplayForVehicle = value; }
        }

        public override bool ObjectDeleted
        {
            get { return mobj_InsurancePolicy.IsDeleted; }
        }
    }
}
