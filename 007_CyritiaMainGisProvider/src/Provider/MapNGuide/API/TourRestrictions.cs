using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Restrictions of the tours
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TourRestrictions
    {
        /// <summary>
        /// Gets or Sets SingleTripPerTour
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="singleTripPerTour", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "singleTripPerTour")]
        public bool? SingleTripPerTour { get; set; }
    }
}
