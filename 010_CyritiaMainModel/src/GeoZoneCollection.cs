/*
 * Maps a geo zone collection row onto an object. Load only delegates to LoadAsSearchResult, which
 * casts every column directly, so none of those columns may hold DBNull.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class GeoZoneCollection : ModelBase
{
    public int GZC_Id { get; set; }
    public int GZC_SEL_Id { get; set; }
    public int GZC_Order { get; set; }
    public string GZC_Name { get; set; }

    public GeoZoneCollection()
    {
        GZC_Name = string.Empty;
        IsActive = true;
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        GZC_Id = (int)dr["GZC_Id"];
        GZC_SEL_Id = (int)dr["GZC_SEL_Id"];
        GZC_Name = (string)dr["GZC_Name"];
        IsDefault = (bool)dr["GZC_Default"];
        IsActive = (bool)dr["GZC_Active"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
