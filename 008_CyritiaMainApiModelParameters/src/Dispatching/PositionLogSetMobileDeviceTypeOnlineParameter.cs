/*
 * Same shape as PositionLogSetActiveDeviceOnlineParameter, keyed by MOT_Id; MOT_IsOnline defaults
 * to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class PositionLogSetMobileDeviceTypeOnlineParameter
{
    public int MOT_Id { get; set; }
    public bool MOT_IsOnline { get; set; }
}
