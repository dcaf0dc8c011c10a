using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A section of the route with toll
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TollSection
    {
        /// <summary>
        /// Gets or Sets Cost
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="cost", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "cost")]
        public TollCost Cost { get; set; }

        /// <summary>
        /// Gets or Sets CalculatedDistance
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="calculatedDistance", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "calculatedDistance")]
        public double CalculatedDistance { get; set; }

        /// <summary>
        /// Gets or Sets OfficialDistance
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="officialDistance", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "officialDistance")]
        public double OfficialDistance { get; set; }

        /// <summary>
        /// Gets or Sets DisplayName
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="displayName", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or Sets Country
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="country", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        /// <summary>
        /// Gets or Sets TollRoadType
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="tollRoadType", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "tollRoadType")]
        public TollRoadType TollRoadType { get; set; }

        /// <summary>
        /// Gets or Sets TollSystemIndex
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="tollSystemIndex", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "tollSystemIndex")]
        public int TollSystemIndex { get; set; }

        /// <summary>
        /// Gets or Sets StartNodeIndex
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="startNodeIndex", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "startNodeIndex")]
        public int StartNodeIndex { get; set; }

        /// <summary>
        /// Gets or Sets EndNodeIndex
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="endNodeIndex", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "endNodeIndex")]
        public int EndNodeIndex { get; set; }
    }
}
