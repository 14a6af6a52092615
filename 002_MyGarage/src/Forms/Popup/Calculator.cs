/*
 * Shows a small tool window that converts a value between two units in a pair of number boxes, in
 * either direction. The radio buttons set mi_SelectedChoice and the caption labels. Editing either
 * box runs the matching Conversions method for that direction and writes the result into the other
 * box. The two TextChanged handlers share the flags mb_UpdatingA and mb_UpdatingB, so a box
 * written by code does not convert back into the box being typed in. The Load handler selects
 * miles to kilometres before any input.
 */
#region

using System;
using System.Windows.Forms;
using MyGCore;

#endregion

using CalvoVex.NumberBox;

namespace MyGarage.Forms.Popup
{
    public class Calculator : Form
    {
        private enum Choices
        {
            MilesToKm,
            LitresToGallons,
            MPGtoLper100
        }

        private System.ComponentModel.IContainer components;
        private NumberBox txt_A;
        private Button cmd_Close;
        private NumberBox txt_B;
        private Label label1;
        private RadioButton opt_milestoKm;
        private RadioButton opt_LitretoGall;
        private RadioButton opt_MPGtoLper00;
        private Label lbl_A;
        private Label lbl_B;
        /// <summary>
        /// mb_UpdatingA is true while txt_A's handler writes txt_B, and mb_UpdatingB is the
        /// reverse; each handler skips its conversion while the other's flag is set, which stops
        /// the two boxes rewriting each other in a loop.
        /// </summary>
        private bool mb_UpdatingA;
        private bool mb_UpdatingB;

        /// <summary>
        /// Replaced by MilesToKm when the Load handler checks opt_milestoKm, before the user can
        /// type.
        /// </summary>
        private Choices mi_SelectedChoice = Choices.LitresToGallons;

        public Calculator()
        {
            InitializeComponent();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calculator));
            this.txt_A = new NumberBox();
            this.cmd_Close = new Button();
            this.txt_B = new NumberBox();
            this.label1 = new Label();
            this.opt_milestoKm = new RadioButton();
            this.opt_LitretoGall = new RadioButton();
            this.opt_MPGtoLper00 = new RadioButton();
            this.lbl_A = new Label();
            this.lbl_B = new Label();
            this.SuspendLayout();
            // 
            // txt_A
            // 
            this.txt_A.Amount = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_A.DecimalPlaces = 2;
            this.txt_A.DisplayFormat = "0.00";
            this.txt_A.Location = new System.Drawing.Point(21, 43);
            this.txt_A.Name = "txt_A";
            this.txt_A.Size = new System.Drawing.Size(75, 20);
            this.txt_A.Symbol = "";
            this.txt_A.TabIndex = 0;
            this.txt_A.Text = "£0.00";
            this.txt_A.Value = 0F;
            this.txt_A.TextChanged += new EventHandler(this.txt_A_TextChanged);
            // 
            // cmd_Close
            // 
            this.cmd_Close.DialogResult = DialogResult.Cancel;
            this.cmd_Close.Location = new System.Drawing.Point(68, 86);
            this.cmd_Close.Name = "cmd_Close";
            this.cmd_Close.Size = new System.Drawing.Size(86, 31);
            this.cmd_Close.TabIndex = 5;
            this.cmd_Close.Text = "Close";
            this.cmd_Close.UseVisualStyleBackColor = true;
            this.cmd_Close.Click += new EventHandler(this.cmd_Close_Click);
            // 
            // txt_B
            // 
            this.txt_B.Amount = new decimal(new int[] { 0, 0, 0, 131072 });
            this.txt_B.DecimalPlaces = 2;
            this.txt_B.DisplayFormat = "0.00";
            this.txt_B.Location = new System.Drawing.Point(121, 43);
            this.txt_B.Name = "txt_B";
            this.txt_B.Size = new System.Drawing.Size(75, 20);
            this.txt_B.Symbol = "";
            this.txt_B.TabIndex = 1;
            this.txt_B.Text = "0.00";
            this.txt_B.Value = 0F;
            this.txt_B.TextChanged += new EventHandler(this.txt_B_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "=";
            // 
            // opt_milestoKm
            // 
            this.opt_milestoKm.AutoSize = true;
            this.opt_milestoKm.Location = new System.Drawing.Point(225, 45);
            this.opt_milestoKm.Name = "opt_milestoKm";
            this.opt_milestoKm.Size = new System.Drawing.Size(79, 17);
            this.opt_milestoKm.TabIndex = 2;
            this.opt_milestoKm.Text = "Miles to Km";
            this.opt_milestoKm.UseVisualStyleBackColor = true;
            this.opt_milestoKm.CheckedChanged += new EventHandler(this.opt_milestoKm_CheckedChanged);
            // 
            // opt_LitretoGall
            // 
            this.opt_LitretoGall.AutoSize = true;
            this.opt_LitretoGall.Location = new System.Drawing.Point(225, 69);
            this.opt_LitretoGall.Name = "opt_LitretoGall";
            this.opt_LitretoGall.Size = new System.Drawing.Size(123, 17);
            this.opt_LitretoGall.TabIndex = 3;
            this.opt_LitretoGall.Text = "Litres to Imp. Gallons";
            this.opt_LitretoGall.UseVisualStyleBackColor = true;
            this.opt_LitretoGall.CheckedChanged += new EventHandler(this.opt_LitretoGall_CheckedChanged);
            // 
            // opt_MPGtoLper00
            // 
            this.opt_MPGtoLper00.AutoSize = true;
            this.opt_MPGtoLper00.Location = new System.Drawing.Point(225, 92);
            this.opt_MPGtoLper00.Name = "opt_MPGtoLper00";
            this.opt_MPGtoLper00.Size = new System.Drawing.Size(131, 17);
            this.opt_MPGtoLper00.TabIndex = 4;
            this.opt_MPGtoLper00.Text = "MPG to Litre / 100 Km";
            this.opt_MPGtoLper00.UseVisualStyleBackColor = true;
            this.opt_MPGtoLper00.CheckedChanged += new EventHandler(this.opt_MPGtoLper00_CheckedChanged);
            // 
            // lbl_A
            // 
            this.lbl_A.Location = new System.Drawing.Point(12, 25);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(94, 15);
            this.lbl_A.TabIndex = 7;
            this.lbl_A.Text = "label2";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_B
            // 
            this.lbl_B.Location = new System.Drawing.Point(112, 25);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(94, 15);
            this.lbl_B.TabIndex = 8;
            this.lbl_B.Text = "label3";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Calculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 148);
            this.Controls.Add(this.lbl_B);
            this.Controls.Add(this.lbl_A);
            this.Controls.Add(this.opt_MPGtoLper00);
            this.Controls.Add(this.opt_LitretoGall);
            this.Controls.Add(this.opt_milestoKm);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_B);
            this.Controls.Add(this.cmd_Close);
            this.Controls.Add(this.txt_A);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Calculator";
            this.Text = "Calculator";
            this.Load += new EventHandler(this.Calculator_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void txt_A_TextChanged(object sender, EventArgs e)
        {
            if (!mb_UpdatingB)
            {
                mb_UpdatingA = true;
                float lf_A = txt_A.Value, lf_B = 0;
                // Zero or negative input is not converted and the other box gets 0; for example,
                // typing -5 miles shows 0.00 km.
                if (lf_A > 0)
                {
                    switch (mi_SelectedChoice)
                    {
                        case Choices.LitresToGallons:
                            lf_B = Conversions.LitresToImpGallons(lf_A);
                            break;
                        case Choices.MilesToKm:
                            lf_B = Conversions.MilesToKm(lf_A);
                            break;
                        case Choices.MPGtoLper100:
                            lf_B = Conversions.MPGToLitresper100Km(lf_A);
                            break;
                    }
                }
                // If this changes txt_B's text, txt_B_TextChanged runs but sees mb_UpdatingA and
                // does nothing, so txt_A keeps what the user typed.
                txt_B.Value = lf_B;
            }
            // Cleared even when the conversion was skipped, so the flag is not left set after this
            // call returns.
            mb_UpdatingA = false;
        }

        /// <summary>
        /// Each option handler acts only when its own button becomes checked, because unchecking
        /// the previously selected button raises CheckedChanged too.
        /// </summary>
        private void opt_milestoKm_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_milestoKm.Checked)
            {
                mi_SelectedChoice = Choices.MilesToKm;
                lbl_A.Text = "Miles";
                lbl_B.Text = "Kms";
            }
        }

        private void opt_LitretoGall_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_LitretoGall.Checked)
            {
                mi_SelectedChoice = Choices.LitresToGallons;
                lbl_A.Text = "Litres";
                lbl_B.Text = "Gallons";
            }
        }

        private void opt_MPGtoLper00_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_MPGtoLper00.Checked)
            {
                mi_SelectedChoice = Choices.MPGtoLper100;
                lbl_A.Text = "mpg";
                lbl_B.Text = "litres/100Km";
            }
        }

        private void Calculator_Load(object sender, EventArgs e)
        {
            // Checking this raises opt_milestoKm_CheckedChanged, which sets the choice and
            // replaces the labels' placeholder text.
            opt_milestoKm.Checked = true;
        }

        private void cmd_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Mirrors txt_A_TextChanged: it converts B back into A with the reverse Conversions method
        /// and is guarded by the opposite flag.
        /// </summary>
        private void txt_B_TextChanged(object sender, EventArgs e)
        {
            if (!mb_UpdatingA)
            {
                mb_UpdatingB = true;
                float lf_A = 0, lf_B = txt_B.Value;
                if (lf_B > 0)
                {
                    switch (mi_SelectedChoice)
                    {
                        case Choices.LitresToGallons:
                            lf_A = Conversions.ImpGallonsToLitres(lf_B);
                            break;
                        case Choices.MilesToKm:
                            lf_A = Conversions.KmToMiles(lf_B);
                            break;
                        case Choices.MPGtoLper100:
                            lf_A = Conversions.Litresper100KmToMPG(lf_B);
                            break;
                    }
                }
                txt_A.Value = lf_A;
            }
            mb_UpdatingB = false;
        }
    }
}
