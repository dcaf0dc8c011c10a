using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Report of the violations of a tour
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TourViolationReport
    {
        /// <summary>
        /// Gets or Sets TourViolations
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="tourViolations", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "tourViolations")]
        public List<TourViolation> TourViolations { get; set; }
    }
}
