/*
 * Represents one logged position reading, with coordinates, altitude, direction, speed and time,
 * and Load fills it from a DataRow. Every column except OFF_Id goes through a Util null-check
 * helper, so OFF_Id is the only column that must be non-null in the row.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class PositionLog : ModelBase
{
    public int POL_Id { get; set; }
    public int POL_WSE_Id { get; set; }
    public int POL_EMP_Id { get; set; }
    public int POL_VHC_Id { get; set; }
    public int POL_SHI_Id { get; set; }
    public decimal POL_Longitude { get; set; }
    public decimal POL_Latitude { get; set; }
    public decimal POL_Altitude { get; set; }
    public decimal POL_Direction { get; set; }
    public decimal POL_Speed { get; set; }
    public DateTime POL_Time { get; set; }
    public int REG_Id { get; set; }

    public PositionLog()
    {
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // This is the only direct cast, and a DBNull here throws InvalidCastException. The row
        // indexer throws ArgumentException if any named column is absent from the table.
        OFF_Id = (int) dr["OFF_Id"];
        POL_Id = Util.CheckForNullInteger(dr["POL_Id"]);
        POL_WSE_Id = Util.CheckForNullInteger(dr["POL_WSE_Id"]);
        POL_EMP_Id = Util.CheckForNullInteger(dr["POL_EMP_Id"]);
        POL_VHC_Id = Util.CheckForNullInteger(dr["POL_VHC_Id"]);
        POL_SHI_Id = Util.CheckForNullInteger(dr["POL_SHI_Id"]);
        // All five measurements are plain decimal properties, so they cannot hold a missing value
        // as null.
        POL_Longitude = Util.CheckForNullDecimal(dr["POL_Longitude"]);
        POL_Latitude = Util.CheckForNullDecimal(dr["POL_Latitude"]);
        POL_Altitude = Util.CheckForNullDecimal(dr["POL_Altitude"]);
        POL_Direction = Util.CheckForNullDecimal(dr["POL_Direction"]);
        POL_Speed = Util.CheckForNullDecimal(dr["POL_Speed"]);
        POL_Time = Util.CheckForNullDate(dr["POL_Time"]);
        REG_Id = Util.CheckForNullInteger(dr["REG_Id"]);
    }
}
