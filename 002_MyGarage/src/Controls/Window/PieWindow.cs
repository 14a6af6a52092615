namespace MyGarage.Controls.Window {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CalvoVex.PieChart;

    /// <summary>
    /// Window hosting a pie chart.
    /// </summary>
    public class PieWindow : MyGarage.Controls.Window.BaseWindow {

        private System.ComponentModel.IContainer components;
        private CalvoVex.PieChart.PieChart uc_Pie;

        #region Constructor

        public PieWindow() {
            InitializeComponent();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Position of the legend of the pie chart.
        /// </summary>
        public int LegendPosition {
            // Passed straight to uc_Pie, so the pie chart control alone decides which values are
            // valid.
            get { return uc_Pie.LegendPosition; }
            set { uc_Pie.LegendPosition = value; }
        }

        /// <summary>
        /// Title of Window.
        /// </summary>
        public string Title {
            // The title is stored in Caption from BaseWindow, so setting either one changes both.
            get { return Caption; }
            set { Caption = value; }
        }

        /// <summary>
        /// Array of strings to display as the legend of the pie chart.
        /// </summary>
        public string[] PieLegends {
            get { return uc_Pie.PieLegends; }
            set { uc_Pie.PieLegends = value; }
        }

        /// <summary>
        /// Array of floats to display data in the pie chart.
        /// </summary>
        public float[] PieData {
            // Write-only: callers can set the values but this window never reads them back.
            set { uc_Pie.PieData = value; }
        }

        /// <summary>
        /// Set of colours to be associated with the PieData
        /// </summary>
        public Color[] PieColours {
            get { return uc_Pie.PieColours; }
            set { uc_Pie.PieColours = value; }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                // components is never assigned in InitializeComponent, so it can be null here.
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Wizard generated code
        /// <summary>
        /// Builds uc_Pie with Dock Fill, so the chart takes up the window's whole client area and
        /// the Location and Size set here are overridden by docking.
        /// </summary>
        private void InitializeComponent() {
            this.uc_Pie = new CalvoVex.PieChart.PieChart();
            this.SuspendLayout();
            // 
            // uc_Pie
            // 
            this.uc_Pie.BackColor = System.Drawing.Color.White;
            this.uc_Pie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Pie.Location = new System.Drawing.Point(4, 32);
            this.uc_Pie.Name = "uc_Pie";
            this.uc_Pie.Size = new System.Drawing.Size(317, 202);
            this.uc_Pie.TabIndex = 140;
            // 
            // PieWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uc_Pie);
            this.Name = "PieWindow";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
