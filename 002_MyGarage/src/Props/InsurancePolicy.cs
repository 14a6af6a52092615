/*
 * Holds the fields of one insurance policy and has no behaviour beyond field defaults. Text fields
 * start empty, the start and purchase dates default to the moment of creation, and the expiry date
 * defaults to one year after that.
 */
using System;
using static MyGCore.Enums;
using MyGarage;

namespace MyGarage.Props
{
    class InsurancePolicy : BaseProps
    {
        public int InsurerID;
        public string PolicyNumber = "";
        public string Notes = "";
        public string CustomerRef = "";
        public string PolicyHolder = "";
        public DateTime StartDate = DateTime.Now;
        /// <summary>
        /// Takes its own DateTime.Now rather than StartDate, so setting StartDate later does not
        /// move Expires.
        /// </summary>
        public DateTime Expires = DateTime.Now.AddYears(1);
        public decimal Premium;
        public INSURANCE_STATUS InsuranceStatus;
        public INSURANCE_SPLIT_TYPES PremiumSplitType;
        public DateTime PurchaseDate = DateTime.Now;
        public bool MadeClaim;
        public string ClaimDetails = "";
        public int YearsNCD;
        public bool ProtectedNCD;
        public int RenewedPolicyID;

    }
}
