/*
 * Reads a home delivery status id and name from a data row. Both the row constructor and Load
 * delegate to LoadAsSearchResult, and no OFF_Id or active flag is loaded.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class HomeDeliveryStatus : CacheItemModelBase
{
    public HomeDeliveryStatus() { }

    public HomeDeliveryStatus(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        Id = (int)dr["HDS_Id"];
        Name = (string)dr["HDS_Name"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
