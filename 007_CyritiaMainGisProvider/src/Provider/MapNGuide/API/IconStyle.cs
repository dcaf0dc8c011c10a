using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Rendering style of an icon
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IconStyle
    {
    }
}
