/*
 * Groups the bands of one taxation class, read from an XML element with Id and Name attributes.
 * Each child element becomes a VEDBand. FindMatch checks the bands in document order and returns
 * the first match, so an earlier band wins over a later one that also fits.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MyGCore
{
    public class VEDTaxationClass
    {
        public int ID;
        public string Description = "";

        private List<VEDBand> mcol_Bands = new List<VEDBand>();


        public VEDTaxationClass(string s_Description)
        {
            Description = s_Description;
            ID = 0;
        }

        public VEDTaxationClass(XmlNode _TaxationNode)
        {
            ID = Convert.ToInt32(_TaxationNode.Attributes.GetNamedItem("Id").InnerText);
            Description = _TaxationNode.Attributes.GetNamedItem("Name").InnerText;
              
            // THere are no bands in this taxation class have worked around this
            mcol_Bands.Clear();
            // With no child elements, one description-only band is added, which matches any
            // vehicle, so FindMatch returns it.
            if (_TaxationNode.ChildNodes.Count > 0)
            {
                foreach (XmlNode N in _TaxationNode.ChildNodes)
                {
                    mcol_Bands.Add(new VEDBand(N));
                }
            }
            else
                mcol_Bands.Add(new VEDBand(Description));
        }

        public VEDBand FindMatch(DateTime _BuildDate, DateTime _RegDate, int _EngineSize, int _Emissions)
        {
            foreach (VEDBand B in mcol_Bands)
            {
                if (B.IsMatch(_BuildDate, _RegDate, _EngineSize, _Emissions))
                    return B;
                
            }
            // When no band matches, a new band carrying the class description is returned instead
            // of null.
            return new VEDBand(Description);
        }
    }

}
