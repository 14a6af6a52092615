/*
 * Builds XML by creating a text-valued element and appending it under a parent node, returning the
 * child so callers can nest further elements.
 */
namespace MyGarage.General
{
    using System.Xml;

    /// <summary>
    /// Helper routines for building XML documents
    /// </summary>
    internal static class XMLFunctions
    {
        internal static XmlNode AddNode(XmlDocument _Doc, XmlNode _Node, string s_NodeName, string s_Value)
        {
            XmlNode nRes = default(XmlNode);
            // The empty namespace URI means the element has no namespace.
            nRes = _Doc.CreateNode(XmlNodeType.Element, s_NodeName, "");
            nRes.InnerText = s_Value;
            _Node.AppendChild(nRes);
            return nRes;
        }
    }
}
