using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Stroke style of a geometry
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class StrokeStyle
    {
    }
}
