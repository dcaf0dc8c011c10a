using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Polygon
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Polygon : Geometry
    {
        /// <summary>
        /// List of rings of the polygon (polyrings). The individual polyrings are were encoded as polylines using the Google encoding.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="polygonRings", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "polygonRings")]
        public List<Polyline> PolygonRings { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Polygon derives from Geometry, but only PolygonRings is printed. Inherited members
            // appear only in ToJson.
            var sb = new StringBuilder();
            sb.Append("class Polygon {\n");
            // A List does not override ToString, so this prints the list's type name and not its
            // rings. Use ToJson to see the contents.
            sb.Append("  PolygonRings: ").Append(this.PolygonRings).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Serializes the runtime type, so members inherited from Geometry are included along
            // with polygonRings.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
