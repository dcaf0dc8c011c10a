/*
 * Pairs SHI_Id with FBO_Id read from one DataRow. FBO_Id may be null in the row through
 * Util.CheckForNullInteger, while OFF_Id and SHI_Id must be non-null ints.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class FerryShipmentUpdate : ModelBase
{
    public int FBO_Id { get; set; }
    public int SHI_Id { get; set; }

    public FerryShipmentUpdate()
    {
        IsActive = true;
        IsDefault = false;
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FBO_Id = Util.CheckForNullInteger(dr["FBO_Id"]);
        SHI_Id = (int)dr["SHI_Id"];
    }
}
