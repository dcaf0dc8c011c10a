/*
 * Loads an economic unit row but takes OFF_Id from the caller instead of from the row. Load here
 * is a two-argument overload rather than a hiding new member, and it forwards to
 * LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache;

/// <summary>
/// Class that represents an economic unit (1).
/// </summary>
public class EconomicUnit1 : CacheItemModelBase
{

    public string? EU1_Descr { get; set; }


    public EconomicUnit1() : base() { }

    public EconomicUnit1(DataRow dr, int OFF_Id) : base()
    {
        Load(dr, OFF_Id);
    }


    public void LoadAsSearchResult(DataRow dr, int OFF_Id)
    {
        // The this. prefix is required because the parameter shadows the inherited OFF_Id; without
        // it, the assignment would target the parameter.
        this.OFF_Id = OFF_Id;
        this.Id = (int)dr["EU1_Id"];
        this.Name = (string)dr["EU1_Name"];
        this.Code = (string)dr["EU1_Code"];
        this.EU1_Descr = (string)dr["EU1_Descr"];
        this.IsActive = (bool)dr["EU1_Active"];
        this.IsDefault = (bool)dr["EU1_Default"];
    }
    public void Load(DataRow dr, int OFF_Id)
    {
        LoadAsSearchResult(dr, OFF_Id);
    }


}
