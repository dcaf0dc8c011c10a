using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Response of a route calculation
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RouteResponse : ResponseBase
    {
        /// <summary>
        /// Gets or Sets Distance
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="distance", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "distance")]
        public double Distance { get; set; }

        /// <summary>
        /// Gets or Sets TravelTime
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="travelTime", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "travelTime")]
        public double TravelTime { get; set; }

        /// <summary>
        /// Gets or Sets Polyline
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="polyline", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "polyline")]
        public EncodedGeometry Polyline { get; set; }

        /// <summary>
        /// Gets or Sets Nodes
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="nodes", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "nodes")]
        public List<Node> Nodes { get; set; }

        /// <summary>
        /// Gets or Sets Events
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="events", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "events")]
        public List<RouteEvent> Events { get; set; }

        /// <summary>
        /// Gets or Sets Toll
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="toll", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "toll")]
        public TollReport Toll { get; set; }
    }
}
