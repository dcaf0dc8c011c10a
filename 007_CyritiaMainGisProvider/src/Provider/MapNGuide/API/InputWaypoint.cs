using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Base type of the waypoints of a route request
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public abstract class InputWaypoint
    {
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="name", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
