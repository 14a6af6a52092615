/*
 * Pairs one imported contact, together with its source XML, with a database contact.
 */
using System.Xml;

namespace MyGarage.Wizards.Import
{
    class ContactMapping
    {
        public int DBID;
        public int ImportID;
        public XmlNode XMLData;
        public string DBDescription = "";
        public string ImportDescription = "";
    }
}
