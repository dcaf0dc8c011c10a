using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;




namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API {
    /// <summary>
    /// Zoom scale level.  Must be a positive integer.
    /// </summary>
    [DataContract]
    public class ZoomLevel {

        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
          // ZoomLevel declares no members, so the output is always the same two lines.
          StringBuilder sb = new StringBuilder();
          sb.Append("class ZoomLevel {\n");
          sb.Append("}\n");
          return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson() {
          // With no serializable members this always yields an empty JSON object.
          return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

    }
}
