/*
 * One terminology row: a tag, an optional format and a value, plus link and value tags. Rows built
 * from a DataRow leave both tags empty, so their bags count as resolved at once. A DBNull tag
 * makes the string cast throw InvalidCastException.
 */
using System.Data;

namespace Cyritia.Main.Utility.Terminology
{
    public class DynamicTerminologyEntry
    {
        public string DTV_Tag { get; set; }

        public string DTV_Format { get; set; }

        public string DTV_LinkTag { get; set; }

        public string DTV_ValueTag { get; set; }

        public string DTV_Value { get; set; }

        public DynamicTerminologyEntry()
        {
        }

        public DynamicTerminologyEntry(DataRow dr)
        {
            DTV_Tag = (string)dr["DTU_Tag"]!;
            DTV_Format = Util.CheckForNullString(dr["DTU_Format"]!);
            DTV_LinkTag = "";
            DTV_ValueTag = "";
            DTV_Value = Util.CheckForNullString(dr["DTU_Value"]!);
        }
    }
}
