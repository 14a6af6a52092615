/*
 * Wraps one stored picture for a parent record of a given PARENT_TYPES kind, keeping its fields in
 * a Props object and reading them through the BusinessObject base (SetValue, RuleBroken,
 * BeginEdit, Save). The full image is loaded only when MainImage is first read, either from a JPEG
 * under the Images folder when LinkToFile is set or from the database by ID. Setting MainImage
 * rebuilds the 128x128 Thumbnail, from which the 32x32 icon and the "sold" overlay are made.
 * Load(DataRow) fills every field except the full image.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

namespace MyGarage.BO
{
    public class Picture : BusinessObject
    {
        /// <summary>
        /// Typed view over the base class's BaseProps, so each property below reads and writes the
        /// same shared Props object.
        /// </summary>
        private MyGarage.Props.Pictures MyProps { get { return (MyGarage.Props.Pictures)BaseProps; } set { BaseProps = value; } }
        /// <summary>
        /// Cached 32x32 icon, built on first read of IconSize and returned as is afterwards.
        /// </summary>
        private System.Drawing.Image mimg_IconSize = null;
         
        #region Constructors
        public Picture()
        {
            // The data-access object is created before the Props object, and Caption is set last
            // so that its rule runs against the new Props.
            objDC = new MyGarage.DC.Picture();
                
            MyProps = new MyGarage.Props.Pictures();
            // Setting an empty caption through the property marks the "caption must exist" rule as
            // broken from the start.
            Caption = "";
        }
        public Picture(int _PID, PARENT_TYPES _PType)
        {
            objDC = new MyGarage.DC.Picture();
            MyProps = new MyGarage.Props.Pictures();
            // Assigning through the properties runs their rules, so passing PARENT_TYPES.NONE here
            // leaves "Parent Type not specified" broken.
            this.ParentID = _PID;
            this.ParentType = _PType;
            Caption = "";
        }
        #endregion 

        #region BO Properties

        public DateTime ImageDate
        { 
            get { return MyProps.ImageDate; }
            set { SetValue(ref MyProps.ImageDate, value); }
        }
        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }
        public bool ExcludeRandom
        {
            get { return MyProps.ExcludeRandom; }
            set { SetValue(ref MyProps.ExcludeRandom, value); }
        }
        public bool LinkToFile
        {
            get { return MyProps.LinkToFile; }
            set { SetValue(ref MyProps.LinkToFile, value); }
        }
        public int Sequence
        {
            get { return MyProps.Sequence; }
            set { SetValue(ref MyProps.Sequence, value); }
        }
        public string Caption
        {
            get { return MyProps.Caption; }
            set 
            {
                SetValue(ref MyProps.Caption, value);
                // The rule is re-checked on every assignment, so a later non-empty caption clears
                // it.
                RuleBroken("Picture caption must exist", MyProps.Caption == "");
            }
        }
        public System.Drawing.Image MainImage
        {
            get
            {
                // Loaded lazily: nothing is fetched while an image is already held, so
                // Load(DataRow) and lists stay light until the full image is asked for.
                if (MyProps.MainImage == null)
                {

                    if (LinkToFile)
                    {
                        try
                        {
                        // Linked pictures are read from FileName, which is built from ID; a
                        // missing or unreadable file leaves MainImage null.
                        MyProps.MainImage = ImageFromFileReleaseHandle(FileName);
                        }
                        catch
                        {
                            MyProps.MainImage = null;
                        }
                    }
                    else
                    {
                        MyGarage.DC.Picture dcPics = new MyGarage.DC.Picture();
                        DataRow tempRow;
                        // Non-linked pictures fetch the image column by ID; if no row comes back
                        // the image stays null.
                        tempRow = dcPics.Fetch_MainImage(this.ID);
                        if (tempRow != null)
                        {
                            MyProps.MainImage = MyGCore.DBFunctions.GetField_Image(tempRow["MainImage"]);
                        }
                    }
                }
                
                // The rule is evaluated on every read, so a failed load is reported through the
                // broken rules rather than by an exception.
                RuleBroken("Main Image must exist", MyProps.MainImage == null);
                return MyProps.MainImage;
            }
            set
            {
                SetValue(ref MyProps.MainImage, value);
                 RuleBroken("Main Image must exist", MyProps.MainImage == null);
                // The thumbnail is rebuilt from the new image on every set; setting null gives a
                // null thumbnail.
                MyProps.Thumbnail = GetThumbnailImage();
            }
        }
        /// <summary>
        /// Stretches the whole image into 128x128 without keeping its aspect ratio; an 800x600
        /// picture is squeezed horizontally into the square.
        /// </summary>
        private System.Drawing.Image GetThumbnailImage()
        {
            if (MyProps.MainImage != null)
            {
                Image _Image = new Bitmap(128, 128);
                using (Graphics gr = Graphics.FromImage(_Image))
                {
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    gr.DrawImage(MyProps.MainImage, 0, 0, 128, 128);
                }
                return _Image;
            }
            return null;
        }
        
        public System.Drawing.Image Thumbnail
        {
            get { return MyProps.Thumbnail; }
            set { SetValue(ref MyProps.Thumbnail, value); }
        }
        public System.Drawing.Image IconSize
        {
            get
            {
                // Reading MainImage here may trigger the lazy load; the icon is then scaled from
                // the 128x128 thumbnail rather than from the full image.
                if (this.mimg_IconSize == null && this.MainImage != null)
                {
                    this.mimg_IconSize = this.MyProps.Thumbnail.GetThumbnailImage(32, 32, new Image.GetThumbnailImageAbort(ThumbnailCallback), System.IntPtr.Zero);
                }
                return this.mimg_IconSize;
            }
        }
        public System.Drawing.Image SoldThumbnail
        {
            get
            {
                return this.CreateSoldThumbnail(this.MyProps.Thumbnail);
            }
        }
       
        /// <summary>
        /// Both images are reduced to 128x128 BMP byte arrays of the same layout, so equal offsets
        /// hit matching positions. Bytes of the stamp that are not 255 are copied over the
        /// thumbnail's bytes between offset 22000 and 22000 bytes before the end, and the result is
        /// decoded again. With no thumbnail, the stamp image itself is returned.
        /// </summary>
        public System.Drawing.Image CreateSoldThumbnail(System.Drawing.Image img_Thumbnail)
        {
            System.Drawing.Image img_SoldStamp = MyGarage.Properties.Resources.SOLD1;

            if (img_Thumbnail != null)
            {
                byte[] btAr_SoldStamp = this.GetByteArray(img_SoldStamp);
                byte[] btAr_ConstructedImage = this.GetByteArray(img_Thumbnail);


                //add the sold stamp onto the original maintaining the 
                //attributes of the original.
                for (int i = 22000; i < btAr_ConstructedImage.Length - 22000; i++)
                {
                    if (btAr_SoldStamp[i] != 255)
                    {
                        btAr_ConstructedImage[i] = btAr_SoldStamp[i];
                    };
                }

                MemoryStream ms1 = new MemoryStream(btAr_ConstructedImage);

                System.Drawing.Image img_ConstructedImage = Image.FromStream(ms1);
                
                return img_ConstructedImage;
           }
            return img_SoldStamp;
        }
        public PARENT_TYPES ParentType
        {
            get { return MyProps.ParentType; }
            set 
            {
                MyProps.ParentType = value;
                RuleBroken("Parent Type not specified", MyProps.ParentType == PARENT_TYPES.NONE);
            }
        }
        public int ParentID
        {
            get { return MyProps.ParentID; }
            set { SetValue(ref MyProps.ParentID, value);}
        }
        #endregion
        #region Business Rules and Validation
        /// <summary>
        /// Abort callback required by Image.GetThumbnailImage; returning false means the scaling is
        /// never cancelled.
        /// </summary>
        private bool ThumbnailCallback()
        {
            return false;
        }
        #endregion 

        #region Model Functions

        /// <summary>
        /// Loads the first picture found for the current ParentID and ParentType, so those must be
        /// set first; with no rows the object is left unchanged.
        /// </summary>
        public void Load()
        {

            MyGarage.DC.Picture dcPics = new MyGarage.DC.Picture();
            DataTable dTbl = dcPics.FetchIDs(this.MyProps.ParentID, this.MyProps.ParentType);

            if (dTbl != null && dTbl.Rows.Count > 0)
            {
                Load(dTbl.Rows[0]);
            }
        }
        
        public override void Load(int i_Index)
        {
            MyGarage.DC.Picture mDC = new MyGarage.DC.Picture();
            
            Load(objDC.Fetch(i_Index));
        }
      

        /// <summary>
        /// Caption and ParentType go through their properties so their rules are evaluated; the
        /// rest are written straight into Props. The thumbnail comes from the row, but the full
        /// image is left for the MainImage getter.
        /// </summary>
        public void Load(DataRow oRow)
        {
            if (oRow != null)
            {
                ID = MyGCore.DBFunctions.GetField_Int32(oRow["ImageID"]);
                ParentID = MyGCore.DBFunctions.GetField_Int32(oRow["ParentID"]);
                ParentType = (PARENT_TYPES)MyGCore.DBFunctions.GetField_Int32(oRow["ParentType"]);
                MyProps.ImageDate = MyGCore.DBFunctions.GetField_DateTime(oRow["ImageDate"]);
                Caption = MyGCore.DBFunctions.GetField_String(oRow["Caption"]);
                MyProps.Notes = MyGCore.DBFunctions.GetField_String(oRow["Notes"]);
                MyProps.Thumbnail = MyGCore.DBFunctions.GetField_Image(oRow["Thumbnail"]);
                MyProps.ExcludeRandom = MyGCore.DBFunctions.GetField_Bool(oRow["ExcludeRandom"]);
                MyProps.LinkToFile = MyGCore.DBFunctions.GetField_Bool(oRow["LinkToFile"]);
                MyProps.Sequence = MyGCore.DBFunctions.GetField_Int32(oRow["Sequence"]);
                // An empty stored caption is replaced so the "caption must exist" rule does not
                // stay broken after loading.
                if (Caption.Length == 0)
                {
                    Caption = "Caption";
                }
                // BeginEdit is called only after every field has been filled from the row.
                BeginEdit();
            }
        }

        public DataGridViewRow DataGridViewRow(DataGridView dGrid)
        {
            DataGridViewRow dgrRow = new DataGridViewRow();

            // CreateCells takes the cell layout from the grid's columns, so the grid must have at
            // least two columns for the ID text and thumbnail values.
            dgrRow.CreateCells(dGrid);

            dgrRow.SetValues(new object[] { ID.ToString(), Thumbnail });
            return dgrRow; 
        }

        
        /// <summary>
        /// Scales any image to 128x128 and encodes it as BMP, giving CreateSoldThumbnail byte
        /// arrays it can compare offset by offset.
        /// </summary>
        private byte[] GetByteArray(Image _Image)
        {
            Image _Bitmap = _Image.GetThumbnailImage(128, 128, new Image.GetThumbnailImageAbort(ThumbnailCallback), System.IntPtr.Zero);

            MemoryStream ms = new MemoryStream();
            _Bitmap.Save(ms, ImageFormat.Bmp);
            return ms.ToArray();
         }


        public byte[] MainImage_Bytes
        {
            get
            {
                // Reading MainImage may load the image; when none is available the result is null.
                if (MainImage != null)
                {
                    try
                    {
                        // Redrawing into a 24-bit RGB bitmap gives the JPEG encoder a format it
                        // accepts whatever the source's pixel format was; any failure is written
                        // to the console and null is returned.
                        Bitmap mainJPGImage = new Bitmap(MainImage.Width, MainImage.Height, PixelFormat.Format24bppRgb);
                        Graphics g = Graphics.FromImage(mainJPGImage);
                        g.DrawImage(MainImage, new Point(0, 0));
                        MemoryStream ms = new System.IO.MemoryStream();
                        mainJPGImage.Save(ms, ImageFormat.Jpeg);
                        mainJPGImage.Dispose();
                        byte[] btArray = ms.ToArray();
                        ms.Dispose();
                        return btArray;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
           
                return null;
            }
        }

        /// <summary>
        /// The image is passed through the system clipboard, which is cleared before and after, so
        /// whatever the user had copied is lost. Returns "" when there is no image or the clipboard
        /// yields none.
        /// </summary>
        public string ImageAsBase64(ImageFormat format)
        {
            using (var ms = new MemoryStream())
            {
                if (MainImage != null)
                {
                    Clipboard.Clear();
                    Clipboard.SetImage(MyProps.MainImage);

                    if (Clipboard.ContainsImage())
                    {
                        Image _Image = Clipboard.GetImage();
                        if (_Image != null)
                        {
                            Clipboard.Clear();

                            _Image.Save(ms, format);
                            var imageBytes = ms.ToArray();

                            var base64String = Convert.ToBase64String(imageBytes);
                            return base64String;
                        }
                    }

                }
                return "";
            }
        }

        public void SetFromBase64(string base64String)
        {
            // An empty string leaves the image unchanged; other input that is not valid Base64
            // makes Convert.FromBase64String throw FormatException.
            if (base64String != "")
            {
                byte[] bytes = Convert.FromBase64String(base64String);
                MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                ms.Write(bytes, 0, bytes.Length);
                // Assigning through MainImage also rebuilds the thumbnail and re-checks the image
                // rule.
                MainImage = Image.FromStream(ms, true);
            }
        }
        #endregion

        #region SaveLogic
        public override void Save()
        {
            // A picture stored in the database has its image read before it is written back, so a
            // picture saved without being shown large keeps it; a linked picture's file is left alone.
            if (ID > 0 && !LinkToFile) { Image o_Stored = MainImage; }
            base.Save();
            // Only after the base save, when the picture is linked and has an ID, is the file
            // written. The image taken back from the clipboard is saved as JPEG to FileName and
            // disposed, leaving MyProps.MainImage untouched; errors are shown in a message box.
            if (ID > 0 && LinkToFile)
            {
                try
                {
                    if (MyProps.MainImage != null)
                    {
                        Clipboard.Clear();
                        Clipboard.SetImage(MyProps.MainImage);

                        if (Clipboard.ContainsImage())
                        {
                            Image _Image = Clipboard.GetImage();
                            if (_Image != null)
                            {
                                Clipboard.Clear();
                                _Image.Save(this.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                _Image.Dispose(); _Image = null;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error saving picture to " + FileName + " : " + ex.Message);
                }
            }
        }

        private string FileName
        {
            get
            {
                
                // The Images folder under the startup path is created on first use, so the path
                // can always be written to; ID 42 gives "<StartupPath>\Images\42.jpeg".
                if (!Directory.Exists(Application.StartupPath + "\\Images\\"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Images\\");
                }
                return Application.StartupPath + "\\Images\\" + ID.ToString() + ".jpeg";
            }
           
        }
        //Returns an image without opening a Handle
        private static Image ImageFromFileReleaseHandle(string filename)
        {
            Image returnImage = null;
            FileStream fs = null;
            try
            {
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                using (Image tmpImage = Image.FromStream(fs))
                {
                    // Copying into a new Bitmap lets the file stream be closed, so the JPEG can
                    // later be overwritten by Save; on any error null is returned and a message
                    // goes to the console.
                    returnImage = new Bitmap(tmpImage);
                }
            }
            catch (Exception ex)
            {
                Console.Write("ERROR:ImageFromFileReleaseHandle." + ex.Message);
            }
            finally
            { if (fs != null) fs.Close(); }
            if (fs != null) fs.Dispose();
            return returnImage;
        }
    

        #endregion
    }
}
