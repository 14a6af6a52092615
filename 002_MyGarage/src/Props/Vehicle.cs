/*
 * Extends the vehicle record with purchase and sale details, specification, valuation and IDs of
 * linked records such as the price guide, insurance policy, owner contact, VED record and picture,
 * most defaulting to 0 or empty. The MOT, tax and insurance trackers come from the ROVehicle
 * constructor, which runs before these field initialisers take effect for the derived part.
 */
using System;

namespace MyGarage.Props
{
    class Vehicle : ROVehicle
    {
        public decimal AmountPaid = 0;
        public int MilageAtPurchase;
        public int MilageAtSale;
        public decimal SoldFor = 0;
        public string PurchasedFrom = "";
        public string SoldTo = "";
        public string Notes = "";
        public string VIN = "";
        public string EngineNumber = "";
        public int FuelType =0;
        public string Colour = "";
        public int EngineSize =0;
        public float BHP =0;
        public decimal CurrentValue =0;
        public string Trim = "";
        public int NumberDoors =0;
        public int NumPreviousOwners =0;
        public DateTime ValueDate = new DateTime(1900, 1, 1);
        public int PictureID =0;
        public int PriceGuideID =0;
        public string TyreSize = "";
        public string TyrePressure = "";
        public string BodyStyle = "";
        public int PriceGuideCondition = 300;
        public int InsurancePolicyID =0;
        public string CurrentMilageComment = "";
        public string Location = "";
        public float FuelTankCapacity =0;
        public int OwnerContactID =0;
        public int KerbWeight =0;
        public int GrossWeight =0;
        public string BodyNumber = "";
        public int Emmissions =0;
        public int TaxationClass =0;
        public string HistoryNotes = "";
        public string PurchaseNotes = "";
        public string SaleNotes = "";
        public int VEDRecordID =0;
    }
}
