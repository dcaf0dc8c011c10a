using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Profile of the vehicle
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class VehicleProfile
    {
        /// <summary>
        /// Gets or Sets Engine
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="engine", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "engine")]
        public Engine Engine { get; set; }

        /// <summary>
        /// Gets or Sets Axle
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="axle", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "axle")]
        public Axle Axle { get; set; }

        /// <summary>
        /// Gets or Sets Dimensions
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="dimensions", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "dimensions")]
        public Dimensions Dimensions { get; set; }

        /// <summary>
        /// Gets or Sets Weight
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="weight", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "weight")]
        public Weight Weight { get; set; }

        /// <summary>
        /// Gets or Sets Speeds
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="speeds", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "speeds")]
        public Speeds Speeds { get; set; }

        /// <summary>
        /// Gets or Sets ElectronicTollCollectionSubscriptions
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="electronicTollCollectionSubscriptions", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "electronicTollCollectionSubscriptions")]
        public string ElectronicTollCollectionSubscriptions { get; set; }

        /// <summary>
        /// Gets or Sets PreferredRouteTypes
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="preferredRouteTypes", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "preferredRouteTypes")]
        public string PreferredRouteTypes { get; set; }
    }
}
