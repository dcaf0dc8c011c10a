using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A fault, which signifies that request processing took too long and was aborted.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RequestTimedOutFault : RejectedRequestFault
    {
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the class name is printed. Inherited fault members appear only in ToJson.
            var sb = new StringBuilder();
            sb.Append("class RequestTimedOutFault {\n");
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
