using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Distances and travel times are estimated from the direct distance
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class DirectDistance : DistanceMode
    {
    }
}
