using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Position in tour violation
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class PositionViolation : TourViolation
    {
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This class declares no members, so the text output is only the class header and
            // closing brace. Members inherited from TourViolation are not printed here.
            var sb = new StringBuilder();
            sb.Append("class PositionViolation {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Inherited TourViolation members are still emitted, because the runtime type is
            // serialized.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
