/*
 * A money-entry control that keeps one LSD value and shows it either as a single decimal amount or
 * as pounds, shillings and pence boxes. Each box's Validated handler writes its part into that
 * shared value, then Refresh copies every part back into all four boxes, so an edit in one form
 * appears in the other. ShowControls decides which panel is visible. The £sd toggle appears only
 * when old money is enabled, the cost date is not blank and it falls before 31 December of the
 * DDate year. Setting CostDate, OldMoneyEnabled or Value refreshes the display at once. DDate only
 * stores dates, and the display picks them up on the next Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;


namespace CalvoVex.CostControl
{
    public partial class CostControl : UserControl
    {
        /// <summary>
        /// False by default, so the £sd toggle stays hidden and IsOldMoney returns false until
        /// OldMoneyEnabled is set true.
        /// </summary>
        private bool mb_OldMoneyEnabled = false;
        private LSD mo_Value = new LSD();
        private DateTime mdt_CostDate = System.DateTime.Now;
        private string mstr_Symbol = "x";
        /// <summary>
        /// With these year-1900 defaults, any later cost date fails both Ticks comparisons until
        /// DDate is assigned.
        /// </summary>
        private DateTime mdt_ShowOptionUntil = new DateTime(1900, 1, 1);
        private DateTime mdt_DDate = new DateTime(1900, 1, 1);

        public CostControl()
        {
            InitializeComponent();

            txt_NewValue.DisplayFormat = "0.000";
            // Both panels sit at the same spot in a single-row control, so ShowControls shows only
            // one of them.
            pnl_OldMoney.Location = new Point(0, 1);
            pnl_NewMoney.Location = new Point(0,1);
            this.Size = new Size(202, 24);
            pnl_NewMoney.Visible = true;
            pnl_OldMoney.Visible = false;
            mstr_Symbol = DefaultCurrencySymbol;
            Refresh();
        }

        private void CostControl_Load(object sender, EventArgs e)
        {

        }

        private void txt_NewValue_Validated(object sender, EventArgs e)
        {
            
            // Every Validated handler follows the same order: it stores its part in mo_Value, then
            // calls Refresh so the other boxes show the converted result.
            mo_Value.Value = txt_NewValue.Amount;
            Refresh();
        }

        private void txt_OldPounds_Validated(object sender, EventArgs e)
        {
            // The cast truncates toward zero, so an entry of 12.7 is stored as 12.
            mo_Value.Pounds = (int)txt_OldPounds.Amount;
            Refresh();
        }

        private void txt_Shillings_Validated(object sender, EventArgs e)
        {
            mo_Value.Shillings = (int)txt_Shillings.Amount;
            Refresh();
        }

        private void txt_OldPence_Validated(object sender, EventArgs e)
        {
            mo_Value.OldPence = (float)txt_OldPence.Amount;
            Refresh();
        }

        public override void Refresh()
        {
            
            // ShowControls runs before the amounts are assigned, so txt_NewValue already has its
            // decimal places when it receives the value.
            base.Refresh();

            ShowControls();
            txt_NewValue.Amount = mo_Value.Value;
            txt_OldPounds.Amount = mo_Value.Pounds;
            txt_Shillings.Amount = mo_Value.Shillings;
            txt_OldPence.Amount = (decimal)mo_Value.OldPence;

        }

        private void txt_NewValue_TextChanged(object sender, EventArgs e)
        {
            
        }

        public DateTime CostDate
        {
            get
            { 
                return mdt_CostDate; 
            }
            set
            { 
                mdt_CostDate = value;
                Refresh();
            }
        }

        public bool IsOldMoney
        {
            get
            {
                if (mb_OldMoneyEnabled == true)
                {
                    if (GeneralFuncs.IsBlankDate(this.CostDate) == false)
                    {
                        // The comparison is strict, so a cost date one tick before DDate counts as
                        // old money and DDate itself does not.
                        return this.CostDate.Ticks < mdt_DDate.Ticks;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        private void ShowControls()
        {
            
            // The cutoff is year end rather than DDate. A cost date later in DDate's year still
            // shows the toggle, while IsOldMoney is false for it.
            bool lb_ShowOption = this.CostDate.Ticks < mdt_ShowOptionUntil.Ticks && mb_OldMoneyEnabled == true && GeneralFuncs.IsBlankDate(this.CostDate) == false;
            chk_LSD.Visible = lb_ShowOption;
            // The designer sets Checked to true, so the £sd panel is what first appears when the
            // toggle becomes visible.
            if (lb_ShowOption == true && chk_LSD.Checked == true)
            {
                pnl_NewMoney.Visible = false;
                pnl_OldMoney.Visible = true;
                txt_NewValue.Visible = false;
                txt_OldPounds.Visible = true;
                txt_Shillings.Visible = true;
                txt_OldPence.Visible = true;
                chk_LSD.Text = "£p";
            }
            else
            {
                pnl_NewMoney.Visible = true;
                pnl_OldMoney.Visible = false;
                txt_NewValue.Visible = true;
                txt_OldPounds.Visible = false;
                txt_Shillings.Visible = false;
                txt_OldPence.Visible = false;
                lbl_SymbolNewPounds.Text = mstr_Symbol;
                chk_LSD.Text = "£sd";
            }

            // "C" formats the amount with the current culture's currency format.
            toolTip1.ToolTipTitle = mo_Value.Value.ToString("C");
            // Three decimals while the toggle is visible, two otherwise.
            if (chk_LSD.Visible == true)
            {
                txt_NewValue.DecimalPlaces = 3;
                txt_NewValue.DisplayFormat = "0.000";
            }
            else
            {
                txt_NewValue.DecimalPlaces = 2;
                txt_NewValue.DisplayFormat = "0.00";
            }


        }

        public bool OldMoneyEnabled
        {
            get
            {
                return mb_OldMoneyEnabled;
            }
            set
            {
                mb_OldMoneyEnabled = value;
                Refresh();
            }
        }

        private void chk_LSD_CheckedChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        public decimal Value
        {
            get
            {
                return mo_Value.Value;
            }
            set
            {
                mo_Value.Value = value;
                Refresh();
            }
        }


        string DefaultCurrencySymbol
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentCulture;
                return culture.NumberFormat.CurrencySymbol;
            }
        }
        public DateTime DDate
        {
            get
            {
                return mdt_DDate;
            }
            set
            {
                mdt_DDate = value;
                // A DDate in any month sets the toggle cutoff to 31 December of that same year.
                mdt_ShowOptionUntil = new DateTime(mdt_DDate.Year, 12, 31);
            }
        }
    }
}
