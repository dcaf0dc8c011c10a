using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Tweaks to the objective of the tour planning
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TweaksToObjective
    {
        /// <summary>
        /// Gets or Sets MinimizeNumberOfTours
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="minimizeNumberOfTours", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "minimizeNumberOfTours")]
        public bool? MinimizeNumberOfTours { get; set; }
    }
}
