using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;




namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API {

    /// <summary>
    /// General services exception
    /// </summary>
    [DataContract]
    public class XServerError {
        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets FaultInfo
        /// </summary>
        [DataMember(Name="faultInfo", EmitDefaultValue=false)]
        [JsonProperty(PropertyName = "faultInfo")]
        public XServerFault FaultInfo { get; set; }

        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
          // Null members append as empty text, so an absent FaultInfo prints as a blank value
          // rather than failing.
          StringBuilder sb = new StringBuilder();
          sb.Append("class XServerError {\n");
          sb.Append("  Message: ").Append(Message).Append("\n");
          // Appending FaultInfo uses its own ToString, so the nested fault prints as a multi-line
          // block inside this one.
          sb.Append("  FaultInfo: ").Append(FaultInfo).Append("\n");
          sb.Append("}\n");
          return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson() {
          // Uses the JsonProperty names, so the output carries "message" and "faultInfo" rather
          // than the C# member names.
          return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

    }
}
