using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Cost report of a tour or a tour plan
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CostReport
    {
        /// <summary>
        /// Gets or Sets Distance
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="distance", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "distance")]
        public double? Distance { get; set; }

        /// <summary>
        /// Gets or Sets TravelTime
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="travelTime", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "travelTime")]
        public double? TravelTime { get; set; }

        /// <summary>
        /// Gets or Sets DrivingTime
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="drivingTime", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "drivingTime")]
        public double? DrivingTime { get; set; }

        /// <summary>
        /// Gets or Sets ServiceTime
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="serviceTime", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "serviceTime")]
        public double? ServiceTime { get; set; }
    }
}
