using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A rendering profile.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RenderingProfile
    {
        /// <summary>
        /// Contains all applicable styles per country.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="countryStyles", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "countryStyles")]
        public List<CountryStyle> CountryStyles { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The CountryStyles list prints as its type name, not its entries. A null list leaves
            // the value empty.
            var sb = new StringBuilder();
            sb.Append("class RenderingProfile {\n");
            sb.Append("  CountryStyles: ").Append(this.CountryStyles).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // A null CountryStyles list is omitted from the JSON, while an empty list is written
            // as [].
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
