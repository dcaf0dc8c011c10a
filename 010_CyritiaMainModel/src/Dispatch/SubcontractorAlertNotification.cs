/*
 * Maps one alert-notification row onto the SAN, SCO, SHI, DEL and REP ids, a NotificationAddress
 * and the attach-freight-bill flag. Every column is cast directly, so none may be DBNull.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

public class SubcontractorAlertNotification : ModelBase
{
    public int SAN_Id { get; set; }
    public int SAN_SCO_Id { get; set; }
    public int SAN_SHI_Id { get; set; }
    public int SAN_DEL_Id { get; set; }
    public int REP_Id { get; set; }

    public string NotificationAddress { get; set; }
    public bool SAN_AttachFreightBill { get; set; }

    public SubcontractorAlertNotification()
    {
    }

    /// <summary>
    /// Needs only the OFF_Id column; Load runs it first and then requires the full column set.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        SAN_Id = (int)dr["SAN_Id"];
        SAN_SCO_Id = (int)dr["SAN_SCO_Id"];
        SAN_SHI_Id = (int)dr["SAN_SHI_Id"];
        SAN_DEL_Id = (int)dr["SAN_DEL_Id"];
        REP_Id = (int)dr["REP_Id"];
        NotificationAddress = (string)dr["NotificationAddress"];
        SAN_AttachFreightBill = (bool)dr["SAN_AttachFreightBill"];
    }
}
