using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A geometry in one or more formats
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class EncodedGeometry
    {
        /// <summary>
        /// Gets or Sets Plain
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="plain", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "plain")]
        public Geometry Plain { get; set; }
    }
}
