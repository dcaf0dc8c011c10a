/*
 * Holds OFF_Id and ADR_Id, two settable integers defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileVerifyAddressExistsParameter
  {
    public int OFF_Id { get; set; }
    public int ADR_Id { get; set; }
  }
}
