/*
 * Holds one damage record: a set of integer reference ids and a free comment. Load fills it from
 * one DataRow, first calling LoadAsSearchResult, which reads only OFF_Id, and then sets OFF_Id
 * again along with every other field.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class Damage : ModelBase
{
    public int DAM_Id { get; set; }

    public int DAM_DEL_Id { get; set; }

    public int DAM_SHI_Id { get; set; }

    public int DAM_DAT_Id { get; set; }

    public int DAM_DAE_Id { get; set; }

    public int DAM_DAR_Id { get; set; }

    public int DAM_OFF_Id_Resource_Created { get; set; }

    public int DAM_EMP_Id_Created { get; set; }

    public int DAM_VHC_Id_Created { get; set; }

    public string DAM_Comment { get; set; }

    public Damage()
    { 
        DAM_Comment = string.Empty;
    }

    /// <summary>
    /// Needs only the OFF_Id column, so a row with fewer columns can still be loaded this way.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        OFF_Id = (int)dr["OFF_Id"];
        DAM_Id = (int)dr["DAM_Id"];
        DAM_DEL_Id = Util.CheckForNullInteger(dr["DAM_DEL_Id"]);
        DAM_SHI_Id = Util.CheckForNullInteger(dr["DAM_SHI_Id"]);
        // DAM_DAT_Id and DAM_OFF_Id_Resource_Created are cast directly, so a DBNull in either
        // column throws InvalidCastException, unlike the ids read through CheckForNullInteger.
        DAM_DAT_Id = (int)dr["DAM_DAT_Id"];
        DAM_OFF_Id_Resource_Created = (int)dr["DAM_OFF_Id_Resource_Created"];
        DAM_DAE_Id = Util.CheckForNullInteger(dr["DAM_DAE_Id"]);
        DAM_DAR_Id = Util.CheckForNullInteger(dr["DAM_DAR_Id"]);
        DAM_EMP_Id_Created = Util.CheckForNullInteger(dr["DAM_EMP_Id_Created"]);
        DAM_VHC_Id_Created = Util.CheckForNullInteger(dr["DAM_VHC_Id_Created"]);
        DAM_Comment = (string)dr["DAM_Comment"];
    }
}
