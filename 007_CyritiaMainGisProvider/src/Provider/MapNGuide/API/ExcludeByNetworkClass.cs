using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Excludes network classes near the waypoints
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ExcludeByNetworkClass
    {
        /// <summary>
        /// Gets or Sets MinimumDistancesFromWaypoint
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="minimumDistancesFromWaypoint", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "minimumDistancesFromWaypoint")]
        public List<string> MinimumDistancesFromWaypoint { get; set; }
    }
}
