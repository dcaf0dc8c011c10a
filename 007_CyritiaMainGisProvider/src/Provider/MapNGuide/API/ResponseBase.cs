using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Base type for all response types
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ResponseBase
    {
        /// <summary>
        /// Whether request processing resulted in limitations of the returned information.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="resultLimitations", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "resultLimitations")]
        public List<ResultLimitation> ResultLimitations { get; set; }

        /// <summary>
        /// JSON type descriminator
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="$type", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "$type")]
        public string Type { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The header reads "ResponseBase" even for derived responses, and their extra members
            // are not shown.
            var sb = new StringBuilder();
            sb.Append("class ResponseBase {\n");
            // The list prints as its type name. A null list leaves the value empty.
            sb.Append("  ResultLimitations: ").Append(this.ResultLimitations).Append("\n");
            sb.Append("  Type: ").Append(this.Type).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Serializes the runtime type. "$type" is written only when Type is non-null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
