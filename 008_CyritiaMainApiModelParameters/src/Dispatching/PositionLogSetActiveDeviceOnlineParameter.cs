/*
 * Has no OFF_Id, unlike most parameters here; ACD_IsOnline defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class PositionLogSetActiveDeviceOnlineParameter
{
    public int ACD_Id { get; set; }
    public bool ACD_IsOnline { get; set; }
}
