/*
 * Maps a data row to a cached geographic zone with a code, order, color and default flag. Both the
 * row constructor and Load go through LoadAsSearchResult.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class GeoZone : CacheItemModelBase
{
    public int GZO_ZDC_Id { get; set; }
    public Color GZO_Color { get; set; }

    public GeoZone() { }

    public GeoZone(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        Id = (int)dr["GZO_Id"];
        // ParentId takes GZO_GZC_Id, which matches the GZC_Id key that GeoZoneCollection loads
        // into its own Id.
        ParentId = (int)dr["GZO_GZC_Id"];

        GZO_ZDC_Id = Util.CheckForNullInteger(dr["GZO_ZDC_Id"]);
        this.Order = (int)dr["GZO_Order"];
        GZO_Color = Util.CheckForNullableColor(dr["GZO_Color"]);
        Code = (string)dr["GZO_Code"];
        Name = (string)dr["GZO_Name"];

        IsDefault = (bool)dr["GZO_Default"];
        IsActive = (bool)dr["GZO_Active"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
