/*
 * Holds a lock record tied to LOC_DEL_Id and LOC_ADR_Id, with an app name, lock name, download URL
 * and three parameter/value string pairs. The constructor sets every string to empty so a fresh
 * Lock has no null strings. Load, after LoadAsSearchResult reads OFF_Id, replaces all of them by
 * direct casts.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class Lock : ModelBase
{
    public int LOC_Id { get; set; }
    public int LOC_DEL_Id { get; set; }
    public int LOC_ADR_Id { get; set; }
    public string LOC_AppName { get; set; }
    public string LOC_LockName { get; set; }
    public string LOC_AppDownloadUrl { get; set; }
    public string LOC_Param1 { get; set; }
    public string LOC_Value1 { get; set; }
    public string LOC_Param2 { get; set; }
    public string LOC_Value2 { get; set; }
    public string LOC_Param3 { get; set; }
    public string LOC_Value3 { get; set; }
    public DateTime LOC_CreateDate { get; set; }

    public Lock()
    {
        LOC_AppName = string.Empty;
        LOC_LockName = string.Empty;
        LOC_AppDownloadUrl = string.Empty;
        LOC_Param1 = string.Empty;
        LOC_Value1 = string.Empty;
        LOC_Param2 = string.Empty;
        LOC_Value2 = string.Empty;
        LOC_Param3 = string.Empty;
        LOC_Value3 = string.Empty;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        LOC_Id = (int)dr["LOC_Id"];
        LOC_DEL_Id = (int)dr["LOC_DEL_Id"];
        LOC_ADR_Id = (int)dr["LOC_ADR_Id"];
        // Each string column is cast directly, so a DBNull in any of them throws
        // InvalidCastException instead of keeping the empty default.
        LOC_AppName = (string)dr["LOC_AppName"];
        LOC_LockName = (string)dr["LOC_LockName"];
        LOC_AppDownloadUrl = (string)dr["LOC_AppDownloadUrl"];
        LOC_Param1 = (string)dr["LOC_Param1"];
        LOC_Value1 = (string)dr["LOC_Value1"];
        LOC_Param2 = (string)dr["LOC_Param2"];
        LOC_Value2 = (string)dr["LOC_Value2"];
        LOC_Param3 = (string)dr["LOC_Param3"];
        LOC_Value3 = (string)dr["LOC_Value3"];
        // LOC_CreateDate is a non-nullable DateTime and must be present in the row.
        LOC_CreateDate = (DateTime)dr["LOC_CreateDate"];
    }
}
