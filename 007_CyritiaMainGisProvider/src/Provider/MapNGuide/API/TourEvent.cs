using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// An event of a tour
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TourEvent
    {
        /// <summary>
        /// Gets or Sets StartTime
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="startTime", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "startTime")]
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// Gets or Sets Duration
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="duration", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "duration")]
        public double Duration { get; set; }

        /// <summary>
        /// Gets or Sets EventTypes
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="eventTypes", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "eventTypes")]
        public List<TourEventType> EventTypes { get; set; }

        /// <summary>
        /// Gets or Sets LocationId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="locationId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "locationId")]
        public string LocationId { get; set; }

        /// <summary>
        /// Gets or Sets OrderId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="orderId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "orderId")]
        public string OrderId { get; set; }
    }
}
