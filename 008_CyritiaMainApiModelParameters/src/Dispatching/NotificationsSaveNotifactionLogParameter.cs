/*
 * Holds many int ids, one bool, a reciever string and four nullable times for a single record,
 * with no logic of its own; an unset int reads as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class NotificationsSaveNotifactionLogParameter
{
    public int OFF_Id { get; set; }
    public int MPL_Id { get; set; }
    public int MET_Id { get; set; }
    public int REP_Id { get; set; }
    /// <summary>
    /// Lowercase d, unlike DEL_Id elsewhere; any case-sensitive name matching treats the two as
    /// different keys.
    /// </summary>
    public int DEL_id { get; set; }
    public int NOL_POD_Id { get; set; }
    public int NOL_STS_Id { get; set; }
    public int NOL_DAM_Id { get; set; }
    public int NOL_QUR_Id { get; set; }
    public int NOL_NOR_Id { get; set; }
    public int NOL_PSC_Id { get; set; }
    public int NOL_FBS_Id { get; set; }
    public bool NOL_IsRouted { get; set; }
    public int DEL_NOS_Id { get; set; }
    public string reciever { get; set; }
    /// <summary>
    /// All four DateTime values here are nullable, so an absent time is null rather than
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? earliest { get; set; }
    public DateTime? latest { get; set; }
    public DateTime? NOL_EstimatedPickupTime { get; set; }
    public DateTime? NOL_EstimatedDeliveryTime { get; set; }
}
