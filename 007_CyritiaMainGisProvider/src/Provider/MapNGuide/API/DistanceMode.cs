using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Base type of the ways to get distances and travel times between locations
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public abstract class DistanceMode
    {
    }
}
