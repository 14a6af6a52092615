namespace MyGarage.Forms.Popup
{
    partial class AnnualDistanceChartFilter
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_StartYear = new System.Windows.Forms.NumericUpDown();
            this.txt_EndYear = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StartYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndYear)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 86;
            this.label1.Text = "Start Year";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 87;
            this.label2.Text = "End Year";
            // 
            // txt_StartYear
            // 
            this.txt_StartYear.Location = new System.Drawing.Point(90, 26);
            this.txt_StartYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.txt_StartYear.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.txt_StartYear.Name = "txt_StartYear";
            this.txt_StartYear.Size = new System.Drawing.Size(55, 20);
            this.txt_StartYear.TabIndex = 89;
            this.txt_StartYear.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.txt_StartYear.ValueChanged += new System.EventHandler(this.txt_StartYear_ValueChanged);
            this.txt_StartYear.Validated += new System.EventHandler(this.txt_StartYear_Validated);
            // 
            // txt_EndYear
            // 
            this.txt_EndYear.Location = new System.Drawing.Point(90, 59);
            this.txt_EndYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.txt_EndYear.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.txt_EndYear.Name = "txt_EndYear";
            this.txt_EndYear.Size = new System.Drawing.Size(55, 20);
            this.txt_EndYear.TabIndex = 90;
            this.txt_EndYear.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.txt_EndYear.ValueChanged += new System.EventHandler(this.txt_EndYear_ValueChanged);
            this.txt_EndYear.Validated += new System.EventHandler(this.txt_EndYear_Validated);
            // 
            // AnnualDistanceChartFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 257);
            this.Controls.Add(this.txt_EndYear);
            this.Controls.Add(this.txt_StartYear);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "AnnualDistanceChartFilter";
            this.Text = "Annual Distance Filter";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txt_StartYear, 0);
            this.Controls.SetChildIndex(this.txt_EndYear, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txt_StartYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown txt_StartYear;
        private System.Windows.Forms.NumericUpDown txt_EndYear;
    }
}
