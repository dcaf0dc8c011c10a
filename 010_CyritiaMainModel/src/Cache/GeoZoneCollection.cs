/*
 * Loads a cached geo zone collection with its order, default and active flags from a data row. Its
 * Id comes from GZC_Id, the value that GeoZone rows carry as their ParentId.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class GeoZoneCollection : CacheItemModelBase
{
    public int GZC_SEL_Id { get; set; }

    public GeoZoneCollection() { }

    public GeoZoneCollection(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        Id = (int)dr["GZC_Id"];

        GZC_SEL_Id = (int)dr["GZC_SEL_Id"];
        this.Order = (int)dr["GZC_Order"];
        Name = (string)dr["GZC_Name"];

        IsDefault = (bool)dr["GZC_Default"];
        IsActive = (bool)dr["GZC_Active"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
