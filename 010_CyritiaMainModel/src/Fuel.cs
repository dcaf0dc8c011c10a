/*
 * Maps a fuel row onto an object. LoadAsSearchResult reads the ids, name and unit, and Load adds
 * the emission value, so only a full load fills FUE_Emission.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class Fuel : ModelBase
{
    public int FUE_Id { get; set; }
    public string FUE_Name { get; set; }
    public string FUE_Unit { get; set; }
    public decimal FUE_Emission { get; set; }
    public Fuel()
    {
        FUE_Name = string.Empty;
        FUE_Unit = string.Empty;
        IsActive = true;
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FUE_Id = (int)dr["FUE_Id"];
        FUE_Name = (string)dr["FUE_Name"];
        FUE_Unit = (string)dr["FUE_Unit"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // Direct cast: the column must hold a decimal, because a double or DBNull value throws
        // InvalidCastException.
        FUE_Emission = (decimal)dr["FUE_Emission"];
    }
}
