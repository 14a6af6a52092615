/*
 * Plain holder for a saved filter: its type, owning ID, XML content and name.
 */
using System.Xml;

namespace MyGarage.Props
{
    class Filter : BaseProps
    {
        public FILTER_TYPES FilterType;
        public int FilterOwnerID = 0;
        public XmlDocument FilterXML = new System.Xml.XmlDocument();
        public string Name = "";
    }
}
