using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Base type of tour violations
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TourViolation
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="type", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "type")]
        public TourViolationType? Type { get; set; }
    }
}
