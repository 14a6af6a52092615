/*
 * Fuel navigation panel: a filter control fills the form, and a link at the bottom opens the fuel
 * report. On load, the panel takes its filter object from the fuel list held by the set's RHSForm.
 * The filter chosen here is therefore the one the report receives. Every change of selected filter
 * is written to the saved settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace MyGarage.Forms.NaviPanel
{
	public class Navi_Fuel : MyGarage.Forms.NAVIForm
	{
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_Fuel = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uc_Filter = new MyGarage.Controls.Filter.Filter();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Fuel
            // 
            this.lbl_Fuel.AutoSize = true;
            this.lbl_Fuel.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_Fuel.Location = new System.Drawing.Point(3, 5);
            this.lbl_Fuel.Name = "lbl_Fuel";
            this.lbl_Fuel.Size = new System.Drawing.Size(62, 13);
            this.lbl_Fuel.TabIndex = 12;
            this.lbl_Fuel.TabStop = true;
            this.lbl_Fuel.Text = "Fuel Report";
            this.lbl_Fuel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_Fuel_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbl_Fuel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 306);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(263, 23);
            this.panel1.TabIndex = 14;
            // 
            // uc_Filter
            // 
            this.uc_Filter.AutoScroll = true;
            this.uc_Filter.AutoSize = true;
            this.uc_Filter.BackColor = System.Drawing.SystemColors.Window;
            this.uc_Filter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Filter.FilterType = MyGarage.PARENT_TYPES.PARENT_TYPE_FUEL;
            this.uc_Filter.Location = new System.Drawing.Point(5, 33);
            this.uc_Filter.Name = "uc_Filter";
            this.uc_Filter.Size = new System.Drawing.Size(263, 273);
            this.uc_Filter.TabIndex = 15;
            this.uc_Filter.OnDataSaved += new MyGarage.Controls.Filter.OnDataSaved_EventHandler(this.uc_Filter_OnDataSaved);
            this.uc_Filter.OnSelectedFilterChanged += new MyGarage.Controls.Filter.OnSelectedFilterChanged_EventHandler(this.uc_Filter_OnSelectedFilterChanged);
            // 
            // Navi_Fuel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 334);
            this.Controls.Add(this.uc_Filter);
            this.Controls.Add(this.panel1);
            this.Name = "Navi_Fuel";
            this.Load += new System.EventHandler(this.Navi_Fuel_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		
		#region constructor
		public Navi_Fuel(FormSet _Parent)
		{
			InitializeComponent();
			// FormSet must be set before the form loads, because the load handler reads its
			// RHSForm.
			this.FormSet = _Parent;
		
		}
		#endregion
		
		#region events

		
		private void Navi_Fuel_Load(object sender, EventArgs e)
		{
			
			this.Refresh();
			this.Caption = "Fuel";
			
			// The cast assumes the set's RHSForm is the fuel form; any other type throws here.
			MyGarage.Forms.RHS.Fuel rhs = (MyGarage.Forms.RHS.Fuel)this.FormSet.RHSForm;
			
			uc_Filter.Parent = this;
			uc_Filter.BOFilter = rhs.Fuels.Filter;
		}
		
		
		private System.Windows.Forms.LinkLabel lbl_Fuel;
		private System.Windows.Forms.Panel panel1;



		public override void Refresh()
		{
			base.Refresh();
		}
		
		private void lbl_Fuel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.ShowReport(REPORT_DEFINITION.FUEL_REPORT, this.uc_Filter.BOFilter);
		}
		

		
		#endregion

	    MyGarage.Controls.Filter.Filter uc_Filter;

        private void uc_Filter_OnDataSaved(object source, MyGarage.DataChanged.DCItems DCItems)
        {
            
        }

        private void uc_Filter_OnSelectedFilterChanged(object source, int FilterID)
        {
            MyGarage.Properties.Settings.Default.Filter_Fuels = FilterID;
        }


		
	}
}
