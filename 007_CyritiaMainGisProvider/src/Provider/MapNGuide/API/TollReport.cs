using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Toll of the route
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TollReport
    {
        /// <summary>
        /// Gets or Sets Sections
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="sections", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "sections")]
        public List<TollSection> Sections { get; set; }

        /// <summary>
        /// Gets or Sets Systems
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="systems", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "systems")]
        public List<TollSystem> Systems { get; set; }
    }
}
