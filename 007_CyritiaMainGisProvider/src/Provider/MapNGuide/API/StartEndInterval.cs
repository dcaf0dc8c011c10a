using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A time interval given by its start and end
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class StartEndInterval : Interval
    {
        /// <summary>
        /// Gets or Sets Start
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="start", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "start")]
        public DateTime? Start { get; set; }

        /// <summary>
        /// Gets or Sets End
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="end", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "end")]
        public DateTime? End { get; set; }
    }
}
