/*
 * Copies the NOG_Id and NOG_Name columns of a data row into the inherited Id and Name. The row
 * constructor and Load both end in LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache;

public class NotificationTrigger : CacheItemModelBase
{
    public NotificationTrigger()
    {
    }
    public NotificationTrigger(DataRow dr)
    {
        Load(dr);
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["NOG_Id"];
        this.Name = (string)dr["NOG_Name"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
