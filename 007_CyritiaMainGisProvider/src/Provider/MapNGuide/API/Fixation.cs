using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Fixes parts of the input plan
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Fixation
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="id", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets FixationType
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="fixationType", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "fixationType")]
        public FixationType? FixationType { get; set; }
    }
}
