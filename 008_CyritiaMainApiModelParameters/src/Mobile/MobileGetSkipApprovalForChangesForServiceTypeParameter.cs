/*
 * Holds OFF_Id and SHI_Id as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetSkipApprovalForChangesForServiceTypeParameter
  {
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
  }
}
