/*
 * Holds a terminology location with its tags and format, read from a data row in which every text
 * column goes through Util.CheckForNullableString. Load only delegates to LoadAsSearchResult, so
 * both read the same six columns.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TerminologyLocation : ModelBase
    {
        public int DTL_Id { get; set; }
        public String DTL_Tag { get; set; }
        public String DTL_Name { get; set; }
        public String DTL_LinkTag { get; set; }
        public String DTL_ValueTag { get; set; }
        public String DTV_Format { get; set; }

        public TerminologyLocation()
        {
            DTL_Tag = String.Empty;
            DTL_Name = String.Empty;
            DTL_LinkTag = String.Empty;
            DTL_ValueTag = String.Empty;
            DTV_Format = String.Empty;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            // Unlike the other models here, OFF_Id is not read from the row, so it keeps the value
            // it already had.
            DTL_Id = (int)dr["DTL_Id"];
            DTL_Name = Util.CheckForNullableString(dr["DTL_Name"]);
            DTL_Tag = Util.CheckForNullableString(dr["DTL_Tag"]);
            DTL_LinkTag = Util.CheckForNullableString(dr["DTL_LinkTag"]);
            DTL_ValueTag = Util.CheckForNullableString(dr["DTL_ValueTag"]);
            DTV_Format = Util.CheckForNullableString(dr["DTV_Format"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
