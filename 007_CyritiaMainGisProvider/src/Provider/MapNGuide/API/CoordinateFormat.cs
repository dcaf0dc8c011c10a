using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Format of the coordinates in the request and the response
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CoordinateFormat
    {
    }
}
