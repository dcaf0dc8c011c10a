using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A toll cost
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TollCost
    {
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="amount", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="currency", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }
    }
}
