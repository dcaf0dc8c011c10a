/*
 * Maps one data row into a cached ferry booking resource, keeping the booking link in the
 * inherited ParentId. The row constructor and Load both route through LoadAsSearchResult, so every
 * loading path fills the same fields.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class FerryBookingResource : CacheItemModelBase
{
    /// <summary>
    /// This property has no storage of its own: reads and writes go straight to ParentId, so the
    /// two values always agree.
    /// </summary>
    public int FBR_FBO_Id
    {
        get { return ParentId; }
        set { ParentId = value; }
    }

    public int FBR_EMP_Id { get; set; }
    public int FBR_VHC_Id { get; set; }
    public bool FBR_IncludeOrExclude { get; set; }

    public FerryBookingResource() { }

    public FerryBookingResource(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        Id = (int)dr["FBR_Id"];
        ParentId = (int)dr["FBR_FBO_Id"];

        FBR_EMP_Id = Util.CheckForNullInteger(dr["FBR_EMP_Id"]);
        FBR_VHC_Id = Util.CheckForNullInteger(dr["FBR_VHC_Id"]);
        FBR_IncludeOrExclude = (bool)dr["FBR_IncludeOrExclude"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
