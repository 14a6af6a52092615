/*
 * Holds the editable fields shared by every kind of contact, with Insurer adding a policy count.
 * String fields start as "" rather than null.
 */
using System.Drawing;

namespace MyGarage.Props
{
    /// <summary>
    /// The Contact Props - used by all contact types (Insurance ,Shops, Contacts)
    /// </summary>
    class Contact : BaseProps
    {
        public CONTACT_TYPE ContactType;
        public Image Picture;

        public string ListName = "";
        public string BusinessName = "";
        public string ContactName = "";
        public string Address1 = "";
        public string Address2 = "";
        public string Address3 = "";
        public string Address4 = "";
        public string Postcode = "";
        public string Telephone = "";
        public string Mobile = "";
        public string Fax = "";
        public string Email = "";
        public string Website = "";
        public string Categories = "";
        public string Notes = "";

        /// <summary>
        /// These counts start at -1, which cannot be a real count, while Insurer.NumPolicies starts
        /// at 0.
        /// </summary>
        public int NumTasks = -1;
        public int NumCosts = -1;
        public int NumOwnerships = -1;
        public int NumInsurancePolicies = -1;
  
        public Contact()
        {

        }
    }

    /// <summary>
    /// The Insurer Props
    /// </summary>
    class Insurer : Contact
    {
        public int NumPolicies;

        public Insurer()
        {

        }
    }

}
