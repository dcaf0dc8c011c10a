using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Report of a leg between two tour events
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class LegReport
    {
        /// <summary>
        /// Gets or Sets StartTourEventIndex
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="startTourEventIndex", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "startTourEventIndex")]
        public int StartTourEventIndex { get; set; }

        /// <summary>
        /// Gets or Sets Distance
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="distance", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "distance")]
        public double Distance { get; set; }

        /// <summary>
        /// Gets or Sets DrivingTime
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="drivingTime", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "drivingTime")]
        public double DrivingTime { get; set; }
    }
}
