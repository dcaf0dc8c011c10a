/*
 * Reads a file storage type's id and name from the FTT_Id and FTT_Name columns of a data row. The
 * row constructor and Load both delegate to LoadAsSearchResult.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class FileStorageType : CacheItemModelBase
{
    public FileStorageType() { }

    public FileStorageType(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        Id = (int)dr["FTT_Id"];
        Name = (string)dr["FTT_Name"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
