using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A rendering result set.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RenderingResultFields
    {
        /// <summary>
        /// True to request the rendered image.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="image", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "image")]
        public bool? Image { get; set; }

        /// <summary>
        /// Optional filter for feature layers.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="featureThemeIds", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "featureThemeIds")]
        public List<ThemeId> FeatureThemeIds { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // An Image value of null prints as empty, which is different from an explicit "False".
            var sb = new StringBuilder();
            sb.Append("class RenderingResultFields {\n");
            sb.Append("  Image: ").Append(this.Image).Append("\n");
            // The list prints as its type name. Use ToJson to see the individual theme ids.
            sb.Append("  FeatureThemeIds: ").Append(this.FeatureThemeIds).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Both members are dropped from the JSON when they are null, so an empty request
            // yields "{}".
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
