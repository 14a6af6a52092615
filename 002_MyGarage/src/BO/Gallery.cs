/*
 * Represents one gallery over a Props.Gallery record, loaded from a data row by Load and edited
 * through SetValue-backed properties. Its pictures and up to six preview thumbnails are fetched
 * lazily on first read and then cached. Load discards both caches, so a reload never shows the
 * pictures of the previous gallery. ParentType and ParentID together say what the gallery belongs
 * to, and ParentDescription turns that into text.
 */
using System;
using System.Data;
using System.Drawing;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// A picture gallery of a vehicle, of a task, or of nothing in particular.
    /// </summary>
    public class Gallery : BusinessObject
    {
        Props.Gallery MyProps
        {
            get { return (Props.Gallery)BaseProps; }
            set { BaseProps = value; }
        }

        private Pictures mobj_Pictures;
        private Image[] mobj_PreviewImages;

        public Gallery()
        {
            objDC = new DC.Gallery();
            MyProps = new Props.Gallery();
            // Assigning "" runs the name rule, so a new gallery starts with it broken until a name
            // is given.
            Name = "";
        }

        public string Name
        {
            get { return MyProps.Name; }
            set
            {
                SetValue(ref MyProps.Name, value);
                // The name is compared only with "", so a name made of spaces passes.
                RuleBroken("Gallery must have a name", MyProps.Name == "");
            }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

        public string Categories
        {
            get { return MyProps.Categories; }
            set { SetValue(ref MyProps.Categories, value); }
        }

        public int ParentID
        {
            get { return MyProps.ParentID; }
            set { SetValue(ref MyProps.ParentID, value); }
        }

        public PARENT_TYPES ParentType
        {
            get { return MyProps.ParentType; }
            // Stored straight into the record and marked dirty with MakeDirty on every set,
            // without going through SetValue.
            set { MyProps.ParentType = value; MakeDirty(); }
        }

        public int NumPictures
        {
            // Read-only here; Load fills it from the data layer's picture count for the gallery's
            // ID.
            get { return MyProps.NumPictures; }
        }

        public Pictures Pictures
        {
            get
            {
                if (mobj_Pictures == null)
                {
                    mobj_Pictures = new Pictures();
                    // Loaded once for the current ID and cached until the next Load.
                    mobj_Pictures.Load(ID);
                }
                return mobj_Pictures;
            }
        }

        /// <summary>
        /// Up to six thumbnails of the gallery; the places with no picture are null.
        /// </summary>
        public Image[] PreviewImages
        {
            get
            {
                if (mobj_PreviewImages == null)
                {
                    mobj_PreviewImages = new Image[6];
                    // The data layer is asked for at most six images, and the loop's bound of six
                    // also guards against a table that holds more rows.
                    DataTable oTable = ((DC.Gallery)objDC).FetchPreviewImages(ID, 6);
                    // A null table or a short one leaves the remaining places null. For example,
                    // with two pictures, places 2 to 5 stay null.
                    for (int i = 0; oTable != null && i < oTable.Rows.Count && i < 6; i++)
                        mobj_PreviewImages[i] = DBFunctions.GetField_Image(oTable.Rows[i][0]);
                }
                return mobj_PreviewImages;
            }
        }

        /// <summary>
        /// What the gallery belongs to, in words.
        /// </summary>
        public string ParentDescription
        {
            get
            {
                switch (ParentType)
                {
                    case PARENT_TYPES.PARENT_TYPE_VEHICLE:
                        return General.CacheData.Instance.get_ROVehicle(ParentID).Description;
                    case PARENT_TYPES.PARENT_TYPE_TASK:
                        // A task parent is loaded in full from the database on each read, just to
                        // get its subject.
                        Task oTask = new Task();
                        oTask.Load(ParentID);
                        return oTask.Subject;
                    default:
                        // Any other parent type, PARENT_TYPE_INSURANCEPOLICY included, ends here.
                        return "Other Galleries";
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public override void Load(int i_Index)
        {
            Load(objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            DeleteOnSave = true;
            // Both caches are dropped before the row check, so even a missing row leaves no
            // earlier pictures behind.
            mobj_Pictures = null;
            mobj_PreviewImages = null;
            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["GalleryID"]);
                Name = DBFunctions.GetField_String(oRow["Name"]);
                Notes = DBFunctions.GetField_String(oRow["Notes"]);
                Categories = DBFunctions.GetField_String(oRow["Categories"]);
                ParentID = DBFunctions.GetField_Int32(oRow["ParentID"]);
                ParentType = (PARENT_TYPES)DBFunctions.GetField_Int32(oRow["ParentType"]);
                // The picture count is a separate query for each gallery loaded.
                MyProps.NumPictures = ((DC.Gallery)objDC).PictureCount(ID);
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                BeginEdit();
            }
        }
    }
}
