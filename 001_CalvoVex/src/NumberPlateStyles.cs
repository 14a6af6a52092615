namespace CalvoVex
{
	public partial class NumberPlate
	{
		/// <summary>
		/// Style numbers for NumberPlate.Style by the plate they show.
		/// </summary>
		public static class NumberPlateStyle
		{
			/// <summary>
			/// Current UK plate: black characters on yellow.
			/// </summary>
			public const int PLATE_2001_On = 0;
		}
	}

	/// <summary>
	/// Style numbers for NumberPlate.Style used for particular places a plate is shown.
	/// </summary>
	public static class SpecialNumberPlate
	{
		/// <summary>
		/// A front plate: black characters on white.
		/// </summary>
		public const int FrontOnePhoto = 1;
	}
}
