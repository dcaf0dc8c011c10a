/*
 * Holds two lists of terminology entries returned together: the general values and the per-user
 * values.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Model
{
    public class TerminologyResult
    {
        public List<TerminologyValue> Values { get; set; }
        public List<TerminologyUserValue> UserValues { get; set; }

        /// <summary>
        /// Both lists start empty, so a caller can add entries without checking for null.
        /// </summary>
        public TerminologyResult()
        {
            this.Values = new List<TerminologyValue>();
            this.UserValues = new List<TerminologyUserValue>();
        }
    }
}
