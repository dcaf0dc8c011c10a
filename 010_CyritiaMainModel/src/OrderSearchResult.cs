/*
 * Holds one order row of a search result list, filled from a DataRow by LoadAsSearchResult; Load
 * just forwards to it, so both entry points expect the same column set. The constructor seeds the
 * customer and address strings with empty values so an unloaded instance never exposes null there.
 * Columns that are cast directly must be present and non-null, or the cast throws; only the copy
 * referer, the CNT reference and the order date go through the Util null helpers.
 */
using System;
using Cyritia.Main.Utility;
using System.Data;
using NodaTime;

namespace Cyritia.Main.Model
{
    public class OrderSearchResult : ModelBase
    {
		public int DEL_Id { get; set; }
		public int DEL_DEL_Id_CopyReferer { get; set; }
		public int DEL_Id_Visual { get; set; }
		public int DEL_DCT_Id { get; set; }
		public int DEL_CNT_Id { get; set; }
		public int STS_Id { get; set; }
		public string CUS_CustomerCode { get; set; }
		public string CUS_CustomerNumber { get; set; }
        public string CUS_Name { get; set; }
		public LocalDate DEL_OrderDate { get; set; }
		public string ADR_AddrLine1From { get; set; }
		public string ADR_AddrLine1To { get; set; }
		public bool STS_Miss { get; set; }
		public bool STS_Trashed { get; set; }
		public bool DEL_ScheduledTemplate { get; set; }
		public bool DEL_CollectionFreight { get; set; }
		public decimal PRI_Price_Standard { get; set; }
		public int PRI_CUR_Id_Standard { get; set; }
        public bool ScheduledOrder { get; set; }
        public int DEL_DIS_Id { get; set; }

        public OrderSearchResult()
		{
			// Set to empty
			ADR_AddrLine1From = string.Empty;
			ADR_AddrLine1To = string.Empty;
            CUS_CustomerCode = string.Empty;
            CUS_CustomerNumber = string.Empty;
            CUS_Name = string.Empty;
		}

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DEL_Id = (int)dr["DEL_Id"];
            DEL_DEL_Id_CopyReferer = Util.CheckForNullInteger(dr["DEL_DEL_Id_CopyReferer"]);
            DEL_Id_Visual = (int)dr["DEL_Id_Visual"];
            DEL_DCT_Id = (int)dr["DEL_DCT_Id"];
            DEL_CNT_Id = Util.CheckForNullInteger(dr["DEL_CNT_Id"]);
            STS_Id = (int)dr["STS_Id"];
            CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
            CUS_CustomerNumber = (string)dr["CUS_CustomerNumber"];
            CUS_Name = (string)dr["CUS_Name"];
            DEL_OrderDate = Util.CheckForNullLocalDate(dr["DEL_OrderDate"]);
            ADR_AddrLine1From = (string)dr["ADR_AddrLine1From"];
            ADR_AddrLine1To = (string)dr["ADR_AddrLine1To"];
            // Convert.ToBoolean accepts numeric as well as bool columns, so 1 becomes true and 0
            // false, but a DBNull value still throws InvalidCastException.
            STS_Miss = Convert.ToBoolean(dr["STS_Miss"]);
            STS_Trashed = Convert.ToBoolean(dr["STS_Trashed"]);
            DEL_ScheduledTemplate = Convert.ToBoolean(dr["DEL_ScheduledTemplate"]);
            DEL_CollectionFreight = Convert.ToBoolean(dr["DEL_CollectionFreight"]);
            // The unboxing cast needs the column typed exactly as decimal; a double or int value
            // throws InvalidCastException.
            PRI_Price_Standard = (decimal)dr["PRI_Price_Standard"];
            PRI_CUR_Id_Standard = (int)dr["PRI_CUR_Id_Standard"];
            ScheduledOrder = Convert.ToBoolean(dr["ScheduledOrder"]);
            DEL_DIS_Id = (int)dr["DEL_DIS_Id"];
        }

        /// <summary>
        /// Load keeps the same signature as the other models but reads nothing beyond the search
        /// columns.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
