using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Whether violations of the route are allowed
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Violations
    {
        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="enabled", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "enabled")]
        public bool? Enabled { get; set; }
    }
}
