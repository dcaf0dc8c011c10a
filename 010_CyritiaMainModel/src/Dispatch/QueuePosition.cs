/*
 * Records a queue entry for the EMP_Id, VHC_Id and GZO_Id values, with zone entry time, empty
 * time, position and change time, all filled from a DataRow by Load. OFF_Id is the only direct
 * cast, and every other column goes through a Util helper.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class QueuePosition : ModelBase
{
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int GZO_Id { get; set; }
    public DateTime? ZoneEntryTime { get; set; }
    public DateTime? EmptyTime { get; set; }
    public int? Position { get; set; }
    public DateTime? QueueChanged { get; set; }
    public int REG_Id { get; set; }

    public QueuePosition()
    {
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int) dr["OFF_Id"];
        EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
        VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
        GZO_Id = Util.CheckForNullInteger(dr["GZO_Id"]);
        ZoneEntryTime = Util.CheckForNullableDate(dr["ZoneEntryTime"]);
        EmptyTime = Util.CheckForNullableDate(dr["EmptyTime"]);
        // The column is named QueuePosition, not Position. Renaming either side breaks the lookup,
        // and the row indexer then throws ArgumentException.
        Position = Util.CheckForNullableInteger(dr["QueuePosition"]);
        QueueChanged = Util.CheckForNullableDate(dr["QueueChanged"]);
        REG_Id = Util.CheckForNullInteger(dr["REG_Id"]);
    }
}
