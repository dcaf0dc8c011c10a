using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A tour of a vehicle
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Tour
    {
        /// <summary>
        /// Gets or Sets VehicleId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="vehicleId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "vehicleId")]
        public string VehicleId { get; set; }

        /// <summary>
        /// Gets or Sets Trips
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="trips", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "trips")]
        public List<Trip> Trips { get; set; }
    }
}
