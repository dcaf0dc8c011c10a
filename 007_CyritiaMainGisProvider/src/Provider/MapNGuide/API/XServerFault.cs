using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;




namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API {

    /// <summary>
    /// XML Services Fault structure
    /// </summary>
    [DataContract]
    public class XServerFault {
        /// <summary>
        /// Gets or Sets Hint
        /// </summary>
        [DataMember(Name="hint", EmitDefaultValue=false)]
        [JsonProperty(PropertyName = "hint")]
        public string Hint { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="$type", EmitDefaultValue=false)]
        [JsonProperty(PropertyName = "$type")]
        public string Type { get; set; }

        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
          // Either member may be null here; null appends as empty text.
          StringBuilder sb = new StringBuilder();
          sb.Append("class XServerFault {\n");
          // Hint and Type are written in declaration order; a null value still emits its label
          // line.
          sb.Append("  Hint: ").Append(Hint).Append("\n");
          sb.Append("  Type: ").Append(Type).Append("\n");
          sb.Append("}\n");
          return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson() {
          // Type is written under the literal key "$type", the name set on its JsonProperty
          // attribute.
          return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

    }
}
