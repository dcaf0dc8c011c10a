using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Options for returned geometries
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class GeometryOptions
    {
    }
}
