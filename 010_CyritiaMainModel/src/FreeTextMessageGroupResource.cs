/*
 * Maps a row that links a free-text message group to a resource. The group and resource ids are
 * cast directly and must be non-null, while the vehicle and employee ids go through
 * Util.CheckForNullInteger.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class FreeTextMessageGroupResource : ModelBase
{
    public int FMR_Id { get; set; }
    public int FMR_FMG_Id { get; set; }
    public int FMR_OFF_Id_Resource { get; set; }
    public int FMR_VHC_Id { get; set; }
    public int FMR_EMP_Id { get; set; }
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FMR_Id = (int)dr["FMR_Id"];
        FMR_FMG_Id = (int)dr["FMR_FMG_Id"];
        FMR_OFF_Id_Resource = (int)dr["FMR_OFF_Id_Resource"];
        FMR_VHC_Id = Util.CheckForNullInteger(dr["FMR_VHC_Id"]);
        FMR_EMP_Id = Util.CheckForNullInteger(dr["FMR_EMP_Id"]);
    }
}
