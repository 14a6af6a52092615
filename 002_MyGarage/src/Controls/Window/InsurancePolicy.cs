/*
 * Shows one insurance policy in a window: insurer logo and name, reference numbers, dates,
 * premium, status, notes, and one VehiclePolicyDisplay row for each car policy. Assigning Policy
 * runs UpdateDisplay, which fills the labels, rebuilds the car table, then sets the progress bar
 * and title colours from the policy status. The Properties button passes the policy ID to
 * Common.DoObjectProperties and hands the result to DataHasChanged. UpdateFromDataChanged reloads
 * and redraws when a change notice names this policy's ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MyGarage.Controls.Component;
using MyGarage.BO;
using MyGarage.General;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Summary description for InsurancePolicy.
	/// </summary>
	internal class InsurancePolicy : BaseWindow
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.PictureBox pic_InsurerLogo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbl_InsurerName;
		private MyGarage.Controls.Component.ControlTable uc_CarPolicies;
		private System.Windows.Forms.Label lbl_Policy;
		private System.Windows.Forms.Label lbl_Status;
		private System.Windows.Forms.Label lbl_StartDate;
		private System.Windows.Forms.Label lbl_Expires;
		private System.Windows.Forms.Label lbl_Premium;
		private MyGarage.Controls.Component.TitleButton cmd_Properties;
		private System.Windows.Forms.TextBox txt_Notes;
		private System.Windows.Forms.Label lbl_PremiumperCar;
		private System.Windows.Forms.Label lbl_CustomerRef;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel pnl_Base;
		private System.Windows.Forms.Panel pnl_Details;
		private CalvoVex.ProgressBar uc_Prog_Ins;
		private System.Windows.Forms.Label lbl_PolicyHolder;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// Starts as an instance built from 0, so the getter and the Properties button have an
		/// object before a caller assigns one.
		/// </summary>
		private BO.InsurancePolicy mobj_Policy = new BO.InsurancePolicy(0);

		public InsurancePolicy()
		{
			InitializeComponent();
		}

		public BO.InsurancePolicy Policy
		{
			get
			{
				return mobj_Policy;
			}
			set
			{
				mobj_Policy = value;
				// Assigning is the only path that redraws for a new policy, so callers need no
				// separate refresh call.
				UpdateDisplay();
			}
		}

		private void InsurancePolicy_Load(object sender, System.EventArgs e)
		{
		}

		private void cmd_Properties_Click(object sender, System.EventArgs e)
		{
			// The value returned by the properties call goes straight to the base window's
			// DataHasChanged.
			DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY , mobj_Policy.ID) );
		}

		private void UpdateDisplay()
		{
			// Clearing first matters because this runs again on every data-change reload, and each
			// call appends car rows.
			uc_CarPolicies.Clear();

			pic_InsurerLogo.Image = mobj_Policy.Insurer.Picture;
			lbl_Expires.Text = mobj_Policy.Expires.ToString("dd-MMM-yyyy");
			lbl_InsurerName.Text =mobj_Policy.Insurer.BusinessName;
			lbl_CustomerRef.Text = mobj_Policy.CustomerRef;
			lbl_Policy.Text = mobj_Policy.PolicyNumber;
			// The premium gets two decimals after the currency symbol, so 250 shows as the symbol
			// followed by "250.00".
			lbl_Premium.Text =  Common.CurrencySymbol + mobj_Policy.Premium.ToString("0.00");
			lbl_StartDate.Text = mobj_Policy.StartDate.ToString("dd-MMM-yyyy");
			lbl_Status.Text = mobj_Policy.StatusText;
			txt_Notes.Text = mobj_Policy.Notes;
			lbl_PolicyHolder.Text = mobj_Policy.PolicyHolder;

			// The per-car line is hidden for single-car policies, so text left from an earlier
			// multi-car policy never stays on screen.
			if (mobj_Policy.MultiCar==true)
			{
				this.lbl_PremiumperCar.Visible = true;
				this.lbl_PremiumperCar.Text = "( " + Common.CurrencySymbol + mobj_Policy.PremiumPerCar.ToString("0.00") + " per car )";
			}
			else
			{


				this.lbl_PremiumperCar.Visible = false;
			}

			VehiclePolicyDisplay oVPD;
			// Car rows are added in the order CarPolicies yields them.
			foreach (VehiclePolicy oVS in mobj_Policy.CarPolicies)
			{
				oVPD = new VehiclePolicyDisplay();
				oVPD.Policy = oVS;
				uc_CarPolicies.AddControl(oVPD);
			}
			// Progress bar and title colours are set last, and both depend on Status.
			UpdateProgressBar();

			UpdateTitleBar(mobj_Policy.Status);
		}

		private void UpdateTitleBar(MyGCore.Enums.INSURANCE_STATUS i_Status)
		{
			// Current gives green, expired red, and any other status gray; TitleColour2 ends as
			// White in every branch.
			switch(i_Status)
			{
				case MyGCore.Enums.INSURANCE_STATUS.INSURANCE_STATUS_CURRENT:
					this.TitleColour1 = Color.Green;
					this.TitleColour2 = Color.White;
					break;

				case MyGCore.Enums.INSURANCE_STATUS.INSURANCE_STATUS_EXPIRED:
					this.TitleColour1 = Color.Red;
					this.TitleColour2 = Color.LightPink;
					this.TitleColour2 = Color.White;
					break;
				default:
							this.TitleColour1 = Color.Gray;
					this.TitleColour2 = Color.LightGray;
					this.TitleColour2 = Color.White;
					break;

			}
			// Drops the base window's back buffer and invalidates, so the title is repainted in
			// the new colours.
			DestroyBackBuffer();
			this.Invalidate();
		}

		private void UpdateProgressBar()
		{
			// Only current policies show the bar: MaxValue is whole days in the policy term and
			// Value is whole days left, so a 365-day term with 100 days left sets 365 and 100.
			if (this.mobj_Policy.Status == MyGCore.Enums.INSURANCE_STATUS.INSURANCE_STATUS_CURRENT)
			{
				this.uc_Prog_Ins.Visible = true;
				TimeSpan FullLength = this.mobj_Policy.Expires - this.mobj_Policy.StartDate;
				TimeSpan TimeLeft = this.mobj_Policy.Expires - DateTime.Now;

				this.uc_Prog_Ins.MaxValue = FullLength.Days;
				this.uc_Prog_Ins.Value = TimeLeft.Days;

				this.o_Tool.SetToolTip(this.uc_Prog_Ins , TimeLeft.Days.ToString() + " Days left to run on this policy");
			}
			else
			{
				this.uc_Prog_Ins.Visible = false;
			}
		}

		/// <summary>
		/// Scans the change items until it finds the first InsurancePolicy item whose ChangeID
		/// matches, reloads the same object by its own ID, redraws, and stops, so a batch with
		/// several matches reloads only once; other change types are ignored.
		/// </summary>
		public override void UpdateFromDataChanged(MyGarage.DataChanged.DCItems DCItems)
		{
			bool done = false;
			foreach(DCItem D in DCItems)
			{
				switch(D.ChangeType)
				{
					case DataChangeTypes.InsurancePolicy:
						if (mobj_Policy.ID==D.ChangeID)
						{
							mobj_Policy.Load( mobj_Policy.ID );
							UpdateDisplay();
							Refresh();
							done = true;
						}
						break;
					default:
						// Do nothing
						break;
				}

				if (done==true)
				{
					break;
				}
			}
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base dispose runs
			// in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsurancePolicy));
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_InsurerName = new System.Windows.Forms.Label();
			this.pic_InsurerLogo = new System.Windows.Forms.PictureBox();
			this.uc_CarPolicies = new MyGarage.Controls.Component.ControlTable();
			this.lbl_Policy = new System.Windows.Forms.Label();
			this.lbl_Status = new System.Windows.Forms.Label();
			this.lbl_StartDate = new System.Windows.Forms.Label();
			this.lbl_Expires = new System.Windows.Forms.Label();
			this.lbl_Premium = new System.Windows.Forms.Label();
			this.cmd_Properties = new MyGarage.Controls.Component.TitleButton();
			this.txt_Notes = new System.Windows.Forms.TextBox();
			this.lbl_PremiumperCar = new System.Windows.Forms.Label();
			this.lbl_CustomerRef = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pnl_Base = new System.Windows.Forms.Panel();
			this.pnl_Details = new System.Windows.Forms.Panel();
			this.uc_Prog_Ins = new CalvoVex.ProgressBar();
			this.lbl_PolicyHolder = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pic_InsurerLogo)).BeginInit();
			this.pnl_Base.SuspendLayout();
			this.pnl_Details.SuspendLayout();
			this.SuspendLayout();
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.White;
			this.label8.Location = new System.Drawing.Point(10, 64);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(75, 13);
			this.label8.TabIndex = 121;
			this.label8.Text = "Policy Number";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(44, 161);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 13);
			this.label5.TabIndex = 118;
			this.label5.Text = "Status";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(38, 133);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(47, 13);
			this.label10.TabIndex = 123;
			this.label10.Text = "Premium";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(26, 86);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(55, 13);
			this.label6.TabIndex = 119;
			this.label6.Text = "Start Date";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.White;
			this.label7.Location = new System.Drawing.Point(44, 109);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 13);
			this.label7.TabIndex = 120;
			this.label7.Text = "Expires";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(42, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 83;
			this.label1.Text = "Insurer";
			// 
			// lbl_InsurerName
			// 
			this.lbl_InsurerName.AutoSize = true;
			this.lbl_InsurerName.BackColor = System.Drawing.Color.White;
			this.lbl_InsurerName.ForeColor = System.Drawing.Color.Teal;
			this.lbl_InsurerName.Location = new System.Drawing.Point(87, 5);
			this.lbl_InsurerName.Name = "lbl_InsurerName";
			this.lbl_InsurerName.Size = new System.Drawing.Size(55, 13);
			this.lbl_InsurerName.TabIndex = 86;
			this.lbl_InsurerName.Text = "lbl_Insurer";
			// 
			// pic_InsurerLogo
			// 
			this.pic_InsurerLogo.BackColor = System.Drawing.Color.White;
			this.pic_InsurerLogo.Location = new System.Drawing.Point(0, 0);
			this.pic_InsurerLogo.Name = "pic_InsurerLogo";
			this.pic_InsurerLogo.Size = new System.Drawing.Size(198, 51);
			this.pic_InsurerLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pic_InsurerLogo.TabIndex = 89;
			this.pic_InsurerLogo.TabStop = false;
			// 
			// uc_CarPolicies
			// 
			this.uc_CarPolicies.AllowSelection = false;
			this.uc_CarPolicies.AutoScroll = true;
			this.uc_CarPolicies.BackColor = System.Drawing.Color.White;
			this.uc_CarPolicies.Dock = System.Windows.Forms.DockStyle.Right;
			this.uc_CarPolicies.Location = new System.Drawing.Point(207, 0);
			this.uc_CarPolicies.MinimumSize = new System.Drawing.Size(392, 254);
			this.uc_CarPolicies.Name = "uc_CarPolicies";
			this.uc_CarPolicies.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.uc_CarPolicies.SelectedIndex = -1;
			this.uc_CarPolicies.Size = new System.Drawing.Size(392, 279);
			this.uc_CarPolicies.TabIndex = 128;
			// 
			// lbl_Policy
			// 
			this.lbl_Policy.AutoSize = true;
			this.lbl_Policy.BackColor = System.Drawing.Color.White;
			this.lbl_Policy.ForeColor = System.Drawing.Color.Teal;
			this.lbl_Policy.Location = new System.Drawing.Point(86, 64);
			this.lbl_Policy.Name = "lbl_Policy";
			this.lbl_Policy.Size = new System.Drawing.Size(55, 13);
			this.lbl_Policy.TabIndex = 130;
			this.lbl_Policy.Text = "lbl_Insurer";
			// 
			// lbl_Status
			// 
			this.lbl_Status.AutoSize = true;
			this.lbl_Status.BackColor = System.Drawing.Color.White;
			this.lbl_Status.ForeColor = System.Drawing.Color.Teal;
			this.lbl_Status.Location = new System.Drawing.Point(86, 161);
			this.lbl_Status.Name = "lbl_Status";
			this.lbl_Status.Size = new System.Drawing.Size(55, 13);
			this.lbl_Status.TabIndex = 131;
			this.lbl_Status.Text = "lbl_Insurer";
			// 
			// lbl_StartDate
			// 
			this.lbl_StartDate.AutoSize = true;
			this.lbl_StartDate.BackColor = System.Drawing.Color.White;
			this.lbl_StartDate.ForeColor = System.Drawing.Color.Teal;
			this.lbl_StartDate.Location = new System.Drawing.Point(87, 86);
			this.lbl_StartDate.Name = "lbl_StartDate";
			this.lbl_StartDate.Size = new System.Drawing.Size(55, 13);
			this.lbl_StartDate.TabIndex = 132;
			this.lbl_StartDate.Text = "lbl_Insurer";
			// 
			// lbl_Expires
			// 
			this.lbl_Expires.AutoSize = true;
			this.lbl_Expires.BackColor = System.Drawing.Color.White;
			this.lbl_Expires.ForeColor = System.Drawing.Color.Teal;
			this.lbl_Expires.Location = new System.Drawing.Point(86, 109);
			this.lbl_Expires.Name = "lbl_Expires";
			this.lbl_Expires.Size = new System.Drawing.Size(55, 13);
			this.lbl_Expires.TabIndex = 133;
			this.lbl_Expires.Text = "lbl_Insurer";
			// 
			// lbl_Premium
			// 
			this.lbl_Premium.AutoSize = true;
			this.lbl_Premium.BackColor = System.Drawing.Color.White;
			this.lbl_Premium.ForeColor = System.Drawing.Color.Teal;
			this.lbl_Premium.Location = new System.Drawing.Point(86, 133);
			this.lbl_Premium.Name = "lbl_Premium";
			this.lbl_Premium.Size = new System.Drawing.Size(46, 13);
			this.lbl_Premium.TabIndex = 134;
			this.lbl_Premium.Text = "£000.00";
			// 
			// cmd_Properties
			// 
			this.cmd_Properties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmd_Properties.IconIndex = 3;
			this.cmd_Properties.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
			this.cmd_Properties.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Properties.Image")));
			this.cmd_Properties.Location = new System.Drawing.Point(573, 3);
			this.cmd_Properties.Margin = new System.Windows.Forms.Padding(0);
			this.cmd_Properties.MaximumSize = new System.Drawing.Size(23, 23);
			this.cmd_Properties.MinimumSize = new System.Drawing.Size(23, 23);
			this.cmd_Properties.Name = "cmd_Properties";
			this.cmd_Properties.Size = new System.Drawing.Size(23, 23);
			this.cmd_Properties.TabIndex = 136;
			this.cmd_Properties.ToolTipText = "Move Down";
			this.cmd_Properties.UseVisualStyleBackColor = true;
			this.cmd_Properties.Click += new System.EventHandler(this.cmd_Properties_Click);
			// 
			// txt_Notes
			// 
			this.txt_Notes.BackColor = System.Drawing.Color.White;
			this.txt_Notes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txt_Notes.Location = new System.Drawing.Point(0, 279);
			this.txt_Notes.Multiline = true;
			this.txt_Notes.Name = "txt_Notes";
			this.txt_Notes.ReadOnly = true;
			this.txt_Notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt_Notes.Size = new System.Drawing.Size(599, 83);
			this.txt_Notes.TabIndex = 137;
			// 
			// lbl_PremiumperCar
			// 
			this.lbl_PremiumperCar.AutoSize = true;
			this.lbl_PremiumperCar.ForeColor = System.Drawing.Color.Teal;
			this.lbl_PremiumperCar.Location = new System.Drawing.Point(87, 146);
			this.lbl_PremiumperCar.Name = "lbl_PremiumperCar";
			this.lbl_PremiumperCar.Size = new System.Drawing.Size(83, 13);
			this.lbl_PremiumperCar.TabIndex = 138;
			this.lbl_PremiumperCar.Text = "Premium per car";
			// 
			// lbl_CustomerRef
			// 
			this.lbl_CustomerRef.AutoSize = true;
			this.lbl_CustomerRef.BackColor = System.Drawing.Color.White;
			this.lbl_CustomerRef.ForeColor = System.Drawing.Color.Teal;
			this.lbl_CustomerRef.Location = new System.Drawing.Point(87, 25);
			this.lbl_CustomerRef.Name = "lbl_CustomerRef";
			this.lbl_CustomerRef.Size = new System.Drawing.Size(55, 13);
			this.lbl_CustomerRef.TabIndex = 140;
			this.lbl_CustomerRef.Text = "lbl_Insurer";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(11, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 13);
			this.label3.TabIndex = 139;
			this.label3.Text = "Customer Ref";
			// 
			// pnl_Base
			// 
			this.pnl_Base.AutoScroll = true;
			this.pnl_Base.BackColor = System.Drawing.Color.Transparent;
			this.pnl_Base.Controls.Add(this.uc_CarPolicies);
			this.pnl_Base.Controls.Add(this.pnl_Details);
			this.pnl_Base.Controls.Add(this.pic_InsurerLogo);
			this.pnl_Base.Controls.Add(this.txt_Notes);
			this.pnl_Base.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Base.Location = new System.Drawing.Point(4, 32);
			this.pnl_Base.Name = "pnl_Base";
			this.pnl_Base.Size = new System.Drawing.Size(599, 362);
			this.pnl_Base.TabIndex = 141;
			// 
			// pnl_Details
			// 
			this.pnl_Details.BackColor = System.Drawing.Color.Transparent;
			this.pnl_Details.Controls.Add(this.lbl_PolicyHolder);
			this.pnl_Details.Controls.Add(this.label4);
			this.pnl_Details.Controls.Add(this.uc_Prog_Ins);
			this.pnl_Details.Controls.Add(this.lbl_Policy);
			this.pnl_Details.Controls.Add(this.label8);
			this.pnl_Details.Controls.Add(this.lbl_CustomerRef);
			this.pnl_Details.Controls.Add(this.label6);
			this.pnl_Details.Controls.Add(this.label3);
			this.pnl_Details.Controls.Add(this.label7);
			this.pnl_Details.Controls.Add(this.lbl_PremiumperCar);
			this.pnl_Details.Controls.Add(this.label5);
			this.pnl_Details.Controls.Add(this.label10);
			this.pnl_Details.Controls.Add(this.lbl_Premium);
			this.pnl_Details.Controls.Add(this.label1);
			this.pnl_Details.Controls.Add(this.lbl_Expires);
			this.pnl_Details.Controls.Add(this.lbl_InsurerName);
			this.pnl_Details.Controls.Add(this.lbl_StartDate);
			this.pnl_Details.Controls.Add(this.lbl_Status);
			this.pnl_Details.Location = new System.Drawing.Point(3, 57);
			this.pnl_Details.Name = "pnl_Details";
			this.pnl_Details.Size = new System.Drawing.Size(198, 216);
			this.pnl_Details.TabIndex = 142;
			// 
			// uc_Prog_Ins
			// 
			this.uc_Prog_Ins.Colour = System.Drawing.Color.Green;
			this.uc_Prog_Ins.Colour2 = System.Drawing.Color.LightGreen;
			this.uc_Prog_Ins.Location = new System.Drawing.Point(13, 177);
			this.uc_Prog_Ins.MaxValue = 100;
			this.uc_Prog_Ins.Name = "uc_Prog_Ins";
			this.uc_Prog_Ins.Size = new System.Drawing.Size(168, 23);
			this.uc_Prog_Ins.TabIndex = 155;
			this.uc_Prog_Ins.Value = 0;
			this.uc_Prog_Ins.Visible = false;
			// 
			// lbl_PolicyHolder
			// 
			this.lbl_PolicyHolder.AutoSize = true;
			this.lbl_PolicyHolder.BackColor = System.Drawing.Color.White;
			this.lbl_PolicyHolder.ForeColor = System.Drawing.Color.Teal;
			this.lbl_PolicyHolder.Location = new System.Drawing.Point(86, 45);
			this.lbl_PolicyHolder.Name = "lbl_PolicyHolder";
			this.lbl_PolicyHolder.Size = new System.Drawing.Size(68, 13);
			this.lbl_PolicyHolder.TabIndex = 157;
			this.lbl_PolicyHolder.Text = "policy Holder";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(10, 45);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(69, 13);
			this.label4.TabIndex = 156;
			this.label4.Text = "Policy Holder";
			// 
			// InsurancePolicy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Caption = "Insurance Policy";
			this.Controls.Add(this.pnl_Base);
			this.Controls.Add(this.cmd_Properties);
			this.MinimumSize = new System.Drawing.Size(600, 0);
			this.Name = "InsurancePolicy";
			this.Size = new System.Drawing.Size(607, 398);
			this.Load += new System.EventHandler(this.InsurancePolicy_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_InsurerLogo)).EndInit();
			this.pnl_Base.ResumeLayout(false);
			this.pnl_Base.PerformLayout();
			this.pnl_Details.ResumeLayout(false);
			this.pnl_Details.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}


}
