using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Base type of geometries
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public abstract class Geometry
    {
    }
}
