/*
 * Holds the command attribute of a query node, or an empty string when the node has no such
 * attribute.
 */
using System.Xml;

namespace Cyritia.Main.Report
{
    public class TextReportQuery
    {
        private readonly string _command;

        public string Command
        {
            get
            {
                return _command;
            }
        }

        /// <summary>
        /// Returns the attribute value exactly as stored, and the default only when the attribute
        /// is absent.
        /// </summary>
        protected static string GetNodeValueOrDefault(XmlNode n, string Name, string DefaultValue)
        {
            if (n.Attributes.GetNamedItem(Name) == null)
            {
                return DefaultValue;
            }
            else
            {
                return n.Attributes.GetNamedItem(Name).Value;
            }
        }

        public TextReportQuery(XmlNode n)
        {
            _command = GetNodeValueOrDefault(n, "command", "");
        }
    }
}
