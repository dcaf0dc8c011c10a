using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A task at a stop
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class StopTask
    {
        /// <summary>
        /// Gets or Sets OrderId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="orderId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "orderId")]
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or Sets TaskType
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="taskType", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "taskType")]
        public TaskType TaskType { get; set; }
    }
}
