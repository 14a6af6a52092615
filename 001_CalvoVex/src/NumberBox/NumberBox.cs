#region Usings
using System;
using System.Windows.Forms;
#endregion

namespace CalvoVex.NumberBox
{
    /// <summary>
    /// Text box for currency entry; the text starts with the currency symbol, and keystrokes are
    /// limited to digits, one decimal point, a leading minus and backspace.
    /// </summary>
    public class NumberBox : System.Windows.Forms.TextBox
    {

        #region Start Up

        public NumberBox()
            : base()
        {
            this.InitializeComponent();

            this.Text = Symbol;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Enter += new System.EventHandler(this.MyCurrency_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MyCurrency_KeyPress);
            this.Validated += new System.EventHandler(this.MyCurrency_Validated);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        // number_of_decimal_places is the number of decimal places which can be entered.
        int mi_DecimalPlaces = 2;
        public Int32 DecimalPlaces
        {
            get { return mi_DecimalPlaces; }
            set
            {
                // Values out of range are silently ignored and the previous setting stays.
                if (value < 0) // It cant be less that 0
                    return;
                if (value > 6) // we cant have any more than 6 - just a limit invented by me. It seems reasonible.
                    return;

                mi_DecimalPlaces = value;
            }
        }

        string mstr_DisplayFormat = "0.00"; 
        /// <summary>
        /// Custom numeric format used when Amount is set; the number of zeros after the point sets
        /// the decimal places shown.
        /// </summary>
        public string DisplayFormat
        {
            get
            {
                return mstr_DisplayFormat;
            }
            set
            {
                mstr_DisplayFormat = value;
            }
        }

        // The choice of which currency symbol to use
        string mstr_Symbol = "£"; // Use the £ as the default
        public string Symbol
        {
            get
            {
                return mstr_Symbol;
            }
            set
            {
                mstr_Symbol = value;
            }
        }

        // Get the value from the box
        public decimal Amount
        {
            get
            {
                string str_Val = this.Text;
                // Get rid of the currency symbol
                if (Symbol != "")
                {
                    // Every occurrence of the symbol is removed, not only the leading one.
                    str_Val = this.Text.Replace(Symbol, "");
                }

                try
                {
                    // convert to decimal
                    return Convert.ToDecimal(str_Val);
                }
                catch (Exception)
                {
                    // Text that will not parse, such as an empty box or the symbol alone, reads as
                    // 0 rather than throwing.
                    return 0;
                }
            }

            // The symbol is put in front of the custom format, so with "£" and "0.00" the value
            // 12.5 shows as "£12.50".
            set
            {
                // The dp limitation is set by the 0.00..
                this.Text = value.ToString(Symbol + this.DisplayFormat);
            }
        }

        public float Value
        {
            get
            {
                return (float)Amount;
            }

            set
            {
                Amount = (decimal)value;
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Puts the selection after the symbol, so typing replaces only the number.
        /// </summary>
        private void MyCurrency_Enter(object sender, EventArgs e)
        {
            // Highlighting the amount and not the currency sign.
            this.Select(Symbol.Length, this.Text.Length - Symbol.Length);
        }

        /// <summary>
        /// Compares only the first character, so a symbol of more than one character is always seen
        /// as missing and gets added again.
        /// </summary>
        private void MyCurrency_Validated(object sender, EventArgs e)
        {
            // ensure the currency symbol is at the front of the text
            if (this.Text.Length > 0 && this.Text.Substring(0, 1) != Symbol)
            {
                // Add the symbol to the start of the Amount e.g. $23
                this.Text = Symbol + Amount;
            }
        }

        // Set any validation rules for this Text Box
        private void MyCurrency_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i_complex_format;
            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
                i_complex_format = this.Text.IndexOf(".");
                // When the decimal places are already full, a digit is refused only if the caret
                // is after the point; digits before the point are still allowed.
                if (i_complex_format > 0 && this.Text.Length - i_complex_format > this.DecimalPlaces)
                {
                    if (this.SelectionStart > i_complex_format)
                        e.Handled = true;
                    return;
                }
                e.Handled = false;
            }
            else if (e.KeyChar.ToString() == ".")
            {
                // Decimal point
                if (this.Text.IndexOf(".") == -1)
                {
                    // A point is accepted only where it leaves at most DecimalPlaces characters
                    // after it, e.g. "£1234" with 2 places allows a point at caret 3 or later.
                    if (this.SelectionStart > (this.Text.Length - this.DecimalPlaces) - 1)
                    {
                        e.Handled = false;
                        return;
                    }
                    e.Handled = true;
                    return;
                }

                e.Handled = true;
            }
            else if (e.KeyChar.ToString() == "-")
            {
                // Negative
                // Negative is only valid at the very front of the text

                if (this.SelectionStart == 0)
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
            else if (e.KeyChar.ToString() == "\b")
            {
                // Backspace works
                return;
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
