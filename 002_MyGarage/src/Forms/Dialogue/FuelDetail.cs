/*
 * Edits a fuel purchase, showing its quantity and price in the default units from the options
 * while the object keeps litres and a price per litre. ShowDialog converts into those units with
 * LitresPerUnit, and WriteFields converts back with the factor read again from the units box at
 * save time. A purchase with no fuel type takes its vehicle's type and keeps following the vehicle
 * box while the dialogue is open.
 */
using System;
using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGCore;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits one fuel purchase. The quantity is entered in the chosen units (the options' fuel
    /// units to start with) and kept in litres; the price is per unit entered.
    /// </summary>
    class FuelDetail : PropsForm
    {
        private ComboBox cmb_Vehicle;
        private CalvoVex.DatePicker.DatePicker dt_Date;
        private CalvoVex.NumberBox.NumberBox txt_Quantity;
        private Controls.Combos.cbo_FuelUnits cbo_Units;
        private CalvoVex.NumberBox.NumberBox txt_Price;
        private CalvoVex.NumberBox.NumberBox txt_Odometer;
        private ComboBox cmb_FuelType;
        private CheckBox chk_Full;
        private TextBox txt_Station;
        private TextBox txt_Notes;

        private BO.Fuel mobj_Fuel
        {
            get { return (BO.Fuel)mobj_BO; }
            set { BO_Object = value; }
        }

        public FuelDetail()
        {
            Text = "Fuel Purchase";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Fuel oFuel = new BO.Fuel();
            if (i_ID > 0) oFuel.Load(i_ID);
            return ShowDialog(oFuel);
        }

        internal DialogResult ShowDialog(BO.Fuel _Fuel)
        {
            mobj_Fuel = _Fuel;
            cmb_Vehicle = AddCombo("Vehicle", VehicleItems(), _Fuel.CarID);
            dt_Date = AddDate("Date", _Fuel.DateStamp);
            cbo_Units = AddField("Units", new Controls.Combos.cbo_FuelUnits());
            // The units come from the options and not from the purchase, so every purchase opens
            // in the default units.
            cbo_Units.SelectedFuelUnits = (Enums.QUANTITY_TYPES)Properties.Options.Default.FuelDefaultUnits;
            // For example, with a factor of 4.5 litres per unit, 45 litres appear as 10 and 1.20 a
            // litre appears as 5.400 a unit.
            float f_Factor = LitresPerUnit();
            // The quantity is rounded to 2 places, so an unchanged save may alter the litres:
            // 45.47 / 4.5 = 10.104, shown as 10.10 and saved as 45.45.
            txt_Quantity = AddNumber("Quantity", (decimal)Math.Round(_Fuel.Litres / f_Factor, 2), 2, "");
            // The price is multiplied by the factor because a unit holds that many litres, and it
            // is rounded to 3 places to match the box.
            txt_Price = AddNumber("Price per unit", Math.Round(_Fuel.Price * (decimal)f_Factor, 3), 3, General.Common.CurrencySymbol);
            txt_Odometer = AddNumber(LabelText.Odometer, _Fuel.Milage, 0, "");
            // The fuel table shows every purchase's type, so one must be chosen.
            cmb_FuelType = AddCombo("Fuel type", LookupItems(General.CacheData.Instance.FuelTypes, null), _Fuel.FuelTypeID);
            // A new purchase starts with its vehicle's own fuel type.
            if (_Fuel.FuelTypeID <= 0)
            {
                // The handler stays attached for the whole dialogue, so each later change of
                // vehicle replaces the chosen fuel type with that vehicle's type.
                cmb_Vehicle.SelectedIndexChanged += delegate { SelectCarFuelType(); };
                // Called once straight away, so the first vehicle's type is shown before any
                // change.
                SelectCarFuelType();
            }
            chk_Full = AddCheck("Filled the tank", _Fuel.IsFull);
            txt_Station = AddText("Filling station", _Fuel.FillingStation);
            txt_Notes = AddNotes("Notes", _Fuel.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        private void SelectCarFuelType()
        {
            // Loads the vehicle on every call; if its FuelType matches no item, the current
            // selection is left as it was.
            BO.Vehicle oCar = new BO.Vehicle();
            oCar.Load(ComboID(cmb_Vehicle));
            foreach (Controls.Combos.ComboItem oItem in cmb_FuelType.Items)
                if (oItem.ID == oCar.FuelType) cmb_FuelType.SelectedItem = oItem;
        }

        /// <summary>
        /// Litres in one of the chosen units.
        /// </summary>
        private float LitresPerUnit()
        {
            // Any unit other than the two gallon kinds counts as litres, with a factor of 1.
            return (cbo_Units.SelectedFuelUnits == Enums.QUANTITY_TYPES.IMPGALLONS ? Conversions.ImpGallonsToLitres(1)
                : cbo_Units.SelectedFuelUnits == Enums.QUANTITY_TYPES.USGALLONS ? Conversions.USGallonsToLitres(1) : 1f);
        }

        protected override void WriteFields()
        {
            float f_Factor = LitresPerUnit();
            mobj_Fuel.CarID = ComboID(cmb_Vehicle);
            mobj_Fuel.DateStamp = dt_Date.Value;
            // Quantity times the factor gives litres, and the price divided by the factor gives
            // the price per litre: 10 units at 4.5 store 45 litres, and 5.40 a unit stores 1.20.
            mobj_Fuel.Litres = (float)txt_Quantity.Amount * f_Factor;
            mobj_Fuel.Price = txt_Price.Amount / (decimal)f_Factor;
            // The cast cuts the odometer reading to a whole number.
            mobj_Fuel.Milage = (int)txt_Odometer.Amount;
            mobj_Fuel.FuelTypeID = ComboID(cmb_FuelType);
            mobj_Fuel.IsFull = chk_Full.Checked;
            mobj_Fuel.FillingStation = txt_Station.Text;
            mobj_Fuel.Notes = txt_Notes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Fuel, mobj_Fuel.ID, mobj_Fuel, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Fuel, mobj_Fuel.ID, mobj_Fuel, IsNew, true));
        }
    }
}
