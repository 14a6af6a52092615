namespace MyGarage.Controls.Window
{
    partial class VEDTable
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VEDTable));
            this.grd = new MyGarage.Controls.Component.MyGGrid();
            this.VEDId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Odometer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasedFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.Surrendered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Add = new MyGarage.Controls.Component.TitleButton();
            this.uc_Trend = new CalvoVex.TrendChart.Chart();
            this.cmd_Settings = new MyGarage.Controls.Component.TitleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.AllowUserToOrderColumns = true;
            this.grd.AllowUserToResizeRows = false;
            this.grd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VEDId,
            this.col_Odometer,
            this.DateFrom,
            this.DateTo,
            this.Type,
            this.Duration,
            this.Cost,
            this.PurchasedFrom,
            this.HasImage,
            this.Surrendered});
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.Location = new System.Drawing.Point(4, 32);
            this.grd.MultiSelect = false;
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd.Size = new System.Drawing.Size(530, 208);
            this.grd.TabIndex = 148;
            this.grd.Enter += new System.EventHandler(this.grd_Enter);
            this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grd.Leave += new System.EventHandler(this.grd_Leave);
            this.grd.SelectionChanged += new System.EventHandler(this.grd_SelectionChanged);
            // 
            // VEDId
            // 
            this.VEDId.HeaderText = "VEDID";
            this.VEDId.Name = "VEDId";
            this.VEDId.Visible = false;
            // 
            // col_Odometer
            // 
            this.col_Odometer.HeaderText = "ODDY";
            this.col_Odometer.Name = "col_Odometer";
            this.col_Odometer.ReadOnly = true;
            // 
            // DateFrom
            // 
            this.DateFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Format = "D";
            this.DateFrom.DefaultCellStyle = dataGridViewCellStyle1;
            this.DateFrom.HeaderText = "Date From";
            this.DateFrom.MinimumWidth = 120;
            this.DateFrom.Name = "DateFrom";
            this.DateFrom.ReadOnly = true;
            this.DateFrom.Width = 120;
            // 
            // DateTo
            // 
            this.DateTo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Format = "D";
            this.DateTo.DefaultCellStyle = dataGridViewCellStyle2;
            this.DateTo.HeaderText = "Date To";
            this.DateTo.MinimumWidth = 120;
            this.DateTo.Name = "DateTo";
            this.DateTo.ReadOnly = true;
            this.DateTo.Width = 120;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 56;
            // 
            // Duration
            // 
            this.Duration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Duration.HeaderText = "Duration";
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            this.Duration.Width = 72;
            // 
            // Cost
            // 
            this.Cost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = null;
            this.Cost.DefaultCellStyle = dataGridViewCellStyle3;
            this.Cost.HeaderText = "Cost";
            this.Cost.Name = "Cost";
            this.Cost.ReadOnly = true;
            this.Cost.Width = 53;
            // 
            // PurchasedFrom
            // 
            this.PurchasedFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PurchasedFrom.HeaderText = "Purchased From";
            this.PurchasedFrom.Name = "PurchasedFrom";
            this.PurchasedFrom.ReadOnly = true;
            // 
            // HasImage
            // 
            this.HasImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HasImage.HeaderText = "";
            this.HasImage.Name = "HasImage";
            this.HasImage.ReadOnly = true;
            this.HasImage.Width = 5;
            // 
            // Surrendered
            // 
            this.Surrendered.HeaderText = "Surrendered";
            this.Surrendered.Name = "Surrendered";
            this.Surrendered.ReadOnly = true;
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Edit.IconIndex = 3;
            this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
            this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
            this.cmd_Edit.Location = new System.Drawing.Point(498, 3);
            this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
            this.cmd_Edit.TabIndex = 147;
            this.cmd_Edit.ToolTipText = "Properties";
            this.cmd_Edit.UseVisualStyleBackColor = true;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // cmd_Add
            // 
            this.cmd_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Add.IconIndex = 0;
            this.cmd_Add.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Add;
            this.cmd_Add.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add.Image")));
            this.cmd_Add.Location = new System.Drawing.Point(475, 3);
            this.cmd_Add.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Add.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.Name = "cmd_Add";
            this.cmd_Add.Size = new System.Drawing.Size(23, 23);
            this.cmd_Add.TabIndex = 146;
            this.cmd_Add.ToolTipText = "Add new item";
            this.cmd_Add.UseVisualStyleBackColor = true;
            this.cmd_Add.Click += new System.EventHandler(this.cmd_Add_Click);
            // 
            // uc_Trend
            // 
            this.uc_Trend.AutoSpace_X = true;
            this.uc_Trend.Caption = "";
            this.uc_Trend.ChartStyle = 0;
            this.uc_Trend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uc_Trend.KeyPosition = CalvoVex.TrendChart.KeyPositions.HIDDEN;
            this.uc_Trend.LegendCount_X = 2;
            this.uc_Trend.LegendCount_Y = 10;
            this.uc_Trend.Location = new System.Drawing.Point(4, 240);
            this.uc_Trend.Margin_Right = 70;
            this.uc_Trend.Name = "uc_Trend";
            this.uc_Trend.ShowMarkers = true;
            this.uc_Trend.Size = new System.Drawing.Size(530, 218);
            this.uc_Trend.TabIndex = 149;
            this.uc_Trend.Y_Max = 1.5F;
            this.uc_Trend.Y_Min = 0.995F;
            this.uc_Trend.Load += new System.EventHandler(this.uc_Trend_Load);
            this.uc_Trend.PointDblClicked += new CalvoVex.TrendChart.PointDblClicked_EventHandler(this.uc_Trend_PointDblClicked);
            this.uc_Trend.PointClicked += new CalvoVex.TrendChart.PointClicked_EventHandler(this.uc_Trend_PointClicked);
            // 
            // cmd_Settings
            // 
            this.cmd_Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Settings.IconIndex = 27;
            this.cmd_Settings.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Settings;
            this.cmd_Settings.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Settings.Image")));
            this.cmd_Settings.Location = new System.Drawing.Point(452, 3);
            this.cmd_Settings.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Settings.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Settings.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Settings.Name = "cmd_Settings";
            this.cmd_Settings.Size = new System.Drawing.Size(23, 23);
            this.cmd_Settings.TabIndex = 150;
            this.cmd_Settings.ToolTipText = "Change Settings";
            this.cmd_Settings.UseVisualStyleBackColor = true;
            this.cmd_Settings.Click += new System.EventHandler(this.cmd_Settings_Click);
            // 
            // VEDTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmd_Settings);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.uc_Trend);
            this.Controls.Add(this.cmd_Edit);
            this.Controls.Add(this.cmd_Add);
            this.Name = "VEDTable";
            this.Size = new System.Drawing.Size(538, 462);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);
        }

        private MyGarage.Controls.Component.MyGGrid grd;
        private MyGarage.Controls.Component.TitleButton cmd_Edit;
        private MyGarage.Controls.Component.TitleButton cmd_Add;
        private CalvoVex.TrendChart.Chart uc_Trend;
        private MyGarage.Controls.Component.TitleButton cmd_Settings;
        private System.Windows.Forms.DataGridViewTextBoxColumn VEDId;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Odometer;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cost;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasedFrom;
        private System.Windows.Forms.DataGridViewImageColumn HasImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Surrendered;
    }
}
