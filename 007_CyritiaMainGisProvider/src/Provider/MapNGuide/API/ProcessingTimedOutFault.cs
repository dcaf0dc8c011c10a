using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A fault, which signifies that request processing was aborted due to a timeout in any processing stage or module.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ProcessingTimedOutFault : ProcessingFault
    {
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The chain is ProcessingTimedOutFault, then ProcessingFault, then XServerFault. None
            // of the inherited members are printed here.
            var sb = new StringBuilder();
            sb.Append("class ProcessingTimedOutFault {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The JSON carries the members of the whole base chain, not only those of this class.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
