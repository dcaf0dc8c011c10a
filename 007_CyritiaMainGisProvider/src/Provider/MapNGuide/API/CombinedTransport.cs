using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Routing parameters for combined transports such as ferries and rail shuttles
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CombinedTransport
    {
        /// <summary>
        /// Gets or Sets BoatPenalty
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="boatPenalty", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "boatPenalty")]
        public int? BoatPenalty { get; set; }
    }
}
