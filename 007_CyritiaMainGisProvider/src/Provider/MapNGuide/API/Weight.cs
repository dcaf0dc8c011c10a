using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Weight of the vehicle
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Weight
    {
        /// <summary>
        /// Gets or Sets TotalPermittedWeight
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="totalPermittedWeight", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "totalPermittedWeight")]
        public int? TotalPermittedWeight { get; set; }
    }
}
