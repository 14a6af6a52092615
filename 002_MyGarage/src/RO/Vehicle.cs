/*
 * Read-only view of a vehicle, built from a lightweight data row and exposed through getters over
 * an ROVehicle. The full business object and the thumbnail are each fetched on first use and then
 * cached. ReLoad fetches the row again by the current ID and raises On_Reloaded. Loading a row
 * resets the thumbnail cache, so the image is fetched again for the new data.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using MyGarage.BO;
using MyGarage.DC;
using MyGarage.Props;
using MyGCore;
using static MyGCore.Enums;

namespace MyGarage.RO
{
    internal class Vehicle
    {
        public event CarReloaded_EventHandler On_Reloaded;
        private ROVehicle mobj_Properties = new ROVehicle();
        private MyGarage.DC.Vehicle _dc = new MyGarage.DC.Vehicle();
        /// <summary>
        /// Created and loaded by ID on the first BO access; Load and ReLoad leave an existing
        /// instance in place.
        /// </summary>
        private MyGarage.BO.Vehicle mobj_BOCar;

        public MyGarage.BO.Vehicle BO
        {
            get { if (mobj_BOCar == null)
                {
                    mobj_BOCar = new MyGarage.BO.Vehicle();
                    // Loads by whichever ID is held at the moment of first access.
                    mobj_BOCar.Load(mobj_Properties.ID);
                }
                return mobj_BOCar;
            }
        }
        public void Load(int _ID)
        {
            // Fetch_Lite supplies the row; its column names must match those read below.
            Load(_dc.Fetch_Lite(_ID));
        }
        
        public void Load(DataRow oRow)
        {
            // A null row leaves every previous value in place.
            if (oRow != null)
            {
                mobj_Properties.ID = DBFunctions.GetField_Int32(oRow["CarID"]);
                mobj_Properties.Make = DBFunctions.GetField_String(oRow["Make"]);
                mobj_Properties.Model = DBFunctions.GetField_String(oRow["Model"]);
                mobj_Properties.Registration = DBFunctions.GetField_String(oRow["Registration"]);
                mobj_Properties.Sold = DBFunctions.GetField_Bool(oRow["Sold"]);
                mobj_Properties.NumberPlateStyle = DBFunctions.GetField_Int32(oRow["NumberPlateStyle"]);
                mobj_Properties.CurrentMilage = DBFunctions.GetField_Int32(oRow["CurrentMilage"]);
                mobj_Properties.Insurance.DateExpires = DBFunctions.GetField_DateTime(oRow["InsuranceDue"]);
                mobj_Properties.TAX.DateExpires = DBFunctions.GetField_DateTime(oRow["TaxDue"]);
                mobj_Properties.MOT.DateExpires = DBFunctions.GetField_DateTime(oRow["MOTDue"]);
                mobj_Properties.DateSold = DBFunctions.GetField_DateTime(oRow["DateSold"]);
                mobj_Properties.MilageDate = DBFunctions.GetField_DateTime(oRow["MilageDate"]);
                mobj_Properties.DatePurchased = DBFunctions.GetField_DateTime(oRow["DatePurchased"]);
                mobj_Properties.SORN = DBFunctions.GetField_Bool(oRow["SORN"]);
                mobj_Properties.RegistrationDate = DBFunctions.GetField_DateTime(oRow["RegistrationDate"]);
                mobj_Properties.DateBuilt = DBFunctions.GetField_DateTime(oRow["DateBuilt"]);
                mobj_Properties.Categories = DBFunctions.GetField_String(oRow["Categories"]);
                mobj_Properties.IsDeleted = DBFunctions.GetField_Bool(oRow["Deleted"]);
                mobj_Properties.ExcludeMonitor = DBFunctions.GetField_Bool(oRow["ExcludeMonitor"]);
                mobj_Properties.DateScrapped = DBFunctions.GetField_DateTime(oRow["DateScrapped"]);
                mobj_Properties.Description = DBFunctions.GetField_String(oRow["Description"]);
                mobj_Properties.Alias = DBFunctions.GetField_String(oRow["Alias"]);
                // The stored integer is cast straight to the enum, so a value outside its members
                // passes through unchanged.
                mobj_Properties.DistanceType = (DISTANCE_TYPES)DBFunctions.GetField_Int32(oRow["DistanceType"]);

                // Clearing both fields makes the next Thumbnail read fetch the image for the newly
                // loaded ID.
                b_ThumbnailLoaded = false;
                mimg_Thumbnail = null;
            }

        }

        public override string ToString()
        {
            return mobj_Properties.Description;
        }

        private Image mimg_IconSize;

        public Image IconSize
        {
            get
            {
                // Built once from the first non-null Thumbnail and kept after that; when the
                // vehicle is sold, the source is the sold-marked image.
                if (mimg_IconSize == null && Thumbnail != null)
                {
                    // GetThumbnailImage requires an abort delegate; ThumbnailCallback returning
                    // false never requests an abort.
                    mimg_IconSize = Thumbnail.GetThumbnailImage(32, 32,new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
                }
                return mimg_IconSize;
            }
        }

        private bool ThumbnailCallback()
        {
            return false;
        }

        public byte[] ThumbnailBytes
        {
            get
            {
                // Encodes the current Thumbnail, sold marking included, as JPEG; a null thumbnail
                // makes the Save call throw.
                System.IO.MemoryStream oStream = new System.IO.MemoryStream();
                Thumbnail.Save(oStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                return oStream.ToArray();
            }
        }

        private Image mimg_Thumbnail;
        private bool b_ThumbnailLoaded = false;

        public Image Thumbnail
        {
            get
            {
                // The loaded flag prevents repeated database fetches when a vehicle has no
                // thumbnail and the fetch returns null.
                if (mimg_Thumbnail == null & (! b_ThumbnailLoaded))
                {
                    mimg_Thumbnail = _dc.FetchCarThumbnail(ID);
                    b_ThumbnailLoaded = true;
                }
                // A new sold-marked copy is built on every read, while the cached image stays
                // unmarked.
                if (Sold)
                {
                    MyGarage.BO.Picture o_Pix = new MyGarage.BO.Picture();
                    return o_Pix.CreateSoldThumbnail(mimg_Thumbnail);
                }
                else
                    return mimg_Thumbnail;
            }
            set
            {
                // Setting the image leaves b_ThumbnailLoaded untouched; the next Load clears the
                // value again.
                mimg_Thumbnail = value;
            }
        }

        public string DistanceText
        {
            // The label text comes from TypeText for the current DistanceType.
            get { return TypeText.DistanceTypeText(DistanceType); }
        }

        public void ReLoad()
        {
            // Reloads by the current ID, so an earlier Load must have set it.
            Load(ID);
            if (On_Reloaded != null) { On_Reloaded(this); }
        }

        public int ID
        {
            get { return mobj_Properties.ID; }
        }

        public string Make
        {
            get { return mobj_Properties.Make; }
        }

        public string Model
        {
            get { return mobj_Properties.Model; }
        }

        public string Registration
        {
            get { return mobj_Properties.Registration; }
        }

        public bool Sold
        {
            get { return mobj_Properties.Sold; }
        }

        public int NumberPlateStyle
        {
            get { return mobj_Properties.NumberPlateStyle; }
        }

        public int CurrentMilage
        {
            get { return mobj_Properties.CurrentMilage; }
        }

        public DateTime MOTDue
        {
            get { return mobj_Properties.MOT.DateExpires; }
        }

        public DateTime TaxDue
        {
            get { return mobj_Properties.TAX.DateExpires; }
        }

        public DateTime InsuranceDue
        {
            get { return mobj_Properties.Insurance.DateExpires; }
        }

        public DateTime DateSold
        {
            get { return mobj_Properties.DateSold; }
        }

        public DateTime MilageDate
        {
            get { return mobj_Properties.MilageDate; }
        }

        public DateTime DatePurchased
        {
            get { return mobj_Properties.DatePurchased; }
        }

        public bool SORN
        {
            get { return mobj_Properties.SORN; }
        }

        public string Description
        {
            get { return mobj_Properties.Description; }
        }

        public bool HasMOT
        {
            // HasMOT, HasTAX, HasInsurance, IsLegal, StatusText, StatusIcon and HasWarnings come
            // from ROVehicle, not from any column that Load reads directly.
            get { return mobj_Properties.HasMOT; }
        }

        public bool HasTAX
        {
            get { return mobj_Properties.HasTAX; }
        }

        public bool HasInsurance
        {
            get { return mobj_Properties.HasInsurance; }
        }

        public bool IsLegal
        {
            get { return mobj_Properties.IsLegal; }
        }

        public string StatusText
        {
            get { return mobj_Properties.StatusText; }
        }

        public Image StatusIcon
        {
            get { return mobj_Properties.StatusIcon; }
        }

        public DateTime DateBuilt
        {
            get { return mobj_Properties.DateBuilt; }
        }

        public DateTime RegistrationDate
        {
            get { return mobj_Properties.RegistrationDate; }
        }

        public bool HasWarnings
        {
            get { return mobj_Properties.HasWarnings; }
        }

        public ExpireItem TAX
        {
            get { return mobj_Properties.TAX; }
        }

        public ExpireItem Insurance
        {
            get { return mobj_Properties.Insurance; }
        }

        public ExpireItem MOT
        {
            get { return mobj_Properties.MOT; }
        }

        public bool IsDeleted
        {
            get { return mobj_Properties.IsDeleted; }
        }

        public bool ExcludeMonitor
        {
            get { return mobj_Properties.ExcludeMonitor; }
        }

        public DateTime DateScrapped
        {
            get { return mobj_Properties.DateScrapped; }
        }

        public string Alias
        {
            get { return mobj_Properties.Alias; }
        }

        public string MakeModel
        {
            get { return mobj_Properties.MakeModel; }
        }

        public DISTANCE_TYPES DistanceType
        {
            get { return mobj_Properties.DistanceType; }
        }
    }
}
