using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Type of a road
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RoadType
    {
    }
}
