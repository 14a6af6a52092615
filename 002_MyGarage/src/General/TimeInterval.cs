using System;

namespace MyGarage.General
{
	/// <summary>
	///   The span between two dates in words, e.g. "1 year 2 months" or "5 days"
	/// </summary>
	internal class TimeInterval
	{
		private int mi_Years;
		private int mi_Months;
		private int mi_Days;

		/// <summary>
		///   The order of the two dates does not matter
		/// </summary>
		public TimeInterval(DateTime _From, DateTime _To)
		{
			DateTime dt_Start = _From.Date < _To.Date ? _From.Date : _To.Date;
			DateTime dt_End = _From.Date < _To.Date ? _To.Date : _From.Date;

			int i_Months = (dt_End.Year - dt_Start.Year) * 12 + dt_End.Month - dt_Start.Month;
			if (dt_Start.AddMonths(i_Months) > dt_End)
				i_Months--;
			mi_Years = i_Months / 12;
			mi_Months = i_Months % 12;
			mi_Days = (dt_End - dt_Start.AddMonths(i_Months)).Days;
		}

		public int Years { get { return mi_Years; } }
		public int Months { get { return mi_Months; } }
		public int Days { get { return mi_Days; } }

		public override string ToString()
		{
			// Days are given only for spans shorter than a year.
			string s = Part(mi_Years, "year") + Part(mi_Months, "month");
			if (mi_Years == 0)
				s += Part(mi_Days, "day");
			s = s.Trim();
			return s == "" ? "0 days" : s;
		}

		private static string Part(int _Count, string _Unit)
		{
			if (_Count == 0)
				return "";
			return _Count.ToString() + " " + _Unit + (_Count == 1 ? "" : "s") + " ";
		}
	}
}
