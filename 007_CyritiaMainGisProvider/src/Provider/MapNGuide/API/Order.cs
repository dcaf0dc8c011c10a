using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Base type of the orders of a tour planning request
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public abstract class Order
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="id", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets RequiredVehicleEquipment
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="requiredVehicleEquipment", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "requiredVehicleEquipment")]
        public List<string> RequiredVehicleEquipment { get; set; }
    }
}
