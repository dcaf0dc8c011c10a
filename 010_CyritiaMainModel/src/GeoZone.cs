/*
 * Maps a geo zone row onto an object in two stages. LoadAsSearchResult reads the ids, the name and
 * the default and active flags. Load runs it first and then adds the collection, ordering, colour,
 * code and description columns.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class GeoZone : ModelBase
{
    public int GZO_Id { get; set; }
    public int GZO_GZC_Id { get; set; }
    public int GZO_ZDC_Id { get; set; }
    public int GZO_Order { get; set; }
    public int? GZO_Color { get; set; }
    public string GZO_Code { get; set; }
    public string GZO_Name { get; set; }
    public string GZO_Descr { get; set; }
    public List<GeoZoneZipCode> GeoZoneZipCodes { get; set; }

    public GeoZone()
    {
        GZO_Code = string.Empty;
        GZO_Name = string.Empty;
        GZO_Descr = string.Empty;
        IsActive = true;
        GeoZoneZipCodes = [];
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        GZO_Id = (int)dr["GZO_Id"];
        GZO_Name = (string)dr["GZO_Name"];
        IsDefault = (bool)dr["GZO_Default"];
        IsActive = (bool)dr["GZO_Active"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        GZO_GZC_Id = (int)dr["GZO_GZC_Id"];
        GZO_ZDC_Id = Util.CheckForNullInteger(dr["GZO_ZDC_Id"]);
        GZO_Order = (int)dr["GZO_Order"];
        // Util.CheckForNullableInteger fills an int?, so an unset colour can stay null, whereas
        // GZO_ZDC_Id above uses the non-nullable helper.
        GZO_Color = Util.CheckForNullableInteger(dr["GZO_Color"]);
        GZO_Code = (string)dr["GZO_Code"];
        GZO_Descr = (string)dr["GZO_Descr"];
    }
}
