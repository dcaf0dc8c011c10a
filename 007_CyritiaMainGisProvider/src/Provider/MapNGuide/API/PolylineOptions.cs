using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Options for polyline geometries
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class PolylineOptions
    {
        /// <summary>
        /// Whether to include elevation coordinates in the Google encoded polyline.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="elevations", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "elevations")]
        public bool? Elevations { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Elevations is a bool?, so the text output has three cases: "True", "False", or empty
            // when unset.
            var sb = new StringBuilder();
            sb.Append("class PolylineOptions {\n");
            sb.Append("  Elevations: ").Append(this.Elevations).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // When Elevations is null the "elevations" key is left out entirely. Only an explicit
            // true or false is sent.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
