using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// An order that is picked up at one location and delivered to another
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class PickupDeliveryOrder : Order
    {
        /// <summary>
        /// Gets or Sets PickupLocationId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="pickupLocationId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "pickupLocationId")]
        public string PickupLocationId { get; set; }

        /// <summary>
        /// Gets or Sets DeliveryLocationId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="deliveryLocationId", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "deliveryLocationId")]
        public string DeliveryLocationId { get; set; }

        /// <summary>
        /// Gets or Sets Quantities
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="quantities", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "quantities")]
        public List<double> Quantities { get; set; }
    }
}
