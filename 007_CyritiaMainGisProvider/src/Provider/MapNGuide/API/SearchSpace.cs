using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Limits the search space of the routing
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class SearchSpace
    {
        /// <summary>
        /// Gets or Sets ExcludeByNetworkClass
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="excludeByNetworkClass", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "excludeByNetworkClass")]
        public ExcludeByNetworkClass ExcludeByNetworkClass { get; set; }
    }
}
