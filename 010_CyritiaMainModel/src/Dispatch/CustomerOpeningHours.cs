/*
 * Holds one opening-hours entry of a customer, linked by COH_CUS_Id, with a COH_WDY_Id and
 * optional open, close and lunch times as NodaTime LocalTime values. Load fills it from one
 * DataRow after calling LoadAsSearchResult, which reads nothing.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class CustomerOpeningHours : ModelBase
{
    public int COH_Id { get; set; }

    public int COH_CUS_Id { get; set; }

    public int COH_WDY_Id { get; set; }

    public LocalTime? COH_Open { get; set; }

    public LocalTime? COH_Close { get; set; }

    public LocalTime? COH_LunchStart { get; set; }

    public LocalTime? COH_LunchEnd { get; set; }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        OFF_Id = (int)dr["OFF_Id"];
        COH_Id = (int)dr["COH_Id"];
        COH_CUS_Id = (int)dr["COH_CUS_Id"];
        COH_WDY_Id = Util.CheckForNullInteger(dr["COH_WDY_Id"]);
        // Each of the four times may be null on its own; nothing here checks that close follows
        // open or that lunch lies between them.
        COH_Open = Util.CheckForNullableLocalTime(dr["COH_Open"]);
        COH_Close = Util.CheckForNullableLocalTime(dr["COH_Close"]);
        COH_LunchStart = Util.CheckForNullableLocalTime(dr["COH_LunchStart"]);
        COH_LunchEnd = Util.CheckForNullableLocalTime(dr["COH_LunchEnd"]);
    }
}
