using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A node of the route
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Node
    {
        /// <summary>
        /// Gets or Sets Coordinate
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="coordinate", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "coordinate")]
        public Coordinate Coordinate { get; set; }

        /// <summary>
        /// Gets or Sets EventIndices
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="eventIndices", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "eventIndices")]
        public List<int> EventIndices { get; set; }
    }
}
