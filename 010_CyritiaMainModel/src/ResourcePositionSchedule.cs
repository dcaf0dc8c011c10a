namespace Cyritia.Main.Model;

using System;
using System.Data;
using Cyritia.Main.Utility;


/// <summary>
/// A resource's position given by longitude and latitude, between start and stop times, for an
/// employee or a vehicle.
/// </summary>
public class ResourcePositionSchedule : ModelBase
{
    #region Properties

    public int RES_Id { get; set; }
    public int RES_EMP_Id { get; set; }
    public int RES_VHC_Id { get; set; }
    public int RES_WOT_Id { get; set; }
    public DateTime RES_StartDateTime { get; set; }
    public DateTime RES_StopDateTime { get; set; }
    public decimal RES_Longitude { get; set; }
    public decimal RES_Latitude { get; set; }

    #endregion
      
    #region Constructor

    public ResourcePositionSchedule()
    {
    }

    #endregion

    #region Load methods

    // Summary:
    //     Loads information into an existing resource position schedule object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        // Only the office id is loaded for search results.
        OFF_Id = (int)dr["OFF_Id"];
    }

    // Summary:
    //     Loads information into an existing resource position schedule object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        RES_Id = (int)dr["RES_Id"];
        // Employee and vehicle ids allow null and map to a default value. The WOT id must be
        // present.
        RES_EMP_Id = dr["RES_EMP_Id"].CheckForNullInteger();
        RES_VHC_Id = dr["RES_VHC_Id"].CheckForNullInteger();
        RES_WOT_Id = (int)dr["RES_WOT_Id"];
        RES_StartDateTime = (DateTime)dr["RES_StartDateTime"];
        RES_StopDateTime = (DateTime)dr["RES_StopDateTime"];
        RES_Longitude = (decimal)dr["RES_Longitude"];
        RES_Latitude = (decimal)dr["RES_Latitude"];
    }

    #endregion
}
