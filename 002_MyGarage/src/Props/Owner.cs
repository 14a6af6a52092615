/*
 * Data holder for one ownership period of a car, with a contact link; both dates default to
 * construction time.
 */
using System;

namespace MyGarage.Props
{
    public class Owner : BaseProps
	{
        public int CarID;
        public int ContactID;
        public string ContactName = "";
        public int OwnerNumber;
        public DateTime DateFrom = DateTime.Now;
        public int MileageFrom;
        public DateTime DateTo = DateTime.Now;
        public int MileageTo;
        public string Notes="";
	}
}
