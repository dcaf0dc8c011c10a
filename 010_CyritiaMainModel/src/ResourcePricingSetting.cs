namespace Cyritia.Main.Model;

using System;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Utility;


/// <summary>
/// Pricing setting with a name and an active flag. Its per-office pricings start out empty and are
/// not filled by Load.
/// </summary>
public class ResourcePricingSetting : ModelBase
{
    #region Properties

    public int RPS_Id { get; set; }
    public String? RPS_Name { get; set; }
    public bool RPS_Active
    {
        get
        {
            return IsActive;
        }
        set
        {
            IsActive = value;
        }
    }
    public List<OfficeResourcePricing> OfficeResourcePricings { get; set; }

    #endregion
      
    #region Constructor

    public ResourcePricingSetting()
    {
        RPS_Name = String.Empty;
        // The active value is stored in IsActive on ModelBase. A new setting starts out active.
        RPS_Active = true;
        OfficeResourcePricings = new List<OfficeResourcePricing>();
    }

    #endregion

    #region Load methods

    // Summary:
    //     Loads information into an existing resource pricing settings object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        RPS_Id = (int)dr["RPS_Id"];
        RPS_Active = (bool)dr["RPS_Active"];
        RPS_Name = dr["RPS_Name"].ToString();
    }

    // Summary:
    //     Loads information into an existing resource pricing settings object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        // Load reads no more than the search result does, because the setting has only those
        // columns.
        LoadAsSearchResult(dr);
    }

    #endregion
}
