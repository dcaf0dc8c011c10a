/*
 * XML helper contract: parse text into an XElement, find an element along a path of names or
 * return a default, and read bool or string attributes named by an XMLAttributeType.
 */
using System.Xml.Linq;
using System.Xml.XPath;

using Cyritia.Main.Utility.Enums;

namespace Cyritia.Main.Utility.Interfaces
{
    public interface IXMLUtil
    {
        XElement FindElementOrDefault(XElement element, params string[] path);
        XElement Parse(string xml);
        public bool AttributeBoolValue(XElement element, XMLAttributeType attribute, string name, bool defaultValue = false);
        public string AttributeStringValue(XElement element, XMLAttributeType attribute, string name, string defaultValue = "");
        string LoadXmlDocument(string xml);
    }
}
