/*
 * Holds one delivery search row on ModelBase: delivery ids, order date, two flags, from and to
 * address lines, customer code and name, and a standard price, read from a DataRow. Load simply
 * delegates to LoadAsSearchResult, so both entry points read exactly the same columns.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model
{
    public class DeliverySearchResult : ModelBase
    {
        #region PROPERTIES

        public int DEL_Id { get; set; }
        public int? DEL_DEL_Id_CopyReferer { get; set; }
        public int? DEL_CNT_Id { get; set; }
        public int DEL_DCT_Id { get; set; }
        public int DEL_STS_Id { get; set; }
        public int DEL_DIS_Id { get; set; }
        public int? DEL_OSC_Id { get; set; }
        public LocalDate DEL_OrderDate { get; set; }
        public bool DEL_CollectionFreight { get; set; }
        public bool DEL_ScheduledTemplate { get; set; }
        public string ADR_AddrLine1From { get; set; }
        public string ADR_AddrLine1To { get; set; }
        public string CUS_CustomerCode { get; set; }
        public string CUS_Name { get; set; }
        public decimal PRI_Price_Standard { get; set; }

        #endregion

        public DeliverySearchResult()
        {
            ADR_AddrLine1From = string.Empty;
            ADR_AddrLine1To = string.Empty;
            CUS_CustomerCode = string.Empty;
            CUS_Name = string.Empty;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.DEL_Id = (int)dr["DEL_Id"];
            // Only these three ids are int?. The other delivery ids are unboxed as int and throw
            // InvalidCastException on DBNull.
            this.DEL_DEL_Id_CopyReferer = Util.CheckForNullableInteger(dr["DEL_DEL_Id_CopyReferer"]);
            this.DEL_CNT_Id = Util.CheckForNullableInteger(dr["DEL_CNT_Id"]);
            this.DEL_DCT_Id = (int)dr["DEL_DCT_Id"];
            this.DEL_STS_Id = (int)dr["DEL_STS_Id"];
            this.DEL_DIS_Id = (int)dr["DEL_DIS_Id"];
            this.DEL_OSC_Id = Util.CheckForNullableInteger(dr["DEL_OSC_Id"]);
            this.DEL_OrderDate = Util.CheckForNullLocalDate(dr["DEL_OrderDate"]);
            // Convert.ToBoolean lets these two flags come from an integer column as well as a bit
            // column, with any non-zero value true. DBNull still throws.
            this.DEL_CollectionFreight = Convert.ToBoolean(dr["DEL_CollectionFreight"]);
            this.DEL_ScheduledTemplate = Convert.ToBoolean(dr["DEL_ScheduledTemplate"]);
            // The string casts throw on DBNull, so the constructor's empty-string defaults are
            // replaced on every successful load and never stand in for a null column.
            this.ADR_AddrLine1From = (string)dr["ADR_AddrLine1From"];
            this.ADR_AddrLine1To = (string)dr["ADR_AddrLine1To"];
            this.CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
            this.CUS_Name = (string)dr["CUS_Name"];
            // The column must box a decimal exactly. Unboxing a double or int value throws even
            // when the number would fit.
            this.PRI_Price_Standard = (decimal)dr["PRI_Price_Standard"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
