/*
 * Shows a list of report links, and each link opens one report through ShowReport with its
 * REPORT_DEFINITION. The history and detail reports first ask the user to pick a car and open only
 * when a positive ID comes back. The constructor replaces the tax link's designer text with the
 * configured tax term and adds a tooltip to five of the six links.
 */
using System.Windows;
using System.Windows.Forms;

namespace MyGarage.Forms.NaviPanel
{
	public class Navi_Reports : NAVIForm
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	
        private void InitializeComponent()
        {
            this.lbl_CarsList = new System.Windows.Forms.LinkLabel();
            this.lbl_CarHistory = new System.Windows.Forms.LinkLabel();
            this.lbl_Fuel = new System.Windows.Forms.LinkLabel();
            this.lbl_CarDetail = new System.Windows.Forms.LinkLabel();
            this.lbl_Expenditure = new System.Windows.Forms.LinkLabel();
            this.lbl_TaxPurchases = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lbl_CarsList
            // 
            this.lbl_CarsList.AutoSize = true;
            this.lbl_CarsList.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CarsList.Location = new System.Drawing.Point(13, 37);
            this.lbl_CarsList.Name = "lbl_CarsList";
            this.lbl_CarsList.Size = new System.Drawing.Size(61, 13);
            this.lbl_CarsList.TabIndex = 0;
            this.lbl_CarsList.TabStop = true;
            this.lbl_CarsList.Text = "Vehicle List";
            this.lbl_CarsList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_CarsList_LinkClicked);
            // 
            // lbl_CarHistory
            // 
            this.lbl_CarHistory.AutoSize = true;
            this.lbl_CarHistory.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CarHistory.Location = new System.Drawing.Point(13, 87);
            this.lbl_CarHistory.Name = "lbl_CarHistory";
            this.lbl_CarHistory.Size = new System.Drawing.Size(77, 13);
            this.lbl_CarHistory.TabIndex = 1;
            this.lbl_CarHistory.TabStop = true;
            this.lbl_CarHistory.Text = "Vehicle History";
            this.lbl_CarHistory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_CarHistory_LinkClicked);
            // 
            // lbl_Fuel
            // 
            this.lbl_Fuel.AutoSize = true;
            this.lbl_Fuel.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Fuel.Location = new System.Drawing.Point(13, 112);
            this.lbl_Fuel.Name = "lbl_Fuel";
            this.lbl_Fuel.Size = new System.Drawing.Size(80, 13);
            this.lbl_Fuel.TabIndex = 2;
            this.lbl_Fuel.TabStop = true;
            this.lbl_Fuel.Text = "Fuel Purchases";
            this.lbl_Fuel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_Fuel_LinkClicked);
            // 
            // lbl_CarDetail
            // 
            this.lbl_CarDetail.AutoSize = true;
            this.lbl_CarDetail.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_CarDetail.Location = new System.Drawing.Point(13, 62);
            this.lbl_CarDetail.Name = "lbl_CarDetail";
            this.lbl_CarDetail.Size = new System.Drawing.Size(72, 13);
            this.lbl_CarDetail.TabIndex = 3;
            this.lbl_CarDetail.TabStop = true;
            this.lbl_CarDetail.Text = "Vehicle Detail";
            this.lbl_CarDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_CarDetail_LinkClicked);
            // 
            // lbl_Expenditure
            // 
            this.lbl_Expenditure.AutoSize = true;
            this.lbl_Expenditure.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Expenditure.Location = new System.Drawing.Point(13, 162);
            this.lbl_Expenditure.Name = "lbl_Expenditure";
            this.lbl_Expenditure.Size = new System.Drawing.Size(139, 13);
            this.lbl_Expenditure.TabIndex = 4;
            this.lbl_Expenditure.TabStop = true;
            this.lbl_Expenditure.Text = "Expenditure Between Dates";
            this.lbl_Expenditure.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_Expenditure_LinkClicked);
            // 
            // lbl_TaxPurchases
            // 
            this.lbl_TaxPurchases.AutoSize = true;
            this.lbl_TaxPurchases.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_TaxPurchases.Location = new System.Drawing.Point(13, 137);
            this.lbl_TaxPurchases.Name = "lbl_TaxPurchases";
            this.lbl_TaxPurchases.Size = new System.Drawing.Size(81, 13);
            this.lbl_TaxPurchases.TabIndex = 5;
            this.lbl_TaxPurchases.TabStop = true;
            this.lbl_TaxPurchases.Text = "TTT Purchases";
            this.lbl_TaxPurchases.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_TaxPurchases_LinkClicked);
            // 
            // Navi_Reports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Reports";
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.lbl_TaxPurchases);
            this.Controls.Add(this.lbl_Expenditure);
            this.Controls.Add(this.lbl_CarDetail);
            this.Controls.Add(this.lbl_Fuel);
            this.Controls.Add(this.lbl_CarHistory);
            this.Controls.Add(this.lbl_CarsList);
            this.Name = "Navi_Reports";
            this.Text = "Navi_Reports";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
   
        private System.Windows.Forms.LinkLabel lbl_CarsList;
        private System.Windows.Forms.LinkLabel lbl_CarHistory;
        private System.Windows.Forms.LinkLabel lbl_Fuel;
        private System.Windows.Forms.LinkLabel lbl_CarDetail;
        private System.Windows.Forms.LinkLabel lbl_Expenditure;
        private System.Windows.Forms.LinkLabel lbl_TaxPurchases;
        #endregion

        #region Constructors and Destructors
        public Navi_Reports(FormSet _Parent)     
		{
			InitializeComponent();

            //Override label text 
            lbl_TaxPurchases.Text = MyGCore.LabelText.Tax + " Purchases";

            this.FormSet = _Parent;

            o_toolTip.SetToolTip(lbl_CarsList, "Shows a list of all cars.");
            o_toolTip.SetToolTip(lbl_CarHistory, "Select a car, and print the history.");
            o_toolTip.SetToolTip(lbl_CarDetail, "Print the details about a specific car.");
            o_toolTip.SetToolTip(lbl_Fuel, "Print a report of fuel purchases.");
            o_toolTip.SetToolTip(lbl_TaxPurchases, "Print a report of all " + MyGCore.LabelText.Tax + " purchases.");
        }
        #endregion

        private void lbl_CarsList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowReport(REPORT_DEFINITION.CAR_LIST, true);
        }

        private void lbl_CarHistory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int iCarID;
            // SelectCar asks the user to choose a car, and the report opens only for an ID greater
            // than zero.
            iCarID = MyGarage.General.Common.SelectCar();
            if (iCarID > 0)
            {
                ShowReport(REPORT_DEFINITION.CAR_HISTORY, iCarID);
            }
        }

        private void lbl_Fuel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowReport(REPORT_DEFINITION.FUEL_REPORT);
        }

        private void lbl_CarDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int iCarID;
            // The same car choice as the history link, passed on to the detail report.
            iCarID = MyGarage.General.Common.SelectCar();
            if (iCarID > 0)
            {
                ShowReport(REPORT_DEFINITION.CAR_DETAIL, iCarID);
            }
        }

        private void lbl_Expenditure_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This link, like the fuel and tax links, takes no car ID and no second argument.
            ShowReport(REPORT_DEFINITION.EXPENDITURE_BWTWEEN_DATES);
        }

        private void lbl_TaxPurchases_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowReport(REPORT_DEFINITION.VED_PURCHASES);
        }
    }
}
