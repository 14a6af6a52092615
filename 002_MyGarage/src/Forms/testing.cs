/*
 * Lays out a test form with a date picker and an empty combo box on a dark violet background, with
 * no behaviour beyond the designer setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Forms
{
    public class testing : Form
    {
        private IContainer components;
        private CalvoVex.DatePicker.DatePicker dateTimePicker1;
        private ComboBox comboBox1;

        public testing()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both controls sit at fixed positions rather than being docked.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateTimePicker1 = new CalvoVex.DatePicker.DatePicker();
            this.comboBox1 = new ComboBox();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(34, 98);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(96, 20);
            this.dateTimePicker1.TabIndex = 0;
            this.dateTimePicker1.Value = new DateTime(2009, 7, 7, 21, 55, 36, 673);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(56, 164);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(110, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // testing
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkViolet;
            this.ClientSize = new Size(292, 266);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dateTimePicker1);
            this.Name = "testing";
            this.Text = "testing";
            this.ResumeLayout(false);
        }
    }
}
