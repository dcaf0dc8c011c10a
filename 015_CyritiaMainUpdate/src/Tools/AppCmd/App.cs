/*
 * Holds one application entry read from an XML element whose attribute names follow appcmd's list
 * output. Load copies four attributes and leaves a property null when its attribute is absent.
 * VirtualDirectory and AppPool are never set by Load.
 */
using System.Xml;

namespace Cyritia.Main.Update.Tools.AppCmd
{
    public class App
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public string AppPoolName { get; set; }
        public string SiteName { get; set; }
        public VirtualDirectory VirtualDirectory { get; set; }
        public AppPool AppPool { get; set; }

        public void Load(XmlNode n)
        {
            Path = n.Attributes["path"]?.Value;
            Name = n.Attributes["APP.NAME"]?.Value;
            AppPoolName = n.Attributes["APPPOOL.NAME"]?.Value;
            SiteName = n.Attributes["SITE.NAME"]?.Value;
        }
    }
}
