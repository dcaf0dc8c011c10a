/*
 * Links a price zone to a geo zone; Load reads all four ids with direct casts, so none may be
 * DBNull.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class PriceZoneGeoZone : ModelBase
{
    public int PZG_Id { get; set; }
    public int PZG_PZO_Id { get; set; }
    public int PZG_GZO_Id { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PZG_Id = (int)dr["PZG_Id"];
        PZG_PZO_Id = (int)dr["PZG_PZO_Id"];
        PZG_GZO_Id = (int)dr["PZG_GZO_Id"];
    }

    public PriceZoneGeoZone()
    {

    }
}
