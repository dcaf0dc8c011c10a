/*
 * Holds one order-entry tab record (OTA_Id, OTA_Name, OTA_OSE_Id, OTA_Order) and an OrderTabRows
 * list that starts empty; the DataRow constructor applies the parameterless defaults, then Load,
 * which reads the search-result columns before the other two.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model.Settings.OrderSettings
{
    public class OrderEntrySettingsOrderTab : ModelBase
    {
        public int OTA_Id { get; set; }
        public int OTA_OSE_Id { get; set; }
        public string OTA_Name { get; set; }
        public int OTA_Order { get; set; }
        public List<OrderEntrySettingsOrderTabRow> OrderTabRows { get; set; }
        public OrderEntrySettingsOrderTab()
        {
            OTA_Name = string.Empty;
            IsActive = true;
            OrderTabRows = new List<OrderEntrySettingsOrderTabRow>();
        }
        public OrderEntrySettingsOrderTab(DataRow dr) : this()
        {
            Load(dr);
        }

        /// <summary>
        /// Each value is cast directly, so a missing or DBNull column throws.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            OTA_Id = (int)dr["OTA_Id"];
            OTA_Name = (string)dr["OTA_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OTA_OSE_Id = (int)dr["OTA_OSE_Id"];
            OTA_Order = (int)dr["OTA_Order"];
        }
    }
}
