using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A waypoint on the road network
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class OnRoadWaypoint : InputWaypoint
    {
        /// <summary>
        /// Gets or Sets Location
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="location", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "location")]
        public XTour2Base.RouteLocation Location { get; set; }
    }
}
