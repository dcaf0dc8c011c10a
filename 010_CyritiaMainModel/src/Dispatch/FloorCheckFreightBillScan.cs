/*
 * Carries only OFF_Id and FBS_Id. Load delegates entirely to LoadAsSearchResult, so both methods
 * read the same two non-null int columns.
 */
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class FloorCheckFreightBillScan : ModelBase
{
    public int FBS_Id { get; set; }

    public FloorCheckFreightBillScan()
    {
        IsDefault = false;
        IsActive = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FBS_Id = (int)dr["FBS_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
