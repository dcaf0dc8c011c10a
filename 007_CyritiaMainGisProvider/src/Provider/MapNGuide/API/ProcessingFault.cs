using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A fault that signifies a failure to process a request or parts of a request. Possible reasons are internal errors or temporal unavailability due to high load or maintainance work. Request handling may be retried at a later time.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ProcessingFault : XServerFault
    {
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Members inherited from XServerFault are not part of this text output. Only the class
            // name is printed.
            var sb = new StringBuilder();
            sb.Append("class ProcessingFault {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Members inherited from XServerFault are included, because the runtime type is
            // serialized.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
