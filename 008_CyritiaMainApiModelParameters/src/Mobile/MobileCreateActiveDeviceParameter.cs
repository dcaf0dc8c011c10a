/*
 * Carries OFF_Id and MOT_Id plus five strings, username, password, deviceId, address and address2,
 * each null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileCreateActiveDeviceParameter
  {
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
    public string username { get; set; }
    public string password { get; set; }
    public string deviceId { get; set; }
    public string address { get; set; }
    public string address2 { get; set; }
  }
}
