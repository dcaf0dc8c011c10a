using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Profile of a reference theme that is consider for rendering the base map.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RegionFeatureLayerTheme
    {
        /// <summary>
        /// Gets or Sets ThemeId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="themeId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "themeId")]
        public ThemeId ThemeId { get; set; }

        /// <summary>
        /// Name of the provider which provides the theme.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="providerName", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "providerName")]
        public string ProviderName { get; set; }

        /// <summary>
        /// Name of the provider which provides the reference.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="referenceProviderName", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "referenceProviderName")]
        public string ReferenceProviderName { get; set; }

        /// <summary>
        /// Data version of the reference provider.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="referenceProviderDataVersion", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "referenceProviderDataVersion")]
        public string ReferenceProviderDataVersion { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The three string members print as given. A null string leaves the value after its
            // label empty.
            var sb = new StringBuilder();
            sb.Append("class RegionFeatureLayerTheme {\n");
            // ThemeId is printed through its own ToString, which adds a nested block.
            sb.Append("  ThemeId: ").Append(this.ThemeId).Append("\n");
            sb.Append("  ProviderName: ").Append(this.ProviderName).Append("\n");
            sb.Append("  ReferenceProviderName: ").Append(this.ReferenceProviderName).Append("\n");
            sb.Append("  ReferenceProviderDataVersion: ").Append(this.ReferenceProviderDataVersion).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Null strings and a null ThemeId are omitted from the JSON. An empty string is still
            // written as "".
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
