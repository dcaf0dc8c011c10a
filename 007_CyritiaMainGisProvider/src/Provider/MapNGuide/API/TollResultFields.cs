using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Which toll fields the route response holds
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TollResultFields
    {
        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="enabled", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "enabled")]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or Sets Sections
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="sections", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "sections")]
        public bool? Sections { get; set; }

        /// <summary>
        /// Gets or Sets Systems
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="systems", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "systems")]
        public bool? Systems { get; set; }
    }
}
