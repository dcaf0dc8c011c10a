/*
 * Maps a ferry booking resource row from a DataRow in two stages. LoadAsSearchResult reads only
 * OFF_Id and FBR_Id, and Load calls it first before adding the remaining ids and the
 * include/exclude flag.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class FerryBookingResource : ModelBase
{
    public int FBR_Id { get; set; }
    public int FBR_FBO_Id { get; set; }
    public int FBR_EMP_Id { get; set; }
    public int FBR_VHC_Id { get; set; }
    public bool FBR_IncludeOrExclude { get; set; }

    public FerryBookingResource()
    {
        IsActive = true;
        IsDefault = false;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FBR_Id = (int)dr["FBR_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        FBR_FBO_Id = (int)dr["FBR_FBO_Id"];
        // FBR_EMP_Id and FBR_VHC_Id go through Util.CheckForNullInteger, so either column may be
        // null in the row.
        FBR_EMP_Id = Util.CheckForNullInteger(dr["FBR_EMP_Id"]);
        FBR_VHC_Id = Util.CheckForNullInteger(dr["FBR_VHC_Id"]);
        FBR_IncludeOrExclude = (bool)dr["FBR_IncludeOrExclude"];
    }
}
