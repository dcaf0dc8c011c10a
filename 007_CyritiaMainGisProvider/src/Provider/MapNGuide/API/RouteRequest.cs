using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Request for a route calculation
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RouteRequest : RequestBase
    {
        /// <summary>
        /// Gets or Sets Waypoints
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="waypoints", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "waypoints")]
        public List<InputWaypoint> Waypoints { get; set; }

        /// <summary>
        /// Gets or Sets ResultFields
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="resultFields", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "resultFields")]
        public RoutingResultFields ResultFields { get; set; }

        /// <summary>
        /// Gets or Sets RouteOptions
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="routeOptions", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "routeOptions")]
        public RouteOptions RouteOptions { get; set; }
    }
}
