using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A stop of a trip
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Stop
    {
        /// <summary>
        /// Gets or Sets LocationId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="locationId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "locationId")]
        public string LocationId { get; set; }

        /// <summary>
        /// Gets or Sets Tasks
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="tasks", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "tasks")]
        public List<StopTask> Tasks { get; set; }
    }
}
