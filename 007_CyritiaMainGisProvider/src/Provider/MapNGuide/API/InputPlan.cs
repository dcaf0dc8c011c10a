using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A tour plan given as input
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class InputPlan
    {
        /// <summary>
        /// Gets or Sets Tours
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="tours", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "tours")]
        public List<Tour> Tours { get; set; }

        /// <summary>
        /// Gets or Sets Fixations
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="fixations", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "fixations")]
        public List<Fixation> Fixations { get; set; }
    }
}
