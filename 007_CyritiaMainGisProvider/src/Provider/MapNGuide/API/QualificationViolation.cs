using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A violation against a limited set of attributes an activity can only be performed by, or a vehicle can provide.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class QualificationViolation : TourViolation
    {
        /// <summary>
        /// A list of qualifications, which make up this violation.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="qualifications", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "qualifications")]
        public List<string> Qualifications { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Inherited TourViolation members are not printed. The list prints as its type name
            // rather than its entries.
            var sb = new StringBuilder();
            sb.Append("class QualificationViolation {\n");
            // A null list leaves the value after the label empty, while an empty list still prints
            // the type name.
            sb.Append("  Qualifications: ").Append(this.Qualifications).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // A null Qualifications list is omitted from the JSON, but an empty list is written as
            // [].
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
