/*
 * Wraps a price guide business object as a tree node with a fixed icon index. The label, ID and
 * deleted state come from the wrapped object on each read. Besides properties, it also turns on
 * the add-price-guide-value menu option. ReLoad reloads the object by its own ID.
 */
using System;
using MyGarage.BO;
using MyGarage.General;

namespace MyGarage.TreeView
{
    class PriceGuide : BaseTreeObject
    {
        private MyGarage.BO.PriceGuide mobj_PriceGuide;

        public PriceGuide(MyGarage.BO.PriceGuide _PriceGuide)
        {
            mobj_PriceGuide = _PriceGuide;
        }

        public override string Text
        {
            get
            {
                return mobj_PriceGuide.ToString();
            }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.PRICEGUIDE; }
        }

        public override int ImageIndex
        {
            get { return 16; }
        }

        public override MyGarage.PARENT_TYPES ParentType
        {
            get { return MyGarage.PARENT_TYPES.PARENT_TYPE_PRICEGUIDE; }
        }

        public override int ID
        {
            get { return mobj_PriceGuide.ID; }
        }

        public override void ReLoad()
        {
            mobj_PriceGuide.Load(mobj_PriceGuide.ID);
        }

        public override bool MenuOption_Properties
        {
            get
            {
                return true;
            }
        }

        public override bool ObjectDeleted
        {
            get { return mobj_PriceGuide.IsDeleted; }
        }

        /// <summary>
        /// This is offered whether or not the object is deleted, unlike the vehicle node's add
        /// options.
        /// </summary>
        public override bool MenuOption_AddPriceGuideValue
        {
            get { return true; }
        }

    }
}
