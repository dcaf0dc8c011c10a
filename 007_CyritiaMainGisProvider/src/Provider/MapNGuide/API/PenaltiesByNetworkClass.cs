using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Penalties for each network class
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class PenaltiesByNetworkClass
    {
        /// <summary>
        /// Gets or Sets Penalties
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="penalties", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "penalties")]
        public List<int> Penalties { get; set; }
    }
}
