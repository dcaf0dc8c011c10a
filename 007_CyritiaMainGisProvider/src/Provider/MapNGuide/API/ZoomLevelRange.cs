using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;




namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API {
    /// <summary>
    /// Zoom level range.
    /// </summary>
    [DataContract]
    public class ZoomLevelRange {

        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
          // ZoomLevelRange declares no members, so the text never varies.
          StringBuilder sb = new StringBuilder();
          sb.Append("class ZoomLevelRange {\n");
          sb.Append("}\n");
          return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson() {
          // Always an empty JSON object while the class has no members.
          return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

    }
}
