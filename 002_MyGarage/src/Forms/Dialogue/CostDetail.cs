/*
 * Edits a cost that belongs to a task or a vehicle, in a dialogue whose controls are added in
 * order and read back in WriteFields. For a new cost, ShowDialog may date it at its parent task's
 * start and sets a quantity of zero or less to 1. The supplier chooser is given the vehicle the
 * cost belongs to. WriteFields stores the supplier's list name beside its ID and writes only one
 * of Amount and UnitCost, the one that the "from the total" tick names.
 */
using System;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a cost. Either the total is entered and the unit cost worked out from it, or the unit
    /// cost and the total worked out, with VAT at the rate given (the options' rate to start
    /// with) or none.
    /// </summary>
    class CostDetail : PropsForm
    {
        private TextBox txt_Item;
        private CalvoVex.DatePicker.DatePicker dt_Date;
        private Controls.Component.ContactSelection uc_Supplier;
        private TextBox txt_SupplierCode;
        private ComboBox cmb_CostType;
        private CalvoVex.NumberBox.NumberBox txt_Quantity;
        private CheckBox chk_FromAmount;
        private CalvoVex.NumberBox.NumberBox txt_Amount;
        private CalvoVex.NumberBox.NumberBox txt_UnitCost;
        private CheckBox chk_PaidVAT;
        private CalvoVex.NumberBox.NumberBox txt_VATRate;
        private CheckBox chk_Estimate;
        private TextBox txt_Notes;

        private BO.Cost mobj_Cost
        {
            get { return (BO.Cost)mobj_BO; }
            set { BO_Object = value; }
        }

        public CostDetail()
        {
            Text = "Cost";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Cost oCost = new BO.Cost();
            if (i_ID > 0) oCost.Load(i_ID);
            return ShowDialog(oCost);
        }

        internal DialogResult ShowDialog(BO.Cost _Cost)
        {
            mobj_Cost = _Cost;
            if (_Cost.IsNew)
            {
                // A new cost of a task is dated at the task's start when the options say so.
                if (_Cost.ParentTask != null && Properties.Options.Default.Costs_DefaultCostDate == (int)General.SysOp_Costs_DefaultDate.TaskStartDate)
                    _Cost.DateStamp = _Cost.ParentTask.DateStamp;
                // Only a new cost's quantity is raised: 0 or -2 become 1, while a saved cost keeps
                // its quantity even when it is 0.
                if (_Cost.Quantity <= 0) _Cost.Quantity = 1;
            }
            txt_Item = AddText("Item", _Cost.Item);
            dt_Date = AddDate("Date", _Cost.DateStamp);
            // The chooser gets a vehicle ID: the task's vehicle for a task's cost, the parent
            // itself for a vehicle's cost, and 0 for any other parent. For a task's cost this
            // reads ParentTask, so that must be set.
            uc_Supplier = AddContact("Supplier", _Cost.SupplierContactID, _Cost.ParentType == PARENT_TYPES.PARENT_TYPE_TASK ? _Cost.ParentTask.VehicleID
                : _Cost.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE ? _Cost.ParentID : 0);
            txt_SupplierCode = AddText("Supplier's code", _Cost.SupplierCode);
            // The "(none)" caption lets the type be left empty, whereas FuelDetail passes null for
            // its fuel types.
            cmb_CostType = AddCombo("Type", LookupItems(General.CacheData.Instance.CostTypes, "(none)"), _Cost.CostType);
            txt_Quantity = AddNumber("Quantity", (decimal)_Cost.Quantity, 2, "");
            chk_FromAmount = AddCheck("Work out from the total", _Cost.CalculateBaseOnAmount);
            txt_Amount = AddMoney("Total", _Cost.Amount);
            txt_UnitCost = AddMoney("Unit cost (before VAT)", _Cost.UnitCost);
            chk_PaidVAT = AddCheck(MyGCore.RegionalSettings.Instance.VATCaption + " paid", _Cost.PaidVAT);
            // The cost's own rate appears only when VAT was paid. Otherwise the options' default
            // appears, for example 20 when the default is 20, even if the cost holds some other
            // rate.
            txt_VATRate = AddNumber(MyGCore.RegionalSettings.Instance.VATCaption + " rate (%)", (decimal)(_Cost.PaidVAT ? _Cost.VATRate : Properties.Options.Default.DefaultVAT), 2, "");
            chk_Estimate = AddCheck("Estimate", _Cost.Estimate);
            txt_Notes = AddNotes("Notes", _Cost.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Cost.Item = txt_Item.Text;
            mobj_Cost.DateStamp = dt_Date.Value;
            mobj_Cost.SupplierContactID = uc_Supplier.ContactID;
            // The list name comes from the cached contacts. It stays empty when no supplier is
            // chosen (ID 0 or less) or when the contact is not in the cache.
            RO.Contact oSupplier = General.CacheData.Instance.get_ROContact(uc_Supplier.ContactID);
            mobj_Cost.Supplier = oSupplier == null || uc_Supplier.ContactID <= 0 ? "" : oSupplier.ListName;
            mobj_Cost.SupplierCode = txt_SupplierCode.Text;
            mobj_Cost.CostType = ComboID(cmb_CostType);
            mobj_Cost.Estimate = chk_Estimate.Checked;
            mobj_Cost.Notes = txt_Notes.Text;
            mobj_Cost.CalculateBaseOnAmount = chk_FromAmount.Checked;
            mobj_Cost.PaidVAT = chk_PaidVAT.Checked;
            // The rate is written only when VAT is ticked, so unticking leaves the old VATRate on
            // the object while PaidVAT turns false.
            if (chk_PaidVAT.Checked) mobj_Cost.VATRate = (float)txt_VATRate.Amount;
            mobj_Cost.Quantity = (float)txt_Quantity.Amount;
            // Only the value named by the tick is written: from the total, Amount is stored and
            // the unit cost box is ignored; otherwise UnitCost is stored and the total box is
            // ignored.
            if (chk_FromAmount.Checked) mobj_Cost.Amount = txt_Amount.Amount;
            else mobj_Cost.UnitCost = txt_UnitCost.Amount;
        }

        protected override void Saved(bool IsNew)
        {
            // Recorded as a Cost change; Deleted sends the same item with the last flag set to
            // true.
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Cost, mobj_Cost.ID, mobj_Cost, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Cost, mobj_Cost.ID, mobj_Cost, IsNew, true));
        }
    }
}
