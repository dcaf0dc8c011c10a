using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Parameters influencing the course of the route
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Course
    {
        /// <summary>
        /// Gets or Sets DistanceTimeWeighting
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="distanceTimeWeighting", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "distanceTimeWeighting")]
        public int? DistanceTimeWeighting { get; set; }

        /// <summary>
        /// Gets or Sets CombinedTransport
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="combinedTransport", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "combinedTransport")]
        public CombinedTransport CombinedTransport { get; set; }

        /// <summary>
        /// Gets or Sets Network
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="network", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "network")]
        public Network Network { get; set; }

        /// <summary>
        /// Gets or Sets Violations
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="violations", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "violations")]
        public Violations Violations { get; set; }
    }
}
