/*
 * Holds OFF_Id, a computerName string and secondsOld, an integer defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetUnhandledDriverMesssagesParameter
  {
    public int OFF_Id { get; set; }
    public string computerName { get; set; }
    public int secondsOld { get; set; }
  }
}
