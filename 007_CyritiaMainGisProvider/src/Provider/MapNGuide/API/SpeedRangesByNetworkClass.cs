using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Speed ranges for each network class
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class SpeedRangesByNetworkClass
    {
        /// <summary>
        /// Gets or Sets MinimumSpeeds
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="minimumSpeeds", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "minimumSpeeds")]
        public List<double> MinimumSpeeds { get; set; }

        /// <summary>
        /// Gets or Sets MaximumSpeeds
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="maximumSpeeds", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "maximumSpeeds")]
        public List<double> MaximumSpeeds { get; set; }
    }
}
