/*
 * Represents a ferry departure from FDE_HUB_Id_From to FDE_HUB_Id_To and fills it from a DataRow
 * in two stages. LoadAsSearchResult reads the id, name, times and FDE_PlusDays needed for a result
 * list. Load reuses it and then adds the hub ids, split flags, OSC/SCO ids, description and active
 * flag.
 */
using System.Data;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class FerryDeparture : ModelBase
{
    public ObjectSchedule _schedule;

    public int FDE_Id { get; set; }
    public int FDE_HUB_Id_From { get; set; }
    public int FDE_HUB_Id_To { get; set; }
    public bool FDE_SplitOnTerminals { get; set; }
    public bool FDE_SetResourceOnSplit { get; set; }
    public int FDE_OSC_Id { get; set; }
    public int FDE_SCO_Id { get; set; }
    public NodaTime.LocalTime FDE_DepartureTime { get; set; }
    public NodaTime.LocalTime FDE_ArrivalTime { get; set; }
    public int FDE_PlusDays { get; set; }
    public string FDE_Name { get; set; }
    public string FDE_Descr { get; set; }

    public FerryDeparture()
    {
        FDE_Name = string.Empty;
        FDE_Descr = string.Empty;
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
        // FDE_PlusDays is cast directly, unlike the two times above, so a DBNull in that column
        // throws InvalidCastException.
        FDE_PlusDays = (int)dr["FDE_PlusDays"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // Only the hub ids are null-tolerant. FDE_OSC_Id and FDE_SCO_Id below are cast directly
        // and must be present.
        FDE_HUB_Id_From = Util.CheckForNullInteger(dr["FDE_HUB_Id_From"]);
        FDE_HUB_Id_To = Util.CheckForNullInteger(dr["FDE_HUB_Id_To"]);
        FDE_SplitOnTerminals = (bool)dr["FDE_SplitOnTerminals"];
        FDE_SetResourceOnSplit = (bool)dr["FDE_SetResourceOnSplit"];
        FDE_OSC_Id = (int)dr["FDE_OSC_Id"];
        FDE_SCO_Id = (int)dr["FDE_SCO_Id"];
        FDE_Name = (string)dr["FDE_Name"];
        FDE_Descr = (string)dr["FDE_Descr"];
        // IsActive comes from FDE_Active and overwrites the constructor's true. An object filled
        // only by LoadAsSearchResult keeps IsActive true.
        IsActive = (bool)dr["FDE_Active"];
    }
}
