/*
 * Holds OFF_Id plus a VHC pair and an EMP pair, each an _OFF_Id integer with an _Id integer.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetActiveDevicesFromVehicleEmployeeParameter
  {
    public int OFF_Id { get; set; }
    public int VHC_OFF_Id { get; set; }
    public int VHC_Id { get; set; }
    public int EMP_OFF_Id { get; set; }
    public int EMP_Id { get; set; }
  }
}
