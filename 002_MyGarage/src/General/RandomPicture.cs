using System;
using System.Data;

namespace MyGarage.General
{
	/// <summary>
	///   Picks a picture at random from those not excluded from the random choice
	/// </summary>
	internal class RandomPicture
	{
		private Random mo_Random = new Random();

		/// <summary>
		///   A different random picture on every read; null when there are none
		/// </summary>
		public BO.Picture PictureObject
		{
			get
			{
				DataTable oTable = new DC.Picture().FetchIDs("where Deleted = 0 AND ExcludeRandom = 0");
				if (oTable == null || oTable.Rows.Count == 0)
					return null;
				BO.Picture oPicture = new BO.Picture();
				oPicture.Load(oTable.Rows[mo_Random.Next(oTable.Rows.Count)]);
				return oPicture;
			}
		}
	}
}
