using MyGarage.Controls.Component;
namespace MyGarage.Controls.Window.MPGTrend
{
    partial class MPGTrend_SingleCar
    {
        private System.ComponentModel.IContainer components = null;

        private MyGGrid grd_Values;
        private System.Windows.Forms.Panel pnl_Stats;
        private RoundedBox roundedBox1;
        private System.Windows.Forms.Label lbl_Ave;
        private System.Windows.Forms.Label lbl_Min;
        private System.Windows.Forms.Label lbl_Max;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_MPG;
        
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grd_Values = new MyGGrid();
            this.pnl_Stats = new System.Windows.Forms.Panel();
            this.roundedBox1 = new RoundedBox();
            this.lbl_Ave = new System.Windows.Forms.Label();
            this.lbl_Min = new System.Windows.Forms.Label();
            this.lbl_Max = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.col_Tag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_MPG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Values)).BeginInit();
            this.pnl_Stats.SuspendLayout();
            this.roundedBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uc_Trend
            // 
            this.uc_Trend.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_Trend.Size = new System.Drawing.Size(439, 304);
            // 
            // grd_Values
            // 
            this.grd_Values.AllowUserToAddRows = false;
            this.grd_Values.AllowUserToDeleteRows = false;
            this.grd_Values.AllowUserToResizeColumns = false;
            this.grd_Values.AllowUserToResizeRows = false;
            this.grd_Values.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grd_Values.BackgroundColor = System.Drawing.Color.White;
            this.grd_Values.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grd_Values.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_Values.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Tag,
            this.col_Date,
            this.col_MPG});
            this.grd_Values.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_Values.Location = new System.Drawing.Point(0, 0);
            this.grd_Values.MultiSelect = false;
            this.grd_Values.Name = "grd_Values";
            this.grd_Values.ReadOnly = true;
            this.grd_Values.RowHeadersVisible = false;
            this.grd_Values.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grd_Values.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd_Values.Size = new System.Drawing.Size(169, 216);
            this.grd_Values.TabIndex = 144;
            this.grd_Values.Enter += new System.EventHandler(this.grd_Values_Enter);
            this.grd_Values.Leave += new System.EventHandler(this.grd_Values_Leave);
            this.grd_Values.SelectionChanged += new System.EventHandler(this.grd_Values_SelectionChanged);
            // 
            // pnl_Stats
            // 
            this.pnl_Stats.Controls.Add(this.grd_Values);
            this.pnl_Stats.Controls.Add(this.roundedBox1);
            this.pnl_Stats.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Stats.Location = new System.Drawing.Point(486, 32);
            this.pnl_Stats.Name = "pnl_Stats";
            this.pnl_Stats.Size = new System.Drawing.Size(169, 304);
            this.pnl_Stats.TabIndex = 151;
            this.pnl_Stats.Visible = false;
            // 
            // roundedBox1
            // 
            this.roundedBox1.BackColor = System.Drawing.Color.White;
            this.roundedBox1.Controls.Add(this.lbl_Ave);
            this.roundedBox1.Controls.Add(this.lbl_Min);
            this.roundedBox1.Controls.Add(this.lbl_Max);
            this.roundedBox1.Controls.Add(this.label3);
            this.roundedBox1.Controls.Add(this.label2);
            this.roundedBox1.Controls.Add(this.label4);
            this.roundedBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.roundedBox1.Location = new System.Drawing.Point(0, 216);
            this.roundedBox1.Name = "roundedBox1";
            this.roundedBox1.Size = new System.Drawing.Size(169, 88);
            this.roundedBox1.TabIndex = 145;
            this.roundedBox1.Controls.SetChildIndex(this.label4, 0);
            this.roundedBox1.Controls.SetChildIndex(this.label2, 0);
            this.roundedBox1.Controls.SetChildIndex(this.label3, 0);
            this.roundedBox1.Controls.SetChildIndex(this.lbl_Max, 0);
            this.roundedBox1.Controls.SetChildIndex(this.lbl_Min, 0);
            this.roundedBox1.Controls.SetChildIndex(this.lbl_Ave, 0);
            // 
            // lbl_Ave
            // 
            this.lbl_Ave.AutoSize = true;
            this.lbl_Ave.ForeColor = System.Drawing.Color.Teal;
            this.lbl_Ave.Location = new System.Drawing.Point(69, 64);
            this.lbl_Ave.Name = "lbl_Ave";
            this.lbl_Ave.Size = new System.Drawing.Size(13, 13);
            this.lbl_Ave.TabIndex = 5;
            this.lbl_Ave.Text = "0";
            // 
            // lbl_Min
            // 
            this.lbl_Min.AutoSize = true;
            this.lbl_Min.ForeColor = System.Drawing.Color.Teal;
            this.lbl_Min.Location = new System.Drawing.Point(69, 39);
            this.lbl_Min.Name = "lbl_Min";
            this.lbl_Min.Size = new System.Drawing.Size(13, 13);
            this.lbl_Min.TabIndex = 4;
            this.lbl_Min.Text = "0";
            // 
            // lbl_Max
            // 
            this.lbl_Max.AutoSize = true;
            this.lbl_Max.ForeColor = System.Drawing.Color.Teal;
            this.lbl_Max.Location = new System.Drawing.Point(69, 13);
            this.lbl_Max.Name = "lbl_Max";
            this.lbl_Max.Size = new System.Drawing.Size(13, 13);
            this.lbl_Max.TabIndex = 3;
            this.lbl_Max.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Average";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Min";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 13);
            this.label4.Name = "Label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Max";
            // 
            // col_Tag
            // 
            this.col_Tag.HeaderText = "Tag";
            this.col_Tag.Name = "col_Tag";
            this.col_Tag.ReadOnly = true;
            this.col_Tag.Visible = false;
            this.col_Tag.Width = 32;
            // 
            // col_Date
            // 
            this.col_Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Format = "D";
            dataGridViewCellStyle1.NullValue = null;
            this.col_Date.DefaultCellStyle = dataGridViewCellStyle1;
            this.col_Date.HeaderText = "Date";
            this.col_Date.Name = "col_Date";
            this.col_Date.ReadOnly = true;
            // 
            // col_MPG
            // 
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.col_MPG.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_MPG.HeaderText = "MPG";
            this.col_MPG.Name = "col_MPG";
            this.col_MPG.ReadOnly = true;
            this.col_MPG.Width = 56;
            // 
            // MPGTrend_SingleCar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "MPG Trend";
            this.Controls.Add(this.pnl_Stats);
            this.Name = "MPGTrend_SingleCar";
            this.Size = new System.Drawing.Size(659, 340);
            this.Resize += new System.EventHandler(this.MPGTrend_SingleCar_Resize);
            this.Controls.SetChildIndex(this.uc_Trend, 0);
            this.Controls.SetChildIndex(this.pnl_Stats, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grd_Values)).EndInit();
            this.pnl_Stats.ResumeLayout(false);
            this.roundedBox1.ResumeLayout(false);
            this.roundedBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
