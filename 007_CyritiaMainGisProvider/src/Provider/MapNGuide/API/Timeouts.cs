using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Timeouts of the processing
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Timeouts
    {
        /// <summary>
        /// Gets or Sets ComputationTimeout
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="computationTimeout", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "computationTimeout")]
        public decimal? ComputationTimeout { get; set; }
    }
}
