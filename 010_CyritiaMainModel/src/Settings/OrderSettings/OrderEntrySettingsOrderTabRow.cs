/*
 * Represents one row of an order entry tab, with its position and its height values. Load fills
 * these from a DataRow and leaves OrderTabItems as it was, empty on a new instance.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model.Settings.OrderSettings;

public class OrderEntrySettingsOrderTabRow : ModelBase
{
    public int OTR_Id { get; set; }
    public int OTR_OTA_Id { get; set; }
    public int OTR_Row { get; set; }
    public int OTR_Height { get; set; }
    public int OTR_HeightNew { get; set; }
    public List<OrderEntrySettingsOrderTabItem> OrderTabItems { get; set; } = [];

    public OrderEntrySettingsOrderTabRow() { }

    public OrderEntrySettingsOrderTabRow(DataRow dr) : this()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        OTR_Id = (int)dr["OTR_Id"];
        // The tab id is read from the OTA_Id column, not from a column named after the property.
        OTR_OTA_Id = (int)dr["OTA_Id"];
        OTR_Row = (int)dr["OTR_Row"];
        OTR_Height = (int)dr["OTR_Height"];
        OTR_HeightNew = (int)dr["OTR_HeightNew"];
    }
}
