using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Engine data of the vehicle
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Engine
    {
        /// <summary>
        /// Gets or Sets EngineType
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="engineType", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "engineType")]
        public EngineType? EngineType { get; set; }

        /// <summary>
        /// Gets or Sets ElectricityType
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="electricityType", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "electricityType")]
        public ElectricityType? ElectricityType { get; set; }

        /// <summary>
        /// Gets or Sets ElectricityConsumption
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="electricityConsumption", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "electricityConsumption")]
        public double? ElectricityConsumption { get; set; }

        /// <summary>
        /// Gets or Sets ParticleFilterInstalled
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="particleFilterInstalled", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "particleFilterInstalled")]
        public bool? ParticleFilterInstalled { get; set; }

        /// <summary>
        /// Gets or Sets CylinderCapacity
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="cylinderCapacity", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "cylinderCapacity")]
        public int? CylinderCapacity { get; set; }

        /// <summary>
        /// Gets or Sets EmissionStandardEU
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="emissionStandardEU", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "emissionStandardEU")]
        public EmissionStandardEU? EmissionStandardEU { get; set; }

        /// <summary>
        /// Gets or Sets Co2EmissionClassEU
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="co2EmissionClassEU", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "co2EmissionClassEU")]
        public int? Co2EmissionClassEU { get; set; }
    }
}
