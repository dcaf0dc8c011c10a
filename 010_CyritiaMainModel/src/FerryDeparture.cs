/*
 * Holds a ferry departure record and fills it from a DataRow. LoadAsSearchResult reads the name,
 * the times, the day offset and the active flag. Load runs it first and then adds the hub, flag,
 * code and coordinate columns, so the row passed to Load must carry both sets. A column read by
 * direct cast throws InvalidCastException on DBNull, while a column routed through a Util helper
 * is handed to that helper instead.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class FerryDeparture : ModelBase
{
    public int FDE_Id { get; set; }
    public int FDE_HUB_Id_From { get; set; }
    public int FDE_HUB_Id_To { get; set; }
    public bool FDE_SplitOnTerminals { get; set; }
    public bool FDE_SetResourceOnSplit { get; set; }
    public int FDE_OSC_Id { get; set; }
    public int FDE_SCO_Id { get; set; }
    /// <summary>
    /// Nullable: the constructor leaves both times unset, and the loaders pass the raw column to
    /// Util.CheckForNullLocalTime rather than casting it.
    /// </summary>
    public LocalTime? FDE_DepartureTime { get; set; }
    public LocalTime? FDE_ArrivalTime { get; set; }
    public int FDE_PlusDays { get; set; }
    public string FDE_Name { get; set; }
    public string FDE_Descr { get; set; }
    public string FDE_CombinedTransportName { get; set; }
    public string FDE_CombinedTransportId { get; set; }
    /// <summary>
    /// The coordinates are nullable and filled through Util.CheckForNullableDecimal, so a missing
    /// position can be told apart from a stored 0.
    /// </summary>
    public decimal? FDE_DepartureLongitude { get; set; }
    public decimal? FDE_DepartureLatitude { get; set; }
    public decimal? FDE_ArrivalLongitude { get; set; }
    public decimal? FDE_ArrivalLatitude { get; set; }
    public ObjectSchedule _schedule;
    public FerryDeparture()
    {
        FDE_Name = string.Empty;
        FDE_Descr = string.Empty;
        FDE_CombinedTransportName = string.Empty;
        FDE_CombinedTransportId = string.Empty;
        FDE_ArrivalTime = null;
        FDE_DepartureTime = null;
        IsActive = true;
        FDE_PlusDays = 0;
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FDE_Id = (int)dr["FDE_Id"];
        FDE_Name = (string)dr["FDE_Name"];
        FDE_DepartureTime = Util.CheckForNullLocalTime(dr["FDE_DepartureTime"]);
        FDE_ArrivalTime = Util.CheckForNullLocalTime(dr["FDE_ArrivalTime"]);
        FDE_PlusDays = (int)dr["FDE_PlusDays"];
        // The column is named FDE_Active, but it sets the inherited IsActive directly, because
        // this class declares no FDE_Active property.
        IsActive = (bool)dr["FDE_Active"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // The hub ids go through Util.CheckForNullInteger, so these columns may hold DBNull.
        // FDE_OSC_Id and FDE_SCO_Id below are cast directly and must not be DBNull.
        FDE_HUB_Id_From = Util.CheckForNullInteger(dr["FDE_HUB_Id_From"]);
        FDE_HUB_Id_To = Util.CheckForNullInteger(dr["FDE_HUB_Id_To"]);
        FDE_SplitOnTerminals = (bool)dr["FDE_SplitOnTerminals"];
        FDE_SetResourceOnSplit = (bool)dr["FDE_SetResourceOnSplit"];
        FDE_OSC_Id = (int)dr["FDE_OSC_Id"];
        FDE_SCO_Id = (int)dr["FDE_SCO_Id"];
        FDE_Descr = (string)dr["FDE_Descr"];
        FDE_CombinedTransportName = (string)dr["FDE_CombinedTransportName"];
        FDE_CombinedTransportId = (string)dr["FDE_CombinedTransportId"];
        FDE_DepartureLongitude = Util.CheckForNullableDecimal(dr["FDE_DepartureLongitude"]);
        FDE_DepartureLatitude = Util.CheckForNullableDecimal(dr["FDE_DepartureLatitude"]);
        FDE_ArrivalLongitude = Util.CheckForNullableDecimal(dr["FDE_ArrivalLongitude"]);
        FDE_ArrivalLatitude = Util.CheckForNullableDecimal(dr["FDE_ArrivalLatitude"]);
    }
}
