using System.Xml;

namespace MyGarage.Props
{
    class Filter : BaseProps
    {
        /// <summary>
        /// Hides the base member of the same name rather than overriding it.
        /// </summary>
        public new Enums.FILTER_TYPES FilterType;
        public int FilterOwnerID = 0;
        public XmlDocument FilterXML = new System.Xml.XmlDocument();
        public string Name = "";
    }
}
