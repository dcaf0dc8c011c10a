/*
 * Holds one cached ferry departure between two hubs: its schedule times, a day count,
 * combined-transport labels and optional end coordinates. LoadAsSearchResult copies all of these
 * from a single data row. The row constructor and Load both delegate to it, so every loading path
 * sets the same fields.
 */
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.Cache;

public class FerryDeparture : CacheItemModelBase
{
    public int FDE_HUB_Id_from { get; set; }
    public int FDE_HUB_Id_To { get; set; }
    public bool FDE_SplitOnTerminals { get; set; }
    public bool FDE_SetResourceOnSplit { get; set; }
    public int FDE_OSC_Id { get; set; }
    public int FDE_SCO_Id { get; set; }
    /// <summary>
    /// These NodaTime LocalTime values carry a time of day only, with no date or time zone
    /// attached.
    /// </summary>
    public LocalTime FDE_DepartureTime { get; set; }
    public LocalTime FDE_ArrivalTime { get; set; }
    public int FDE_PlusDays { get; set; }
    public string FDE_Descr { get; set; }
    public string FDE_CombinedTransportName { get; set; }
    public string FDE_CombinedTransportId { get; set; }
    /// <summary>
    /// The coordinates are nullable decimals, so a missing position can be held as null instead of
    /// collapsing to 0.
    /// </summary>
    public decimal? FDE_DepartureLongitude { get; set; }
    public decimal? FDE_DepartureLatitude { get; set; }
    public decimal? FDE_ArrivalLongitude { get; set; }
    public decimal? FDE_ArrivalLatitude { get; set; }


    public FerryDeparture() { }

    public FerryDeparture(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        Id = (int)dr["FDE_Id"];

        FDE_HUB_Id_from = Util.CheckForNullInteger(dr["FDE_HUB_Id_from"]);
        FDE_HUB_Id_To = Util.CheckForNullInteger(dr["FDE_HUB_Id_To"]);
        // These columns are cast directly rather than passed through a Util helper. A DBNull in
        // any of them throws InvalidCastException, which ends the load with the fields before it
        // already set.
        FDE_SplitOnTerminals = (bool)dr["FDE_SplitOnTerminals"];
        FDE_SetResourceOnSplit = (bool)dr["FDE_SetResourceOnSplit"];
        FDE_OSC_Id = (int)dr["FDE_OSC_Id"];
        FDE_SCO_Id = (int)dr["FDE_SCO_Id"];
        FDE_DepartureTime = Util.CheckForNullLocalTime(dr["FDE_DepartureTime"]);
        FDE_ArrivalTime = Util.CheckForNullLocalTime(dr["FDE_ArrivalTime"]);
        FDE_PlusDays = (int)dr["FDE_PlusDays"];
        // Name and IsActive go into inherited members rather than FDE_ properties, so code reading
        // a departure's name or active state must look there.
        Name = (string)dr["FDE_Name"];
        FDE_Descr = (string)dr["FDE_Descr"];
        FDE_CombinedTransportName = (string)dr["FDE_CombinedTransportName"];
        FDE_CombinedTransportId = (string)dr["FDE_CombinedTransportId"];
        FDE_DepartureLongitude = Util.CheckForNullableDecimal(dr["FDE_DepartureLongitude"]);
        FDE_DepartureLatitude = Util.CheckForNullableDecimal(dr["FDE_DepartureLatitude"]);
        FDE_ArrivalLongitude = Util.CheckForNullableDecimal(dr["FDE_ArrivalLongitude"]);
        FDE_ArrivalLatitude = Util.CheckForNullableDecimal(dr["FDE_ArrivalLatitude"]);
        IsActive = (bool)dr["FDE_Active"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
