/*
 * Carries OFF_Id, SHI_Id, USR_Id, a keepResource bool that is false by default and a nullable
 * sendPushMessage.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsUpdateToFirstStatusParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int USR_Id { get; set; }
    public bool keepResource { get; set; }
    public bool? sendPushMessage { get; set; }
}
