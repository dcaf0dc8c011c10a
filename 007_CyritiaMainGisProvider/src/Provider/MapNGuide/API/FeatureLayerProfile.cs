using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Profile of the feature layers
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class FeatureLayerProfile
    {
        /// <summary>
        /// Gets or Sets Themes
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="themes", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "themes")]
        public List<Theme> Themes { get; set; }

        /// <summary>
        /// Gets or Sets Parameters
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="parameters", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "parameters")]
        public List<KeyValuePair> Parameters { get; set; }
    }
}
