using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A request profile.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RequestProfile
    {
        /// <summary>
        /// Gets or Sets VehicleProfile
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="vehicleProfile", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "vehicleProfile", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public VehicleProfile VehicleProfile { get; set; }

        /// <summary>
        /// Gets or Sets FeatureLayerProfile
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="featureLayerProfile", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "featureLayerProfile")]
        public FeatureLayerProfile FeatureLayerProfile { get; set; }

        /// <summary>
        /// Gets or Sets RoutingProfile
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="routingProfile", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "routingProfile")]
        public RoutingProfile RoutingProfile { get; set; }

        /// <summary>
        /// Gets or Sets RenderingProfile
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="renderingProfile", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "renderingProfile")]
        public RenderingProfile RenderingProfile { get; set; }

        /// <summary>
        /// Gets or Sets ClusterPlanningProfile
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="clusterPlanningProfile", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "clusterPlanningProfile")]
        public ClusterPlanningProfile ClusterPlanningProfile { get; set; }

        /// <summary>
        /// Gets or Sets MapLanguage
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="mapLanguage", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "mapLanguage")]
        public LanguageCode MapLanguage { get; set; }

        /// <summary>
        /// Gets or Sets UserLanguage
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="userLanguage", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "userLanguage")]
        public LanguageCode UserLanguage { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each profile is printed through its own ToString. An unset profile leaves the value
            // after its label empty.
            var sb = new StringBuilder();
            sb.Append("class RequestProfile {\n");
            sb.Append("  VehicleProfile: ").Append(this.VehicleProfile).Append("\n");
            sb.Append("  FeatureLayerProfile: ").Append(this.FeatureLayerProfile).Append("\n");
            sb.Append("  RoutingProfile: ").Append(this.RoutingProfile).Append("\n");
            sb.Append("  RenderingProfile: ").Append(this.RenderingProfile).Append("\n");
            sb.Append("  ClusterPlanningProfile: ").Append(this.ClusterPlanningProfile).Append("\n");
            // MapLanguage and UserLanguage are separate members and are printed independently.
            sb.Append("  MapLanguage: ").Append(this.MapLanguage).Append("\n");
            sb.Append("  UserLanguage: ").Append(this.UserLanguage).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // VehicleProfile sets DefaultValueHandling.Ignore explicitly. All members are omitted
            // from the JSON when null, so only the profiles that were set reach the service.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
