/*
 * Holds one row linking a number series to a region. Load fills it from a DataRow: the RIS_
 * columns are read through Util.CheckForNullInteger, and the REG_ columns are cast directly.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class InvoiceTypeRegionNumberSeries : ModelBase
    {
        public int RIS_Id { get; set; }
        public int RIS_IPT_Id { get; set; }
        public int RIS_REG_Id { get; set; }
        public int RIS_INS_Id { get; set; }

        public int REG_Id { get; set; }
        public string REG_Name { get; set; }

        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        public void Load(DataRow dr)
        {
            RIS_Id = Util.CheckForNullInteger(dr["RIS_Id"]);
            RIS_IPT_Id = Util.CheckForNullInteger(dr["RIS_IPT_Id"]);
            RIS_REG_Id = Util.CheckForNullInteger(dr["RIS_REG_Id"]);
            RIS_INS_Id = Util.CheckForNullInteger(dr["RIS_INS_Id"]);

            // These direct casts throw InvalidCastException if REG_Id or REG_Name is DBNull, so
            // the row must always carry its region.
            REG_Id = (int)dr["REG_Id"];
            REG_Name = (string)dr["REG_Name"];
        }
    }
}
