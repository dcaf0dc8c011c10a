/*
 * Holds one site entry read from an XML element. Attribute lookup is case-sensitive, so "bindings"
 * and "state" must be lowercase here. Applications starts empty, and Load never fills it.
 */
using System.Collections.Generic;
using System.Xml;

namespace Cyritia.Main.Update.Tools.AppCmd
{
    public class Site
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string Bindings { get; set; }
        public string State { get; set; }
        public List<App> Applications { get; set; } = new();

        public void Load(XmlNode n)
        {
            Name = n.Attributes["SITE.NAME"]?.Value;
            Id = n.Attributes["SITE.ID"]?.Value;
            Bindings = n.Attributes["bindings"]?.Value;
            State = n.Attributes["state"]?.Value;
        }
    }
}
