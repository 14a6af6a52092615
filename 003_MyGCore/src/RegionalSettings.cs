using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MyGCore
{
    /// <summary>
    /// Regional rules from the XML file, shared through one lazily created instance. The defaults
    /// hold until LoadList succeeds.
    /// </summary>
    public class RegionalSettings
    {
        const string XMLNAME_ROOT = "MyGarage_RegionalSettings";
        const string XMLNAME_VED = "UK_VED";
        const string XMLNAME_MOT = "UK_MOT";
        const string XMLNAME_SORN = "UKSorn";
        const string XMLNAME_INS = "UK_Insurance";
        const string XMLNAME_OLDMONEY = "UK_OldMoney";
        const string XMLNAME_VAT = "UK_VAT";

        // Singleton
        static RegionalSettings mo_Instance;

        private string mstr_RenewURL = "";

        // True if VED is a legal requirement
        private bool mb_VED_LegalRequirement = true;

        // UK Legal Requirements
        private bool mb_MOT_LegalRequirement = true;
        private bool mb_Insurance_LegalRequirement = true;

        private bool mb_UK_OldMoney = false;

        private string mstr_VEDTitle = "Tax";
        private string mstr_UKSORN = "SORN";

        private int mi_VED_Duration = 1;
        private int mi_MOT_Duration = 1;
        private int mi_Insurance_Duration = 1;

        private string mstr_MOT_Name = "";
        private string mstr_Insurance_Name = "";


        private string mstr_Root_Name = "";
        private string mstr_Root_Version = "";
        private string mstr_Root_VDate = "";
        private string mstr_VEDExpires = "";

        private DateTime mdt_UK_OldMoneyDDate = new DateTime(1900, 1, 1);


        // Properties of VED 
        private DateTime mdt_VEDExpiresRuleDate = new DateTime(1900, 1, 1);
        private DateTime mdt_UKSORNFromDate = new DateTime(1900, 1, 1);

        private string mstr_VAT_Caption = "VAT";
        private string mstr_CountryCode = "GB";

        // Things for Taxation Class
        private List<VEDTaxationClass> mcol_TaxationClasses = new List<VEDTaxationClass>();


        // Create new Instance
        public static RegionalSettings Instance
        {
            get
            {
                // The creation is not locked, so two threads getting Instance for the first time
                // may each build an instance.
                if (mo_Instance == null) { mo_Instance = new RegionalSettings(); }
                return mo_Instance;
            }
        }


        /// <summary>
        /// General 
        /// </summary>
        /// <param name="_TaxationClassID"></param>
        /// <param name="_BuildDate"></param>
        /// <param name="_RegDate"></param>
        /// <param name="_EngineSize"></param>
        /// <param name="_Emissions"></param>
        /// <returns></returns>
        public VEDBand FindVEDBand(int _TaxationClassID, DateTime _BuildDate, DateTime _RegDate, int _EngineSize, int _Emissions)
        {
            foreach (VEDTaxationClass T in mcol_TaxationClasses)
            {
                // Only the first class with a matching ID is used.
                if (T.ID == _TaxationClassID)
                    return T.FindMatch(_BuildDate, _RegDate, _EngineSize, _Emissions);
            }
            // Return a not known
            return new VEDBand("Not Known");
        }

        /// <summary>
        /// Find a Taxation Class fro the id
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public VEDTaxationClass TaxationClassFromID(int ID)
        {
            foreach (VEDTaxationClass T in mcol_TaxationClasses)
            {
                if (T.ID == ID)
                    return T;
            }
            // Unknown IDs give an empty class with ID 0 instead of null.
            return new VEDTaxationClass("");
        }


        public void LoadList(string s_FileName)
        {
            XmlDocument o_Doc = new XmlDocument();
            // With no resolver, external DTDs and entities in the file are not fetched.
            o_Doc.XmlResolver = null;

            // Load the Document
            try
            {
                // Any failure below is only written to the console. Settings read before the
                // failure stay, and later ones keep their earlier values.
                o_Doc.Load(s_FileName);

                // Locate the root
                XmlNode o_Root = o_Doc.SelectSingleNode(XMLNAME_ROOT);
                if (o_Root != null)
                {
                    ExtractRootProperties(o_Root);
                    // The order matters: if the VED part throws, MOT and insurance are never read.
                    ExtractVEDProperties(o_Root);
                    ExtractMOTProperties(o_Root);
                    ExtractInsuranceProperties(o_Root);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error loading XML file:" + ex.Message);
            }
        }

        /// <summary>
        /// Extract Root Level Properties
        /// </summary>
        /// <param name="_Root"></param>
        private void ExtractRootProperties(XmlNode _Root)
        {
            // Name, Version and VDate are required. CountryCode is optional and defaults to "GB".
            mstr_Root_Name = _Root.Attributes.GetNamedItem("Name").InnerText;
            mstr_Root_Version = _Root.Attributes.GetNamedItem("Version").InnerText;
            mstr_Root_VDate = _Root.Attributes.GetNamedItem("VDate").InnerText;

            if (_Root.Attributes.GetNamedItem("CountryCode") != null)
                mstr_CountryCode = _Root.Attributes.GetNamedItem("CountryCode").InnerText;

            // May not contain these ones - error - disable
            try
            {
                if (_Root.SelectSingleNode(XMLNAME_OLDMONEY) != null)
                {
                    mb_UK_OldMoney = Convert.ToBoolean(_Root.SelectSingleNode(XMLNAME_OLDMONEY).Attributes.GetNamedItem("Enabled").InnerText);
                    // If the DDate is bad, the Enabled value already read is reset to false by the
                    // catch.
                    mdt_UK_OldMoneyDDate = Convert.ToDateTime(_Root.SelectSingleNode(XMLNAME_OLDMONEY).Attributes.GetNamedItem("DDate").InnerText);
                }

                if (_Root.SelectSingleNode(XMLNAME_VAT) != null)
                {
                    mstr_VAT_Caption = _Root.SelectSingleNode(XMLNAME_VAT).Attributes.GetNamedItem("Caption").InnerText;
                }
            }
            catch
            {

                mb_UK_OldMoney = false;

            }
        }

        /// <summary>
        /// Extract the VED Properties
        /// </summary>
        /// <param name="_Root"></param>
        private void ExtractVEDProperties(XmlNode _Root)
        {
            // The list is cleared first so a reload does not add duplicate classes.
            mcol_TaxationClasses.Clear();

            // 1. Taxation Classes
            XmlNode o_VED = _Root.SelectSingleNode(XMLNAME_VED);
            if (o_VED != null)
            {
                // This needs a TaxationClasses child under UK_VED, or it throws.
                foreach (XmlNode o_Tax in o_VED.SelectSingleNode("TaxationClasses").ChildNodes)
                {
                    System.Console.WriteLine(o_Tax.InnerXml);
                    mcol_TaxationClasses.Add(new VEDTaxationClass(o_Tax));
                }
            }

            // These reads run even when UK_VED is missing, so without that node they throw and the
            // load stops.
            mstr_RenewURL = _Root.SelectSingleNode("UK_VED/RenewURL").InnerText;
            mb_VED_LegalRequirement = Convert.ToBoolean(GetNamedAttribute(o_VED, "LegalRequirement"));
            mstr_VEDTitle = GetNamedAttribute(o_VED, "Name");
            mstr_VEDExpires = GetNamedAttribute(o_VED, "Expires");

            mdt_VEDExpiresRuleDate = GetNamedAttribute_dt(o_VED, "ExpireRuleFromDate");

            // Duration in Months
            mi_VED_Duration = Convert.ToInt32(GetNamedAttribute(o_VED, "Duration"));

            if (o_VED.SelectSingleNode(XMLNAME_SORN) != null)
            {
                XmlNode o_SORN = o_VED.SelectSingleNode(XMLNAME_SORN);
                mstr_UKSORN = o_SORN.Attributes.GetNamedItem("Caption").InnerText;
                mdt_UKSORNFromDate = GetNamedAttribute_dt(o_SORN, "ValidFrom");
            }
        }

        /// <summary>
        /// Extract the MOT Properties
        /// </summary>
        /// <param name="_Root"></param>
        private void ExtractMOTProperties(XmlNode _Root)
        {
            XmlNode o_MOT = _Root.SelectSingleNode(XMLNAME_MOT);
            mb_MOT_LegalRequirement = Convert.ToBoolean(o_MOT.Attributes.GetNamedItem("LegalRequirement").InnerText);
            mstr_MOT_Name = o_MOT.Attributes.GetNamedItem("Name").InnerText;
            mi_MOT_Duration = Convert.ToInt32(o_MOT.Attributes.GetNamedItem("Duration").InnerText);
        }

        /// <summary>
        /// Extract the Insurance Properties
        /// </summary>
        /// <param name="_Root"></param>
        private void ExtractInsuranceProperties(XmlNode _Root)
        {
            XmlNode o_Insurance = _Root.SelectSingleNode(XMLNAME_INS);
            mb_Insurance_LegalRequirement = Convert.ToBoolean(o_Insurance.Attributes.GetNamedItem("LegalRequirement").InnerText);
            mstr_Insurance_Name = o_Insurance.Attributes.GetNamedItem("Name").InnerText;
            mi_Insurance_Duration = Convert.ToInt32(o_Insurance.Attributes.GetNamedItem("Duration").InnerText);
        }

        #region Public Properties
        public List<VEDTaxationClass> VEDTaxClasses { get { return mcol_TaxationClasses; } }

        /// <summary>
        /// Get the SORN Title, as entered in the XML file
        /// </summary>
        public string SORNTitle
        {
            get { return mstr_UKSORN; }
        }

        /// <summary>
        /// If SORN is used (i.e. Do we require SORN)
        /// </summary>
        public bool HasSORN
        {
            // Defaults to "SORN", so this is true unless the file sets an empty Caption.
            get { return (mstr_UKSORN.Length > 0); }
        }

        /// <summary>
        /// Title of the VED
        /// </summary>
        public string VEDTitle
        {
            get
            {
                if (mstr_VEDTitle.Length > 0)
                    return mstr_VEDTitle;
                else
                    return "Tax";
            }
        }

        /// <summary>
        /// URL to use when taking someone to renew VED/Road Tax
        /// </summary>
        public string VEDRenewalURL
        {
            get { return mstr_RenewURL; }
        }

        /// <summary>
        /// Yes if VED is required
        /// </summary>
        public bool VEDRequired
        {
            get { return mb_VED_LegalRequirement; }
        }

        /// <summary>
        /// Yes if UK MOT is required
        /// </summary>
        public bool MOT_Required
        {
            get { return mb_MOT_LegalRequirement; }
        }

        /// <summary>
        /// Yes if Insurance is required
        /// </summary>
        public bool Insurance_Required
        {
            get { return mb_Insurance_LegalRequirement; }
        }

        /// <summary>
        /// Title of the MOT
        /// </summary>
        public string MOTTitle
        {
            get
            {
                if (mstr_MOT_Name.Length > 0)
                    return mstr_MOT_Name;
                else
                    return "MOT";
            }
        }

        /// <summary>
        /// Get if the VED Expires has the rule to be the Last day of the month
        /// </summary>
        public bool VEDExpiresEndOfMonth
        {
            // Only the text "LastDay" (any case) turns on the end-of-month rule.
            get { return (mstr_VEDExpires.ToUpper() == "LASTDAY"); }
        }

        /// <summary>
        /// Get the date from which to apply the rule
        /// </summary>
        public DateTime VEDExpiresEndOfMonth_FromDate
        {
            get { return mdt_VEDExpiresRuleDate; }
        }

        /// <summary>
        /// Get whether or not we are to be using the Old Money Rule
        /// </summary>
        public bool UKOldMoney
        {
            get { return mb_UK_OldMoney; }
        }

        /// <summary>
        /// Get the the date from Which to use UK OLD MOney
        /// </summary>
        public DateTime UKOldMoneyDDate
        {
            get { return mdt_UK_OldMoneyDDate; }
        }

        //Get the the date from Which we should start to check for SORN
        public DateTime UKSORNFromDate
        {
            get { return mdt_UKSORNFromDate; }
        }

        public string VATCaption
        {
            get { return mstr_VAT_Caption; }
        }

        public string CountryCode
        {
            get { return mstr_CountryCode; }
        }

        #endregion

        // Helper to get Atrribute from node if it exists (returns empty string if not)
        private string GetNamedAttribute(XmlNode _Node, string s_AttName)
        {
            if (_Node.Attributes.GetNamedItem(s_AttName) != null)
                return _Node.Attributes.GetNamedItem(s_AttName).InnerText;
            else
                return "";
        }

        //Helper to return a DateTime from attribute
        private DateTime GetNamedAttribute_dt(XmlNode _Node, string s_AttName)
        {
            try
            {
                
                // A missing or unparseable attribute gives 1 Jan 1900.
                if (_Node.Attributes.GetNamedItem(s_AttName) != null)
                    return Convert.ToDateTime(_Node.Attributes.GetNamedItem(s_AttName).InnerText);
                else
                    return new DateTime(1900, 1, 1);
            }
            catch { return new DateTime(1900, 1, 1); }
        }
    }
}
