/*
 * Holds OFF_Id, ACD_Id and ACD_IdentityId as three settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileSetNextIdentityIdParameter
  {
    public int OFF_Id { get; set; }
    public int ACD_Id { get; set; }
    public int ACD_IdentityId { get; set; }
  }
}
