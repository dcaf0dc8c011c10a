using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Profile of the routing
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RoutingProfile
    {
        /// <summary>
        /// Gets or Sets Course
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="course", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "course")]
        public Course Course { get; set; }

        /// <summary>
        /// Gets or Sets SearchSpace
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="searchSpace", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "searchSpace")]
        public SearchSpace SearchSpace { get; set; }
    }
}
