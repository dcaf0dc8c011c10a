using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A driver of the fleet
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Driver
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="id", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets VehicleId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="vehicleId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "vehicleId")]
        public string VehicleId { get; set; }

        /// <summary>
        /// Gets or Sets OperatingIntervals
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="operatingIntervals", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "operatingIntervals")]
        public List<Interval> OperatingIntervals { get; set; }
    }
}
