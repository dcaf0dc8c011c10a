/*
 * Holds OFF_Id and ACD_Id, two integers defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetNextIdentityIdParameter
  {
    public int OFF_Id { get; set; }
    public int ACD_Id { get; set; }
  }
}
