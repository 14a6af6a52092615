/*
 * Presents a vehicle read object as a tree node whose icon shows its state. Its add-fuel,
 * add-gallery and add-task menu options are offered only while the vehicle is not deleted. Every
 * property reads the wrapped vehicle when it is called. ReLoad reloads the vehicle by its own ID.
 */
using System;
using MyGarage.RO;
using MyGarage.General;

namespace MyGarage.TreeView
{
    class Vehicle : BaseTreeObject
    {
        private MyGarage.RO.Vehicle mobj_Car;

        public Vehicle(MyGarage.RO.Vehicle _Car)
        {
            mobj_Car = _Car;
        }

        public override string Text
        {
            get
            {
                return mobj_Car.ToString();
            }
        }

        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.CAR; }
        }

        public override int ImageIndex
        {
            get
            {
                // Deleted takes priority over every other state. Otherwise legality picks one of
                // two indices, and a sold vehicle then overrides that choice. For example, a sold
                // vehicle that is not legal gets the sold index, not the not-legal one.
                if (mobj_Car.IsDeleted) return 27; 
                int i_ImageIndex = 2;
                if (mobj_Car.IsLegal) { i_ImageIndex = 3; }
                else
                {
                    i_ImageIndex = 5;
                }
                if (mobj_Car.Sold) { i_ImageIndex = 4; }
                return i_ImageIndex;
            }
        }

        public override void ReLoad()
        {
            mobj_Car.Load(mobj_Car.ID);
        }

        public override MyGarage.PARENT_TYPES ParentType
        {
            get
            {
                return MyGarage.PARENT_TYPES.PARENT_TYPE_VEHICLE;
            }
        }

        public override int ID
        {
            get { return mobj_Car.ID; }
        }

        public override bool ObjectDeleted
        {
            get { return mobj_Car.IsDeleted; }
        }

        /// <summary>
        /// These three options follow ObjectDeleted, so they disappear once the vehicle is marked
        /// deleted, while Properties stays available.
        /// </summary>
        public override bool MenuOption_AddFuel
        {
            get { return !ObjectDeleted; }
        }

        public override bool MenuOption_AddGallery
        {
            get { return !ObjectDeleted; }
        }

        public override bool MenuOption_AddTask
        {
            get { return !ObjectDeleted; }
        }

        public override bool MenuOption_Properties
        {
            get
            {
                return true;
            }
        }

    }
}
