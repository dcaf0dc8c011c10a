using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Speeds of the vehicle
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Speeds
    {
        /// <summary>
        /// Gets or Sets SpeedRangesByNetworkClass
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="speedRangesByNetworkClass", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "speedRangesByNetworkClass")]
        public SpeedRangesByNetworkClass SpeedRangesByNetworkClass { get; set; }
    }
}
