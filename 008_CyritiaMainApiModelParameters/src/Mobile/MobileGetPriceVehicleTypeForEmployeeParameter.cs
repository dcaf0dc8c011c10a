/*
 * Holds OFF_Id, EMP_Id and PLI_Id as settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetPriceVehicleTypeForEmployeeParameter
  {
    public int OFF_Id { get; set; }
    public int EMP_Id { get; set; }
    public int PLI_Id { get; set; }
  }
}
