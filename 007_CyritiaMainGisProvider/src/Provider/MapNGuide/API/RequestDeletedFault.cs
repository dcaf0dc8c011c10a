using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A fault, which signifies that the request does not exist in the results/responses database anymore.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RequestDeletedFault : RejectedRequestFault
    {
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the class name is printed. Inherited fault members appear only in ToJson.
            var sb = new StringBuilder();
            sb.Append("class RequestDeletedFault {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The JSON carries the members inherited through RejectedRequestFault and
            // XServerFault.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
