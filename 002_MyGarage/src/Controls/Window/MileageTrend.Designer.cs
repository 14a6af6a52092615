namespace MyGarage.Controls.Window
{
	partial class MileageTrend
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileageTrend));
			this.uc_Trend = new CalvoVex.TrendChart.Chart();
			this.grd = new MyGarage.Controls.Component.MyGGrid();
			this.Tag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Type = new System.Windows.Forms.DataGridViewImageColumn();
			this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Mileage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.img_Icons = new System.Windows.Forms.ImageList(this.components);
			this.pnl_Stats = new System.Windows.Forms.Panel();
			this.lbl_MilesPerYear = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lbl_Duration = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_TotalMiles = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmd_Settings = new MyGarage.Controls.Component.TitleButton();
			this.chk_ShowTable = new System.Windows.Forms.CheckBox();
			this.trendMarkerButton1 = new MyGarage.Controls.Component.TrendMarkerButton();
			((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
			this.pnl_Stats.SuspendLayout();
			this.SuspendLayout();
			// 
			// uc_Trend
			// 
			this.uc_Trend.AutoSpace_X = true;
			this.uc_Trend.Caption = "";
			this.uc_Trend.ChartStyle = (int)CalvoVex.TrendChart.ChartStyles.ZERO_TO_Y_MIN_LINEAR;
			this.uc_Trend.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uc_Trend.KeyPosition = CalvoVex.TrendChart.KeyPositions.TOP;
			this.uc_Trend.LegendCount_X = 1;
			this.uc_Trend.LegendCount_Y = 8;
			this.uc_Trend.Location = new System.Drawing.Point(4, 32);
			this.uc_Trend.Margin_Right = 70;
			this.uc_Trend.Name = "uc_Trend";
			this.uc_Trend.ShowMarkers = true;
			this.uc_Trend.Size = new System.Drawing.Size(315, 289);
			this.uc_Trend.TabIndex = 140;
			this.uc_Trend.Y_Max = 271F;
			this.uc_Trend.Y_Min = 0F;
			this.uc_Trend.PointDblClicked += new CalvoVex.TrendChart.PointDblClicked_EventHandler(this.uc_Trend_PointDblClicked);
			this.uc_Trend.PointClicked += new CalvoVex.TrendChart.PointClicked_EventHandler(this.uc_Trend_PointClicked);
			// 
			// grd
			// 
			this.grd.AllowUserToAddRows = false;
			this.grd.AllowUserToDeleteRows = false;
			this.grd.AllowUserToResizeRows = false;
			this.grd.BackgroundColor = System.Drawing.SystemColors.Window;
			this.grd.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tag,
            this.Type,
            this.Date,
            this.Mileage,
            this.Subject});
			this.grd.Dock = System.Windows.Forms.DockStyle.Right;
			this.grd.Location = new System.Drawing.Point(319, 32);
			this.grd.MultiSelect = false;
			this.grd.Name = "grd";
			this.grd.ReadOnly = true;
			this.grd.RowHeadersVisible = false;
			this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grd.Size = new System.Drawing.Size(322, 289);
			this.grd.TabIndex = 141;
			this.grd.Visible = false;
			this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
			this.grd.SelectionChanged += new System.EventHandler(this.grd_SelectionChanged);
			// 
			// Tag
			// 
			this.Tag.HeaderText = "Tag";
			this.Tag.Name = "Tag";
			this.Tag.ReadOnly = true;
			this.Tag.Visible = false;
			// 
			// Type
			// 
			this.Type.HeaderText = "";
			this.Type.Name = "Type";
			this.Type.ReadOnly = true;
			this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Type.Width = 20;
			// 
			// Date
			// 
			this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle1.Format = "D";
			dataGridViewCellStyle1.NullValue = null;
			this.Date.DefaultCellStyle = dataGridViewCellStyle1;
			this.Date.HeaderText = "Date";
			this.Date.Name = "Date";
			this.Date.ReadOnly = true;
			this.Date.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Date.Width = 55;
			// 
			// Mileage
			// 
			this.Mileage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle2.Format = "N0";
			dataGridViewCellStyle2.NullValue = null;
			this.Mileage.DefaultCellStyle = dataGridViewCellStyle2;
			this.Mileage.HeaderText = "Mileage";
			this.Mileage.Name = "Mileage";
			this.Mileage.ReadOnly = true;
			this.Mileage.Width = 69;
			// 
			// Subject
			// 
			this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Subject.HeaderText = "Subject";
			this.Subject.Name = "Subject";
			this.Subject.ReadOnly = true;
			// 
			// img_Icons
			// 
			this.img_Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img_Icons.ImageStream")));
			this.img_Icons.TransparentColor = System.Drawing.Color.Transparent;
			this.img_Icons.Images.SetKeyName(0, "gauge.ico");
			this.img_Icons.Images.SetKeyName(1, "gear.ico");
			this.img_Icons.Images.SetKeyName(2, "convertible_green.ico");
			this.img_Icons.Images.SetKeyName(3, "key2.ico");
			this.img_Icons.Images.SetKeyName(4, "certificate.ico");
			// 
			// pnl_Stats
			// 
			this.pnl_Stats.Controls.Add(this.lbl_MilesPerYear);
			this.pnl_Stats.Controls.Add(this.label4);
			this.pnl_Stats.Controls.Add(this.lbl_Duration);
			this.pnl_Stats.Controls.Add(this.label2);
			this.pnl_Stats.Controls.Add(this.lbl_TotalMiles);
			this.pnl_Stats.Controls.Add(this.label1);
			this.pnl_Stats.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnl_Stats.Location = new System.Drawing.Point(4, 321);
			this.pnl_Stats.Name = "pnl_Stats";
			this.pnl_Stats.Size = new System.Drawing.Size(637, 28);
			this.pnl_Stats.TabIndex = 146;
			// 
			// lbl_MilesPerYear
			// 
			this.lbl_MilesPerYear.AutoSize = true;
			this.lbl_MilesPerYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_MilesPerYear.ForeColor = System.Drawing.Color.Teal;
			this.lbl_MilesPerYear.Location = new System.Drawing.Point(535, 7);
			this.lbl_MilesPerYear.Name = "lbl_MilesPerYear";
			this.lbl_MilesPerYear.Size = new System.Drawing.Size(60, 13);
			this.lbl_MilesPerYear.TabIndex = 7;
			this.lbl_MilesPerYear.Text = "1000,000";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(418, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Average miles per year :";
			// 
			// lbl_Duration
			// 
			this.lbl_Duration.AutoSize = true;
			this.lbl_Duration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Duration.ForeColor = System.Drawing.Color.Teal;
			this.lbl_Duration.Location = new System.Drawing.Point(226, 7);
			this.lbl_Duration.Name = "lbl_Duration";
			this.lbl_Duration.Size = new System.Drawing.Size(60, 13);
			this.lbl_Duration.TabIndex = 5;
			this.lbl_Duration.Text = "1000,000";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(177, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Duration :";
			// 
			// lbl_TotalMiles
			// 
			this.lbl_TotalMiles.AutoSize = true;
			this.lbl_TotalMiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_TotalMiles.ForeColor = System.Drawing.Color.Teal;
			this.lbl_TotalMiles.Location = new System.Drawing.Point(82, 7);
			this.lbl_TotalMiles.Name = "lbl_TotalMiles";
			this.lbl_TotalMiles.Size = new System.Drawing.Size(60, 13);
			this.lbl_TotalMiles.TabIndex = 3;
			this.lbl_TotalMiles.Text = "1000,000";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Total Miles :";
			// 
			// cmd_Settings
			// 
			this.cmd_Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmd_Settings.IconIndex = 27;
			this.cmd_Settings.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Settings;
			this.cmd_Settings.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Settings.Image")));
			this.cmd_Settings.Location = new System.Drawing.Point(590, 4);
			this.cmd_Settings.Margin = new System.Windows.Forms.Padding(0);
			this.cmd_Settings.MaximumSize = new System.Drawing.Size(23, 23);
			this.cmd_Settings.MinimumSize = new System.Drawing.Size(23, 23);
			this.cmd_Settings.Name = "cmd_Settings";
			this.cmd_Settings.Size = new System.Drawing.Size(23, 23);
			this.cmd_Settings.TabIndex = 145;
			this.cmd_Settings.ToolTipText = "Settings";
			this.cmd_Settings.UseVisualStyleBackColor = true;
			this.cmd_Settings.Click += new System.EventHandler(this.cmd_Settings_Click);
			// 
			// chk_ShowTable
			// 
			this.chk_ShowTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chk_ShowTable.Appearance = System.Windows.Forms.Appearance.Button;
			this.chk_ShowTable.AutoSize = true;
			this.chk_ShowTable.Image = global::MyGarage.Properties.Resources.line_chart1;
			this.chk_ShowTable.Location = new System.Drawing.Point(616, 4);
			this.chk_ShowTable.Name = "chk_ShowTable";
			this.chk_ShowTable.Size = new System.Drawing.Size(22, 22);
			this.chk_ShowTable.TabIndex = 144;
			this.chk_ShowTable.UseVisualStyleBackColor = true;
			this.chk_ShowTable.CheckedChanged += new System.EventHandler(this.chk_ShowTable_CheckedChanged);
			// 
			// trendMarkerButton1
			// 
			this.trendMarkerButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.trendMarkerButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.trendMarkerButton1.Chart = this.uc_Trend;
			this.trendMarkerButton1.Image = ((System.Drawing.Image)(resources.GetObject("trendMarkerButton1.Image")));
			this.trendMarkerButton1.Location = new System.Drawing.Point(563, 4);
			this.trendMarkerButton1.Name = "trendMarkerButton1";
			this.trendMarkerButton1.Size = new System.Drawing.Size(25, 25);
			this.trendMarkerButton1.TabIndex = 147;
			this.trendMarkerButton1.Tag = "MileageTrend";
			// 
			// MileageTrend
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Caption = "Total distance over time";
			this.Controls.Add(this.trendMarkerButton1);
			this.Controls.Add(this.cmd_Settings);
			this.Controls.Add(this.chk_ShowTable);
			this.Controls.Add(this.uc_Trend);
			this.Controls.Add(this.grd);
			this.Controls.Add(this.pnl_Stats);
			this.Name = "MileageTrend";
			this.Size = new System.Drawing.Size(645, 353);
			((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
			this.pnl_Stats.ResumeLayout(false);
			this.pnl_Stats.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private CalvoVex.TrendChart.Chart uc_Trend;
		private Controls.Component.MyGGrid grd;
		private System.Windows.Forms.ImageList img_Icons;
		private System.Windows.Forms.CheckBox chk_ShowTable;
		private MyGarage.Controls.Component.TitleButton cmd_Settings;
		private System.Windows.Forms.DataGridViewTextBoxColumn Tag;
		private System.Windows.Forms.DataGridViewImageColumn Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn Date;
		private System.Windows.Forms.DataGridViewTextBoxColumn Mileage;
		private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
		private System.Windows.Forms.Panel pnl_Stats;
		private System.Windows.Forms.Label lbl_MilesPerYear;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbl_Duration;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lbl_TotalMiles;
		private System.Windows.Forms.Label label1;
		private Component.TrendMarkerButton trendMarkerButton1;
	}
}
