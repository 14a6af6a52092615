/*
 * Given a date, works out its most recent and next anniversaries relative to the current time,
 * plus the days until and since them and the whole years elapsed. A year of 1900 stands for "no
 * date", and every count then returns 9999.
 */
using System;

namespace MyGarage.General
{
	/// <summary>
	///   Works out the next and previous anniversaries of a date
	/// </summary>
	internal class AnniversaryItem
	{
		#region Member Variables

		/// <summary>
		/// 1 January 1900 is the "unset" marker that the count properties test for.
		/// </summary>
		private DateTime dt_Date = new DateTime(1900, 1, 1);
		private DateTime dt_NextAnniversary = new DateTime(1900, 1, 1);
		private DateTime dt_PreviousAnniversary = new DateTime(1900, 1, 1);

		#endregion	// Member Variables

		#region Constructors

		/// <summary>
		///   Initialise a new Instance of Anniversary Item
		/// </summary>
		public AnniversaryItem(DateTime _dt)
		{
			AnniversairyDate = _dt;
		}

		#endregion	// Constructors

		/// <summary>
		///   The date the anniversaries are based on
		/// </summary>
		public DateTime AnniversairyDate
		{
			get { return dt_Date; }
			set
			{
				dt_Date = value;

				// For a year of 1900 or earlier, the next and previous dates are not recomputed
				// and keep their earlier values.
				if (dt_Date.Year > 1900)
				{
					// This year's anniversary
					dt_NextAnniversary = dt_Date.Date.AddYears(DateTime.Now.Year - dt_Date.Year);
					dt_PreviousAnniversary = new DateTime(dt_NextAnniversary.Ticks);

					// Midnight this year is earlier than the current time, so an anniversary
					// falling today counts as passed and becomes next year's.
					if (dt_NextAnniversary.Ticks < DateTime.Now.Ticks)
					{
						// Already passed this year
						dt_NextAnniversary = dt_NextAnniversary.AddYears(1);
					}
					else
					{
						dt_PreviousAnniversary = dt_PreviousAnniversary.AddYears(-1);
					}
				}
			}
		}

		public DateTime NextDate { get { return dt_NextAnniversary; } }

		public DateTime LastDate { get { return dt_PreviousAnniversary; } }

		public int DaysTo
		{
			get
			{
				if (dt_Date.Year == 1900)
					return 9999;

				// For an anniversary three days ahead this gives 3; one falling today has already
				// moved a year on, so it gives about 365.
				return (dt_NextAnniversary - DateTime.Now.Date).Days;
			}
		}

		public int DaysSince
		{
			get
			{
				if (dt_Date.Year == 1900)
					return 9999;

				return (DateTime.Now - dt_PreviousAnniversary).Days;
			}
		}

		public int CurrentYears
		{
			get
			{
				if (dt_Date.Year == 1900)
					return 9999;

				// The days are divided by 365.25 and truncated, so 3652 days gives 9 and 3653
				// gives 10.
				return (int)((DateTime.Now - dt_Date).Days / 365.25);
			}
		}

		public int NextYears
		{
			get
			{
				if (dt_Date.Year == 1900)
					return 9999;

				return (int)((DateTime.Now - dt_Date).Days / 365.25) + 1;
			}
		}
	}
}
