/*
 * Links a service type to a vehicle type and fills its three ids through CheckForNullInteger, with
 * OFF_Id read by a direct cast.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class PriceServiceVehicle : ModelBase
{
    public int PSV_Id { get; set; }
    public int PSV_PST_Id { get; set; }
    public int PSV_PVT_Id { get; set; }

    /// <summary>
    /// OFF_Id must be non-null; the other columns go through the Util helper.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PSV_Id = Util.CheckForNullInteger(dr["PSV_Id"]);
        PSV_PST_Id = Util.CheckForNullInteger(dr["PSV_PST_Id"]);
        PSV_PVT_Id = Util.CheckForNullInteger(dr["PSV_PVT_Id"]);
    }

    public PriceServiceVehicle()
    {

    }
}
