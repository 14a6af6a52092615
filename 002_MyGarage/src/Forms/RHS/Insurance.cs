/*
 * Builds its layout in code as a horizontal split, with the policy table above and the policy
 * cards below. Choosing a policy in the table filters the cards to that policy's insurer, and a
 * change of the section filter reloads the policies and rebinds the table. Edits from either child
 * go up to the main form, and changes from elsewhere are passed down to both.
 */
using System;
using System.Windows.Forms;
using MyGarage.Controls.Window;

namespace MyGarage.Forms.RHS
{
	/// <summary>
	/// The Insurance section's panel: the policies the section's filter lets through, and the
	/// chosen policy's card with its vehicles.
	/// </summary>
	public class Insurance : RHSPanel
	{
		private SplitContainer spl_Main;
		private InsurancePolicyTable uc_PolicyTable;
		private InsurancePolicyControls uc_PolicyCards;
		private BO.InsurancePolicies mobj_Policies = new BO.InsurancePolicies();

		public Insurance(FormSet _Parent)
		{
			FormSet = _Parent;
			// A SplitterDistance of 200 gives the table the top 200 pixels at first.
			spl_Main = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 200 };
			uc_PolicyTable = new InsurancePolicyTable { Dock = DockStyle.Fill, Caption = "Insurance Policies" };
			uc_PolicyCards = new InsurancePolicyControls { Dock = DockStyle.Fill, Caption = "Policy" };
			spl_Main.Panel1.Controls.Add(uc_PolicyTable);
			spl_Main.Panel2.Controls.Add(uc_PolicyCards);
			Controls.Add(spl_Main);
			uc_PolicyTable.PolicySelected += new PolicySelectedEventHandler(uc_PolicyTable_PolicySelected);
			uc_PolicyTable.OnDataChanged += new OnDataChanged_EventHandler(Control_OnDataChanged);
			uc_PolicyCards.OnDataChanged += new OnDataChanged_EventHandler(Control_OnDataChanged);
			// The handler ignores its arguments, reloads the whole list and rebinds, so the table
			// gets the policies read under the new filter.
			mobj_Policies.Filter.On_FilterChanged += delegate { mobj_Policies.Load(); uc_PolicyTable.Policies = mobj_Policies; };
			Name = "Insurance";
			Text = "Insurance";
			Caption = "Insurance";
			Load += new EventHandler(Insurance_Load);
		}

		internal BO.InsurancePolicies InsurancePolicies
		{
			get { return mobj_Policies; }
		}

		private void Insurance_Load(object sender, EventArgs e)
		{
			// The saved filter is applied before the first Load, so the first list already follows
			// it.
			mobj_Policies.Filter.Load(Properties.Settings.Default.Filter_Insurance);
			mobj_Policies.Load();
			uc_PolicyTable.Policies = mobj_Policies;
			Loaded = true;
		}

		private void uc_PolicyTable_PolicySelected(object source, int PolicyID)
		{
			// The cards show the chosen policy's insurer's policies, where "Current Policies" applies.
			BO.InsurancePolicy oPolicy = mobj_Policies.Find(_P => _P.ID == PolicyID);
			// Find gives null when the ID is not in the loaded list, and the cards then keep their
			// current filter.
			if (oPolicy != null)
				uc_PolicyCards.SetFilter(INSURANCE_POLICY_FILTER.INSURER, oPolicy.InsurerID);
		}

		private void Control_OnDataChanged(object source, MyGarage.DataChanged.DCItems DCItems)
		{
			FormSet.MainForm.DataChanged(DCItems);
		}

		public override void DataChanged(MyGarage.DataChanged.DCItems DCItems)
		{
			uc_PolicyTable.UpdateFromDataChanged(DCItems);
			uc_PolicyCards.UpdateFromDataChanged(DCItems);
		}
	}
}
