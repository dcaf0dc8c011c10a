using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// An order that is serviced at one location
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class VisitOrder : Order
    {
        /// <summary>
        /// Gets or Sets LocationId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="locationId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "locationId")]
        public string LocationId { get; set; }
    }
}
