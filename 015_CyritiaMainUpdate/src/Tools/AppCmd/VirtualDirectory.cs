/*
 * Holds one virtual directory entry read from an XML element. Load copies the physical path, path,
 * owning application name and directory name, and leaves a property null when its attribute is
 * missing.
 */
using System.Xml;

namespace Cyritia.Main.Update.Tools.AppCmd
{
    public class VirtualDirectory
    {
        public string PhysicalPath { get; set; }
        public string Path { get; set; }
        public string AppName { get; set; }
        public string Name { get; set; }

        public void Load(XmlNode n)
        {
            PhysicalPath = n.Attributes["physicalPath"]?.Value;
            Path = n.Attributes["path"]?.Value;
            AppName = n.Attributes["APP.NAME"]?.Value;
            Name = n.Attributes["VDIR.NAME"]?.Value;
        }
    }
}
