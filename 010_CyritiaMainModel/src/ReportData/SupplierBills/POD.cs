/*
 * Holds one POD record of a delivery, with its type ids, two timestamps and three texts, loaded
 * from a DataRow through the constructor.
 */
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class POD
    {
        public int OFF_Id { get; set; }
        public int POD_Id { get; set; }
        public int POD_DEL_Id { get; set; }

        public int POD_POT_Id { get; set; }
        public int POD_POT_Id_Sub { get; set; }
        public DateTime POD_CreateDate { get; set; }
        public DateTime POD_DateTime { get; set; }
        public string POD_Name { get; set; }
        public string POD_Descr { get; set; }
        public string POD_Comment { get; set; }

        public POD()
        {

        }

        public POD(System.Data.DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Private; only the DataRow constructor calls it.
        /// </summary>
        private void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            POD_Id = (int)dr["POD_Id"];
            POD_DEL_Id = (int)dr["POD_DEL_Id"];

            POD_POT_Id = (int)dr["POD_POT_Id"];
            // Reads the sub-type column, which is null-checked rather than cast directly.
            POD_POT_Id_Sub = Util.CheckForNullInteger(dr["POD_POT_Id_Sub"]);
            // Both timestamps are direct DateTime casts, so a DBNull in either throws; unlike the
            // NodaTime dates in the interest rows, the time of day is kept.
            POD_CreateDate = (DateTime)dr["POD_CreateDate"];
            POD_DateTime = (DateTime)dr["POD_DateTime"];
            // Text columns are cast straight to string, so DBNull throws here instead of giving an
            // empty string.
            POD_Name = (string)dr["POD_Name"];
            POD_Descr = (string)dr["POD_Descr"];
            POD_Comment = (string)dr["POD_Comment"];
        }
    }
}
