using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// How order groups are considered
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class OrderGroupConsideration
    {
    }
}
