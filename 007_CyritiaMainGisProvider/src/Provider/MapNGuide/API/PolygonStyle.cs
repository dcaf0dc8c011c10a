using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Polygon style
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class PolygonStyle
    {
        /// <summary>
        /// Gets or Sets Stroke
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="stroke", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "stroke")]
        public StrokeStyle Stroke { get; set; }

        /// <summary>
        /// Gets or Sets Fill
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="fill", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "fill")]
        public FillStyle Fill { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Stroke and Fill are printed through their own ToString. A missing style leaves the
            // value after the label empty.
            var sb = new StringBuilder();
            sb.Append("class PolygonStyle {\n");
            sb.Append("  Stroke: ").Append(this.Stroke).Append("\n");
            sb.Append("  Fill: ").Append(this.Fill).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // An unset stroke or fill is left out of the JSON because EmitDefaultValue=false,
            // rather than sent as null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
