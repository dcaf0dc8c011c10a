/*
 * Loads a cached form's id, name and FOS_Id from a data row through LoadAsSearchResult, which both
 * the row constructor and Load call.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class Form : CacheItemModelBase
{
    public int FOS_Id { get; set; }


    public Form() { }

    public Form(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        Id = (int)dr["FOR_Id"];
        Name = (string)dr["FOR_Name"];
        FOS_Id = Util.CheckForNullInteger(dr["FOS_Id"]);
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
