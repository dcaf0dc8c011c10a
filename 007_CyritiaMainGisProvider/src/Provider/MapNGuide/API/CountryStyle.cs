using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Rendering style of a country
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CountryStyle
    {
    }
}
