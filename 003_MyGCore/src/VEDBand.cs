/*
 * Represents one tax band read from an XML element. Its Type attribute chooses a range check on
 * emissions or engine size, From and To are inclusive bounds, and Name is the text shown. IsMatch
 * tests a vehicle against that range, and VEDTaxationClass returns the first of its bands that
 * matches.
 */
using System;
using System.Linq;
using System.Xml;

namespace MyGCore
{
    public class VEDBand
    {
        const string VEDCheckType_EngineSize = "CC";
        const string VEDCheckType_Emissions = "EMISS";

        private string mstr_Description = "";
        private string xml_Type = "";
        private string xml_From = "";
        private string xml_To = "";


        public VEDBand(XmlNode _XMLNode)
        {
            xml_Type = _XMLNode.Attributes.GetNamedItem("Type").InnerText;
            xml_From = _XMLNode.Attributes.GetNamedItem("From").InnerText;
            xml_To   = _XMLNode.Attributes.GetNamedItem("To").InnerText;
            mstr_Description = _XMLNode.Attributes.GetNamedItem("Name").InnerText;
        }
            
        /// <summary>
        /// A band built from a description alone has an empty type, so neither check applies and
        /// IsMatch always returns true.
        /// </summary>
        public VEDBand(string _Description)
        {
            Description = _Description;
        }

        // Description 
        public string Description
        {
            get { return mstr_Description; }
            set { mstr_Description = value; }
        }

        // Does Check
        public bool DoEmissionsCheck
        {
            // Exact, case-sensitive comparison: a Type other than CC or EMISS turns off both
            // checks.
            get { return xml_Type == VEDCheckType_Emissions; }
        }

        public bool DoEngineSizeCheck
        {
            get { return xml_Type == VEDCheckType_EngineSize; }
        }

        // from and to as ints
        private int int_From 
        { 
            // Parsed on every read, so non-numeric From or To text throws only when IsMatch
            // reaches it.
            get{return Convert.ToInt32(xml_From);}
        }
        
        private int int_To
        { 
            get{return Convert.ToInt32(xml_To);}
        }

        /// <summary>
        /// Is Match on all VED Bands
        /// </summary>
        /// <param name="_BuildDate"></param>
        /// <param name="_RegDate"></param>
        /// <param name="_EngineSize"></param>
        /// <param name="_Emissions"></param>
        /// <returns></returns>
        public bool IsMatch(DateTime _BuildDate, DateTime _RegDate, int _EngineSize, int _Emissions)
        {
            // Emissions to be Checked
            if (DoEmissionsCheck)
            {
                // A zero value counts as unknown and never matches a checked band.
                if (_Emissions == 0)
                    return false;
                
                // Bounds are inclusive: with From 101 and To 110, emissions of 101 or 110 match
                // and 111 does not.
                if (_Emissions < int_From || _Emissions > int_To)
                        return false;
            }

            // Engine Size to be checked
            if (DoEngineSizeCheck)
            {
                if (_EngineSize == 0)
                    return false;

                if (_EngineSize < int_From || _EngineSize > int_To)
                    return false;
            }
            return true;
        } 

        public override string ToString()
        {
               return Description;
        }

    }
}
