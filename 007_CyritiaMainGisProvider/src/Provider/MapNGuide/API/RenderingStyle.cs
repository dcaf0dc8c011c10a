using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A rendering style specifies how a road with certain attributes (road type and road number rang match a certain region) is rendered by restricting the range to a certain region. Rendering of a road is specific to one rendering level. A rendering style consists of a couple of rendering properties including information about how icons at the road's remarked points are drawn, how the road geometry is rendered (line color, line width, ...) and how to label a road segment.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RenderingStyle
    {
        /// <summary>
        /// Optional set of road number ranges the restrictions apply to.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="ranges", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "ranges")]
        public List<Range> Ranges { get; set; }

        /// <summary>
        /// Optional set of road types the restrictions apply to.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="roadTypes", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "roadTypes")]
        public List<RoadType> RoadTypes { get; set; }

        /// <summary>
        /// Defines how the road geometry is rendered (line color, line width, ...).
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="geometries", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "geometries")]
        public List<GeometryStyle> Geometries { get; set; }

        /// <summary>
        /// Defines how icons at the road's remarked points are drawn.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="icons", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "icons")]
        public List<IconStyle> Icons { get; set; }

        /// <summary>
        /// Defines the rendering order used when rendering roads with different styles overlap. The value defines a classification of the road's style which will be matched against the global road renderability order.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="displayClass", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "displayClass")]
        public string DisplayClass { get; set; }

        /// <summary>
        /// Optional time restriction, which specifies when the rendering style applies based on the day of the week.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="timeRestriction", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "timeRestriction")]
        public TimeRestriction TimeRestriction { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Members are printed in declaration order, one per line, each ending with "\n".
            var sb = new StringBuilder();
            sb.Append("class RenderingStyle {\n");
            // The four list members print as their type names, not their elements.
            sb.Append("  Ranges: ").Append(this.Ranges).Append("\n");
            sb.Append("  RoadTypes: ").Append(this.RoadTypes).Append("\n");
            sb.Append("  Geometries: ").Append(this.Geometries).Append("\n");
            sb.Append("  Icons: ").Append(this.Icons).Append("\n");
            // DisplayClass is a plain string, printed as it is. Null leaves the value empty.
            sb.Append("  DisplayClass: ").Append(this.DisplayClass).Append("\n");
            // TimeRestriction is printed through its own ToString. When null, the value after the
            // label is empty.
            sb.Append("  TimeRestriction: ").Append(this.TimeRestriction).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Each member is left out of the JSON when it is null. Empty lists are still written
            // as [].
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
