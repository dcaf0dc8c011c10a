/*
 * Maps one row holding VHC_Id, EMP_Id, ColdCount and WarmCount. Those four go through
 * Util.CheckForNullInteger, so only OFF_Id is cast directly and must be non-null.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class TemperatureLogData : ModelBase
{
    public int VHC_Id { get; set; }

    public int EMP_Id { get; set; }

    public int ColdCount { get; set; }

    public int WarmCount { get; set; }

    public TemperatureLogData()
    {
    }

    public static new void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
        EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
        ColdCount = Util.CheckForNullInteger(dr["ColdCount"]);
        WarmCount = Util.CheckForNullInteger(dr["WarmCount"]);
    }
}
