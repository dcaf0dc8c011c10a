/*
 * Carries only OFF_Id and PSC_Id. Load is just LoadAsSearchResult, and both columns must hold
 * non-null ints.
 */
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class FloorCheckPackageScan : ModelBase
{
    public int PSC_Id { get; set; }

    public FloorCheckPackageScan()
    {
        IsDefault = false;
        IsActive = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PSC_Id = (int)dr["PSC_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
