namespace CalvoVex.CostControl
{
	// This class holds the cost value as decimal.  It is just a decimal value in Pounds i.e. 123.45
	// However, it also exposes individual aspects of the value as properties e.g. Pence = 45, Shillings = 9, Pounds = 123
	// When working out shillings it also includes the rounded up 'oldpence'
	// It can therefore be set either by its whole value or by a given part i.e. £123.15 = Value = 123.15, Pounds = 123, Pence = 15

	internal class LSD
	{
		private decimal m_Value;
		public decimal Value
		{
			get { return m_Value;}
			set { m_Value = value;}
		}

		/// <summary>
		/// Truncation goes toward zero, so for a negative value such as -1.50 this returns -1 and
		/// the other parts are taken from -0.50.
		/// </summary>
		public int Pounds
		{
			get {return (int)System.Math.Truncate(m_Value);}
			// Keeps the current fractional part, so setting Pounds to 7 on 123.45 gives 7.45.
			set {m_Value = value + (decimal)(NewPence/100);}
		}

		/// <summary>
		/// Hundredths of a pound, 0 to under 100 for positive values, e.g. 47 for 123.47.
		/// </summary>
		public float NewPence
		{
			get 
			{
				// Get the decimal portion of the value
				decimal l_Decimals = m_Value - Pounds;
				return (float)l_Decimals * 100;
			}
			set
			{
				// Replaces only the fraction and keeps the whole pounds.
				m_Value = Pounds + ((decimal)value/100);
			}
		}

		/// <summary>
		/// One shilling is 5 new pence, so 45 pence gives 9 shillings and any leftover pence go to
		/// OldPence.
		/// </summary>
		public int Shillings
		{
			get 
			{
				// Workout how many shillings and old pence there are i.e. value - number of pounds x 5 = number of shillings, remainder converted to 12 = old pence
				// Start by getting the decimal portion of the value and convert to pence
				decimal l_Decimals = m_Value - Pounds;
				
				l_Decimals *= 100;
						
				// Now workout how many shillings - value / 5 and discard any remainder
				return (int)(l_Decimals / 5);
			}
			set
			{
                // Keeps the current OldPence, so only the shilling part of the fraction changes.
                m_Value = Pounds + ((decimal)ShillingsToNewPence(value) / 100) + ((decimal)OldPenceToNewPence(this.OldPence) / 100);
			}
		}

        /// <summary>
        /// The leftover under a whole shilling is in 0 to under 5 new pence, which is 0 to under 12
        /// old pence at 12 old pence per 5 new pence.
        /// </summary>
        public float OldPence
		{
			get 
			{
				// Workout how many shillings and old pence there are i.e. value - number of pounds x 5 = number of shillings, remainder converted to 12 = old pence
				// Start by getting the decimal portion of the value and convert to pence
				decimal l_Decimals = m_Value - Pounds;
				
				l_Decimals *= 100;
						
				// Now work out the remainder over whole shillings - value % 5
                float l_RemainderPence = (float)(l_Decimals % 5);

                // and convert remainder to old pence
                float l_OldPence = l_RemainderPence * 12 / 5;

                // Round to the nearest half penny

                // First multiply by 10 and discard dps
                l_OldPence *= 10;
                // Keeps one digit in tenths of an old penny, e.g. 4.8 becomes 48.
                l_OldPence = (int)l_OldPence;

                float l_DecimalPortion = 0;

                // Get last digit 
                string l_Last = l_OldPence.ToString("0");
                // The tenths digit picks the rounding: 0 to 2 round down, 3 to 6 become a half
                // penny, and 7 to 9 round up to the next whole penny, so 48 gives 4 + 1 = 5.
                switch (System.Convert.ToInt32(l_Last.Substring(l_Last.Length - 1, 1)))
                {
                    case 0:
                        l_DecimalPortion = 0;
                        break;
                    case 1:
                        l_DecimalPortion = 0;
                        break;
                    case 2:
                        l_DecimalPortion = 0;
                        break;
                    case 3:
                        l_DecimalPortion = 0.5F;
                        break;
                    case 4:
                        l_DecimalPortion = 0.5F;
                        break;
                    case 5:
                        l_DecimalPortion = 0.5F;
                        break;
                    case 6:
                        l_DecimalPortion = 0.5F;
                        break;
                    case 7:
                        l_DecimalPortion = 1;
                        break;
                    case 8:
                        l_DecimalPortion = 1;
                        break;
                    case 9:
                        l_DecimalPortion = 1;
                        break;
                }

                // and discard last digit 
                l_OldPence = (int)l_OldPence / 10;

                // Now add back again
                l_OldPence += l_DecimalPortion;

				return l_OldPence;
			}
			set
			{
                // Keeps the current Shillings and replaces only the old pence part.
                m_Value = Pounds + ((decimal)ShillingsToNewPence(this.Shillings) / 100) + ((decimal)(OldPenceToNewPence(value)/100));
			}
		}

        // Converts old pence to new decimal pence
        private float OldPenceToNewPence(float _OldPence)
        {
            // 12 old pence equal 5 new pence, so 6 old pence equal 2.5 new pence.
            return (_OldPence * 5 / 12);
        }

        // Converts shillings to new decimal pence
        private float ShillingsToNewPence(float _Shillings)
        {
            return (float)(_Shillings*5);
        }
	}
}
