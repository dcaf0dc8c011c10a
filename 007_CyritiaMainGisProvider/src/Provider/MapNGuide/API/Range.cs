using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Basic information about road numbers.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Range
    {
        /// <summary>
        /// Road number starting at.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="from", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "from")]
        public int? From { get; set; }

        /// <summary>
        /// Road number ending at.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="to", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "to")]
        public int? To { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // From and To are int?, so an unset bound prints as empty and not as 0.
            var sb = new StringBuilder();
            sb.Append("class Range {\n");
            // Nothing here checks that From is not greater than To. Both values are printed as
            // they are set.
            sb.Append("  From: ").Append(this.From).Append("\n");
            sb.Append("  To: ").Append(this.To).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // A bound left null is omitted from the JSON. A bound of 0 is still written, because
            // EmitDefaultValue treats only null as the default of int?.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
