using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Axle data of the vehicle
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Axle
    {
        /// <summary>
        /// Gets or Sets NumberOfAxles
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="numberOfAxles", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "numberOfAxles")]
        public int? NumberOfAxles { get; set; }

        /// <summary>
        /// Gets or Sets AxleLoad
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="axleLoad", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "axleLoad")]
        public int? AxleLoad { get; set; }
    }
}
