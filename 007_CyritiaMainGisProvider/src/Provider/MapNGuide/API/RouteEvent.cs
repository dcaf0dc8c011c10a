using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// An event along the route
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RouteEvent
    {
        /// <summary>
        /// Gets or Sets StartsAt
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="startsAt", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "startsAt")]
        public DateTime? StartsAt { get; set; }

        /// <summary>
        /// Gets or Sets Coordinate
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="coordinate", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "coordinate")]
        public Coordinate Coordinate { get; set; }

        /// <summary>
        /// Gets or Sets SectionIndex
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="sectionIndex", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "sectionIndex")]
        public int? SectionIndex { get; set; }
    }
}
