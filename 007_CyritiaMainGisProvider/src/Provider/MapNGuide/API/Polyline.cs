using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Polyline
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Polyline : Geometry
    {
        /// <summary>
        /// The polyline geometry where coordinates are encoded in the Google encoded polyline format.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="polyline", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "polyline")]
        public List<Coordinate> polyline { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the "polyline" member is printed, and the list shows as its type name rather
            // than as coordinates.
            var sb = new StringBuilder();
            sb.Append("class Polyline {\n");
            // The label keeps the property's lower-case name "polyline", so text output matches
            // the member exactly.
            sb.Append("  polyline: ").Append(this.polyline).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The list of Coordinate is serialized element by element under the key "polyline",
            // together with the members inherited from Geometry.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
