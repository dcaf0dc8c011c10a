/*
 * Describes a cached GIS provider and its capability switches: map, address location, distance,
 * routing and multi-routing. Each switch is a boolean column read from a data row. The row
 * constructor and Load both delegate to LoadAsSearchResult.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class GISProvider : CacheItemModelBase
{
    public bool GIP_Map { get; set; }
    public bool GIP_AddressLocation { get; set; }
    public bool GIP_Distance { get; set; }
    public bool GIP_Routing { get; set; }
    public bool GIP_MultiRouting { get; set; }

    public GISProvider() { }

    public GISProvider(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        Id = (int)dr["GIP_Id"];
        Name = (string)dr["GIP_Name"];
        // Every flag is a direct bool cast, so each column must be non-null or the load throws
        // InvalidCastException.
        GIP_Map = (bool)dr["GIP_Map"];
        GIP_AddressLocation = (bool)dr["GIP_AddressLocation"];
        GIP_Distance = (bool)dr["GIP_Distance"];
        GIP_Routing = (bool)dr["GIP_Routing"];
        GIP_MultiRouting = (bool)dr["GIP_MultiRouting"];
        IsActive = (bool)dr["GIP_Active"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
