/*
 * Shows the filtered vehicle list in a table tab, with timeline and fuel-efficiency tabs that are
 * handed the same list only when first opened. On load the filter is read from saved settings, the
 * list is loaded and bound to the table, and the charts tab is taken out. LoadData clears both
 * loaded flags so the lazy tabs rebind after a reload. Changes raised by the table or timeline go
 * up to the main form, and changes coming down reach the table and any lazy tab already bound.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using MyGarage.DataChanged;

#endregion


namespace MyGarage.Forms.RHS
{
	// Declaration
	/// <summary>
	/// Used for viewing a CarTemplate's details and all this cars from a master list.
	/// </summary>
	internal class Vehicles : RHSPanel
	{
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imgList_Cars;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tab_VehicleTable;
		private MyGarage.Controls.Window.VehicleTable uc_CarTable;
		private System.Windows.Forms.TabPage tab_TimeLine;
		private System.Windows.Forms.TabPage tab_Charts;
		private MyGarage.Controls.Window.PieWindow uc_Pie_Go;
		private MyGarage.Controls.Window.PieWindow uc_Pie_Miles;
		private MyGarage.Controls.Window.VehicleTimeLineTable uc_TimeLine;
		private System.Windows.Forms.TabPage tab_MPG;
		private MyGarage.Controls.Window.MPGTrend.MPGTrend_Multicar uc_MPGTrend;
		

		// Vars - Private
		private BO.Vehicles		mobj_BOCurrentCars = new BO.Vehicles();
		/// <summary>
		/// Shared list bound to the table, timeline and MPG controls; the CarsList setter swaps the
		/// field but does not rebind controls already given the old list.
		/// </summary>
		private RO.Vehicles		mobj_FilteredCars = new RO.Vehicles();
	
		/// <summary>
		/// Set once a tab has been given the list; DataChanged checks these so unbound tabs get no
		/// updates.
		/// </summary>
		private bool mb_MPG_Loaded = false;
		private bool mb_TimeLine_Loaded = false;

	#region "Constructors / destructors"

		public Vehicles(FormSet _Parent)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			this.FormSet = _Parent;
			this.Caption = "Vehicles";
			tab_MPG.Text = MyGCore.LabelText.FuelEfficiency;
			uc_MPGTrend.Caption = MyGCore.LabelText.FuelEfficiency;
		}
        #region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
	#endregion 

	#region "Properties"
		#region "CarsList"
		/// <summary>
		/// The current list of Cars on view
		/// </summary>
		public MyGarage.RO.Vehicles CarsList
		{
			get { return mobj_FilteredCars; }
			set { mobj_FilteredCars = value; }
		}
		#endregion
		

	#region "Events"
		#region Main_Load
		private void Main_Load(object sender, System.EventArgs e)
		{
			// The saved filter is loaded into the list before LoadData loads it.
			mobj_FilteredCars.Filter.Load(MyGarage.Properties.Settings.Default.Filter_Cars);
			LoadData();
			// With the charts tab removed, its two pie windows are not shown.
			tabControl1.TabPages.Remove(tab_Charts);  //Charts are not working well at the moment
		}
		#endregion
    #endregion 

		#region "Load Data"
		private void LoadData()
		{
			mobj_FilteredCars.Load();
			uc_CarTable.Cars = mobj_FilteredCars;
			// Clearing the flags makes the next selection of the timeline or MPG tab bind the
			// freshly loaded list.
			mb_MPG_Loaded = false;
			mb_TimeLine_Loaded = false;
		}
        #endregion

		#region "Form Refresh"
		/// <summary>
		/// Refresh the Vehicles Screen
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			uc_CarTable.Refresh();
		}

		#endregion

		#region "Analytics"
		#region ShowMilesDrivenPieChart

		private void ShowMilesDrivenPieChart()
		{
			// One slice per car in mobj_BOCurrentCars, not the filtered list; three cars give
			// three slices and three legends.
			float[] i_Datas = new float[mobj_BOCurrentCars.Count];
			string[] s_Legends = new string[mobj_BOCurrentCars.Count];

			for (int i = 0; i < mobj_BOCurrentCars.Count; i++)
			{
				i_Datas[i] = Convert.ToSingle(mobj_BOCurrentCars[i].MilesDriven);
				s_Legends[i] = mobj_BOCurrentCars[i].ToString();
			}

            uc_Pie_Miles.Title = "Miles Driven";
			uc_Pie_Miles.PieData = i_Datas;
			uc_Pie_Miles.PieLegends = s_Legends;
			uc_Pie_Miles.Refresh();
		}
		#endregion
		
		#region ShowDoesItGo
		private void ShowDoesItGo()
		{
			float[] i_Datas = new float[2];
			string[] s_Legends = new string[2];

			i_Datas[0] = Convert.ToSingle(mobj_BOCurrentCars.NumberThatGo);
			// The second slice is the remainder: 5 cars with 3 that go gives slices of 3 and 2.
			i_Datas[1] = Convert.ToSingle(mobj_BOCurrentCars.NumberofCars - mobj_BOCurrentCars.NumberThatGo);

			s_Legends[0] = "Yes it does";
			s_Legends[1] = "No it don't";

			uc_Pie_Go.Title = "Does it go !";
			uc_Pie_Go.PieData = i_Datas;
			uc_Pie_Go.PieLegends = s_Legends;
			// Replaces the designer's nine-colour palette so the first slice is green and the
			// second red.
			uc_Pie_Go.PieColours = new System.Drawing.Color[] { System.Drawing.Color.Green, System.Drawing.Color.Red };
			uc_Pie_Go.Refresh();
		}
		#endregion
		#endregion

		#region DataChanged
		public override void DataChanged(DCItems DCItems)
		{
			uc_CarTable.UpdateFromDataChanged(DCItems);
			// The table always receives the change; the timeline and MPG tabs only once they have
			// been bound.
			if (mb_TimeLine_Loaded)
				uc_TimeLine.UpdateFromDataChanged(DCItems);
			if (mb_MPG_Loaded)
				uc_MPGTrend.UpdateFromDataChanged(DCItems);
		}
		#endregion
		#region uc_CarTable_OnDataChanged
		private void uc_CarTable_OnDataChanged(object source, DCItems DCItems)
		{
			FormSet.MainForm.DataChanged(DCItems);
		}
		#endregion
		#region uc_TimeLine_OnDataChanged
		private void uc_TimeLine_OnDataChanged(object source, DCItems DCItems)
		{
			FormSet.MainForm.DataChanged(DCItems);
		}
		#endregion

		#region Lazy load the tabs
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Matches the designer Name values, so renaming a tab page stops its lazy load.
			switch (tabControl1.SelectedTab.Name) {
				case "tab_MPG":
					ShowTab_MPG();
					break;
				case "tab_TimeLine":
					ShowTimeLine();
					break;
			}
		}
		private void ShowTab_MPG()
		{
			// Only the first selection binds; later selections keep that binding until LoadData
			// clears the flag.
			if (!mb_MPG_Loaded) {
				uc_MPGTrend.Cars = mobj_FilteredCars;
				mb_MPG_Loaded = true;
			}
		}
		private void ShowTimeLine()
		{
			if (!mb_TimeLine_Loaded) {
				uc_TimeLine.BaseTable.Cars = mobj_FilteredCars;
				mb_TimeLine_Loaded = true;
			}
		}
		#endregion
    #endregion 

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vehicles));
            this.imgList_Cars = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_VehicleTable = new System.Windows.Forms.TabPage();
            this.uc_CarTable = new MyGarage.Controls.Window.VehicleTable();
            this.tab_TimeLine = new System.Windows.Forms.TabPage();
            this.uc_TimeLine = new MyGarage.Controls.Window.VehicleTimeLineTable();
            this.tab_MPG = new System.Windows.Forms.TabPage();
            this.uc_MPGTrend = new MyGarage.Controls.Window.MPGTrend.MPGTrend_Multicar();
            this.tab_Charts = new System.Windows.Forms.TabPage();
            this.uc_Pie_Go = new MyGarage.Controls.Window.PieWindow();
            this.uc_Pie_Miles = new MyGarage.Controls.Window.PieWindow();
            this.tabControl1.SuspendLayout();
            this.tab_VehicleTable.SuspendLayout();
            this.tab_TimeLine.SuspendLayout();
            this.tab_MPG.SuspendLayout();
            this.tab_Charts.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList_Cars
            // 
            this.imgList_Cars.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList_Cars.ImageSize = new System.Drawing.Size(64, 64);
            this.imgList_Cars.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_VehicleTable);
            this.tabControl1.Controls.Add(this.tab_TimeLine);
            this.tabControl1.Controls.Add(this.tab_MPG);
            this.tabControl1.Controls.Add(this.tab_Charts);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(750, 640);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_VehicleTable
            // 
            this.tab_VehicleTable.Controls.Add(this.uc_CarTable);
            this.tab_VehicleTable.Location = new System.Drawing.Point(4, 22);
            this.tab_VehicleTable.Name = "tab_VehicleTable";
            this.tab_VehicleTable.Padding = new System.Windows.Forms.Padding(3);
            this.tab_VehicleTable.Size = new System.Drawing.Size(742, 614);
            this.tab_VehicleTable.TabIndex = 0;
            this.tab_VehicleTable.Text = "Vehicle Table";
            this.tab_VehicleTable.UseVisualStyleBackColor = true;
            // 
            // uc_CarTable
            // 
            this.uc_CarTable.AllowFilterChangeEvent = true;
            this.uc_CarTable.BackColor = System.Drawing.Color.Transparent;
            this.uc_CarTable.Caption = "Vehicles";
            this.uc_CarTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_CarTable.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_CarTable.IconImage")));
            this.uc_CarTable.Location = new System.Drawing.Point(3, 3);
            this.uc_CarTable.Name = "uc_CarTable";
            this.uc_CarTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_CarTable.ShowTitleBar = true;
            this.uc_CarTable.Size = new System.Drawing.Size(736, 608);
            this.uc_CarTable.TabIndex = 8;
            this.uc_CarTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_CarTable_OnDataChanged);
            // 
            // tab_TimeLine
            // 
            this.tab_TimeLine.Controls.Add(this.uc_TimeLine);
            this.tab_TimeLine.Location = new System.Drawing.Point(4, 22);
            this.tab_TimeLine.Name = "tab_TimeLine";
            this.tab_TimeLine.Padding = new System.Windows.Forms.Padding(3);
            this.tab_TimeLine.Size = new System.Drawing.Size(742, 614);
            this.tab_TimeLine.TabIndex = 1;
            this.tab_TimeLine.Text = "Time Line";
            this.tab_TimeLine.UseVisualStyleBackColor = true;
            // 
            // uc_TimeLine
            // 
            this.uc_TimeLine.BackColor = System.Drawing.Color.Transparent;
            this.uc_TimeLine.Caption = "Time Line";
            this.uc_TimeLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_TimeLine.IconImage = null;
            this.uc_TimeLine.Location = new System.Drawing.Point(3, 3);
            this.uc_TimeLine.Name = "uc_TimeLine";
            this.uc_TimeLine.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_TimeLine.ShowTitleBar = true;
            this.uc_TimeLine.Size = new System.Drawing.Size(736, 608);
            this.uc_TimeLine.TabIndex = 0;
            this.uc_TimeLine.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_TimeLine_OnDataChanged);
            // 
            // tab_MPG
            // 
            this.tab_MPG.Controls.Add(this.uc_MPGTrend);
            this.tab_MPG.Location = new System.Drawing.Point(4, 22);
            this.tab_MPG.Name = "tab_MPG";
            this.tab_MPG.Size = new System.Drawing.Size(742, 614);
            this.tab_MPG.TabIndex = 3;
            this.tab_MPG.Text = "MPG";
            this.tab_MPG.UseVisualStyleBackColor = true;
            // 
            // uc_MPGTrend
            // 
            this.uc_MPGTrend.BackColor = System.Drawing.Color.Transparent;
            this.uc_MPGTrend.Caption = "MPG";
            this.uc_MPGTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_MPGTrend.IconImage = null;
            this.uc_MPGTrend.Location = new System.Drawing.Point(0, 0);
            this.uc_MPGTrend.Name = "uc_MPGTrend";
            this.uc_MPGTrend.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_MPGTrend.ShowTitleBar = true;
            this.uc_MPGTrend.Size = new System.Drawing.Size(742, 614);
            this.uc_MPGTrend.TabIndex = 0;
            // 
            // tab_Charts
            // 
            this.tab_Charts.Controls.Add(this.uc_Pie_Go);
            this.tab_Charts.Controls.Add(this.uc_Pie_Miles);
            this.tab_Charts.Location = new System.Drawing.Point(4, 22);
            this.tab_Charts.Name = "tab_Charts";
            this.tab_Charts.Size = new System.Drawing.Size(742, 614);
            this.tab_Charts.TabIndex = 2;
            this.tab_Charts.Text = "Charts";
            this.tab_Charts.UseVisualStyleBackColor = true;
            // 
            // uc_Pie_Go
            // 
            this.uc_Pie_Go.BackColor = System.Drawing.Color.Transparent;
            this.uc_Pie_Go.Caption = "Does it Go ?";
            this.uc_Pie_Go.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_Pie_Go.IconImage = null;
            this.uc_Pie_Go.LegendPosition = 1;
            this.uc_Pie_Go.Location = new System.Drawing.Point(0, 289);
            this.uc_Pie_Go.Name = "uc_Pie_Go";
            this.uc_Pie_Go.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_Pie_Go.PieColours = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Blue,
        System.Drawing.Color.Green,
        System.Drawing.Color.Magenta,
        System.Drawing.Color.DarkKhaki,
        System.Drawing.Color.LightBlue,
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.DeepPink,
        System.Drawing.Color.DarkTurquoise};
            this.uc_Pie_Go.PieLegends = null;
            this.uc_Pie_Go.ShowTitleBar = true;
            this.uc_Pie_Go.Size = new System.Drawing.Size(742, 289);
            this.uc_Pie_Go.TabIndex = 2;
            this.uc_Pie_Go.Title = "Does it Go ?";
            // 
            // uc_Pie_Miles
            // 
            this.uc_Pie_Miles.BackColor = System.Drawing.Color.Transparent;
            this.uc_Pie_Miles.Caption = "Miles Driven";
            this.uc_Pie_Miles.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_Pie_Miles.IconImage = null;
            this.uc_Pie_Miles.LegendPosition = 1;
            this.uc_Pie_Miles.Location = new System.Drawing.Point(0, 0);
            this.uc_Pie_Miles.Name = "uc_Pie_Miles";
            this.uc_Pie_Miles.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_Pie_Miles.PieColours = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Blue,
        System.Drawing.Color.Green,
        System.Drawing.Color.Magenta,
        System.Drawing.Color.DarkKhaki,
        System.Drawing.Color.LightBlue,
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.DeepPink,
        System.Drawing.Color.DarkTurquoise};
            this.uc_Pie_Miles.PieLegends = null;
            this.uc_Pie_Miles.ShowTitleBar = true;
            this.uc_Pie_Miles.Size = new System.Drawing.Size(742, 289);
            this.uc_Pie_Miles.TabIndex = 1;
            this.uc_Pie_Miles.Title = "Miles Driven";
            // 
            // Vehicles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 640);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "Vehicles";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.Main_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_VehicleTable.ResumeLayout(false);
            this.tab_TimeLine.ResumeLayout(false);
            this.tab_MPG.ResumeLayout(false);
            this.tab_Charts.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
