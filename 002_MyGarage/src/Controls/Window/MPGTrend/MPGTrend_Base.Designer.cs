using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.General;
using CalvoVex.TrendChart;

namespace MyGarage.Controls.Window.MPGTrend
{
    public partial class MPGTrend_Base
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MPGTrend_Base));
            this.txt_Purchases = new System.Windows.Forms.TextBox();
            this.lbl_MPG_Caption = new System.Windows.Forms.Label();
            this.cmb_MPGChoice = new System.Windows.Forms.ComboBox();
            this.uc_Trend = new CalvoVex.TrendChart.Chart();
            this.trendMarkerButton1 = new MyGarage.Controls.Component.TrendMarkerButton();
            this.cbo_FuelEfficiencyUnits1 = new MyGarage.Controls.Combos.cbo_FuelEfficiencyUnits();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_Purchases
            // 
            this.txt_Purchases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Purchases.BackColor = System.Drawing.Color.White;
            this.txt_Purchases.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Purchases.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Purchases.ForeColor = System.Drawing.Color.Black;
            this.txt_Purchases.Location = new System.Drawing.Point(105, 141);
            this.txt_Purchases.Multiline = true;
            this.txt_Purchases.Name = "txt_Purchases";
            this.txt_Purchases.ReadOnly = true;
            this.txt_Purchases.Size = new System.Drawing.Size(320, 45);
            this.txt_Purchases.TabIndex = 150;
            this.txt_Purchases.Text = "You need at least 3 fuel purchases before an MPG trend can be displayed.";
            // 
            // lbl_MPG_Caption
            // 
            this.lbl_MPG_Caption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_MPG_Caption.AutoSize = true;
            this.lbl_MPG_Caption.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbl_MPG_Caption.Location = new System.Drawing.Point(457, 8);
            this.lbl_MPG_Caption.Name = "lbl_MPG_Caption";
            this.lbl_MPG_Caption.Size = new System.Drawing.Size(71, 13);
            this.lbl_MPG_Caption.TabIndex = 149;
            this.lbl_MPG_Caption.Text = "Average over";
            // 
            // cmb_MPGChoice
            // 
            this.cmb_MPGChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_MPGChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MPGChoice.FormattingEnabled = true;
            this.cmb_MPGChoice.Location = new System.Drawing.Point(533, 5);
            this.cmb_MPGChoice.Name = "cmb_MPGChoice";
            this.cmb_MPGChoice.Size = new System.Drawing.Size(76, 21);
            this.cmb_MPGChoice.TabIndex = 148;
            this.cmb_MPGChoice.SelectedIndexChanged += new System.EventHandler(this.cmb_MPGChoice_SelectedIndexChanged);
            // 
            // uc_Trend
            // 
            this.uc_Trend.AutoSpace_X = true;
            this.uc_Trend.Caption = "";
            this.uc_Trend.KeyPosition = 0;
            this.uc_Trend.LegendCount_X = 1;
            this.uc_Trend.LegendCount_Y = 8;
            this.uc_Trend.Location = new System.Drawing.Point(4, 32);
            this.uc_Trend.Margin_Right = 70;
            this.uc_Trend.Name = "uc_Trend";
            this.uc_Trend.ShowMarkers = true;
            this.uc_Trend.Size = new System.Drawing.Size(439, 230);
            this.uc_Trend.TabIndex = 147;
            this.uc_Trend.Y_Max = 271F;
            this.uc_Trend.Y_Min = 0F;
            this.uc_Trend.PointClicked += new CalvoVex.TrendChart.PointClicked_EventHandler(this.uc_Trend_PointClicked);
            // 
            // trendMarkerButton1
            // 
            this.trendMarkerButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trendMarkerButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.trendMarkerButton1.Chart = this.uc_Trend;
            this.trendMarkerButton1.Image = ((System.Drawing.Image)(resources.GetObject("trendMarkerButton1.Image")));
            this.trendMarkerButton1.Location = new System.Drawing.Point(613, 3);
            this.trendMarkerButton1.Name = "trendMarkerButton1";
            this.trendMarkerButton1.Size = new System.Drawing.Size(25, 25);
            this.trendMarkerButton1.TabIndex = 151;
            this.trendMarkerButton1.Tag = "MileageTrend";
            // 
            // cbo_FuelEfficiencyUnits1
            // 
            this.cbo_FuelEfficiencyUnits1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbo_FuelEfficiencyUnits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_FuelEfficiencyUnits1.FormattingEnabled = true;
            this.cbo_FuelEfficiencyUnits1.Location = new System.Drawing.Point(334, 5);
            this.cbo_FuelEfficiencyUnits1.Name = "cbo_FuelEfficiencyUnits1";
            this.cbo_FuelEfficiencyUnits1.SelectedFuelEffUnits = MyGCore.Enums.FuelEfficiencyUnits.EUROPEAN_LITRES;
            this.cbo_FuelEfficiencyUnits1.Size = new System.Drawing.Size(91, 21);
            this.cbo_FuelEfficiencyUnits1.TabIndex = 152;
            this.cbo_FuelEfficiencyUnits1.SelectedIndexChanged += new System.EventHandler(this.cbo_FuelEfficiencyUnits1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Location = new System.Drawing.Point(297, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 153;
            this.label1.Text = "Units";
            // 
            // MPGTrend_Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbo_FuelEfficiencyUnits1);
            this.Controls.Add(this.trendMarkerButton1);
            this.Controls.Add(this.txt_Purchases);
            this.Controls.Add(this.lbl_MPG_Caption);
            this.Controls.Add(this.cmb_MPGChoice);
            this.Controls.Add(this.uc_Trend);
            this.Name = "MPGTrend_Base";
            this.Size = new System.Drawing.Size(651, 408);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_MPG_Caption;
        internal System.Windows.Forms.ComboBox cmb_MPGChoice;
        internal System.Windows.Forms.TextBox txt_Purchases;
        protected Chart uc_Trend;
        private MyGarage.Controls.Component.TrendMarkerButton trendMarkerButton1;
        private Label label1;
        internal Combos.cbo_FuelEfficiencyUnits cbo_FuelEfficiencyUnits1;

    }
}
