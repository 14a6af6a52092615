namespace MyGarage.Forms.RHS
{
    partial class Fuel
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fuel));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.uc_FuelTable = new MyGarage.Controls.Window.FuelTable();
            this.tab_Control = new System.Windows.Forms.TabControl();
            this.tab_Table = new System.Windows.Forms.TabPage();
            this.uc_FuelTrend = new MyGarage.Controls.Window.FuelTrend();
            this.tab_Monthly = new System.Windows.Forms.TabPage();
            this.uc_MonthlyFuel = new MyGarage.Controls.Window.FuelMonthlyTrend();
            this.tab_Charts = new System.Windows.Forms.TabPage();
            this.uc_Pie_LitresbyType = new MyGarage.Controls.Window.PieWindow();
            this.uc_PieChart = new MyGarage.Controls.Window.PieWindow();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tab_Control.SuspendLayout();
            this.tab_Table.SuspendLayout();
            this.tab_Monthly.SuspendLayout();
            this.tab_Charts.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.uc_FuelTable);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tab_Control);
            this.splitContainer1.Size = new System.Drawing.Size(750, 640);
            this.splitContainer1.SplitterDistance = 348;
            this.splitContainer1.TabIndex = 6;
            // 
            // uc_FuelTable
            // 
            this.uc_FuelTable.BackColor = System.Drawing.Color.Transparent;
            this.uc_FuelTable.Caption = "Fuel";
            this.uc_FuelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_FuelTable.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_FuelTable.IconImage")));
            this.uc_FuelTable.Location = new System.Drawing.Point(0, 0);
            this.uc_FuelTable.MinimumSize = new System.Drawing.Size(600, 0);
            this.uc_FuelTable.Name = "uc_FuelTable";
            this.uc_FuelTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_FuelTable.ShowTitleBar = true;
            this.uc_FuelTable.Size = new System.Drawing.Size(750, 348);
            this.uc_FuelTable.TabIndex = 0;
            this.uc_FuelTable.Load += new System.EventHandler(this.uc_FuelTable_Load);
            this.uc_FuelTable.SelectionChanged += new MyGarage.Controls.Window.SelectionChanged_EventHandler(this.uc_FuelTable_SelectionChanged);
            this.uc_FuelTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.Control_OnDataChanged);
            // 
            // tab_Control
            // 
            this.tab_Control.Controls.Add(this.tab_Table);
            this.tab_Control.Controls.Add(this.tab_Monthly);
            this.tab_Control.Controls.Add(this.tab_Charts);
            this.tab_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Control.Location = new System.Drawing.Point(0, 0);
            this.tab_Control.Name = "tab_Control";
            this.tab_Control.SelectedIndex = 0;
            this.tab_Control.Size = new System.Drawing.Size(750, 288);
            this.tab_Control.TabIndex = 1;
            this.tab_Control.Resize += new System.EventHandler(this.tab_Control_Resize);
            this.tab_Control.SelectedIndexChanged += new System.EventHandler(this.tab_Control_SelectedIndexChanged);
            // 
            // tab_Table
            // 
            this.tab_Table.Controls.Add(this.uc_FuelTrend);
            this.tab_Table.Location = new System.Drawing.Point(4, 22);
            this.tab_Table.Name = "tab_Table";
            this.tab_Table.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Table.Size = new System.Drawing.Size(742, 262);
            this.tab_Table.TabIndex = 0;
            this.tab_Table.Text = "Fuel Costs";
            this.tab_Table.UseVisualStyleBackColor = true;
            // 
            // uc_FuelTrend
            // 
            this.uc_FuelTrend.BackColor = System.Drawing.Color.Transparent;
            this.uc_FuelTrend.Caption = "Fuel Costs";
            this.uc_FuelTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_FuelTrend.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_FuelTrend.IconImage")));
            this.uc_FuelTrend.Location = new System.Drawing.Point(3, 3);
            this.uc_FuelTrend.Name = "uc_FuelTrend";
            this.uc_FuelTrend.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_FuelTrend.ShowTitleBar = true;
            this.uc_FuelTrend.Size = new System.Drawing.Size(736, 256);
            this.uc_FuelTrend.TabIndex = 1;
            this.uc_FuelTrend.Click += new System.EventHandler(this.uc_FuelTrend_Click);
            this.uc_FuelTrend.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.Control_OnDataChanged);
            // 
            // tab_Monthly
            // 
            this.tab_Monthly.Controls.Add(this.uc_MonthlyFuel);
            this.tab_Monthly.Location = new System.Drawing.Point(4, 22);
            this.tab_Monthly.Name = "tab_Monthly";
            this.tab_Monthly.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Monthly.Size = new System.Drawing.Size(742, 262);
            this.tab_Monthly.TabIndex = 1;
            this.tab_Monthly.Text = "Monthly";
            this.tab_Monthly.UseVisualStyleBackColor = true;
            // 
            // uc_MonthlyFuel
            // 
            this.uc_MonthlyFuel.BackColor = System.Drawing.Color.Transparent;
            this.uc_MonthlyFuel.Caption = "Monthly Fuel Statistics";
            this.uc_MonthlyFuel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_MonthlyFuel.IconImage = null;
            this.uc_MonthlyFuel.Location = new System.Drawing.Point(3, 3);
            this.uc_MonthlyFuel.Name = "uc_MonthlyFuel";
            this.uc_MonthlyFuel.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_MonthlyFuel.ShowTitleBar = true;
            this.uc_MonthlyFuel.Size = new System.Drawing.Size(736, 256);
            this.uc_MonthlyFuel.TabIndex = 1;
            // 
            // tab_Charts
            // 
            this.tab_Charts.Controls.Add(this.uc_Pie_LitresbyType);
            this.tab_Charts.Controls.Add(this.uc_PieChart);
            this.tab_Charts.Location = new System.Drawing.Point(4, 22);
            this.tab_Charts.Name = "tab_Charts";
            this.tab_Charts.Size = new System.Drawing.Size(742, 262);
            this.tab_Charts.TabIndex = 2;
            this.tab_Charts.Text = "Charts";
            this.tab_Charts.UseVisualStyleBackColor = true;
            // 
            // uc_Pie_LitresbyType
            // 
            this.uc_Pie_LitresbyType.BackColor = System.Drawing.Color.Transparent;
            this.uc_Pie_LitresbyType.Caption = "Litres by Fuel Type";
            this.uc_Pie_LitresbyType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Pie_LitresbyType.IconImage = null;
            this.uc_Pie_LitresbyType.LegendPosition = 1;
            this.uc_Pie_LitresbyType.Location = new System.Drawing.Point(270, 0);
            this.uc_Pie_LitresbyType.Name = "uc_Pie_LitresbyType";
            this.uc_Pie_LitresbyType.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_Pie_LitresbyType.PieColours = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Blue,
        System.Drawing.Color.Green,
        System.Drawing.Color.Magenta,
        System.Drawing.Color.DarkKhaki,
        System.Drawing.Color.LightBlue,
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.DeepPink,
        System.Drawing.Color.DarkTurquoise};
            this.uc_Pie_LitresbyType.PieLegends = null;
            this.uc_Pie_LitresbyType.ShowTitleBar = true;
            this.uc_Pie_LitresbyType.Size = new System.Drawing.Size(472, 262);
            this.uc_Pie_LitresbyType.TabIndex = 2;
            this.uc_Pie_LitresbyType.Title = "Litres by Fuel Type";
            // 
            // uc_PieChart
            // 
            this.uc_PieChart.BackColor = System.Drawing.Color.Transparent;
            this.uc_PieChart.Caption = "Litre per vehicle";
            this.uc_PieChart.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_PieChart.IconImage = null;
            this.uc_PieChart.LegendPosition = 1;
            this.uc_PieChart.Location = new System.Drawing.Point(0, 0);
            this.uc_PieChart.Name = "uc_PieChart";
            this.uc_PieChart.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_PieChart.PieColours = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Blue,
        System.Drawing.Color.Green,
        System.Drawing.Color.Magenta,
        System.Drawing.Color.DarkKhaki,
        System.Drawing.Color.LightBlue,
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.DeepPink,
        System.Drawing.Color.DarkTurquoise};
            this.uc_PieChart.PieLegends = null;
            this.uc_PieChart.ShowTitleBar = true;
            this.uc_PieChart.Size = new System.Drawing.Size(270, 262);
            this.uc_PieChart.TabIndex = 1;
            this.uc_PieChart.Title = "Litre per vehicle";
            // 
            // Fuel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ClientSize = new System.Drawing.Size(750, 640);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Fuel";
            this.Text = "{Width=800, Height=600}";
            this.Load += new System.EventHandler(this.frmFuel_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tab_Control.ResumeLayout(false);
            this.tab_Table.ResumeLayout(false);
            this.tab_Monthly.ResumeLayout(false);
            this.tab_Charts.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private MyGarage.Controls.Window.FuelTable uc_FuelTable;
        private MyGarage.Controls.Window.FuelTrend uc_FuelTrend;
        private System.Windows.Forms.TabControl tab_Control;
        private System.Windows.Forms.TabPage tab_Table;
        private System.Windows.Forms.TabPage tab_Monthly;
        private MyGarage.Controls.Window.FuelMonthlyTrend uc_MonthlyFuel;
        private System.Windows.Forms.TabPage tab_Charts;
        private MyGarage.Controls.Window.PieWindow uc_PieChart;
        private MyGarage.Controls.Window.PieWindow uc_Pie_LitresbyType;
    }
}
