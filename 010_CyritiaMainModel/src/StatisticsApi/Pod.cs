/*
 * Holds one record read from a DataRow. It carries a date and time, text fields, a package count,
 * a coordinate pair, and the POT and USR id and name pairs. Each column passes through the Util
 * helper for its type, and no field is validated against another.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class Pod
    {
        public int POD_Id { get; set; }
        public int POD_DEL_Id { get; set; }
        public int POD_SHI_Id { get; set; }
        public DateTime POD_DateTime { get; set; }
        public string POD_Name { get; set; }
        public string POD_Comment { get; set; }
        public string POD_Descr { get; set; }
        public int POD_PackageCount { get; set; }
        /// <summary>
        /// Coordinates are decimals, so they keep the column's digits exactly. No range check keeps
        /// latitude within ±90 or longitude within ±180.
        /// </summary>
        public decimal POD_Latitude { get; set; }
        public decimal POD_Longitude { get; set; }
        public int POT_Id { get; set; }
        /// <summary>
        /// POT_Id_Sub is a second integer read beside POT_Id, and only one name, POT_Name, comes
        /// with the pair.
        /// </summary>
        public int POT_Id_Sub { get; set; }
        public string POT_Name { get; set; }
        public int USR_Id { get; set; }
        public string USR_Name { get; set; }


        public Pod()
        { }

        public Pod(DataRow dr)
        {
            POD_Id = Util.CheckForNullInteger(dr["POD_Id"]);
            POD_DEL_Id = Util.CheckForNullInteger(dr["POD_DEL_Id"]);
            POD_SHI_Id = Util.CheckForNullInteger(dr["POD_SHI_Id"]);
            POD_DateTime = Util.CheckForNullDate(dr["POD_DateTime"]);
            POD_Name = Util.CheckForNullString(dr["POD_Name"]);
            POD_Comment = Util.CheckForNullString(dr["POD_Comment"]);
            POD_Descr = Util.CheckForNullString(dr["POD_Descr"]);
            POD_PackageCount = Util.CheckForNullInteger(dr["POD_PackageCount"]);
            POD_Latitude = Util.CheckForNullDecimal(dr["POD_Latitude"]);
            POD_Longitude = Util.CheckForNullDecimal(dr["POD_Longitude"]);
            POT_Id = Util.CheckForNullInteger(dr["POT_Id"]);
            POT_Id_Sub = Util.CheckForNullInteger(dr["POT_Id_Sub"]);
            POT_Name = Util.CheckForNullString(dr["POT_Name"]);
            USR_Id = Util.CheckForNullInteger(dr["USR_Id"]);
            USR_Name = Util.CheckForNullString(dr["USR_Name"]);
        }
    }
}
