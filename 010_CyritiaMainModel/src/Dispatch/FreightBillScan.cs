/*
 * Maps a freight bill scan row from a DataRow. Load reads every column itself, because the static
 * LoadAsSearchResult does nothing. FBS_HUB_Id and FBS_UndoScanTime may be null in the row, and the
 * other columns are cast directly.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class FreightBillScan : ModelBase
{
    public int FBS_Id { get; set; }
    public int FBS_DEL_Id { get; set; }
    public int FBS_PSY_Id { get; set; }
    public int FBS_HUB_Id { get; set; }
    public DateTime FBS_ScanTime { get; set; }
    /// <summary>
    /// Only the undo time is DateTime?, so only it can hold null. FBS_ScanTime must always be
    /// present.
    /// </summary>
    public DateTime? FBS_UndoScanTime { get; set; }
    public bool LoadWithScanStub { get; set; }

    public FreightBillScan() { }

    public static void LoadAsSearchResult(DataRow dr) { }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        FBS_Id = (int)dr["FBS_Id"];
        FBS_DEL_Id = (int)dr["FBS_DEL_Id"];
        FBS_PSY_Id = (int)dr["FBS_PSY_Id"];
        FBS_HUB_Id = Util.CheckForNullInteger(dr["FBS_HUB_Id"]);
        FBS_ScanTime = (DateTime)dr["FBS_ScanTime"];
        FBS_UndoScanTime = Util.CheckForNullableDate(dr["FBS_UndoScanTime"]);
        // LoadWithScanStub is read from a column of the same name without the FBS_ prefix.
        LoadWithScanStub = (bool)dr["LoadWithScanStub"];
    }
}
