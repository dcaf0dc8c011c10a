/*
 * Copies the NOS_Id and NOS_Name columns of a data row into the inherited Id and Name. The row
 * constructor and Load both end in LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache;

public class NotificationStatus : CacheItemModelBase
{
    public NotificationStatus()
    {
    }
    public NotificationStatus(DataRow dr)
    {
        Load(dr);
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["NOS_Id"];
        this.Name = (string)dr["NOS_Name"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
