using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A coordinate given by x and y
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Coordinate
    {
        /// <summary>
        /// Gets or Sets X
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="x", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "x")]
        public double X { get; set; }

        /// <summary>
        /// Gets or Sets Y
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="y", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "y")]
        public double Y { get; set; }
    }
}
