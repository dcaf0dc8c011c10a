/*
 * Holds OFF_Id and DLB_Id as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileVerifyDeliveryLooseItemExistsParameter
  {
    public int OFF_Id { get; set; }
    public int DLB_Id { get; set; }
  }
}
