using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A fault that signifies a rejection of a request or parts of it.  Request handling must not be retried again, unless under changed conditions, which satisfy the rule-set of one or more faults derived from the &#x60;RejectedRequestFault&#x60;'s.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RejectedRequestFault : XServerFault
    {
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the class name is printed. Members inherited from XServerFault appear only in
            // ToJson.
            var sb = new StringBuilder();
            sb.Append("class RejectedRequestFault {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The JSON carries the inherited XServerFault members as well.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
