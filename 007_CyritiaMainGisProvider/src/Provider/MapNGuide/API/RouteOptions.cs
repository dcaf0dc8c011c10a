using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Options of a route calculation
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RouteOptions
    {
        /// <summary>
        /// Gets or Sets TimeConsideration
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="timeConsideration", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "timeConsideration")]
        public XTour2Base.TimeConsideration TimeConsideration { get; set; }

        /// <summary>
        /// Gets or Sets RoutingType
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="routingType", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "routingType")]
        public XTour2Base.RoutingType? RoutingType { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="currency", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }
    }
}
