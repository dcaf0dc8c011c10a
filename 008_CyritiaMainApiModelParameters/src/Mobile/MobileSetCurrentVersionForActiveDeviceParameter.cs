/*
 * Holds OFF_Id and ACD_Id plus four ACD strings, current version, operating system, its version
 * and model information, each null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileSetCurrentVersionForActiveDeviceParameter
  {
    public int OFF_Id { get; set; }
    public int ACD_Id { get; set; }
    public string ACD_CurrentVersion { get; set; }
    public string ACD_OperatingSystem { get; set; }
    public string ACD_OperatingSystemVersion { get; set; }
    public string ACD_ModelInformation { get; set; }
  }
}
