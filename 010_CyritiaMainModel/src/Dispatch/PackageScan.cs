/*
 * Maps a package scan row from a DataRow. Load reads every column itself because the static
 * LoadAsSearchResult is empty. PSC_LCA_Id, PSC_HUB_Id and PSC_UndoScanTime may be null in the row.
 * DEL_Id and LoadWithScanStub have no PSC_ prefix and must be present as non-null values.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class PackageScan : ModelBase
{
    public int PSC_Id { get; set; }
    public int PSC_LCA_Id { get; set; }
    public int PSC_PSY_Id { get; set; }
    public int PSC_PAC_Id { get; set; }
    public int PSC_HUB_Id { get; set; }
    public DateTime PSC_ScanTime { get; set; }
    /// <summary>
    /// Only the undo time is DateTime?. PSC_ScanTime is cast directly and must be present.
    /// </summary>
    public DateTime? PSC_UndoScanTime { get; set; }
    public int DEL_Id { get; set; }
    public bool LoadWithScanStub { get; set; }

    public PackageScan() { }

    public static void LoadAsSearchResult(DataRow dr) { }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        PSC_Id = (int)dr["PSC_Id"];
        PSC_LCA_Id = Util.CheckForNullInteger(dr["PSC_LCA_Id"]);
        PSC_PSY_Id = (int)dr["PSC_PSY_Id"];
        PSC_PAC_Id = (int)dr["PSC_PAC_Id"];
        PSC_HUB_Id = Util.CheckForNullInteger(dr["PSC_HUB_Id"]);
        PSC_ScanTime = (DateTime)dr["PSC_ScanTime"];
        PSC_UndoScanTime = Util.CheckForNullableDate(dr["PSC_UndoScanTime"]);
        DEL_Id = (int)dr["DEL_Id"];
        LoadWithScanStub = (bool)dr["LoadWithScanStub"];
    }
}
