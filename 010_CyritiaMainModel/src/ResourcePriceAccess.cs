namespace Cyritia.Main.Model;

using System;
using System.Data;

/// <summary>
/// Access flags for the day, shipment and shipment detail levels, each split into share, earned and
/// generated. Everything starts out false.
/// </summary>
public class ResourcePriceAccess : ModelBase
{
    #region Properties

    public int RPA_Id { get; set; }
    public String? RPA_Name { get; set; }
    public String? RPA_Descr { get; set; }
    public bool RPA_DayShare { get; set; }
    public bool RPA_DayEarned { get; set; }
    public bool RPA_DayGenerated { get; set; }
    public bool RPA_ShipmentShare { get; set; }
    public bool RPA_ShipmentEarned { get; set; }
    public bool RPA_ShipmentGenerated { get; set; }
    public bool RPA_ShipmentDetailShare { get; set; }
    public bool RPA_ShipmentDetailEarned { get; set; }
    public bool RPA_ShipmentDetailGenerated { get; set; }
    /// <summary>
    /// SortOrder is not loaded from the row.
    /// </summary>
    public int SortOrder { get; set; }

    #endregion
      
    #region Constructor

    public ResourcePriceAccess()
    {
        RPA_Name = String.Empty;
        RPA_Descr = String.Empty;
        RPA_DayShare = false;
        RPA_DayEarned = false;
        RPA_DayGenerated = false;
        RPA_ShipmentShare = false;
        RPA_ShipmentEarned = false;
        RPA_ShipmentGenerated = false;
        RPA_ShipmentDetailShare = false;
        RPA_ShipmentDetailEarned = false;
        RPA_ShipmentDetailGenerated = false;
    }

    #endregion

    #region Load methods

    // Summary:
    //     Loads information into an existing resource price access object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        RPA_Id = (int)dr["RPA_Id"];
        // ToString gives an empty string for a null name.
        RPA_Name = dr["RPA_Name"].ToString();
    }

    // Summary:
    //     Loads information into an existing resource price access object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        // Load fills the name from LoadAsSearchResult and then reads the description and all nine
        // flags. Each flag is cast directly, so these columns must not be null.
        LoadAsSearchResult(dr);
        RPA_Descr = dr["RPA_Descr"].ToString();
        RPA_DayShare = (bool)dr["RPA_DayShare"];
        RPA_DayEarned = (bool)dr["RPA_DayEarned"];
        RPA_DayGenerated = (bool)dr["RPA_DayGenerated"];
        RPA_ShipmentShare = (bool)dr["RPA_ShipmentShare"];
        RPA_ShipmentEarned = (bool)dr["RPA_ShipmentEarned"];
        RPA_ShipmentGenerated = (bool)dr["RPA_ShipmentGenerated"];
        RPA_ShipmentDetailShare = (bool)dr["RPA_ShipmentDetailShare"];
        RPA_ShipmentDetailEarned = (bool)dr["RPA_ShipmentDetailEarned"];
        RPA_ShipmentDetailGenerated = (bool)dr["RPA_ShipmentDetailGenerated"];
    }

    #endregion
}
