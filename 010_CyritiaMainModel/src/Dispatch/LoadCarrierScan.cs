/*
 * Fills one load carrier scan row from a DataRow that mixes DEL_, PAC_, PSC_ and LCA_ columns. It
 * has no LoadAsSearchResult stage and its constructor sets no defaults. IsActive is taken from
 * LCA_Active during Load.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class LoadCarrierScan : ModelBase
{
    public int DEL_Id { get; set; }
    public int PAC_Id { get; set; }
    public int PSC_Id { get; set; }
    public int LCA_Id { get; set; }
    public string LCA_ReferenceId { get; set; }
    public DateTime LCA_DateCreated { get; set; }
    public int PAC_Count { get; set; }
    public DateTime? PSC_LastScanTime { get; set; }
    public bool LoadWithScanStub { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DEL_Id = (int)dr["DEL_Id"];
        PAC_Id = (int)dr["PAC_Id"];
        PSC_Id = (int)dr["PSC_Id"];
        LCA_Id = (int)dr["LCA_Id"];
        LCA_ReferenceId = (string)dr["LCA_ReferenceId"];
        // LCA_DateCreated is a plain DateTime, while PSC_LastScanTime is DateTime?. Only the
        // latter property can end up null.
        LCA_DateCreated = Util.CheckForNullDate(dr["LCA_DateCreated"]);
        PAC_Count = (int)dr["PAC_Count"];
        PSC_LastScanTime = Util.CheckForNullableDate(dr["PSC_LastScanTime"]);
        LoadWithScanStub = (bool)dr["LoadWithScanStub"];
        IsActive = (bool)dr["LCA_Active"];
    }

    public LoadCarrierScan() { }
}
