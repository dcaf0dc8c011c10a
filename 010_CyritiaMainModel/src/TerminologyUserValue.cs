/*
 * Holds one per-user terminology entry. It is built either empty or straight from a DataRow
 * through a constructor, not through a Load method.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TerminologyUserValue : ModelBase
    {
        public string DTU_Tag { get; set; }
        public int DTU_DTT_Id { get; set; }
        public string DTU_Format { get; set; }
        public string DTU_Value { get; set; }

        public TerminologyUserValue()
        {
            this.DTU_Tag = String.Empty;
            this.DTU_Format = String.Empty;
            this.DTU_Value = String.Empty;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, but it assigns every string
        /// itself. Because ToString turns DBNull into an empty string, only DTU_DTT_Id must be
        /// non-null. OFF_Id and IsActive are not read.
        /// </summary>
        public TerminologyUserValue(DataRow dr)
        {
            this.DTU_DTT_Id = (int)dr["DTU_DTT_Id"];
            this.DTU_Tag = dr["DTU_Tag"].ToString();
            this.DTU_Format = dr["DTU_Format"].ToString();
            this.DTU_Value = dr["DTU_Value"].ToString();
        }
    }
}
