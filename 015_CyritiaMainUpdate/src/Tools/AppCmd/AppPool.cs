/*
 * Holds one application pool entry read from an XML element. Load copies the name, pipeline mode,
 * runtime version and state, and leaves a property null when its attribute is missing.
 */
using System.Xml;

namespace Cyritia.Main.Update.Tools.AppCmd
{
    public class AppPool
    {
        public string Name { get; set; }
        public string PipelineMode { get; set; }
        public string RuntimeVersion { get; set; }
        public string State { get; set; }

        public void Load(XmlNode n)
        {
            Name = n.Attributes["APPPOOL.NAME"]?.Value;
            PipelineMode = n.Attributes["PipelineMode"]?.Value;
            RuntimeVersion = n.Attributes["RuntimeVersion"]?.Value;
            State = n.Attributes["State"]?.Value;
        }
    }
}
