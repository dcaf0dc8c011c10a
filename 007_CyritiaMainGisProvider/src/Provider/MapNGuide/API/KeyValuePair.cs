using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A key with its value
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class KeyValuePair
    {
        /// <summary>
        /// Gets or Sets Key
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="key", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "key")]
        public string Key { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="value", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}
