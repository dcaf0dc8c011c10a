/*
 * Holds OFF_Id, ACD_Id and XXX_Id as integers plus the MOT_VehicleDevice flag, false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileSetSecondaryResourceForActiveDeviceParameter
  {
    public int OFF_Id { get; set; }
    public int ACD_Id { get; set; }
    public int XXX_Id { get; set; }
    public bool MOT_VehicleDevice { get; set; }
  }
}
