/*
 * Captures one freight bill scan on a delivery: the PSY, hub, user, resource office, employee,
 * vehicle and SCO ids, a POD flag, a position, a comment, the scan time and an optional undo time.
 * Load fills every property from a DataRow, then records original values.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order;

public class FreightBillScan : OrderModelBase
{
    public override int Id
    {
        get { return FBS_Id; }
        set { FBS_Id = value; }
    }

    public int FBS_Id { get; set; }
    public int FBS_DEL_Id { get; set; }
    public int FBS_PSY_Id { get; set; }
    public int FBS_HUB_Id { get; set; }
    public int FBS_USR_Id { get; set; }
    public int FBS_OFF_Id_Resource { get; set; }
    public int FBS_EMP_Id { get; set; }
    public int FBS_VHC_Id { get; set; }
    public int FBS_SCO_Id { get; set; }
    public bool FBS_Pod { get; set; }
    /// <summary>
    /// Latitude and longitude are separate nullable decimals, so the type allows a scan to carry
    /// one, both or neither.
    /// </summary>
    public decimal? FBS_Latitude { get; set; }
    public decimal? FBS_Longitude { get; set; }
    public string FBS_Comment { get; set; }
    public DateTime FBS_ScanTime { get; set; }
    public DateTime? FBS_UndoScanTime { get; set; }

    public FreightBillScan()
    {
        FBS_Comment = "";
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FBS_Id = (int)dr["FBS_Id"];
        FBS_DEL_Id = (int)dr["FBS_DEL_Id"];
        FBS_PSY_Id = (int)dr["FBS_PSY_Id"];
        // Hub, employee, vehicle and SCO ids go through Util.CheckForNullInteger. The delivery,
        // PSY, user and resource office ids are cast directly and throw InvalidCastException on
        // DBNull.
        FBS_HUB_Id = Util.CheckForNullInteger(dr["FBS_HUB_Id"]);
        FBS_USR_Id = (int)dr["FBS_USR_Id"];
        FBS_OFF_Id_Resource = (int)dr["FBS_OFF_Id_Resource"];
        FBS_EMP_Id = Util.CheckForNullInteger(dr["FBS_EMP_Id"]);
        FBS_VHC_Id = Util.CheckForNullInteger(dr["FBS_VHC_Id"]);
        FBS_SCO_Id = Util.CheckForNullInteger(dr["FBS_SCO_Id"]);
        FBS_Pod = (bool)dr["FBS_Pod"];
        // These assignments follow a different order from the declarations. That is harmless,
        // because each property reads only its own column.
        FBS_ScanTime = (DateTime)dr["FBS_ScanTime"];
        FBS_UndoScanTime = Util.CheckForNullableDate(dr["FBS_UndoScanTime"]);
        FBS_Latitude = Util.CheckForNullableDecimal(dr["FBS_Latitude"]);
        FBS_Longitude = Util.CheckForNullableDecimal(dr["FBS_Longitude"]);
        // The constructor already sets the comment to empty for objects built in code; here it
        // comes from CheckForNullString instead.
        FBS_Comment = Util.CheckForNullString(dr["FBS_Comment"]);

        this.SetOriginalValues<FreightBillScan>(null);
    }
}
