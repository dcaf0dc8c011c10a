using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Which fields the route response holds
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RoutingResultFields
    {
        /// <summary>
        /// Gets or Sets Polyline
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="polyline", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "polyline")]
        public bool? Polyline { get; set; }

        /// <summary>
        /// Gets or Sets EventTypes
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="eventTypes", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "eventTypes")]
        public List<RouteEventType> EventTypes { get; set; }

        /// <summary>
        /// Gets or Sets Toll
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="toll", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "toll")]
        public TollResultFields Toll { get; set; }
    }
}
