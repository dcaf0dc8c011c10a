/*
 * Maps a fuel extra group row onto an object. Load is the same as LoadAsSearchResult, and
 * FuelExtraRates starts empty and is filled by neither loader.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model;

public class FuelExtraGroup : ModelBase
{
    public int FEG_Id { get; set; }
    public string FEG_Name { get; set; }
    public string FEG_Descr { get; set; }
    public int FEG_Order { get; set; }
    public bool FEG_Active
    {
        get => IsActive;
        set => IsActive = value;
    }
    public List<FuelExtraRate> FuelExtraRates { get; set; }
    public FuelExtraGroup()
    {
        FEG_Name = "";
        FEG_Descr = "";
        FEG_Active = true;
        FuelExtraRates = [];
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FEG_Id = (int)dr["FEG_Id"];
        // ToString yields an empty string for DBNull, while FEG_Descr below is cast and throws on
        // DBNull.
        FEG_Name = dr["FEG_Name"].ToString();
        FEG_Active = (bool)dr["FEG_Active"];
        FEG_Order = (int)dr["FEG_Order"];
        FEG_Descr = (string)dr["FEG_Descr"];
        // Convert.ToBoolean, unlike a cast, also accepts a numeric column, where any non-zero
        // value gives true.
        IsDefault = System.Convert.ToBoolean(dr["FEG_Default"]);
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
