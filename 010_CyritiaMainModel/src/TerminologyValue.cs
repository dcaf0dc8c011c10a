/*
 * Holds one terminology value read from a DataRow. Unlike most model types here, the search load
 * and the full load read the same columns, and OFF_Id and IsActive are never set from the row.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TerminologyValue : ModelBase
    {
        public string DTV_Tag { get; set; }
        public string DTV_Format { get; set; }
        public int DTV_DTT_Id { get; set; }
        public string DTV_LinkTag { get; set; }
        public string DTV_ValueTag { get; set; }
        public string DTV_Value { get; set; }

        public TerminologyValue()
        {
            this.DTV_Tag = String.Empty;
            this.DTV_Format = String.Empty;
            this.DTV_LinkTag = String.Empty;
            this.DTV_ValueTag = String.Empty;
            this.DTV_Value = String.Empty;
        }

        /// <summary>
        /// Only DTV_Tag and DTV_DTT_Id are cast directly and throw on DBNull. The three other text
        /// columns pass through Util.CheckForNullString.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.DTV_Tag = (string)dr["DTV_Tag"];
            this.DTV_Format = Util.CheckForNullString(dr["DTV_Format"]);
            this.DTV_DTT_Id = (int)dr["DTV_DTT_Id"];
            this.DTV_LinkTag = Util.CheckForNullString(dr["DTV_LinkTag"]);
            this.DTV_ValueTag = Util.CheckForNullString(dr["DTV_ValueTag"]);
            // DTV_Value uses Util.CheckForNullableString, a different helper from the one the
            // other text columns use.
            this.DTV_Value = Util.CheckForNullableString(dr["DTV_Value"]);
        }

        /// <summary>
        /// This only delegates, so Load and LoadAsSearchResult produce the same object from the
        /// same row.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
