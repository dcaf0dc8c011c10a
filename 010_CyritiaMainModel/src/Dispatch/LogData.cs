/*
 * Carries only OFF_Id and LDA_Id. Load is just LoadAsSearchResult, and the constructor marks new
 * instances active and not default.
 */
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class LogData : ModelBase
{
    public int LDA_Id { get; set; }

    public LogData()
    {
        IsDefault = false;
        IsActive = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        LDA_Id = (int)dr["LDA_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
