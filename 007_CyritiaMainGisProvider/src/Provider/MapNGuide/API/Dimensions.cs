using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Dimensions of the vehicle
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Dimensions
    {
        /// <summary>
        /// Gets or Sets Height
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="height", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "height")]
        public int? Height { get; set; }

        /// <summary>
        /// Gets or Sets Length
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="length", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "length")]
        public int? Length { get; set; }

        /// <summary>
        /// Gets or Sets Width
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="width", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "width")]
        public int? Width { get; set; }

        /// <summary>
        /// Gets or Sets HeightAboveFrontAxle
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="heightAboveFrontAxle", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "heightAboveFrontAxle")]
        public int? HeightAboveFrontAxle { get; set; }
    }
}
