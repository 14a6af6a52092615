/*
 * A modal dialog for editing one price guide value: a date and three amounts, each labelled with a
 * condition caption taken from the source of its parent price guide. A caller opens it through
 * either ShowDialog overload; the index overload builds the business object and passes it to the
 * object overload, which fills the controls, loads the parent PriceGuide for the captions, sets
 * b_Loaded and only then shows the form. After that, each control's Validated handler copies its
 * value back into the object. Saved and Deleted override base hooks to record the change in
 * mobj_ChangedData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.BO;
using MyGarage.General;
namespace MyGarage.Forms.Dialogue
{
    class PriceGuideValue : PropsForm
	{
		private System.ComponentModel.IContainer components=null;
        private CalvoVex.DatePicker.DatePicker dt_DateStamp;
        private System.Windows.Forms.Label label1;
        private CalvoVex.NumberBox.NumberBox txt_Value1;
        private CalvoVex.NumberBox.NumberBox txt_Value2;
        private CalvoVex.NumberBox.NumberBox txt_Value3;
        private System.Windows.Forms.Label lbl_Condition_1;
        private System.Windows.Forms.Label lbl_Condition_2;
        private System.Windows.Forms.Label lbl_Condition_3;
        /// <summary>
        /// Typed view of the dialog's business object; the getter casts the base field mobj_BO and
        /// the setter goes through the base BO_Object property.
        /// </summary>
        private MyGarage.BO.PriceGuideValue mobj_PriceGuideValue
        {
            get { return (MyGarage.BO.PriceGuideValue)mobj_BO; }
            set { this.BO_Object = value; }
        }

		public PriceGuideValue()
		{
            // The symbol is read first but can only be applied after InitializeComponent, because
            // the NumberBox fields are null until it creates them; this also replaces the
            // designer's symbol on each box.
            string currency_symbol = MyGarage.General.Common.CurrencySymbol; 

			InitializeComponent();
			txt_Value1.Symbol = currency_symbol;
            txt_Value2.Symbol = currency_symbol;
            txt_Value3.Symbol = currency_symbol;
		}

        /// <summary>
        /// Any index of zero or below leaves a fresh, unloaded PriceGuideValue, so the dialog edits
        /// a new record; a positive index loads that record first.
        /// </summary>
        public DialogResult ShowDialog(int i_Index)
        {
            mobj_PriceGuideValue = new MyGarage.BO.PriceGuideValue();
            if (i_Index > 0)
            {
                mobj_PriceGuideValue.Load(i_Index);
            }
            return this.ShowDialog(mobj_PriceGuideValue);
	    }
        public DialogResult ShowDialog(MyGarage.BO.PriceGuideValue _obj)
        {
            mobj_PriceGuideValue = _obj;
            this.dt_DateStamp.Value = mobj_PriceGuideValue.DateStamp;
            this.txt_Value1.Amount = mobj_PriceGuideValue.Value1;
            this.txt_Value2.Amount = mobj_PriceGuideValue.Value2;
            this.txt_Value3.Amount = mobj_PriceGuideValue.Value3;

            // The parent guide is loaded only to read its Source captions, which become the three
            // condition labels beside the amounts.
            PriceGuide objPriceGuide = new PriceGuide();
            objPriceGuide.Load(mobj_PriceGuideValue.PriceGuideID);

            this.lbl_Condition_1.Text = objPriceGuide.Source.ValueCaption1;
            this.lbl_Condition_2.Text = objPriceGuide.Source.ValueCaption2;
            this.lbl_Condition_3.Text = objPriceGuide.Source.ValueCaption3;
            // Set after every control has been filled, so the Validated handlers only copy values
            // back once the dialog is populated.
            b_Loaded = true;
            return this.ShowDialog(); 
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose, not during
			// finalization; the base form is disposed in both cases.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            this.dt_DateStamp = new CalvoVex.DatePicker.DatePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Value1 = new CalvoVex.NumberBox.NumberBox();
            this.txt_Value2 = new CalvoVex.NumberBox.NumberBox();
            this.txt_Value3 = new CalvoVex.NumberBox.NumberBox();
            this.lbl_Condition_1 = new System.Windows.Forms.Label();
            this.lbl_Condition_2 = new System.Windows.Forms.Label();
            this.lbl_Condition_3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dt_DateStamp
            // 
            this.dt_DateStamp.Location = new System.Drawing.Point(165, 39);
            this.dt_DateStamp.Name = "dt_DateStamp";
            this.dt_DateStamp.Size = new System.Drawing.Size(138, 20);
            this.dt_DateStamp.TabIndex = 83;
            this.dt_DateStamp.Validated += new System.EventHandler(this.dt_DateStamp_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(129, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 84;
            this.label1.Text = "Date";
            // 
            // txt_Value1
            // 
            this.txt_Value1.Amount = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txt_Value1.DecimalPlaces = 2;
            this.txt_Value1.DisplayFormat = "0.00";
            this.txt_Value1.Location = new System.Drawing.Point(165, 65);
            this.txt_Value1.Name = "txt_Value1";
            this.txt_Value1.Size = new System.Drawing.Size(72, 20);
            this.txt_Value1.Symbol = "£";
            this.txt_Value1.TabIndex = 85;
            this.txt_Value1.Text = "£0.00";
            this.txt_Value1.Value = 0F;
            this.txt_Value1.Validated += new System.EventHandler(this.txt_Value1_Validated);
            // 
            // txt_Value2
            // 
            this.txt_Value2.Amount = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txt_Value2.DecimalPlaces = 2;
            this.txt_Value2.DisplayFormat = "0.00";
            this.txt_Value2.Location = new System.Drawing.Point(165, 91);
            this.txt_Value2.Name = "txt_Value2";
            this.txt_Value2.Size = new System.Drawing.Size(72, 20);
            this.txt_Value2.Symbol = "£";
            this.txt_Value2.TabIndex = 87;
            this.txt_Value2.Text = "£0.00";
            this.txt_Value2.Value = 0F;
            this.txt_Value2.Validated += new System.EventHandler(this.txt_Value2_Validated);
            // 
            // txt_Value3
            // 
            this.txt_Value3.Amount = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txt_Value3.DecimalPlaces = 2;
            this.txt_Value3.DisplayFormat = "0.00";
            this.txt_Value3.Location = new System.Drawing.Point(165, 117);
            this.txt_Value3.Name = "txt_Value3";
            this.txt_Value3.Size = new System.Drawing.Size(72, 20);
            this.txt_Value3.Symbol = "£";
            this.txt_Value3.TabIndex = 89;
            this.txt_Value3.Text = "£0.00";
            this.txt_Value3.Value = 0F;
            this.txt_Value3.Validated += new System.EventHandler(this.txt_Value3_Validated);
            // 
            // lbl_Condition_1
            // 
            this.lbl_Condition_1.Location = new System.Drawing.Point(25, 67);
            this.lbl_Condition_1.Name = "lbl_Condition_1";
            this.lbl_Condition_1.Size = new System.Drawing.Size(134, 15);
            this.lbl_Condition_1.TabIndex = 94;
            this.lbl_Condition_1.Text = "label2";
            this.lbl_Condition_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Condition_2
            // 
            this.lbl_Condition_2.Location = new System.Drawing.Point(25, 93);
            this.lbl_Condition_2.Name = "lbl_Condition_2";
            this.lbl_Condition_2.Size = new System.Drawing.Size(134, 15);
            this.lbl_Condition_2.TabIndex = 95;
            this.lbl_Condition_2.Text = "label2";
            this.lbl_Condition_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Condition_3
            // 
            this.lbl_Condition_3.Location = new System.Drawing.Point(25, 119);
            this.lbl_Condition_3.Name = "lbl_Condition_3";
            this.lbl_Condition_3.Size = new System.Drawing.Size(134, 15);
            this.lbl_Condition_3.TabIndex = 96;
            this.lbl_Condition_3.Text = "label2";
            this.lbl_Condition_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PriceGuideValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 247);
            this.Controls.Add(this.lbl_Condition_3);
            this.Controls.Add(this.lbl_Condition_2);
            this.Controls.Add(this.lbl_Condition_1);
            this.Controls.Add(this.txt_Value3);
            this.Controls.Add(this.txt_Value2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dt_DateStamp);
            this.Controls.Add(this.txt_Value1);
            this.Name = "PriceGuideValue";
            this.Text = "Price Guide Value";
            this.Load += new System.EventHandler(this.PriceGuideValue_Load);
            this.Controls.SetChildIndex(this.txt_Value1, 0);
            this.Controls.SetChildIndex(this.dt_DateStamp, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txt_Value2, 0);
            this.Controls.SetChildIndex(this.txt_Value3, 0);
            this.Controls.SetChildIndex(this.lbl_Condition_1, 0);
            this.Controls.SetChildIndex(this.lbl_Condition_2, 0);
            this.Controls.SetChildIndex(this.lbl_Condition_3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Each Validated handler writes one control back into the business object and does nothing
        /// until b_Loaded is true.
        /// </summary>
        private void dt_DateStamp_Validated(object sender, EventArgs e)
        {
            if (b_Loaded == true)
            {
                this.mobj_PriceGuideValue.DateStamp = this.dt_DateStamp.Value;
            }
	    }

   

        private void txt_Value1_Validated(object sender, EventArgs e)
        {
            if (b_Loaded == true)
            {
                this.mobj_PriceGuideValue.Value1 = this.txt_Value1.Amount;
            }
	    }

        private void txt_Value2_Validated(object sender, EventArgs e)
        {
            if (b_Loaded == true)
            {
                this.mobj_PriceGuideValue.Value2 = this.txt_Value2.Amount;
            }
	    }

        private void txt_Value3_Validated(object sender, EventArgs e)
        {
            if (b_Loaded == true)
            {
                this.mobj_PriceGuideValue.Value3 = this.txt_Value3.Amount;
            }
	    }

        private void PriceGuideValue_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Records the edited value as changed, with its ID and whether it was new; the final false
        /// distinguishes it from Deleted.
        /// </summary>
        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new MyGarage.DataChanged.DCItem(MyGarage.DataChanged.DataChangeTypes.PriceGuideValue, mobj_PriceGuideValue.ID, mobj_PriceGuideValue, IsNew, false));
        }
        /// <summary>
        /// Same change record as Saved, except the final argument is true.
        /// </summary>
        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new MyGarage.DataChanged.DCItem(MyGarage.DataChanged.DataChangeTypes.PriceGuideValue, mobj_PriceGuideValue.ID, mobj_PriceGuideValue, IsNew, true));
        }
	}
}
