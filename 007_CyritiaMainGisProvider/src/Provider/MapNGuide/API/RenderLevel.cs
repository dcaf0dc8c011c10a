using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A rendering level.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RenderLevel
    {
        /// <summary>
        /// Gets or Sets RenderBase
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="renderBase", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "renderBase")]
        public RenderBase RenderBase { get; set; }

        /// <summary>
        /// Gets or Sets RenderOffset
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="renderOffset", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "renderOffset")]
        public RenderOffset RenderOffset { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Both members print through their own ToString. Because those classes declare no
            // members, each adds only an empty class block.
            var sb = new StringBuilder();
            sb.Append("class RenderLevel {\n");
            sb.Append("  RenderBase: ").Append(this.RenderBase).Append("\n");
            sb.Append("  RenderOffset: ").Append(this.RenderOffset).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Unset members are omitted from the JSON. A set but memberless object is written as
            // {}.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
