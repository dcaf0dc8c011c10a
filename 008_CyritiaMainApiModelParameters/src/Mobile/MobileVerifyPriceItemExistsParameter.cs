/*
 * Holds OFF_Id and PIT_Id as settable integers defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileVerifyPriceItemExistsParameter
  {
    public int OFF_Id { get; set; }
    public int PIT_Id { get; set; }
  }
}
