using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A trip of a tour
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Trip
    {
        /// <summary>
        /// Gets or Sets Stops
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="stops", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "stops")]
        public List<Stop> Stops { get; set; }
    }
}
