using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Parameters of the road network
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Network
    {
        /// <summary>
        /// Gets or Sets PenaltiesByNetworkClass
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="penaltiesByNetworkClass", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "penaltiesByNetworkClass")]
        public PenaltiesByNetworkClass PenaltiesByNetworkClass { get; set; }
    }
}
