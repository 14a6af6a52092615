/*
 * Edits one vehicle in a modal dialog built from the base form's field helpers. ShowDialog by ID
 * loads the vehicle, or keeps a new one for an ID of 0 or less. The vehicle overload makes it the
 * form's business object and adds a control per property, filling the fuel type, taxation class
 * and price guide lists as it goes. WriteFields copies every control back onto the same vehicle,
 * undoing the display conversions for the price guide condition and the whole-number fields. Saved
 * and Deleted queue a Car change item for it that differs only in the deletion flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGCore;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a vehicle: what it is, its dates and readings, its purchase and sale, and what is
    /// monitored.
    /// </summary>
    class VehicleDetail : PropsForm
    {
        /// <summary>
        /// Each control is created in ShowDialog(vehicle), not the constructor, so WriteFields can
        /// read them only after that call.
        /// </summary>
        private TextBox txt_Make;
        private TextBox txt_Model;
        private TextBox txt_Registration;
        private TextBox txt_Description;
        private TextBox txt_Alias;
        private TextBox txt_VIN;
        private TextBox txt_EngineNumber;
        private TextBox txt_BodyNumber;
        private TextBox txt_Colour;
        private TextBox txt_Trim;
        private TextBox txt_BodyStyle;
        private TextBox txt_TyreSize;
        private TextBox txt_TyrePressure;
        private TextBox txt_Location;
        private TextBox txt_Categories;
        private TextBox txt_PurchasedFrom;
        private TextBox txt_SoldTo;
        private CalvoVex.DatePicker.DatePicker dt_DateBuilt;
        private CalvoVex.DatePicker.DatePicker dt_RegistrationDate;
        private CalvoVex.DatePicker.DatePicker dt_DatePurchased;
        private CalvoVex.DatePicker.DatePicker dt_MOTDue;
        private CalvoVex.DatePicker.DatePicker dt_TaxDue;
        private CalvoVex.DatePicker.DatePicker dt_InsuranceDue;
        private CalvoVex.DatePicker.DatePicker dt_MilageDate;
        private CalvoVex.DatePicker.DatePicker dt_DateSold;
        private CalvoVex.DatePicker.DatePicker dt_ValueDate;
        private CalvoVex.DatePicker.DatePicker dt_DateScrapped;
        private CalvoVex.NumberBox.NumberBox txt_CurrentMilage;
        private CalvoVex.NumberBox.NumberBox txt_MilageAtPurchase;
        private CalvoVex.NumberBox.NumberBox txt_MilageAtSale;
        private CalvoVex.NumberBox.NumberBox txt_EngineSize;
        private CalvoVex.NumberBox.NumberBox txt_NumberDoors;
        private CalvoVex.NumberBox.NumberBox txt_NumPreviousOwners;
        private CalvoVex.NumberBox.NumberBox txt_Emmissions;
        private CalvoVex.NumberBox.NumberBox txt_KerbWeight;
        private CalvoVex.NumberBox.NumberBox txt_GrossWeight;
        private CalvoVex.NumberBox.NumberBox txt_AmountPaid;
        private CalvoVex.NumberBox.NumberBox txt_SoldFor;
        private CalvoVex.NumberBox.NumberBox txt_CurrentValue;
        private CalvoVex.NumberBox.NumberBox txt_BHP;
        private CalvoVex.NumberBox.NumberBox txt_FuelTankCapacity;
        private CheckBox chk_Sold;
        private CheckBox chk_SORN;
        private CheckBox chk_ExcludeMonitor;
        private ComboBox cmb_FuelType;
        private ComboBox cmb_TaxationClass;
        /// <summary>
        /// A distance-units combo of its own type, read and set through SelectedDistanceType rather
        /// than ComboID.
        /// </summary>
        private Controls.Combos.cbo_DistanceTypes cbo_Distance;
        private ComboBox cmb_PriceGuide;
        /// <summary>
        /// Holds the price guide condition divided by 100, so a stored 200 shows as 2.
        /// </summary>
        private CalvoVex.NumberBox.NumberBox txt_Condition;

        private BO.Vehicle mobj_Car
        {
            // Reads the base's business object as a Vehicle; the cast throws if it holds another
            // type.
            get { return (BO.Vehicle)mobj_BO; }
            set { BO_Object = value; }
        }

        public VehicleDetail()
        {
            Text = "Vehicle";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Vehicle oCar = new BO.Vehicle();
            // An ID of 0 or less leaves a new, unloaded vehicle for the dialog to fill.
            if (i_ID > 0) oCar.Load(i_ID);
            return ShowDialog(oCar);
        }

        internal DialogResult ShowDialog(BO.Vehicle _Car)
        {
            mobj_Car = _Car;
            txt_Make = AddText("Make", _Car.Make);
            txt_Model = AddText("Model", _Car.Model);
            txt_Registration = AddText("Registration", _Car.Registration);
            // The description shown without its fallback (make, model and registration).
            txt_Description = AddText("Description", _Car.Description == _Car.Make + " " + _Car.Model + " (" + _Car.Registration + ")" ? "" : _Car.Description);
            txt_Alias = AddText("Alias", _Car.Alias);
            txt_VIN = AddText("VIN", _Car.VIN);
            txt_EngineNumber = AddText("Engine number", _Car.EngineNumber);
            txt_BodyNumber = AddText("Body number", _Car.BodyNumber);
            txt_Colour = AddText("Colour", _Car.Colour);
            txt_Trim = AddText("Trim", _Car.Trim);
            txt_BodyStyle = AddText("Body style", _Car.BodyStyle);
            txt_TyreSize = AddText("Tyre size", _Car.TyreSize);
            txt_TyrePressure = AddText("Tyre pressure", _Car.TyrePressure);
            txt_Location = AddText("Location", _Car.Location);
            txt_Categories = AddText("Categories", _Car.Categories);
            txt_PurchasedFrom = AddText("Purchased from", _Car.PurchasedFrom);
            txt_SoldTo = AddText("Sold to", _Car.SoldTo);
            dt_DateBuilt = AddDate("Built", _Car.DateBuilt);
            dt_RegistrationDate = AddDate("Registered", _Car.RegistrationDate);
            dt_DatePurchased = AddDate("Purchased", _Car.DatePurchased);
            // The MOT, tax, odometer and SORN labels come from LabelText, so their wording follows
            // its values.
            dt_MOTDue = AddDate(MyGCore.LabelText.MOT + " due", _Car.MOTDue);
            dt_TaxDue = AddDate(MyGCore.LabelText.Tax + " due", _Car.TaxDue);
            dt_InsuranceDue = AddDate("Insurance due", _Car.InsuranceDue);
            dt_MilageDate = AddDate("Reading date", _Car.MilageDate);
            dt_DateSold = AddDate("Date sold", _Car.DateSold);
            dt_ValueDate = AddDate("Value date", _Car.ValueDate);
            dt_DateScrapped = AddDate("Date scrapped", _Car.DateScrapped);
            txt_CurrentMilage = AddNumber(MyGCore.LabelText.Odometer, _Car.CurrentMilage, 0, "");
            txt_MilageAtPurchase = AddNumber("Reading at purchase", _Car.MilageAtPurchase, 0, "");
            txt_MilageAtSale = AddNumber("Reading at sale", _Car.MilageAtSale, 0, "");
            txt_EngineSize = AddNumber("Engine size (cc)", _Car.EngineSize, 0, "");
            txt_NumberDoors = AddNumber("Doors", _Car.NumberDoors, 0, "");
            txt_NumPreviousOwners = AddNumber("Previous owners", _Car.NumPreviousOwners, 0, "");
            txt_Emmissions = AddNumber("CO2 emissions (g/km)", _Car.Emmissions, 0, "");
            txt_KerbWeight = AddNumber("Kerb weight (kg)", _Car.KerbWeight, 0, "");
            txt_GrossWeight = AddNumber("Gross weight (kg)", _Car.GrossWeight, 0, "");
            // Money amounts go through AddMoney and come back as decimals, without the int casts
            // that the counts and readings get.
            txt_AmountPaid = AddMoney("Price paid", _Car.AmountPaid);
            txt_SoldFor = AddMoney("Sold for", _Car.SoldFor);
            txt_CurrentValue = AddMoney("Current value", _Car.CurrentValue);
            // Whole numbers, as the import reads them.
            txt_BHP = AddNumber("BHP", (decimal)_Car.BHP, 0, "");
            // Both are shown as decimals and written back with int casts in WriteFields, which
            // drop any fraction, so 110.7 would be saved as 110.
            txt_FuelTankCapacity = AddNumber("Tank capacity (litres)", (decimal)_Car.FuelTankCapacity, 0, "");
            chk_Sold = AddCheck("Sold", _Car.Sold);
            chk_SORN = AddCheck(MyGCore.LabelText.SORN, _Car.SORN);
            chk_ExcludeMonitor = AddCheck("Do not monitor", _Car.ExcludeMonitor);
            // Fuel types come from the shared cache, with a (none) entry passed for the lookup
            // list.
            cmb_FuelType = AddCombo("Fuel type", LookupItems(General.CacheData.Instance.FuelTypes, "(none)"), _Car.FuelType);
            // The taxation class list opens with (none) at ID 0, then one item per class in
            // RegionalSettings.Instance.VEDTaxClasses, in that order, each carrying its class
            // object.
            System.Collections.Generic.List<Controls.Combos.ComboItem> o_Classes = new System.Collections.Generic.List<Controls.Combos.ComboItem>();
            o_Classes.Add(new Controls.Combos.ComboItem("(none)", 0, null));
            foreach (VEDTaxationClass oClass in RegionalSettings.Instance.VEDTaxClasses)
                o_Classes.Add(new Controls.Combos.ComboItem(oClass.Description, oClass.ID, oClass));
            cmb_TaxationClass = AddCombo("Taxation class", o_Classes, _Car.TaxationClass);
            // The distance combo is added first and its selection set after, through its own
            // property.
            cbo_Distance = AddField("Distance units", new Controls.Combos.cbo_DistanceTypes());
            cbo_Distance.SelectedDistanceType = _Car.DistanceType;
            // The price guide the Value tab values the car by, and its condition there (1 to 3,
            // stored as 100 to 300).
            List<Controls.Combos.ComboItem> o_Guides = new List<Controls.Combos.ComboItem> { new Controls.Combos.ComboItem("(none)", 0, null) };
            // The loop condition also stops on a null table, giving no sources. Otherwise the
            // first column of each row is a source ID, and that source's guides are loaded and
            // added in turn, so the list follows source order with one load per source.
            System.Data.DataTable oSources = new DC.PriceGuideSource().FetchIDs();
            for (int i = 0; oSources != null && i < oSources.Rows.Count; i++)
            {
                BO.PriceGuides oGuides = new BO.PriceGuides();
                oGuides.Load(DBFunctions.GetField_Int32(oSources.Rows[i][0]));
                foreach (BO.PriceGuide oGuide in oGuides)
                    o_Guides.Add(new Controls.Combos.ComboItem(oGuide.ListName, oGuide.ID, oGuide));
            }
            cmb_PriceGuide = AddCombo("Price guide", o_Guides, _Car.PriceGuideID);
            // The stored condition is an int in hundredths: 250 / 100m is 2.5, while an int
            // divisor would have given 2.
            txt_Condition = AddNumber("Condition (1 to 3)", _Car.PriceGuideCondition / 100m, 1, "");
            // Set only after every control holds the vehicle's values, just before the dialog is
            // shown.
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Car.Make = txt_Make.Text;
            mobj_Car.Model = txt_Model.Text;
            mobj_Car.Registration = txt_Registration.Text;
            mobj_Car.Description = txt_Description.Text;
            mobj_Car.Alias = txt_Alias.Text;
            mobj_Car.VIN = txt_VIN.Text;
            mobj_Car.EngineNumber = txt_EngineNumber.Text;
            mobj_Car.BodyNumber = txt_BodyNumber.Text;
            mobj_Car.Colour = txt_Colour.Text;
            mobj_Car.Trim = txt_Trim.Text;
            mobj_Car.BodyStyle = txt_BodyStyle.Text;
            mobj_Car.TyreSize = txt_TyreSize.Text;
            mobj_Car.TyrePressure = txt_TyrePressure.Text;
            mobj_Car.Location = txt_Location.Text;
            mobj_Car.Categories = txt_Categories.Text;
            mobj_Car.PurchasedFrom = txt_PurchasedFrom.Text;
            mobj_Car.SoldTo = txt_SoldTo.Text;
            mobj_Car.DateBuilt = dt_DateBuilt.Value;
            mobj_Car.RegistrationDate = dt_RegistrationDate.Value;
            mobj_Car.DatePurchased = dt_DatePurchased.Value;
            mobj_Car.MOTDue = dt_MOTDue.Value;
            mobj_Car.TaxDue = dt_TaxDue.Value;
            mobj_Car.InsuranceDue = dt_InsuranceDue.Value;
            mobj_Car.MilageDate = dt_MilageDate.Value;
            mobj_Car.DateSold = dt_DateSold.Value;
            mobj_Car.ValueDate = dt_ValueDate.Value;
            mobj_Car.DateScrapped = dt_DateScrapped.Value;
            // Readings and counts are cast to int, dropping any fraction the number boxes return.
            mobj_Car.CurrentMilage = (int)txt_CurrentMilage.Amount;
            mobj_Car.MilageAtPurchase = (int)txt_MilageAtPurchase.Amount;
            mobj_Car.MilageAtSale = (int)txt_MilageAtSale.Amount;
            mobj_Car.EngineSize = (int)txt_EngineSize.Amount;
            mobj_Car.NumberDoors = (int)txt_NumberDoors.Amount;
            mobj_Car.NumPreviousOwners = (int)txt_NumPreviousOwners.Amount;
            mobj_Car.Emmissions = (int)txt_Emmissions.Amount;
            mobj_Car.KerbWeight = (int)txt_KerbWeight.Amount;
            mobj_Car.GrossWeight = (int)txt_GrossWeight.Amount;
            mobj_Car.AmountPaid = txt_AmountPaid.Amount;
            mobj_Car.SoldFor = txt_SoldFor.Amount;
            mobj_Car.CurrentValue = txt_CurrentValue.Amount;
            mobj_Car.BHP = (int)txt_BHP.Amount;
            mobj_Car.FuelTankCapacity = (int)txt_FuelTankCapacity.Amount;
            mobj_Car.Sold = chk_Sold.Checked;
            mobj_Car.SORN = chk_SORN.Checked;
            mobj_Car.ExcludeMonitor = chk_ExcludeMonitor.Checked;
            mobj_Car.FuelType = ComboID(cmb_FuelType);
            mobj_Car.TaxationClass = ComboID(cmb_TaxationClass);
            // Read through the combo's own property, matching how it was set.
            mobj_Car.DistanceType = cbo_Distance.SelectedDistanceType;
            mobj_Car.PriceGuideID = ComboID(cmb_PriceGuide);
            // Undoes the display scaling, so 2.5 becomes 250; the int cast truncates, so 2.555
            // would become 255.
            mobj_Car.PriceGuideCondition = (int)(txt_Condition.Amount * 100);
        }

        protected override void Saved(bool IsNew)
        {
            // The change item carries the Car type, the vehicle's ID and object, whether it was
            // new, and false for not deleted.
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Car, mobj_Car.ID, mobj_Car, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            // Same item as on save, but with true as the deletion flag.
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Car, mobj_Car.ID, mobj_Car, IsNew, true));
        }
    }
}
