using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Report of a tour
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TourReport
    {
        /// <summary>
        /// Gets or Sets CostReport
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="costReport", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "costReport")]
        public CostReport CostReport { get; set; }

        /// <summary>
        /// Gets or Sets TourEvents
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="tourEvents", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "tourEvents")]
        public List<TourEvent> TourEvents { get; set; }

        /// <summary>
        /// Gets or Sets LegReports
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="legReports", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "legReports")]
        public List<LegReport> LegReports { get; set; }

        /// <summary>
        /// Gets or Sets ViolationReport
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="violationReport", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "violationReport")]
        public TourViolationReport ViolationReport { get; set; }
    }
}
