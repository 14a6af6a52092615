/*
 * Edits an insurance policy together with the vehicles it covers. ShowDialog offers every cached
 * contact as the insurer and fills a grid with one row per vehicle, tagged with the vehicle ID. A
 * row is ticked and shows its mileage when the policy's CarPolicies already holds that vehicle.
 * WriteFields copies the fields back, then walks the grid to add, update or remove VehiclePolicy
 * entries in CarPolicies, so the links follow the ticks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits an insurance policy: the insurer, its references, its dates and premium, and the
    /// vehicles it covers.
    /// </summary>
    class InsurancePolicy : PropsForm
    {
        private ComboBox cmb_Insurer;
        private TextBox txt_PolicyNumber;
        private TextBox txt_CustomerRef;
        private TextBox txt_PolicyHolder;
        private CalvoVex.DatePicker.DatePicker dt_Start;
        private CalvoVex.DatePicker.DatePicker dt_Expires;
        private CalvoVex.NumberBox.NumberBox txt_Premium;
        private DataGridView grd_Vehicles;
        private TextBox txt_Notes;

        private BO.InsurancePolicy mobj_Policy
        {
            get { return (BO.InsurancePolicy)mobj_BO; }
            set { BO_Object = value; }
        }

        public InsurancePolicy()
        {
            Text = "Insurance Policy";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            // The ID goes straight to the policy's constructor, which decides what an ID of zero
            // or less means.
            return ShowDialog(new BO.InsurancePolicy(i_ID));
        }

        internal DialogResult ShowDialog(BO.InsurancePolicy _Policy)
        {
            mobj_Policy = _Policy;
            List<Controls.Combos.ComboItem> o_Contacts = new List<Controls.Combos.ComboItem>();
            // Every cached contact is offered as the insurer, not only those of type INSURER, and
            // each item carries the contact itself.
            foreach (RO.Contact oContact in General.CacheData.Instance.ROContacts)
                o_Contacts.Add(new Controls.Combos.ComboItem(oContact.ListName, oContact.ID, oContact));
            cmb_Insurer = AddCombo("Insurer", o_Contacts, _Policy.InsurerID);
            txt_PolicyNumber = AddText("Policy number", _Policy.PolicyNumber);
            txt_CustomerRef = AddText("Customer reference", _Policy.CustomerRef);
            txt_PolicyHolder = AddText("Policy holder", _Policy.PolicyHolder);
            dt_Start = AddDate("Starts", _Policy.StartDate);
            dt_Expires = AddDate("Expires", _Policy.Expires);
            txt_Premium = AddMoney("Premium", _Policy.Premium);
            // Each vehicle, ticked when covered, with the mileage the policy allows it.
            grd_Vehicles = AddField("Vehicles", new DataGridView { Height = 110, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill });
            grd_Vehicles.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Covered", FillWeight = 40 });
            grd_Vehicles.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Vehicle", ReadOnly = true });
            // The int type makes edits parse as whole numbers. WriteFields reads the columns by
            // index: the tick is 0, the name 1 and the limit 2.
            grd_Vehicles.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Mileage limit", ValueType = typeof(int), FillWeight = 50 });
            foreach (Controls.Combos.ComboItem oCar in VehicleItems())
            {
                // Looks up the vehicle's existing link; a vehicle not on the policy gets an
                // unticked row with a limit of 0.
                BO.VehiclePolicy oCovered = _Policy.CarPolicies.Find(_V => _V.CarID == oCar.ID);
                // Rows.Add returns the new row's index, and the row's Tag keeps the vehicle ID for
                // WriteFields.
                grd_Vehicles.Rows[grd_Vehicles.Rows.Add(oCovered != null, oCar.ToString(), oCovered == null ? 0 : oCovered.Mileage)].Tag = oCar.ID;
            }
            txt_Notes = AddNotes("Notes", _Policy.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Policy.InsurerID = ComboID(cmb_Insurer);
            mobj_Policy.PolicyNumber = txt_PolicyNumber.Text;
            mobj_Policy.CustomerRef = txt_CustomerRef.Text;
            mobj_Policy.PolicyHolder = txt_PolicyHolder.Text;
            mobj_Policy.StartDate = dt_Start.Value;
            mobj_Policy.Expires = dt_Expires.Value;
            mobj_Policy.Premium = txt_Premium.Amount;
            mobj_Policy.Notes = txt_Notes.Text;
            // Vehicles ticked are added with their mileage limit; those no longer ticked are taken
            // off the policy.
            grd_Vehicles.EndEdit();
            foreach (DataGridViewRow oRow in grd_Vehicles.Rows)
            {
                // Every row comes from VehicleItems with an int Tag, and users cannot add rows, so
                // the cast holds.
                int i_CarID = (int)oRow.Tag;
                BO.VehiclePolicy oCar = mobj_Policy.CarPolicies.Find(_V => _V.CarID == i_CarID);
                // A tick cell holding null reads as false.
                if (Convert.ToBoolean(oRow.Cells[0].Value))
                {
                    if (oCar == null) oCar = mobj_Policy.CarPolicies.NewCarPolicy(i_CarID);
                    // An empty limit cell gives 0.
                    oCar.Mileage = Convert.ToInt32(oRow.Cells[2].Value ?? 0);
                }
                else if (oCar != null)
                {
                    // A link that was never saved is only dropped from the list; a saved link is
                    // deleted as well.
                    if (!oCar.IsNew) oCar.Delete();
                    mobj_Policy.CarPolicies.Remove(oCar);
                }
            }
        }

        protected override void Saved(bool IsNew)
        {
            // Reported as a single InsurancePolicy change; the vehicle links travel inside the
            // policy object and are not items of their own.
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.InsurancePolicy, mobj_Policy.ID, mobj_Policy, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.InsurancePolicy, mobj_Policy.ID, mobj_Policy, IsNew, true));
        }
    }
}
