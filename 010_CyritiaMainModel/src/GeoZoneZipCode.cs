/*
 * Maps a geo zone zip-code row onto an object. Apart from OFF_Id, every column goes through a Util
 * null helper instead of a direct cast.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class GeoZoneZipCode : ModelBase
{
    public int GZZ_Id { get; set; }
    public int GZZ_GZO_Id { get; set; }
    public int GZZ_COU_Id { get; set; }
    public string GZZ_Like { get; set; }
    public string GZZ_Start { get; set; }
    public string GZZ_Stop { get; set; }
    public string GZZ_ZipCity { get; set; }

    public GeoZoneZipCode()
    {
        GZZ_Like = string.Empty;
        GZZ_Start = string.Empty;
        GZZ_Stop = string.Empty;
        GZZ_ZipCity = string.Empty;
    }
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        // Even the row's own id passes through the helper, so a DBNull here reaches the helper
        // rather than throwing InvalidCastException.
        GZZ_Id = Util.CheckForNullInteger(dr["GZZ_Id"]);
        GZZ_GZO_Id = Util.CheckForNullInteger(dr["GZZ_GZO_Id"]);
        GZZ_COU_Id = Util.CheckForNullInteger(dr["GZZ_COU_Id"]);
        GZZ_Like = Util.CheckForNullString(dr["GZZ_Like"]);
        GZZ_Start = Util.CheckForNullString(dr["GZZ_Start"]);
        GZZ_Stop = Util.CheckForNullString(dr["GZZ_Stop"]);
        GZZ_ZipCity = Util.CheckForNullString(dr["GZZ_ZipCity"]);
    }
}
