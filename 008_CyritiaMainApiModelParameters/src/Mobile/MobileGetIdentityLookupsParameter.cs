/*
 * Holds OFF_Id and ACD_Id as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetIdentityLookupsParameter
  {
    public int OFF_Id { get; set; }
    public int ACD_Id { get; set; }
  }
}
