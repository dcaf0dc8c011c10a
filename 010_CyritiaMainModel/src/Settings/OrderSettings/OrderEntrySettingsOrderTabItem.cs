/*
 * Represents one item placed on an order entry tab, with its links to a row, a tab and a layout
 * entry and its width values. Load fills it from a DataRow.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.OrderSettings;

public class OrderEntrySettingsOrderTabItem : ModelBase
{
    public int ORT_Id { get; set; }
    public string ORT_Name { get; set; }
    public int ORT_OTR_Id { get; set; }
    public int ORT_OTA_Id { get; set; }
    public int ORT_ORS_Id { get; set; }
    public int ORS_Width { get; set; }
    public int ORS_WidthNew { get; set; }
    public int? ORS_Order { get; set; }
    
    public OrderEntrySettingsOrderTabItem() { }

    public OrderEntrySettingsOrderTabItem(DataRow dr) : this()
    {
        Load(dr);
    }

    /// <summary>
    /// This method is static and reads nothing, so the call from Load has no effect on the
    /// instance.
    /// </summary>
    public static void LoadAsSearchResult(DataRow dr) { }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        ORT_Id = (int)dr["ORT_Id"];
        ORT_Name = (string)dr["ORT_Name"];
        // Property and column names differ here. ORT_OTR_Id comes from the OTR_Id column, and the
        // next two ids come from OTA_Id and ORS_Id.
        ORT_OTR_Id = Util.CheckForNullInteger(dr["OTR_Id"]);
        ORT_OTA_Id = Util.CheckForNullInteger(dr["OTA_Id"]);
        ORT_ORS_Id = Util.CheckForNullInteger(dr["ORS_Id"]);
        ORS_Width = (int)dr["ORS_Width"];
        ORS_WidthNew = (int)dr["ORS_WidthNew"];
        // Util.CheckForNullableInteger keeps ORS_Order as int?, unlike the three ids above, which
        // are plain int.
        ORS_Order = Util.CheckForNullableInteger(dr["ORS_Order"]);
    }
}
