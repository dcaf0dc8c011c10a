/*
 * Reads a ferry booking status id and name from a data row. The row constructor and Load both
 * delegate to LoadAsSearchResult, and a DBNull name makes the string cast throw.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class FerryBookingStatus : CacheItemModelBase
{
    public FerryBookingStatus() { }

    public FerryBookingStatus(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        Id = (int)dr["FBT_Id"];
        Name = (string)dr["FBT_Name"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
