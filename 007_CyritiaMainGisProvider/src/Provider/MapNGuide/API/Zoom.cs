using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;




namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API {
    /// <summary>
    /// The zoom factor defines the magnification level of the map. A magnification factor value of 100 corresponds to 100%.
    /// </summary>
    [DataContract]
    public class Zoom {

        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
          // Zoom has no members, so this output always holds only the class name and braces.
          StringBuilder sb = new StringBuilder();
          sb.Append("class Zoom {\n");
          sb.Append("}\n");
          return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson() {
          // With no members to write, this always serializes to an empty JSON object.
          return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

    }
}
