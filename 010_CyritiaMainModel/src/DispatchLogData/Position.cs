/*
 * Maps one POL_ row into a timestamped position with longitude, latitude, altitude, direction and
 * speed. Each column is unboxed directly, so all six must be non-null, with Time as DateTime and
 * the rest as decimal.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.DispatchLogData;

public class Position
{
    public DateTime Time { get; set; }

    public Decimal Longitude { get; set; }

    public Decimal Latitude { get; set; }

    public Decimal Altitude { get; set; }

    public Decimal Direction { get; set; }

    public Decimal Speed { get; set; }

    public void Load(DataRow dr)
    {
        Time = (DateTime)dr["POL_Time"];
        Longitude = (Decimal)dr["POL_Longitude"];
        Latitude = (Decimal)dr["POL_Latitude"];
        Altitude = (Decimal)dr["POL_Altitude"];
        Direction = (Decimal)dr["POL_Direction"];
        Speed = (Decimal)dr["POL_Speed"];
    }
}
