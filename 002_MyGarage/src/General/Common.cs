namespace MyGarage.General
{
    using MyGarage.BO;
    using MyGarage.DataChanged;
    using MyGarage.Forms.Dialogue;
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// Common routines used throughout many business objects
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// Return a rounded GraphicsPath
        /// </summary>
        /// <param name="BaseRect"></param>
        /// <param name="Radius"></param>
        /// <returns></returns>
        public static GraphicsPath GetRoundedRect(RectangleF BaseRect, float Radius)
        {
            // Each corner arc is drawn in a square whose side is twice the radius; a radius above
            // half the width or height makes the corners overlap.
            float Diameter = Radius + Radius;
            RectangleF ArcRect = new RectangleF(BaseRect.Location, new SizeF(Diameter, Diameter));

            // create a new gfx path
            GraphicsPath Path = new GraphicsPath();
            // add the first curve
            Path.AddArc(ArcRect, 180, 90);

            // 2nd arc
            ArcRect.X = BaseRect.Right - Diameter;
            Path.AddArc(ArcRect, 270, 90);

            // 3rd arc
            ArcRect.Y = BaseRect.Bottom - Diameter;
            Path.AddArc(ArcRect, 0, 90);

            // bottom left arc
            ArcRect.X = BaseRect.Left;
            Path.AddArc(ArcRect, 90, 90);

            // close the figure
            Path.CloseFigure();

            return Path;
        }

        /// <summary>
        /// Paints a rounded area onto a graphics surface
        /// </summary>
        /// <param name="o_Graphics"></param>
        /// <param name="_BackBrush"></param>
        /// <param name="_BorderPen"></param>
        /// <param name="_Path"></param>
        public static void PaintRoundedArea(Graphics o_Graphics, Brush _BackBrush, Pen _BorderPen, GraphicsPath _Path)
        {
            // Set Color & Brush.
            o_Graphics.FillRegion(_BackBrush, new Region(_Path));
            o_Graphics.DrawPath(_BorderPen, _Path);
        }

        /// <summary>
        /// This will paint a surface onto a graphics surface  a rounded rectangle
        /// </summary>
        /// <param name="o_Graphics"></param>
        /// <param name="_Path"></param>
        /// <param name="_Rect"></param>
        /// <param name="BorderPen"></param>
        /// <param name="BackColour"></param>
        public static void PaintRoundedRect(Graphics o_Graphics, GraphicsPath _Path, System.Drawing.Rectangle _Rect, Pen BorderPen, Color BackColour)
        {
            // A null path draws nothing and leaves the surface unchanged.
            if ((_Path != null))
            {
                LinearGradientMode oGradientMode = LinearGradientMode.Vertical;

                // The gradient runs top to bottom from white to the back colour across the given
                // rectangle, which should cover the path for the full blend to show.
                LinearGradientBrush oGradBrush = new LinearGradientBrush(_Rect, Color.White, BackColour, oGradientMode);
                // Set Color & Brush.
                o_Graphics.FillRegion(oGradBrush, new Region(_Path));
                o_Graphics.DrawPath(BorderPen, _Path);

                oGradBrush.Dispose();
                oGradBrush = null;
            }
        }

        /// <summary>
        /// draws a solid rectangle with a blend from the backcolour to white
        /// </summary>
        /// <param name="o_Graphics"></param>
        /// <param name="_Rect"></param>
        /// <param name="BackColour"></param>
        public static void BlendRectangle(Graphics o_Graphics, System.Drawing.Rectangle _Rect, Color BackColour)
        {
            LinearGradientMode oGradientMode = LinearGradientMode.Vertical;

            // This blend runs the other way from PaintRoundedRect, from the back colour at the top
            // to white at the bottom.
            LinearGradientBrush oGradBrush = new LinearGradientBrush(_Rect, BackColour, Color.White, oGradientMode);

            // Set Color & Brush.
            o_Graphics.FillRegion(oGradBrush, new Region(_Rect));
        }

        /// <summary>
        /// return a date with only the date component
        /// </summary>
        /// <param name="_Date"></param>
        /// <returns></returns>
        public static string ToDateString(DateTime _Date)
        {
            // 1900 dates are no date
            if (((_Date.Year == 1900)
                        && (_Date.Month == 1)))
            {
                return "";
            }
            return _Date.ToShortDateString();
        }

        /// <summary>
        /// based on our parent type, show the correct edit dialogue
        /// </summary>
        /// <param name="_What"></param>
        /// <param name="_ID"></param>
        public static DCItems DoObjectProperties(PARENT_TYPES _What, int _ID)
        {
            DCItems res = new DCItems();
            // The returned list holds whatever the dialogue reports as changed; a type with no
            // case returns it empty.
            switch (_What)
            {
                case PARENT_TYPES.PARENT_TYPE_FUEL:
                    FuelDetail oFuelDetail = new FuelDetail();
                    oFuelDetail.ShowDialog(_ID);
                    res.Append(oFuelDetail.ChangedData);
                    oFuelDetail.Dispose();
                    break;
                case PARENT_TYPES.PARENT_TYPE_TASK:
                    TaskDetails oTaskDetails = new TaskDetails();
                    oTaskDetails.ShowDialog(_ID);
                    res.Append(oTaskDetails.ChangedData);
                    oTaskDetails.Dispose();
                    break;
                case PARENT_TYPES.PARENT_TYPE_VEHICLE:
                    VehicleDetail oVehicleDetail = new VehicleDetail();
                    oVehicleDetail.ShowDialog(_ID);
                    res.Append(oVehicleDetail.ChangedData);
                    oVehicleDetail.Dispose();
                    break;
                case PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY:
                    MyGarage.Forms.Dialogue.InsurancePolicy oInsurance = new MyGarage.Forms.Dialogue.InsurancePolicy();
                    oInsurance.ShowDialog(_ID);
                    res.Append(oInsurance.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_REMINDER:
                    MyGarage.Forms.Dialogue.Reminder oReminder = new MyGarage.Forms.Dialogue.Reminder();
                    oReminder.ShowDialog(_ID);
                    res.Append(oReminder.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_CONTACT:
                    ContactDetails oContact = new ContactDetails();
                    oContact.ShowDialog(_ID);
                    res.Append(oContact.ChangedData);
                    oContact.Dispose();
                    break;
                case PARENT_TYPES.PARENT_TYPE_COST:
                    CostDetail oCost = new CostDetail();
                    oCost.ShowDialog(_ID);
                    res.Append(oCost.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_GALLERY:
                    GalleryDetail oGallery = new GalleryDetail();
                    oGallery.ShowDialog(_ID);
                    res.Append(oGallery.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_PICTURE:
                    PictureDetail oPicture = new PictureDetail();
                    oPicture.ShowDialog(_ID);
                    res.Append(oPicture.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_PRICEGUIDE:
                    PriceGuideDetails oPriceGuide = new PriceGuideDetails();
                    oPriceGuide.ShowDialog(_ID);
                    res.Append(oPriceGuide.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_PRICEGUIDESOURCE:
                    MyGarage.Forms.Dialogue.PriceGuideSource oPriceGuideSource = new MyGarage.Forms.Dialogue.PriceGuideSource();
                    oPriceGuideSource.ShowDialog(_ID);
                    res.Append(oPriceGuideSource.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_OWNER:
                    OwnerDetail oOwnerDetail = new OwnerDetail();
                    oOwnerDetail.ShowDialog(_ID);
                    res.Append(oOwnerDetail.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_VED:
                    VEDDetail oVEDDetail = new VEDDetail();
                    oVEDDetail.ShowDialog(_ID);
                    res.Append(oVEDDetail.ChangedData);
                    break;
                default:
                    break;
            }

            return res;
        }


        /// <summary>
        /// based on our parent type, show the correct edit dialogue
        /// </summary>
        /// <param name="_What"></param>
        /// <param name="_BO"></param>
        public static DCItems DoObjectProperties(PARENT_TYPES _What, object _BO)
        {
            DCItems res = new DCItems();
            // The object is cast to the business type matching the parent type, so a mismatched
            // pair throws an invalid cast.
            switch (_What)
            {
                case PARENT_TYPES.PARENT_TYPE_FUEL:
                    FuelDetail oFuelDetail = new FuelDetail();
                    oFuelDetail.ShowDialog(((Fuel)(_BO)));
                    res.Append(oFuelDetail.ChangedData);
                    oFuelDetail.Dispose();
                    break;
                case PARENT_TYPES.PARENT_TYPE_TASK:
                    TaskDetails oTaskDetails = new TaskDetails();
                    oTaskDetails.ShowDialog(((MyGarage.BO.Task)(_BO)));
                    res.Append(oTaskDetails.ChangedData);
                    oTaskDetails.Dispose();
                    break;
                case PARENT_TYPES.PARENT_TYPE_VEHICLE:
                    VehicleDetail oVehicleDetail = new VehicleDetail();
                    oVehicleDetail.ShowDialog(((MyGarage.BO.Vehicle)(_BO)));
                    res.Append(oVehicleDetail.ChangedData);
                    oVehicleDetail.Dispose();
                    break;
                case PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY:
                    MyGarage.Forms.Dialogue.InsurancePolicy oInsurance = new MyGarage.Forms.Dialogue.InsurancePolicy();
                    oInsurance.ShowDialog(((MyGarage.BO.InsurancePolicy)(_BO)));
                    res.Append(oInsurance.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_REMINDER:
                    MyGarage.Forms.Dialogue.Reminder oReminder = new MyGarage.Forms.Dialogue.Reminder();
                    oReminder.ShowDialog(((MyGarage.BO.Reminder)(_BO)));
                    res.Append(oReminder.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_CONTACT:
                    ContactDetails oContact = new ContactDetails();
                    oContact.ShowDialog(((MyGarage.BO.Contact)(_BO)));
                    res.Append(oContact.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_COST:
                    CostDetail oCost = new CostDetail();
                    oCost.ShowDialog(((MyGarage.BO.Cost)(_BO)));
                    res.Append(oCost.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_GALLERY:
                    BO.Gallery oThisGAllery = (BO.Gallery)_BO;
                    if (oThisGAllery.IsNew
                                && (oThisGAllery.ParentType == PARENT_TYPES.PARENT_TYPE_TASK))
                    {
                        BO.Galleries oList = new MyGarage.BO.Galleries();
                        // A new gallery for a task is refused if the task already has any gallery;
                        // the break leaves the switch without showing the dialogue, so an empty
                        // change list is returned.
                        oList.Load(PARENT_TYPES.PARENT_TYPE_TASK, oThisGAllery.ParentID);
                        if ((oList.Count > 0))
                        {
                            System.Windows.Forms.MessageBox.Show("Sorry, you can only add 1 gallery to a task", "Add Gallery", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            break;
                        }
                    }

                    GalleryDetail oGallery = new GalleryDetail();
                    oGallery.ShowDialog(oThisGAllery);
                    res.Append(oGallery.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_PICTURE:
                    PictureDetail oPicture = new PictureDetail();
                    oPicture.ShowDialog(((Picture)(_BO)));
                    res.Append(oPicture.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_PRICEGUIDE:
                    PriceGuideDetails oPriceGuide = new PriceGuideDetails();
                    oPriceGuide.ShowDialog(((PriceGuide)(_BO)));
                    res.Append(oPriceGuide.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_PRICEGUIDESOURCE:
                    MyGarage.Forms.Dialogue.PriceGuideSource oPriceGuideSource = new MyGarage.Forms.Dialogue.PriceGuideSource();
                    oPriceGuideSource.ShowDialog(((MyGarage.BO.PriceGuideSource)(_BO)));
                    res.Append(oPriceGuideSource.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_PRICEGUIDEVALUE:
                    MyGarage.Forms.Dialogue.PriceGuideValue oPriceGuideValue = new MyGarage.Forms.Dialogue.PriceGuideValue();
                    oPriceGuideValue.ShowDialog(((MyGarage.BO.PriceGuideValue)(_BO)));
                    res.Append(oPriceGuideValue.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_OWNER:
                    OwnerDetail oOwnerDetail = new OwnerDetail();
                    oOwnerDetail.ShowDialog(((Owner)(_BO)));
                    res.Append(oOwnerDetail.ChangedData);
                    break;
                case PARENT_TYPES.PARENT_TYPE_VED:
                    VEDDetail oVEDDetail = new VEDDetail();
                    oVEDDetail.ShowDialog(((VEDRecord)(_BO)));
                    res.Append(oVEDDetail.ChangedData);
                    break;
                default:
                    break;
            }

            return res;
        }

        /// <summary>
        /// get the currency symbol for the current culture
        /// </summary>
        /// <returns></returns>
        public static string CurrencySymbol
        {
            get
            {
                CultureInfo oCI = CultureInfo.CurrentCulture;
                return oCI.NumberFormat.CurrencySymbol;
            }
        }

        /// <summary>
        /// display the car selection popup
        /// </summary>
        /// <returns></returns>
        public static int SelectCar()
        {
            using (MyGarage.Forms.Dialogue.SelectVehicle oSelectVehicle = new MyGarage.Forms.Dialogue.SelectVehicle())
            {
                // The dialogue is disposed on return, so only the selected ID leaves this method.
                return oSelectVehicle.GetSelection(true);
            }
        }

        /// <summary>
        /// display the contact selection popup
        /// </summary>
        /// <returns></returns>
        public static int SelectContact(int i_ID)
        {
            using (MyGarage.Forms.Popup.SelectContact oSC = new MyGarage.Forms.Popup.SelectContact())
            {
                return oSC.GetSelection(i_ID);
            }
        }

        /// <summary>
        /// display the contact selection popup
        /// </summary>
        /// <returns></returns>
        public static int SelectContact(int i_ID, int i_VehicleID)
        {
            using (MyGarage.Forms.Popup.SelectContact oSC = new MyGarage.Forms.Popup.SelectContact())
            {
                return oSC.GetSelection(i_ID, i_VehicleID);
            }
        }

        /// <summary>
        /// Return an image as a byte array in the format being used
        /// </summary>
        /// <param name="_Image"></param>
        /// <returns></returns>
        public static byte[] GetByteArray(System.Drawing.Image _Image)
        {
            if ((_Image != null))
            {
                System.IO.MemoryStream oMs = new MemoryStream();
                // Bitmap format is fixed here, so bytes are uncompressed and larger than the other
                // overload with a compressed format.
                _Image.Save(oMs, ImageFormat.Bmp);
                return oMs.ToArray();
            }
            // A null image gives null rather than an empty array.
            return null;
        }

        /// <summary>
        /// Return an image as a byte array in the format being used
        /// </summary>
        /// <param name="_Image"></param>
        /// <returns></returns>
        public static byte[] GetByteArray(System.Drawing.Image _Image, ImageFormat _Format)
        {
            if (_Image != null)
            {
                System.IO.MemoryStream oMs = new MemoryStream();
                _Image.Save(oMs, _Format);
                return oMs.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Convert a string into a byte array
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // Characters outside ASCII are replaced, so the bytes cannot always be turned back
            // into the original string.
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// return the image as a base64 encoded string
        /// </summary>
        /// <param name="_img"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string ImageAsBase64(System.Drawing.Image _img, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                if (_img != null)
                {
                    _img.Save(ms, format);

                    byte[] arr = ms.ToArray();
                    string s = Convert.ToBase64String(arr);
                    return s;
                }
                // A null image gives an empty string, not null.
                return "";
            }
        }

        /// <summary>
        /// return a image from a base64 encoded string, as in ImageAsBase64
        /// </summary>
        /// <param name="base64String"></param>
        /// <returns></returns>
        public static Image ImageFromBase64(string base64String)
        {
            byte[] arr = Convert.FromBase64String(base64String);

            System.IO.MemoryStream ms = new System.IO.MemoryStream(arr, 0, arr.Length);

            // An empty string decodes to zero bytes and gives null rather than an image.
            if (arr.Length > 0)
            {
                // The stream already wraps the array at position 0, so this write overwrites the
                // same bytes with themselves and leaves the position at the end.
                ms.Write(arr, 0, arr.Length);

                // The stream is left open because an image created from a stream needs it for its
                // lifetime.
                return Image.FromStream(ms, true);
            }
            return null;

        }


        /// <summary>
        /// show the gallery as a popup
        /// </summary>
        /// <param name="_Gallery"></param>
        public static void ShowGalleryPopup(BO.Gallery _Gallery)
        {
            MyGarage.Forms.Popup.GalleryDisplay oGD = new MyGarage.Forms.Popup.GalleryDisplay();
            oGD.ShowDialog(_Gallery);
            oGD.Dispose();
        }

        /// <summary>
        /// return a string name for the insurance type
        /// </summary>
        /// <param name="_Type"></param>
        /// <returns></returns>
        public static string InsuranceType_Text(INSURANCE_TYPE _Type)
        {
            switch (_Type)
            {
                case INSURANCE_TYPE.COMP:
                    return "Comprehensive";
                case INSURANCE_TYPE.LAIDUP:
                    return "Laid Up";
                case INSURANCE_TYPE.NONE:
                    return "None";
                case INSURANCE_TYPE.OTHER:
                    return "Other";
                case INSURANCE_TYPE.TPFT:
                    return "TPFT";
                case INSURANCE_TYPE.TPO:
                    return "Third Party Only";
                default:
                    return "Not defined";
            }
        }

        /// <summary>
        /// return a fuel based on the cars previous fuel purchase
        /// </summary>
        /// <param name="i_CarID"></param>
        /// <param name="i_BeforeMileage"></param>
        /// <returns></returns>
        public static Fuel LastFuelPurchaseForCar(int i_CarID, int i_BeforeMileage)
        {
            MyGarage.DC.Fuel oDC = new MyGarage.DC.Fuel();
            MyGarage.BO.Fuel oFuel = new Fuel();
            Int32 i_FuelID = oDC.GetLastPurchaseForCarID(i_CarID, i_BeforeMileage);
            // With no earlier purchase the returned fuel is new and unloaded, never null.
            if (i_FuelID > 0)
            {
                // found one, so load it from the database
                oFuel.Load(i_FuelID);
            }
            return oFuel;
        }

        /// <summary>
        /// Open a specified website
        /// </summary>
        /// <param name="s_URL"></param>
        public static void OpenWebsite(string s_URL)
        {
            try
            {
                // The string is handed to the shell, which opens it with the default handler; any
                // failure is ignored.
                System.Diagnostics.Process.Start(s_URL);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Version of GuessOdometerAtDate that also appends the estimate to the notes
        /// </summary>
        /// <param name="i_CarID"></param>
        /// <param name="dt_Date"></param>
        /// <param name="s_Notes"></param>
        /// <returns></returns>
        public static int GuessOdometerAtDate(int i_CarID, DateTime dt_Date, ref string s_Notes)
        {
            int iGuess = GuessOdometerAtDate(i_CarID, dt_Date);
            // Notes are only changed when an estimate above zero was produced; a zero result
            // leaves them untouched.
            if (iGuess > 0)
            {
                System.Text.StringBuilder s = new System.Text.StringBuilder(s_Notes);
                s.Append(" Estimated at " + iGuess);
                s.Append(" for " + dt_Date.ToShortDateString());
                s.Append(" on " + System.DateTime.Now.ToShortDateString());
                s_Notes = s.ToString();
            }
            return iGuess;
        }


        /// <summary>
        /// Guess the odometer reading at the specified date using the historical data
        /// </summary>
        /// <param name="i_CarID"></param>
        /// <param name="dt_Date"></param>
        /// <returns></returns>
        public static int GuessOdometerAtDate(int i_CarID, DateTime dt_Date)
        {
            // get the car
            RO.Vehicle oCar = CacheData.Instance.get_ROVehicle(i_CarID);

            /* we need to get the mileage history and determine the mileage at or around the date */
            if (dt_Date.Date.Ticks == oCar.MilageDate.Date.Ticks)
            {
                // if the date is the same as the odometer logging date, then the current odometer is returned
                return oCar.CurrentMilage;
            }
            else
            {
                // if the date is before registration, then return 0
                if (dt_Date.Ticks < oCar.RegistrationDate.Ticks)
                {
                    return 0;
                }
                BO.MileageHistory MH = new BO.MileageHistory();

                BO.Filter.MileageChart oFilter = new BO.Filter.MileageChart();
                // The filter is built in code for this estimate only and is not the user's saved
                // chart filter.
                oFilter.OverRideSaved = true;
                oFilter.Name = "TempFilter";
                oFilter.IncludeFuel = true;
                oFilter.IncludeTasks = true;
                oFilter.IncludeVEDRecords = false;
                oFilter.ByDateRange = true;
                // Only readings within two years either side of the date are loaded, so the
                // interpolation and rate ignore older or newer history.
                oFilter.DateRangeStart = dt_Date.AddYears(-2);
                oFilter.DateRangeEnd = dt_Date.AddYears(2);

                MH.Load(i_CarID, oFilter);

                if (dt_Date.Date.Ticks > oCar.MilageDate.Date.Ticks)
                {
                    // if we are inerpolating ahead of current mileage, then we take the last reading
                    // and the first of up to the last 10 readings, and divide by the number of days
                    // to get a rate per day - this is then multiplied by the difference between the base date and the
                    // date the estimate is required
                    if ((MH.Count > 1))
                    {
                        // get the last one
                        MyGarage.BO.MileagePoint oLast = MH[MH.Count - 1];

                        // get the first one for up to the last 10 readings
                        int iCount = MH.Count;
                        if (iCount > 10)
                        {
                            iCount = 10;
                        }
                        // With 25 points this picks index 15, the first of the last 10; with 4
                        // points it picks index 0.
                        MyGarage.BO.MileagePoint oFirst = MH[MH.Count - iCount];

                        // now get the datediff between these
                        TimeSpan oDiff1 = oLast.DateStamp - oFirst.DateStamp;
                        if (oDiff1.Days > 0)
                        {
                            // Rate is averaged over up to the last 10 points. Example: 1000 miles
                            // over 50 days gives 20 per day, so 30 days past the last point adds
                            // 600.
                            float fMilesPerDay = (((float)oLast.Mileage) - ((float)oFirst.Mileage)) / oDiff1.Days;
                            TimeSpan oDiff2 = dt_Date.Date - oLast.DateStamp;
                            if (oDiff2.Days > 0)
                            {
                                return ((int)(oLast.Mileage + (int)(fMilesPerDay * oDiff2.Days)));
                            }
                            else
                            {
                                // A target date on or before the last reading's day falls back to
                                // the car's current reading instead of extrapolating backwards.
                                return oCar.CurrentMilage;
                            }
                        }
                        else
                        {
                            return oCar.CurrentMilage;
                        }

                    }
                    else
                    {
                        return oCar.CurrentMilage;
                    }
                }
                else
                {
                    // we need to find 2 dates either side of the date we're interested in
                    for (int i = 1; i < MH.Count; i++)
                    {
                        MyGarage.BO.MileagePoint oNewer = MH[i];
                        // look for our date
                        if (oNewer.DateStamp.Ticks > dt_Date.Ticks)
                        {
                            MyGarage.BO.MileagePoint oOlder = MH[i - 1];
                            // get teh date difference - if the date is the same, then just return the mileage for the earlier one
                            TimeSpan oDiff = oNewer.DateStamp - oOlder.DateStamp;
                            if (oDiff.Days == 0)
                            {
                                // Two points on the same day would make the day difference zero
                                // and divide by zero below, so the earlier reading is used.
                                return oOlder.Mileage;
                            }
                            else
                            {
                                int i_DiffDays = oDiff.Days;
                                int i_DiffMiles = oNewer.Mileage - oOlder.Mileage;
                                TimeSpan oDiff2 = dt_Date - oOlder.DateStamp;
                                if (oDiff2.Days == 0)
                                {
                                    return oOlder.Mileage;
                                }
                                else
                                {
                                    // Integer arithmetic truncates. Example: 300 miles over 30
                                    // days, 10 days in, gives older mileage plus 3000 / 30 = 100.
                                    // The product can overflow for very large mileage gaps times
                                    // day counts.
                                    return oOlder.Mileage + ((i_DiffMiles * oDiff2.Days) / i_DiffDays);
                                }
                            }
                        }
                    }

                    // Reached when no point is newer than the date, including when fewer than two
                    // points were loaded.
                    return 0;
                }
            }
        }

        /// <summary>
        /// return true if the date equals 01/01/1900
        /// </summary>
        /// <param name="dt_Date"></param>
        /// <returns></returns>
        public static bool IsBlankDate(DateTime dt_Date)
        {
            // Only 1 January 1900 counts here, a narrower test than ToDateString uses.
            return ((dt_Date.Year == 1900 && dt_Date.Month == 1) && dt_Date.Day == 1);
        }
    }
}
