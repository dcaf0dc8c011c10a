using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A fault, which signifies that a service is temporarily unable to handle the request, because its incoming queueing resources are exceeded.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class QueueOverflowFault : RejectedRequestFault
    {
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The chain is QueueOverflowFault, then RejectedRequestFault, then XServerFault. Only
            // the class name is printed here.
            var sb = new StringBuilder();
            sb.Append("class QueueOverflowFault {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Members from the whole base chain are included in the JSON.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
